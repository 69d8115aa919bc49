/*
 * Stores points in a list where the first offset entries are available and the rest count as
 * removed, so availability changes by swapping across that boundary rather than by deleting.
 * addPoint puts a new point at the boundary, throwPoint swaps a point into the last available slot
 * and shrinks offset, and restoreOffset makes every stored point available again. Searching,
 * shuffling and level building look only at indices below offset.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 点列表，当中有偏移量，有利于根据状态的更改，更改可选点的边界偏移值
/// </summary>
public class LinkPointList
{
    /// <summary>
    /// 点列表
    /// </summary>
    public List<LinkPoint> pointList { get; set; }

    /// <summary>
    /// 可选偏移
    /// </summary>
    public int offset { get; set; }

    /// <summary>
    /// 初始化
    /// </summary>
    public void init()
    {
        this.pointList = new List<LinkPoint>();
        this.offset = 0;
    }

    /// <summary>
    /// 重设偏移值
    /// </summary>
    public void restoreOffset()
    {
        this.offset = this.pointList.Count;
    }

    /// <summary>
    /// 添加点，并自动向后偏移1
    /// </summary>
    /// <param name="point"></param>
    public void addPoint(LinkPoint point)
    {
        this.pointList.Add(point);
        // 当集合中添加变更的点，偏移量处于队尾时，直接偏移量累加即可
        if (this.offset == this.pointList.Count)
        {
            // Happens when nothing has been thrown. Example: offset 2 with two stored points; the
            // third lands at index 2 and offset becomes 3.
            this.offset++;
            return;
        }
        // 把新添的点，交换至偏移量所表达的下标位置
        LinkUpUtil.swapLinkPoint(this.pointList, this.offset, this.pointList.Count - 1);
        this.offset++;
    }

    /// <summary>
    /// 循环构建级别
    /// </summary>
    /// <param name="linkBoard"></param>
    public void buildPatchLevel(LinkBoard linkBoard)
    {
        // 第一轮构建级别
        for (int i = 0; i < this.offset; i++)
        {
            var p = this.pointList[i];
            var linkPatch = linkBoard.getLinkPatchOfPoint(p);
            // 从数据体中检索补丁片，是否有行区域内存在物品
            linkPatch.fixFirstLevel(linkBoard);
        }
        // 第二轮构建级别
        for (int i = 0; i < this.offset; i++)
        {
            var p = this.pointList[i];
            var linkPatch = linkBoard.getLinkPatchOfPoint(p);
            // 追加二级补丁片
            linkPatch.fixSecondLevel(linkBoard);
        }
    }

    /// <summary>
    /// 根据原点，选择满足连线的点集合
    /// </summary>
    /// <param name="linkBoard"></param>
    /// <param name="sourcePoint"></param>
    /// <param name="degree"></param>
    /// <param name="pointOperateList"></param>
    public void selectNormaLinkPoints(LinkBoard linkBoard, LinkPoint sourcePoint, int degree, List<LinkPoint> pointOperateList)
    {
        for (int i = 0; i < this.offset; i++)
        {
            var sourceBarrierPatch = linkBoard.getLinkPatchOfPoint(sourcePoint);
            var otherP = this.pointList[i];
            // The source is excluded, while points of every level remain candidates.
            if (otherP.Equals(sourcePoint))
            {
                continue;
            }
            var linkDesc = sourceBarrierPatch.isLinkNormal(linkBoard, otherP, degree);
            if (!linkDesc.legal)
            {
                continue;
            }
            pointOperateList.Add(otherP);
        }
    }

    /// <summary>
    /// 移除点，并自动向前偏移1
    /// </summary>
    /// <param name="point"></param>
    public void throwPoint(LinkPoint point)
    {
        var index = this.getPointIndex(point);
        // Example: [A,B,C] with offset 3; throwing A swaps 0 and 2, giving [C,B,A] with offset 2.
        // The point must be available, because getPointIndex searches only below offset.
        LinkUpUtil.swapLinkPoint(this.pointList, index, this.offset - 1);
        this.offset--;
    }

    /// <summary>
    /// 检索点位的下标
    /// </summary>
    /// <param name="point"></param>
    public int getPointIndex(LinkPoint point)
    {
        for (int i = 0; i < this.offset; i++)
        {
            if (this.pointList[i].Equals(point))
            {
                return i;
            }
        }
        // -1 means the point is not among the available points.
        return -1;
    }

    /// <summary>
    /// 点集合洗牌
    /// </summary>
    public void shuffle()
    {
        int swapIndex = 0;
        // Swaps each slot with a random one at or below it, covering only the available prefix;
        // removed points keep their places.
        for (int i = this.offset - 1; i > 0; i--)
        {
            swapIndex = Random.Range(0, i + 1);
            LinkUpUtil.swapLinkPoint(this.pointList, i, swapIndex);
        }
    }
}
