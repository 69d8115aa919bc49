/// <summary>
/// fixPath passes the degree each candidate route between the points needs to fixDegree. fixDegree
/// lowers lowDegree to the smallest value seen and sets degreePathExist when a value equals degree;
/// since neither is reset, callers must seed them.
/// </summary>
public class LinkPath
{
	public LinkPoint[] points { get; set; }               // 一个linkPath记录了相关的两个点
	public int degree;
	public int lowDegree;                                 // 一个linkPath有多个degree，这个值表示其中的最小degree
	public bool degreePathExist;

	public void fixPath(LinkBoard linkBoard)
	{
		if (linkBoard.isLinkCoaxial(this.points[0], this.points[1]))
		{
			linkBoard.checkDirectLinkPath(this);
		}
		else
		{
			linkBoard.checkCrossLinkPath(this);
		}

		linkBoard.checkParallelLinkPath(this);
	}

	public void fixDegree(LinkBoard linkBoard, int fixDegree)
	{
		if (this.lowDegree > fixDegree)
		{
			this.lowDegree = fixDegree;
		}

		if (degree == fixDegree)
		{
			this.degreePathExist = true;
		}
	}
}
