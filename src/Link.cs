/// <summary>
/// Pairs two board points and classifies them against the live LinkBoard. reportState reads whether
/// each point's patch still holds an item and, when both do, asks the first patch's isLinkNormal at
/// degree 1 whether a path joins them. fixRemainState handles a link with one emptied endpoint: it
/// asks itemCache for a replacement patch based on the occupied endpoint and writes that point over
/// the empty one, so a later reportState can return Available.
/// </summary>
public class Link
{
	public LinkPoint[] points { get; set; }             //连接的起始点和终点
	public int id { get; set; }
	public bool legal { get; set; }
	public int degree { get; set; }
	public LinkState state { get; set; }

	//state表示这个link是否可以直接点掉，只有可以直接点掉才是Available
	//如果是Remain，表示有可能可以（只考虑角标为0的疑难杂症）
	//如果是Vanish，点任意的两个都可以消掉这个点
	//如果是Unavailable，就表示不可以
	public LinkState reportState(LinkBoard linkBoard)
	{
		LinkPatch patch1 = linkBoard.getLinkPatchOfPoint(points[0]);
		LinkPatch patch2 = linkBoard.getLinkPatchOfPoint(points[1]);

		if (!patch1.hasItem && !patch2.hasItem)
		{
			return LinkState.Vanish;
		}
		else if (patch1.hasItem && patch2.hasItem)
		{
			LinkDesc linkDesc = patch1.isLinkNormal(linkBoard, patch2.linkPoint, 1);
			if (linkDesc.legal)
			{
				return LinkState.Available;
			}
			else
			{
				return LinkState.Unavailable;
			}
		}
		else
		{
			return LinkState.Remain;
		}
	}

	/* 
	 *	什么是Remain:
	 *	if(linkState == LinkState.Remain){
	 *		这个连接存在其中一个Patch的角标为0
	 *	}
	 * 
	 *	fix的是什么：
	 *	假设points = {(2，3),(2，5)} （角标为0的那个点是(2，3)）
	 * 
	 *	这是很正常的情况（也就是另外一个点(2，5)可以点掉的情况）：
	 *	有可能对于(2，5)，它根本找不到任意的点进行链接，这种情况下link根本就是不能被拿来用的垃圾
	 *
	 * 思路是：
	 * 对于上面的问题，A选了（2，3）又不能链接就报废了，但是另外一个B貌似可以和(2,5)链接成功，就fix
	 * 在（2,5）的上层随机一个距离（2，5）最近的元素（上层就是角标要大1个位置的，我们见到的大号的组件）
	 * 替换（2，3）就可以了
	 */
	public void fixRemainState(LinkBoard linkBoard)
	{
		LinkPatch patch1 = linkBoard.getLinkPatchOfPoint(points[0]);
		LinkPatch patch2 = linkBoard.getLinkPatchOfPoint(points[1]);
		LinkPoint fatherPoint = null;

		if (patch1.hasItem)
		{
			fatherPoint = patch1.linkPoint;
		}
		else
		{
			fatherPoint = patch2.linkPoint;
		}

		LinkPatch fatherPatch = linkBoard.getLinkPatchOfPoint(fatherPoint);
		// When no replacement is found, the link keeps both original points and reportState still
		// gives Remain.
		LinkPatch replacePatch = linkBoard.itemCache.selectNormaLinkPatch(linkBoard, fatherPatch);
		if (replacePatch == null)
		{
			return;
		}

		if (!patch1.hasItem)
		{
			points[0] = replacePatch.linkPoint;
		}
		else
		{
			points[1] = replacePatch.linkPoint;
		}
	}
}
