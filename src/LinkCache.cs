/// <summary>
/// Keeps one LinkList per degree at index degree - 1, so addLink needs 1 &lt;= link.degree &lt;=
/// maxDegree. pullEasyLink asks the lists from degree 1 upward and returns the first link found, or
/// null.
/// </summary>
public class LinkCache
{
	public int maxDegree { get; set; }
	public int actualMaxDegree { get; set; }
	public LinkList[] linkDegreeList { get; set; }

	public void init(BarrierData barrierData)
	{
		this.maxDegree = barrierData.maxDegree;
		this.actualMaxDegree = 0;
		this.linkDegreeList = new LinkList[maxDegree];
		for (int i = 0; i < this.linkDegreeList.Length; ++i)
		{
			this.linkDegreeList[i] = new LinkList();
			this.linkDegreeList[i].init();
		}
	}

	public void addLink(Link link)
	{
		this.linkDegreeList[link.degree - 1].addLink(link);
	}

	public Link pullEasyLink(LinkBoard linkBoard)
	{
		for (int i = 0; i < this.linkDegreeList.Length; ++i)
		{
			Link link = this.linkDegreeList[i].pullEasyLink(linkBoard);
			if (link != null)
			{
				return link;
			}
		}

		return null;
	}
}
