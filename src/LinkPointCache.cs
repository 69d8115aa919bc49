/*
 * Tracks which points still hold an item and which of those belong to each patch level, using
 * LinkPointList, whose first offset entries are the available points. During board setup
 * addItemPoint and addPatchLevelPoint fill the lists, and buildPatchLevel assigns the levels. The
 * link generators pick points from a level list and check partners against all item points. They
 * then throw both endpoints out of both lists and set each patch degree through
 * linkBoard.updateDegree. dispelHighDegreePoints deals with leftover points by giving them one
 * shared random id and a raised degree. pointOperateList is working storage reused by
 * generateLinkNormal.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 点缓存集合
/// </summary>
public class LinkPointCache
{
    /// <summary>
    /// 有物点的list
    /// </summary>
    public LinkPointList pointWithItemList { get; set; }

    /// <summary>
    /// 点级别的list，数组下的每一项都是点的集合
    /// </summary>
    public LinkPointList[] pointLevelList { get; set; }

    /// <summary>
    /// 操作用的缓存对象
    /// </summary>
    public List<LinkPoint> pointOperateList { get; set; }

    /// <summary>
    /// 初始化
    /// </summary>
    public void init(BarrierData barrierData)
    {
        this.pointWithItemList = new LinkPointList();
        this.pointWithItemList.init();
        this.pointLevelList = new LinkPointList[LinkPatch.PatchLevelTotal];
        for (int i = 0; i < this.pointLevelList.Length; i++)
        {
            this.pointLevelList[i] = new LinkPointList();
            this.pointLevelList[i].init();
        }
        // 实例化缓存点集合
        this.pointOperateList = new List<LinkPoint>();
    }

    /// <summary>
    /// 尝试当前最大度数连线的消除
    /// </summary>
    /// <param name="linkBoard"></param>
    public void dispelHighDegreePoints(LinkBoard linkBoard)
    {
        // 当无有物点时，不处理
        if (this.pointWithItemList.offset == 0)
        {
            return;
        }
        // 更新实际最大度数
        linkBoard.linkCache.actualMaxDegree = linkBoard.linkCache.actualMaxDegree + 1;
        // The raise is capped: with maxDegree 4 and actualMaxDegree already 4, it stays 4.
        if (linkBoard.linkCache.actualMaxDegree > linkBoard.linkCache.maxDegree)
        {
            linkBoard.linkCache.actualMaxDegree = linkBoard.linkCache.maxDegree;
        }
        // 随机一个新物品
        var itemId = linkBoard.itemCache.randomItemId();
        // 去遍历所有的有物点
        for (int i = 0; i < this.pointWithItemList.offset; i++)
        {
            // Every remaining item point gets the same id, so leftover points can pair with one
            // another.
            var p = this.pointWithItemList.pointList[i];
            var patch = linkBoard.getLinkPatchOfPoint(p);
            patch.itemId = itemId;
            
            // 更新补丁度数
            var oldDegree = patch.degree;
            // Each point leaves its level list here, but pointWithItemList is not thrown point by
            // point; its offset is set to zero after the loop.
            patch.degree = linkBoard.linkCache.actualMaxDegree;
            linkBoard.updateDegree(p, true, linkBoard.linkCache.actualMaxDegree, oldDegree);
            // 放入某级别的集合
            this.pointLevelList[patch.level - 1].throwPoint(p);
        }
        // 现有物点清空
        this.pointWithItemList.offset = 0;
    }

    /// <summary>
    /// 追加物品点
    /// </summary>
    /// <param name="point"></param>
    public void addItemPoint(LinkPoint point)
    {
        pointWithItemList.addPoint(point);
    }

    /// <summary>
    /// 追加某个补丁层级的点
    /// </summary>
    /// <param name="level"></param>
    /// <param name="point"></param>
    public void addPatchLevelPoint(int level, LinkPoint point)
    {
        // level is 1-based, so level 0 would index -1 and throw.
        this.pointLevelList[level - 1].addPoint(point);
    }

    /// <summary>
    /// 根据连线盘的数据，建立连线盘补丁级别
    /// </summary>
    /// <param name="linkBoard"></param>
    public void buildPatchLevel(LinkBoard linkBoard)
    {
        // Goes through the item-point list, so only points holding items receive a level.
        pointWithItemList.buildPatchLevel(linkBoard);
    }

    /// <summary>
    /// 通过可用的点，生成一条线段
    /// </summary>
    /// <param name="linkBoard"></param>
    /// <param name="level"></param>
    /// <returns></returns>
    public Link generateLinkNormal(LinkBoard linkBoard, int level, int degree)
    {
        var link = new Link();
        // With no available point at this level, the new Link comes back without legal being set.
        if (pointLevelList[level - 1].offset == 0)
        {
            return link;
        }
        // 选择某层级中任意一个点
        var index = Random.Range(0, this.pointLevelList[level - 1].offset);
        var p = this.pointLevelList[level - 1].pointList[index];
        // 选择本层级中，能与该点构成连线的点
        this.pointOperateList.Clear();
        // Partners are drawn from every available item point, not only from this level, and each
        // must pass isLinkNormal at the requested degree.
        this.pointWithItemList.selectNormaLinkPoints(linkBoard, p, degree, this.pointOperateList);
        if (this.pointOperateList.Count == 0)
        {
            return link;
        }
        link.legal = true;
        link.points = new LinkPoint[2];
        link.points[0] = p;
        // The source is removed from both lists before the partner is drawn, but the partner comes
        // from pointOperateList, which was filled before the removal.
        pointLevelList[level - 1].throwPoint(p);
        pointWithItemList.throwPoint(p);
        // 更新补丁度数信息
        var linkPatch = linkBoard.getLinkPatchOfPoint(p);
        var oldDegree = linkPatch.degree;
        linkPatch.degree = degree;
        // The patch degree becomes the link degree, and updateDegree gets the old value alongside
        // the new one.
        linkBoard.updateDegree(p, true, degree, oldDegree);

        index = Random.Range(0, this.pointOperateList.Count);
        link.points[1] = this.pointOperateList[index];
        // The partner may sit on another level, so its own level is looked up, reusing the
        // variable, to remove it from the right list.
        level = linkBoard.getPointPatchLevel(link.points[1]);
        pointLevelList[level - 1].throwPoint(link.points[1]);
        pointWithItemList.throwPoint(link.points[1]);
        // 更新补丁度数信息
        linkPatch = linkBoard.getLinkPatchOfPoint(link.points[1]);
        oldDegree = linkPatch.degree;
        linkPatch.degree = degree;
        linkBoard.updateDegree(link.points[1], true, degree, oldDegree);

        link.degree = degree;
        return link;
    }

    /// <summary>
    /// 通过可用的点，生成一定数量的度数一致的连线列表
    /// </summary>
    /// <param name="linkBoard"></param>
    /// <param name="level"></param>
    /// <param name="degree"></param>
    /// <param name="count"></param>
    /// <returns></returns>
    public List<LinkPath> generateLinkPathOfDegree(LinkBoard linkBoard, int level, int degree, int count)
    {
        int actualCount = 0;
        List<LinkPath> pathList = new List<LinkPath>();
        // 读取临时点字典
        HashSet<LinkPoint> cachePointDict = new HashSet<LinkPoint>();
        // Set when the inner loop finds a partner for p, so that only then are the count and the
        // used-point set updated.
        bool throwLoop = false;
        // 洗牌
        pointLevelList[level - 1].shuffle();
        // 遍历指定级别的点集合
        for (int i = 0; i < this.pointLevelList[level - 1].offset; i++)
        {
            throwLoop = false;
            // 当到达了期望的连线数量，则不再继续
            if (actualCount >= count)
            {
                break;
            }
            // Points used by an earlier path in this call are skipped. Nothing is thrown from the
            // lists here, so generateLinkListByPath must follow to remove the points and set
            // degrees.
            var p = this.pointLevelList[level - 1].pointList[i];
            // 当点位已有父点位，则跳过
            if (cachePointDict.Contains(p))
            {
                continue;
            }
            // 遍历有物点集合
            for (int j = 0; j < this.pointWithItemList.offset; j++)
            { 
                var otherP = this.pointWithItemList.pointList[j];
                if (p.Equals(otherP))
                {
                    continue;
                }
                // 当点位已有父点位，则跳过
                if (cachePointDict.Contains(otherP))
                {
                    continue;
                }
                // 创立连同结构，并做规整化补丁处理
                var path = new LinkPath();
                path.points = new LinkPoint[2];
                path.points[0] = p;
                path.points[1] = otherP;
                path.degree = degree;
                // lowDegree starts at maxDegree. The path is kept only if fixPath reports
                // degreePathExist and lowDegree ends at or above degree.
                path.lowDegree = linkBoard.linkCache.maxDegree;
                path.fixPath(linkBoard);
                if (!path.degreePathExist)
                {
                    continue;
                }
                if (path.lowDegree < degree)
                {
                    continue;
                }
                pathList.Add(path);
                // The first acceptable partner wins, in the current order of pointWithItemList.
                throwLoop = true;
                break;
            }
            if (!throwLoop)
            {
                continue;
            }
            actualCount++;
            // The newest path is the one just added for p, so marking its two points blocks both
            // of them for later iterations.
            var latelyPath = pathList[pathList.Count - 1];
            cachePointDict.Add(latelyPath.points[0]);
            cachePointDict.Add(latelyPath.points[1]);
        }
        return pathList;
    }

    /// <summary>
    /// 生成有物格的通路列表
    /// </summary>
    /// <param name="linkBoard"></param>
    /// <param name="pathList"></param>
    /// <returns></returns>
    public List<Link> generateLinkListByPath(LinkBoard linkBoard, List<LinkPath> pathList)
    {
        List<Link> linkList = new List<Link>();
        foreach(var path in pathList)
        {
            var link = new Link();
            link.legal = true;
            link.points = new LinkPoint[2];
            link.points[0] = path.points[0];
            // Each endpoint is thrown from both lists and takes path.degree as its patch degree,
            // in the same way as in generateLinkNormal.
            pointWithItemList.throwPoint(path.points[0]);
            // 更新补丁度数信息
            var linkPatch = linkBoard.getLinkPatchOfPoint(path.points[0]);
            // The list is chosen by the patch's own level, so endpoints on different levels each
            // leave the right list.
            pointLevelList[linkPatch.level - 1].throwPoint(link.points[0]);
            var oldDegree = linkPatch.degree;
            linkPatch.degree = path.degree;
            linkBoard.updateDegree(link.points[0], true, path.degree, oldDegree);

            link.points[1] = path.points[1];
            pointWithItemList.throwPoint(path.points[1]);
            // 更新补丁度数信息
            linkPatch = linkBoard.getLinkPatchOfPoint(link.points[1]);
            pointLevelList[linkPatch.level - 1].throwPoint(link.points[1]);
            oldDegree = linkPatch.degree;
            linkPatch.degree = path.degree;
            linkBoard.updateDegree(link.points[1], true, path.degree, oldDegree);

            link.degree = path.degree;
            linkList.Add(link);
        }
        return linkList;
    }

    /// <summary>
    /// 生成一级补丁合情的连线
    /// </summary>
    /// <param name="linkBoard"></param>
    /// <returns></returns>
    public Link generateFirstLevelLink(LinkBoard linkBoard)
    {
        // Returns null when no pair of one id links with degree 1; otherwise the first pair in list order,
        // and no point is removed.
        Link legalLink = null;
        bool throwLoop = false;
        // 遍历物点集合
        for (int i = 0; i < this.pointWithItemList.offset - 1; i++)
        {
            LinkPoint sourceP = pointWithItemList.pointList[i];
            var linkPatch = linkBoard.getLinkPatchOfPoint(sourceP);
            for (int j = i + 1; j < this.pointWithItemList.offset; j++)
            {
                LinkPoint targetP = pointWithItemList.pointList[j];
                // Only points that already share an item id are tested, and only at degree 1.
                if (linkBoard.getLinkPatchOfPoint(targetP).itemId != linkPatch.itemId)
                {
                    continue;
                }
                var linkDesc = linkPatch.isLinkNormal(linkBoard, targetP, 1);
                if (linkDesc.legal)
                {
                    legalLink = new Link();
                    legalLink.legal = true;
                    legalLink.points = new LinkPoint[2];
                    legalLink.points[0] = sourceP;
                    legalLink.points[1] = targetP;
                    legalLink.degree = 1;
                    throwLoop = true;
                    break;
                }
            }
            if (throwLoop)
            {
                break;
            }
        }
        return legalLink;
    }
}
