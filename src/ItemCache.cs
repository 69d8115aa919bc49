/*
 * Keeps the fixed set of item ids for a board and gives each generated link an id that none of the
 * orthogonal neighbours of either endpoint already hold. init has to run first: it copies and
 * sorts the ids, makes one empty patch list per id, and creates the two working collections.
 * fixLinkItem runs selectNeighborItems and then buildSelectItems, draws a random id from what
 * remains, writes it to both endpoint patches and files those patches under that id.
 * selectNormaLinkPatch later searches those per-id lists for a partner of the same id.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 各类变体格子
/// </summary>
public class ItemCache
{
    /// <summary>
    /// items全是话题id，是固定的
    /// </summary>
    public int[] items { get; set; }

    /// <summary>
    /// 每个物品构成的连线列表，标志着该物品放在某个连线上
    /// </summary>
    public Dictionary<int, List<LinkPatch>> patchesOfItems { get; set; }

    /// <summary>
    /// 临近物格id
    /// </summary>
    public HashSet<int> neighborItems { get; set; }

    /// <summary>
    /// 备选物格list
    /// </summary>
    public List<int> selectItems { get; set; }

    public void init(BarrierData barrierData)
    {
        items = new int[barrierData.items.Length];
        // Copying before sorting leaves barrierData.items in its own order, because the sort below
        // works only on this local array of ints.
        System.Array.Copy(barrierData.items, items, items.Length);
        // 排序
        System.Array.Sort(items);

        patchesOfItems = new Dictionary<int, List<LinkPatch>>();
        for (int i = 0; i < items.Length; i++)
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so barrierData.items must
            // hold distinct ids.
            patchesOfItems.Add(items[i], new List<LinkPatch>());
        }

        neighborItems = new HashSet<int>();
        selectItems = new List<int>();
    }

    /// <summary>
    /// 随机得到物格ID
    /// </summary>
    /// <returns></returns>
    public int randomItemId()
    {
        var index = Random.Range(0, this.items.Length);
        return this.items[index];
    }

    /// <summary>
    /// 赋值连线物格信息
    /// </summary>
    /// <param name="linkBoard"></param>
    /// <param name="link"></param>
    public void fixLinkItem(LinkBoard linkBoard, Link link)
    {
        // 选择上下左右邻的物品ID
        this.selectNeighborItems(linkBoard, link);
        // 计算备选ID集合
        this.buildSelectItems();
        // 随机备选物品
        var index = Random.Range(0, this.selectItems.Count);
        // At least one id must be free of neighbours here; with an empty selectItems,
        // Random.Range(0, 0) gives 0 and this lookup throws ArgumentOutOfRangeException.
        link.id = this.selectItems[index];
        // 放入映射table格，斩断回路
        var patches = this.patchesOfItems[link.id];
        // Each link adds two entries to its id's list, one for each endpoint patch, and both
        // patches take the id.
        var linkPatch = linkBoard.getLinkPatchOfPoint(link.points[0]);
        linkPatch.itemId = link.id;
        patches.Add(linkPatch);
        linkPatch = linkBoard.getLinkPatchOfPoint(link.points[1]);
        linkPatch.itemId = link.id;
        patches.Add(linkPatch);
    }

    /// <summary>
    /// 计算备选物格集合
    /// </summary>
    public void buildSelectItems()
    {
        this.selectItems.Clear();
        for (int i = 0; i < this.items.Length; i++)
        {
            // Example: with items {1,2,3,4} and neighbours {2,4}, selectItems becomes {1,3}, kept
            // in sorted order.
            if (this.neighborItems.Contains(this.items[i]))
            {
                continue;
            }
            this.selectItems.Add(this.items[i]);
        }
    }

    /// <summary>
    /// 计算上下左右邻的物格ID集合
    /// </summary>
    /// <param name="linkBoard"></param>
    /// <param name="link"></param>
    public void selectNeighborItems(LinkBoard linkBoard, Link link)
    {
        this.neighborItems.Clear();
        var patch = linkBoard.getLinkPatchOfPoint(link.points[0]);
        var neighborPatches = patch.selectNeighbors(linkBoard);
        foreach (var neighborPatch in neighborPatches)
        {
            // The link's own other endpoint is skipped, so the two ends of a link do not rule out
            // each other's id.
            if (neighborPatch.linkPoint.Equals(link.points[1]))
            {
                continue;
            }
            // Patches without an item, or with id 0, add nothing to the excluded set.
            if (!neighborPatch.hasItem || neighborPatch.itemId == 0)
            {
                continue;
            }
            this.neighborItems.Add(neighborPatch.itemId);
        }
        patch = linkBoard.getLinkPatchOfPoint(link.points[1]);
        neighborPatches = patch.selectNeighbors(linkBoard);
        foreach (var neighborPatch in neighborPatches)
        {
            if (neighborPatch.linkPoint.Equals(link.points[0]))
            {
                continue;
            }
            if (!neighborPatch.hasItem || neighborPatch.itemId == 0)
            {
                continue;
            }
            this.neighborItems.Add(neighborPatch.itemId);
        }
    }

    /// <summary>
    /// Returns another patch with the same id, still holding its item, that the source reaches with
    /// degree 1, or null when there is none.
    /// </summary>
    public LinkPatch selectNormaLinkPatch(LinkBoard linkBoard, LinkPatch sourcePatch)
    {
        var patches = patchesOfItems[sourcePatch.itemId];
        foreach (var patch in patches)
        {
            // The source itself and patches whose item is already gone cannot be partners.
            if (patch.linkPoint.Equals(sourcePatch.linkPoint) || !patch.hasItem)
            {
                continue;
            }
            if (sourcePatch.isLinkNormal(linkBoard, patch.linkPoint, 1).legal)
            {
                return patch;
            }
        }
        return null;
    }
}
