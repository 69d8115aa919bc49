/// <summary>
/// crossPoint is set for Cross results, and parallelPoints holds the two turn cells for Parallel
/// results.
/// </summary>
public class LinkDesc                //表示某两个方块是否可以连接
{
	public bool legal { get; set; }         // 是否可以连接，只要有一个可连接的路径就是true
	public LinkPoint[] points { get; set; }         // 需要连接的两个点
	public LinkType linkType { get; set; }      // 只要有一条路径是泛直连，那么就是直连
	public LinkPoint crossPoint { get; set; }
	public LinkPoint[] parallelPoints { get; set; }
}
