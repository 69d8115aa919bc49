/*
 * Describes one level file, as read by JsonUtility: board size, a maximum degree, item ids,
 * per-level link quotas given as min and max counts per degree, and a column-by-column grid of
 * cells that says which cells take an item. The classes only carry fields and have no behavior of
 * their own.
 */
using System;

/// <summary>
/// 关卡数据（关卡json文件，JsonUtility.FromJson读取）
/// </summary>
[Serializable]
public class BarrierData
{
	public int horizontalMax;                   // 水平方向格子数
	public int verticalMax;                     // 垂直方向格子数
	public int maxDegree;                       // 最大度数
	public int[] items;                         // 物格id，互不相同且非0
	public PatchAreaData[] areaData;            // 每个补丁级别的连线配额
	public BoardColumnData[] boardColumn;       // boardColumn[x].patches[y]
}

[Serializable]
public class PatchAreaData
{
	public int level;
	public LinkDegreeData[] degreeDatas;
}

[Serializable]
public class LinkDegreeData
{
	public int degree;
	public int minCount;
	public int maxCount;
}

[Serializable]
public class BoardColumnData
{
	public BoardPatchData[] patches;
}

[Serializable]
public class BoardPatchData
{
	public bool inPattern;                      // 该格是否放物格
}
