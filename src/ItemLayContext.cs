/*
 * Tracks link quotas for one patch level and drives link generation at that level.
 * buildLayContexts creates one context per level. For a given degree, fixCountFromBarrierData
 * reads the min and max counts from the barrier data and sets linkExpect. generateLinkNormal or
 * generateLinkPathOfDegree then makes that many attempts through the board's point cache, gives
 * items through itemCache, stores the links in linkCache and raises actualMaxDegree. The
 * SecondRound variants try again for the shortfall linkMax - linkCount, which builds up across
 * degrees.
 */
using UnityEngine;

/// <summary>
/// 物品布局器
/// </summary>
public class ItemLayContext
{
    /// <summary>
    /// 当前布局点级别，默认第一级
    /// </summary>
    public int patchLevel { get; set; }

    /// <summary>
    /// 连线上限
    /// </summary>
    public int linkMax { get; set; }

    /// <summary>
    /// 期望生成的线段数量
    /// </summary>
    public int linkExpect { get; set; }

    /// <summary>
    /// 配额
    /// </summary>
    public int linkQuota { get; set; }

    /// <summary>
    /// 已生成连线的数量
    /// </summary>
    public int linkCount { get; set; }

    /// <summary>
    /// 构建布局容器
    /// </summary>
    /// <returns></returns>
    public static ItemLayContext[] buildLayContexts()
    {
        // Entry i holds level i + 1, which matches the pointLevelList[level - 1] indexing in
        // LinkPointCache.
        ItemLayContext[] layContexts = new ItemLayContext[LinkPatch.PatchLevelTotal];
        for (int i = 0; i < layContexts.Length; i++)
        {
            layContexts[i] = new ItemLayContext();
            layContexts[i].init(i + 1);
        }
        return layContexts;
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <param name="patchLevel"></param>
    public void init(int patchLevel)
    {
        this.patchLevel = patchLevel;
    }

    /// <summary>
    /// 选择补丁器
    /// </summary>
    /// <param name="barrierData"></param>
    /// <param name="level"></param>
    /// <returns></returns>
    public PatchAreaData selectPatchAreaData(BarrierData barrierData, int level)
    {
        foreach (var areaData in barrierData.areaData)
        {
            // The first area with a matching level is returned. null means no area, which
            // fixCountFromBarrierData turns into linkExpect 0.
            if (areaData.level == level)
            {
                return areaData;
            }
        }
        return null;
    }

    /// <summary>
    /// 选择配额器
    /// </summary>
    /// <param name="areaData"></param>
    /// <param name="degree"></param>
    /// <returns></returns>
    public LinkDegreeData selectLinkDegreeData(PatchAreaData areaData, int degree)
    {
        if (areaData.degreeDatas == null)
        {
            return null;
        }
        foreach (var linkDegreeData in areaData.degreeDatas)
        {
            if (linkDegreeData.degree == degree)
            {
                return linkDegreeData;
            }
        }
        return null;
    }

    /// <summary>
    /// 从barrierData中取值，赋予配额属性
    /// </summary>
    /// <param name="barrierData"></param>
    /// <param name="degree"></param>
    /// <returns></returns>
    public void fixCountFromBarrierData(LinkBoard linkBoard, BarrierData barrierData, int degree)
    {
        var areaData = selectPatchAreaData(barrierData, this.patchLevel);
        if (areaData == null)
        {
            // Only linkExpect is zeroed, so the generate call that follows does nothing, while
            // linkMax, linkCount and linkQuota keep their values.
            this.linkExpect = 0;
            return;
        }
        var degreeData = selectLinkDegreeData(areaData, degree);
        if (degreeData == null)
        {
            this.linkExpect = 0;
            return;
        }
        // The quota carries over links still owed from earlier degrees. Example: linkMax 5 and
        // linkCount 3 give linkQuota 2. With minCount 1 and maxCount 4, linkMax becomes 9 and
        // linkExpect is drawn from 3..6. The +1 is there because the int form of Random.Range
        // leaves out its upper bound.
        this.linkQuota = this.linkMax - this.linkCount;
        this.linkMax += degreeData.maxCount;
        this.linkExpect = Random.Range(degreeData.minCount + this.linkQuota, degreeData.maxCount + this.linkQuota + 1);
    }

    /// <summary>
    /// 第二轮生成默认度数的连线
    /// </summary>
    /// <param name="linkBoard"></param>
    /// <param name="degree"></param>
    public void generateLinkNormalSecondRound(LinkBoard linkBoard, int degree)
    {
        // Asks for every outstanding link: with linkMax 9 and linkCount 7, linkExpect is 2.
        this.linkQuota = this.linkMax - this.linkCount;
        this.linkExpect = this.linkQuota;
        this.generateLinkNormal(linkBoard, degree);
    }

    /// <summary>
    /// 生成默认度数的连线
    /// </summary>
    /// <param name="linkBoard"></param>
    /// <param name="degree"></param>
    public void generateLinkNormal(LinkBoard linkBoard, int degree)
    {
        // Each pass is one attempt and an illegal link is dropped with no retry, so linkCount can
        // rise by less than linkExpect.
        for (int i = 0; i < this.linkExpect; i++)
        {
            var link = linkBoard.pointCache.generateLinkNormal(linkBoard, this.patchLevel, degree);
            if (link.legal)
            {
                this.linkCount++;
                // 修正连线物格信息
                linkBoard.itemCache.fixLinkItem(linkBoard, link);
                linkBoard.linkCache.addLink(link);
                if (degree > linkBoard.linkCache.actualMaxDegree)
                {
                    linkBoard.linkCache.actualMaxDegree = degree;
                }
            }
        }
    }

    /// <summary>
    /// 第二轮生成指定度数的连线
    /// </summary>
    /// <param name="linkBoard"></param>
    /// <param name="degree"></param>
    public void generateLinkPathOfDegreeSecondRound(LinkBoard linkBoard, int degree)
    {
        this.linkQuota = this.linkMax - this.linkCount;
        this.linkExpect = this.linkQuota;
        this.generateLinkPathOfDegree(linkBoard, degree);
    }

    /// <summary>
    /// 生成指定度数的连线
    /// </summary>
    /// <param name="linkBoard"></param>
    /// <param name="degree"></param>
    public void generateLinkPathOfDegree(LinkBoard linkBoard, int degree)
    {
        // linkExpect caps how many paths come back, and no point is used by two of them.
        var pathList = linkBoard.pointCache.generateLinkPathOfDegree(linkBoard, this.patchLevel, degree, this.linkExpect);
        if (pathList.Count == 0)
        {
            return;
        }
        var linkList = linkBoard.pointCache.generateLinkListByPath(linkBoard, pathList);
        this.linkCount += linkList.Count;
        foreach (var link in linkList)
        {
            // 修正连线物格信息
            linkBoard.itemCache.fixLinkItem(linkBoard, link);
            linkBoard.linkCache.addLink(link);
        }
        // Reached only when at least one path was found, because the empty case returned above.
        if (degree > linkBoard.linkCache.actualMaxDegree)
        {
            linkBoard.linkCache.actualMaxDegree = degree;
        }
    }
}
