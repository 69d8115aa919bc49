/// <summary>
/// Lazily creates one shared instance that forwards calls to a LinkBoard. init must run before the
/// other methods, because it builds that board from the barrier data and they all use it. recommand
/// reruns the board's search and returns the suggested points only when a link was found and its
/// state is Available. Otherwise it returns null.
/// </summary>
public class LinkUpProcessor{

	private static LinkUpProcessor processor;

	public static LinkUpProcessor getInstance(){
		if (processor == null) {
			processor = new LinkUpProcessor ();
		}
		return processor;
	}
		
	public LinkBoard linkBoard { get; set; }
	public void init(BarrierData barrierData){
		linkBoard = new LinkBoard ();
		linkBoard.initBoard (barrierData);
	}
	public bool isCanLink(LinkPoint point1,LinkPoint point2){
		return linkBoard.isCanLink (point1,point2);
	}
	public LinkDesc link(LinkPoint point1,LinkPoint point2){
		return linkBoard.link (point1, point2);
	}
	public bool linkExist(){
		return linkBoard.recommand ();
	}	
	public LinkPoint[] recommand(){
		linkBoard.recommand ();
		Link link = linkBoard.recommandLink;
		if (link == null) {
			return null;
		}
		if (link.state != LinkState.Available) {
			return null;
		}
		return link.points;
	}
}
