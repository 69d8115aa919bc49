/*
 * Keeps a tree of red-point indicators keyed by int id, where each node stores its parent id, its
 * child ids and whether it shows. InitRedPoint builds the tree first; SetRedPoint then changes one
 * node and walks up the parent chain, showing every ancestor on show, or recomputing each ancestor
 * from its children on hide. Parent ids of zero or less end the upward walk, and the ids should
 * not form a cycle, since the recursive walks keep no visited set.
 */
using System.Collections.Generic;
using com.bribevex.Common;

namespace com.bribevex.Context.UI
{
    /// <summary>
    /// As a singleton, every caller shares one tree.
    /// </summary>
    public class UIRedPointManager : Singleton<UIRedPointManager>
    {
        //存注册过的红点信息
        private readonly Dictionary<int, RedPoint> RedPointsDictionary = new Dictionary<int, RedPoint>();

        #region 玩家进度红点系统

        /// <summary>
        /// 根据红点名枚举设置红点是否显示
        /// </summary>
        public void SetRedPoint(RedPointNameDefine.RedPointNameType id, bool show)
        {
            // Enum values are cast to int, so enum ids and raw int ids share one key space.
            SetRedPoint((int)id,show);
        }
        
        /// <summary>
        /// 设置红点是否显示，并刷新父节点的红点状态
        /// </summary>
        public void SetRedPoint(int id, bool show)
        {
            RedPoint redPoint;
            RedPointsDictionary.TryGetValue(id, out redPoint);
            if (redPoint != null)
            {
                // Setting the state a node already has returns early, so the ancestors are not
                // walked again.
                if (redPoint.IsShow == show)
                    return;

                redPoint.IsShow = show;
                // Show starts at the node itself and marks every ancestor shown; hide starts at
                // the parent, because this node's flag was just set and each ancestor must be
                // recomputed from its children. Example: chain 1 → 2 → 3 with only 3 shown;
                // SetRedPoint(3, false) clears 3, then 2 and 1 become false because no leaf below
                // them is shown.
                if (show)
                    SetRedPointShow(redPoint.SelfId);
                else
                    SetRedPointFalse(redPoint.LastId);
            }
            else
                LogManager.LogError($"找不到红点Id = {id}");
        }

        /// <summary>
        /// 从自身节点开始，把自身及所有子节点的红点设为隐藏
        /// </summary>
        public void SetAllRedPointFalseFromSelfId(int id)
        {
            RedPoint redPoint;
            RedPointsDictionary.TryGetValue(id, out redPoint);
            // An unknown id does nothing here, and unlike SetRedPoint nothing is logged.
            if (redPoint != null)
            {
                // An already hidden node returns without visiting its children, so shown children
                // below a hidden node stay shown.
                if(!redPoint.IsShow)
                    return;
                
                redPoint.IsShow = false;
                // Children are cleared depth first before the parent chain is recomputed, so the
                // recomputation already sees the whole subtree hidden.
                for (int i = 0; i < redPoint.NodeIdList.Count; i++)
                {
                    SetAllRedPointFalseFromSelfId(redPoint.NodeIdList[i]);
                }
                SetRedPointFalse(redPoint.LastId);
            }
        }

        /// <summary>
        /// 初始化红点节点，如果有多个节点需要此函数调用多次即可
        /// </summary>
        /// <param name="id">自己的红点Id</param>
        /// <param name="nodeId">子节点的红点Id</param>
        /// <param name="lastNode">父节点的红点Id</param>
        public void InitRedPoint(int id, int nodeId, int lastNode)
        {
            RedPoint redPoint;
            RedPointsDictionary.TryGetValue(id, out redPoint);
            // A second call for an existing id only adds a child; its lastNode argument is
            // ignored, so the parent is fixed by the first call.
            if (redPoint != null)
            {
                // A nodeId of zero or less registers no child, and a child already listed is not
                // added twice.
                if (nodeId > 0 && !redPoint.NodeIdList.Contains(nodeId))
                    redPoint.NodeIdList.Add(nodeId);
            }
            else
            {
                redPoint = new RedPoint()
                {
                    LastId = lastNode,
                    SelfId = id,
                    IsShow = false,
                    NodeIdList = new List<int>(),
                };
                if (nodeId > 0)
                    redPoint.NodeIdList.Add(nodeId);

                // Add cannot throw for a duplicate key here because the lookup above found no
                // entry.
                RedPointsDictionary.Add(id, redPoint);
            }
        }

        /// <summary>
        /// 重置是否显示红点的值
        /// </summary>
        public void Clear()
        {
            // Only the flags reset; the registered tree stays, so InitRedPoint need not be called
            // again.
            foreach (var node in RedPointsDictionary)
            {
                node.Value.IsShow = false;
            }
        }
        
        #endregion

        #region private Fun

        /// <summary>
        /// 把红点显示
        /// </summary>
        private void SetRedPointShow(int selfId)
        {
            RedPoint redPoint;
            RedPointsDictionary.TryGetValue(selfId, out redPoint);
            if (redPoint != null)
            {
                redPoint.IsShow = true;
                // A LastId of zero or less marks a root and ends the walk.
                if (redPoint.LastId > 0)
                    SetRedPointShow(redPoint.LastId);
            }
            else
                LogManager.LogError($"找不到红点Id = {selfId}");
        }

        /// <summary>
        /// 把红点隐藏
        /// </summary>
        private void SetRedPointFalse(int selfId)
        {
            RedPoint redPoint;
            RedPointsDictionary.TryGetValue(selfId, out redPoint);
            // A missing parent id ends the walk silently, with no log.
            if (redPoint != null)
            {
                // Recomputes from the subtree instead of copying the child's flag, so a parent
                // stays shown while any other child branch is shown.
                redPoint.IsShow = GetRedPointStateById(redPoint.SelfId);
                if (redPoint.LastId > 0)
                    SetRedPointFalse(redPoint.LastId);
            }
        }

        /// <summary>
        /// 检查红点 判断枝节上是否有红点
        /// </summary>
        private bool GetRedPointStateById(int id)
        {
            RedPoint redPoint;
            RedPointsDictionary.TryGetValue(id, out redPoint);
            if (redPoint != null)
            {
                // A leaf answers with its own flag; an inner node ignores its own flag and counts
                // as shown only if some descendant leaf is shown.
                if (redPoint.NodeIdList.Count <= 0)
                    return redPoint.IsShow;
                else
                {
                    for (int i = 0; i < redPoint.NodeIdList.Count; i++)
                    {
                        if (GetRedPointStateById(redPoint.NodeIdList[i]))
                            return true;
                    }

                    return false;
                }
            }
            else
            {
                // An unknown id counts as not shown.
                return false;
            }
        }
       
        #endregion
        /// <summary>
        /// 获取红点状态通过红点名
        /// </summary>
        public bool GetShowOrHideRedPointByRedId(RedPointNameDefine.RedPointNameType selfId)
        {
            return GetShowOrHideRedPointByRedId((int)selfId);
        }
        
        public bool GetShowOrHideRedPointByRedId(int selfId)
        {
            RedPoint redPoint;
            RedPointsDictionary.TryGetValue(selfId, out redPoint);
            // An unknown id is logged and reported as hidden.
            if (redPoint == null)
            {
                LogManager.LogError($"找不到红点Id = {selfId}");
                return false;
            }

            // Returns the stored flag without recomputing it from the children.
            return redPoint.IsShow;
        }
        /// <summary>
        /// Logs, at error level, every shown node in the subtree starting at selfId, visiting
        /// children even below hidden nodes.
        /// </summary>
        public void CheckRedPointIsTrueId(int selfId)
        {
            RedPoint redPoint;
            RedPointsDictionary.TryGetValue(selfId, out redPoint);
            if (redPoint == null)
            {
                LogManager.LogError($"找不到红点Id = {selfId}");
                return;
            }

            if (redPoint.IsShow)
            {
                LogManager.LogError($"显示true的Id = {selfId}");
            }

            for (int i = 0; i < redPoint.NodeIdList.Count; i++)
            {
                CheckRedPointIsTrueId(redPoint.NodeIdList[i]);
            }
        }
        /// <summary>
        /// LastId is the parent id, SelfId repeats the dictionary key, and NodeIdList holds child
        /// ids in the order they were added.
        /// </summary>
        private class RedPoint
        {
            public int LastId;
            public int SelfId;
            public bool IsShow;
            public List<int> NodeIdList;
        }
    }
}
