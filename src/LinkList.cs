/*
 * Keeps active links in linkList[0, offset) and removed ones after offset. throwLink swaps an
 * entry with the last active one and shrinks offset without resizing the list. addLink appends the
 * new link and swaps it into slot offset: [A, B, C] with offset 2, plus D, becomes [A, B, D, C]
 * with offset 3.
 */
using System.Collections.Generic;

public class LinkList
{
	public List<Link> linkList { get; set; }
	public int offset { get; set; }

	public void init()
	{
		this.linkList = new List<Link>();
		this.offset = 0;
	}

	public void throwLink(int index)           // 清除index位置的link
	{
		LinkUpUtil.swapLink(this.linkList, index, this.offset - 1);
		this.offset--;
	}

	public void addLink(Link link)
	{
		this.linkList.Add(link);
		if (this.offset == this.linkList.Count)
		{
			this.offset++;
			return;
		}
		LinkUpUtil.swapLink(this.linkList, this.offset, this.linkList.Count - 1);
		this.offset++;
	}
	public Link pullEasyLink(LinkBoard linkboard)
	{
		for (int i = 0; i < this.offset; ++i)
		{
			Link link = this.linkList[i];
			LinkState state = link.reportState(linkboard);

			if (state == LinkState.Vanish)
			{
				// The swapped-in entry now sits at i, so i steps back to check it in this pass.
				throwLink(i);
				--i;
			}
			else if (state == LinkState.Available)
			{
				throwLink(i);
				return link;
			}
		}

		for (int i = 0; i < this.offset; ++i)
		{
			Link link = this.linkList[i];
			if (link.reportState(linkboard) != LinkState.Remain)
			{
				continue;
			}

			// A repaired link that is still not Available stays active with its new points.
			link.fixRemainState(linkboard);
			if (link.reportState(linkboard) == LinkState.Available)
			{
				throwLink(i);
				return link;
			}
		}

		return null;
	}
}
