/*
 * Per-cell state of the board: its point, patch level, remaining degree, degree counters and item.
 * initItem marks cells inside the pattern as holding an item at maxDegree and registers them with
 * the board and the point cache. Levels are set in two passes: fixFirstLevel over every item
 * point, then fixSecondLevel, so every level 1 is fixed before level 2 is tested. isLinkNormal
 * checks whether this point can link to another point within a given degree.
 */
using UnityEngine;

/// <summary>
/// 连线补丁片
/// 记录每个点，在计算中需要的单一化数据
/// </summary>
public class LinkPatch
{
    /// <summary>
    /// Number of patch levels. Per-level arrays elsewhere are sized from it, and levels run from 1
    /// to this value.
    /// </summary>
    public static int PatchLevelTotal = 3;

    /// <summary>
    /// 点位
    /// </summary>
    public LinkPoint linkPoint { get; set; }

    /// <summary>
    /// 点级别
    /// </summary>
    public int level { get; set; }

    /// <summary>
    /// 上下左右点予以connect点时，每个对外连线的剩余度数 = sum(2 - height)
    /// </summary>
    public int degree { get; set; }

    /// <summary>
    /// 记录度数度运算时，需要占用的度数，以及数量
    /// </summary>
    public int[,] degreeCount { get; set; }

    /// <summary>
    /// 物格的ID
    /// </summary>
    public int itemId { get; set; }

    /// <summary>
    /// 是否有物格
    /// </summary>
    public bool hasItem { get; set; }

    public void init(LinkBoard linkBoard)
    {
        // degreeCount构建统一数组长度的理由是，能更好地行使度数为0判断；
        this.degreeCount = new int[2, linkBoard.linkCache.maxDegree];
        // 点位补丁级别
        level = 0;
    }

    /// <summary>
    /// 初始化物格信息
    /// </summary>
    public void initItem(LinkBoard linkBoard, BarrierData barrierData)
    {
        // The barrier data is indexed by column x and then by patch y.
        if (barrierData.boardColumn[this.linkPoint.x].patches[this.linkPoint.y].inPattern)
        {
            this.hasItem = true;
            this.degree = linkBoard.linkCache.maxDegree;
            // 更新九宫格内的gTotalDegree值，同时刷新自动连接的赋值操作
            linkBoard.updateDegree(this.linkPoint, false, this.degree, 0);
            // 追加点的缓存信息
            linkBoard.pointCache.addItemPoint(this.linkPoint);
        }
    }

    /// <summary>
    /// 选择临近格子数据
    /// </summary>
    /// <param name="linkBoard"></param>
    /// <returns></returns>
    public LinkPatch[] selectNeighbors(LinkBoard linkBoard)
    {
        // Reads x±1 and y±1 without a bounds check, so the point must not lie on the outer edge of
        // the board array.
        return new LinkPatch[4]
        {
            linkBoard.board[this.linkPoint.x - 1,this.linkPoint.y],
            linkBoard.board[this.linkPoint.x + 1,this.linkPoint.y],
            linkBoard.board[this.linkPoint.x,this.linkPoint.y - 1],
            linkBoard.board[this.linkPoint.x,this.linkPoint.y + 1]
        };
    }

    /// <summary>
    /// 到这块，当补丁点为一级以外的有物点，但其临近点已经被一级，则修正其为二级
    /// </summary>
    /// <param name="linkBoard"></param>
    public void fixSecondLevel(LinkBoard linkBoard)
    {
        // Only points given 3 for now by fixFirstLevel are tested; levels 0 and 1 stay as they
        // are.
        if (this.level <= 1)
        {
            return;
        }

        var neighborPatches = this.selectNeighbors(linkBoard);
        foreach (var neighborPatch in neighborPatches)
        {
            if (neighborPatch.level == 1)
            {
                // Example: an item point with no empty neighbour but one level-1 neighbour becomes
                // level 2; with no level-1 neighbour it becomes 3. Both cases are registered here.
                this.level = 2;
                linkBoard.pointCache.addPatchLevelPoint(this.level, this.linkPoint);
                return;
            }
        }
        // 到这块绝对为baser点
        this.level = 3;
        linkBoard.pointCache.addPatchLevelPoint(this.level, this.linkPoint);
    }

    /// <summary>
    /// The level 3 set at the end is only provisional and not registered; fixSecondLevel registers
    /// the final level.
    /// </summary>
    public void fixFirstLevel(LinkBoard linkBoard)
    {
        if (!this.hasItem)
        {
            // Empty cells get level 0 and are never added to a level list.
            this.level = 0;
            return;
        }
        var neighborPatches = this.selectNeighbors(linkBoard);
        foreach (var neighborPatch in neighborPatches)
        {
            if (!neighborPatch.hasItem)
            {
                // An item point with any empty neighbour becomes level 1.
                this.level = 1;
                linkBoard.pointCache.addPatchLevelPoint(this.level, this.linkPoint);
                return;
            }
        }
        // 暂时把一级以外的给level=3
        this.level = 3;
    }

    /// <summary>
    /// 检查连线在9宫格内是否合理
    /// </summary>
    /// <param name="linkBoard"></param>
    /// <param name="other"></param>
    /// <returns></returns>
    public LinkDesc isLinkNormal(LinkBoard linkBoard, LinkPoint other, int degree)
    {
        var linkDesc = new LinkDesc();
        linkDesc.points = new LinkPoint[2] { this.linkPoint, other };
        // 垂直或者水平，共轴情况
        if (linkBoard.isLinkCoaxial(this.linkPoint, other))
        {
            // Coaxial pairs try a direct link first, and other pairs try a cross link first; both
            // fall back to the parallel check. They share one LinkDesc, whose legal flag is set by
            // the last check that runs.
            linkBoard.isDirectLinkNormal(linkDesc, degree);
            if (linkDesc.legal)
            {
                return linkDesc;
            }
            linkBoard.isParallelLinkNormal(linkDesc, degree);
            return linkDesc;
        }
        linkBoard.isCrossLinkNormal(linkDesc, degree);
        if (linkDesc.legal)
        {
            return linkDesc;
        }
        linkBoard.isParallelLinkNormal(linkDesc, degree);
        return linkDesc;
    }
}
