/*
 * Holds the grid of LinkPatch cells and decides whether two points can be joined by a straight
 * path, a one-turn Cross path or a two-turn Parallel path. Each cell's degreeCount holds prefix
 * counts along its row and column, so a segment is checked for blockers with two lookups;
 * updateDegree keeps these counts in step. initBoard builds the caches, cells, corner bounds and
 * items, link removes a matched pair, and recommand keeps a hint. The is*LinkNormal methods give
 * yes or no at one degree in a LinkDesc, while the check*LinkPath methods report each route's
 * needed degree to a LinkPath.
 */
using System;
using System.Text;
using UnityEngine;

public class LinkBoard
{
	public static string logFileName = "D:/doc/hefei/projects/linkup_1/test/log/log";

	//水平方向的最大格子数（横坐标）
	public int horizontalMax { get; set; }
	//垂直方向的最大格子数（纵坐标）
	public int verticalMax { get; set; }
	//棋盘
	public LinkPatch[,] board { get; set; }

	/// <summary>
	/// These are the bounds of the detour search, set by buildCorner one cell outside the occupied
	/// columns and rows. The parallel searches scan every row and column between them, inclusive.
	/// </summary>
	public LinkPoint topLeftCorner { get; set; }
	public LinkPoint bottomeRightCorner { get; set; }

	public LinkPointCache pointCache { get; set; }
	public ItemCache itemCache { get; set; }
	public LinkCache linkCache { get; set; }

	/// <summary>
	/// recommand keeps this hint only while its reportState still returns Available.
	/// </summary>
	public Link recommandLink { get; set; }

	public StringBuilder logBuf { get; set; }

	public void initBoard(BarrierData barrierData)
	{
		logBuf = new StringBuilder();

		horizontalMax = barrierData.horizontalMax;
		verticalMax = barrierData.verticalMax;

		pointCache = new LinkPointCache();
		pointCache.init(barrierData);

		itemCache = new ItemCache();
		itemCache.init(barrierData);

		linkCache = new LinkCache();
		linkCache.init(barrierData);

		// The board is indexed [x, y], so the first dimension has horizontalMax entries and the
		// second has verticalMax.
		board = new LinkPatch[horizontalMax, verticalMax];

		//first generate the empty linkPatch for each point
		for (int i = 0; i < board.GetLength(0); ++i)
		{
			for (int j = 0; j < board.GetLength(1); ++j)
			{
				LinkPatch strip = new LinkPatch();

				LinkPoint linkPoint = new LinkPoint();
				linkPoint.x = i;
				linkPoint.y = j;
				strip.linkPoint = linkPoint;
				strip.init(this);

				board[i, j] = strip;
			}
		}

		for (int i = 0; i < board.GetLength(0); i++)
		{
			for (int j = 0; j < board.GetLength(1); ++j)
			{
				board[i, j].initItem(this, barrierData);           //一级连接图形或者为空
			}
		}

		// buildCorner reads degreeCount, so it must follow the initItem pass.
		// pointCache.buildPatchLevel and layItems run after the corners are set.
		buildCorner();          //找出整个地图的最近的边缘（至少有一个隔子的边界点）
		pointCache.buildPatchLevel(this);
		layItems(barrierData);
	}

	//计算出一个推荐的可行解，在消除障碍物的过程中大多数时间都在调用这个函数
	public bool recommand()
	{
		// A hint that has been used or blocked is dropped here. A new one is taken from linkCache
		// first and from pointCache.generateFirstLevelLink only if the cache yields nothing.
		if (recommandLink != null && recommandLink.reportState(this) != LinkState.Available)
		{
			recommandLink = null;           // 用掉或不可连的提示不再保留
		}

		if (recommandLink == null)
		{
			// This local is separate from the property. The property is assigned only once a
			// candidate has been found.
			Link recommandLink = this.linkCache.pullEasyLink(this);
			if (recommandLink == null)
			{
				recommandLink = this.pointCache.generateFirstLevelLink(this);
				if (recommandLink == null)      // 完全找不到可行解
				{
					return false;
				}
			}

			this.recommandLink = recommandLink;
		}

		// The final check matters for a link from generateFirstLevelLink. If that link is not
		// Available, it stays stored but false is returned, and the next call discards it.
		LinkState linkState = LinkState.Unavailable;
		if (this.recommandLink != null)
		{
			linkState = this.recommandLink.reportState(this);
		}

		if (linkState == LinkState.Available)
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	public bool isCanLink(LinkPoint point1, LinkPoint point2)
	{
		LinkDesc linkDesc = new LinkDesc();
		linkDesc.points = new LinkPoint[2];

		linkDesc.points[0] = point1;
		linkDesc.points[1] = point2;

		LinkPatch patch1 = getLinkPatchOfPoint(point1);
		LinkPatch patch2 = getLinkPatchOfPoint(point2);

		// Each early return yields false, the default legal of a new LinkDesc. Only two occupied
		// cells with the same itemId reach the path test.
		if (!patch1.hasItem)
			return linkDesc.legal;

		if (!patch2.hasItem)
			return linkDesc.legal;

		if (patch1.itemId != patch2.itemId)
			return linkDesc.legal;

		linkDesc = patch1.isLinkNormal(this, point2, 1);

		return linkDesc.legal;
	}

	/// <summary>
	/// Runs the same checks as isCanLink, but on success it also takes both items off the board. On
	/// a failed check the LinkDesc is returned without touching the board.
	/// </summary>
	public LinkDesc link(LinkPoint point1, LinkPoint point2)
	{
		LinkDesc linkDesc = new LinkDesc();
		linkDesc.points = new LinkPoint[2];

		linkDesc.points[0] = point1;
		linkDesc.points[1] = point2;

		LinkPatch patch1 = getLinkPatchOfPoint(point1);
		LinkPatch patch2 = getLinkPatchOfPoint(point2);

		if (!patch1.hasItem)
			return linkDesc;

		if (!patch2.hasItem)
			return linkDesc;

		if (patch1.itemId != patch2.itemId)
			return linkDesc;

		linkDesc = patch1.isLinkNormal(this, point2, 1);

		if (!linkDesc.legal)
			return linkDesc;

		// Degree is zeroed and the old value is passed to updateDegree, which takes the cell out
		// of every prefix count to its right and below. throwPoint then drops the cell from
		// pointWithItemList.
		patch1.hasItem = false;
		int origDegree = patch1.degree;         //degree表示连接顶点的个数，0 or 1 or 2
		patch1.degree = 0;
		updateDegree(point1, true, 0, origDegree);
		pointCache.pointWithItemList.throwPoint(point1);

		patch2.hasItem = false;
		origDegree = patch2.degree;
		patch2.degree = 0;
		updateDegree(point2, true, 0, origDegree);
		pointCache.pointWithItemList.throwPoint(point2);

		return linkDesc;
	}

	// 更新某点连接度，这里degree满足表达式 1 <= degree <= 3
	public void updateDegree(LinkPoint point, bool update, int updateDegree, int origDegree)
	{
		// degreeCount[0, d] of cell (i, y) counts the cells in row y with x <= i whose degree
		// exceeds d; degreeCount[1, d] does the same down the column. A change to one cell
		// therefore touches that cell and every cell to its right and below. When update is true,
		// the origDegree levels are removed first and then the updateDegree levels are added. For
		// example, origDegree 2 and updateDegree 0 lower indexes 0 and 1 by one each.
		for (int i = point.x; i < this.board.GetLength(0); ++i)             //该点向右的点都会更新
		{
			LinkPatch strip = this.board[i, point.y];
			if (update)
			{
				for (int d = 0; d < origDegree; ++d)
				{
					strip.degreeCount[0, d]--;
				}
			}
			for (int d = 0; d < updateDegree; ++d)
			{
				strip.degreeCount[0, d]++;
			}
		}

		for (int i = point.y; i < this.board.GetLength(1); ++i)             //该点向下的点都会更新
		{
			LinkPatch strip = this.board[point.x, i];
			if (update)
			{
				for (int d = 0; d < origDegree; ++d)
				{
					strip.degreeCount[1, d]--;
				}
			}

			for (int d = 0; d < updateDegree; ++d)
			{
				strip.degreeCount[1, d]++;
			}
		}
	}

	/*
	 * 在BarrierGenerator行数会使用到
	 */
	public void layItems(BarrierData barrierData)
	{
		logBuf.Clear();

		ItemLayContext[] layContexts = ItemLayContext.buildLayContexts();

		int unplacedLinks;
		int plannedLinks;

		// Levels run from PatchLevelTotal down to 1 and are read as layContexts[k - 1], so
		// buildLayContexts must return at least PatchLevelTotal contexts. Degree 1 is laid for
		// every level first, then each higher degree, then both second rounds in the same order.
		for (int k = LinkPatch.PatchLevelTotal; k >= 1; k--)
		{
			layContexts[k - 1].fixCountFromBarrierData(this, barrierData, 1);
			layContexts[k - 1].generateLinkNormal(this, 1);
		}

		for (int degree = 2; degree <= barrierData.maxDegree; degree++)
		{
			for (int k = LinkPatch.PatchLevelTotal; k >= 1; k--)
			{
				layContexts[k - 1].fixCountFromBarrierData(this, barrierData, degree);     //根据Json文件退化一级连通的点
				layContexts[k - 1].generateLinkPathOfDegree(this, degree);
			}
		}

		for (int k = LinkPatch.PatchLevelTotal; k >= 1; k--)
		{
			layContexts[k - 1].generateLinkNormalSecondRound(this, 1);
		}

		for (int degree = 2; degree <= barrierData.maxDegree; degree++)
		{
			for (int k = LinkPatch.PatchLevelTotal; k >= 1; k--)
			{
				layContexts[k - 1].generateLinkPathOfDegreeSecondRound(this, degree);
			}
		}


		// After the loop unplacedLinks holds the links still unplaced across all contexts; plannedLinks
		// holds their planned total.
		unplacedLinks = 0;
		plannedLinks = 0;
		for (int k = layContexts.Length - 1; k >= 0; k--)
		{
			unplacedLinks += layContexts[k].linkMax - layContexts[k].linkCount;
			plannedLinks += layContexts[k].linkMax;
		}

		// High-degree points are dispelled only while some planned link is unplaced; restoreOffset
		// runs in every case.
		if (unplacedLinks > 0)
		{
			pointCache.dispelHighDegreePoints(this);
		}

		pointCache.pointWithItemList.restoreOffset();
	}

	/// <summary>
	/// The bottom cell's degreeCount[1, 0] counts the cells in its column with degree above 0, and
	/// the last column's degreeCount[0, 0] does the same for its row. The first occupied column
	/// from index 1 gives x = i - 1: columns 1 and 2 empty with column 3 occupied gives x = 2. The
	/// scans from the far side use i + 1 instead. When a scan finds nothing, the corner keeps 0 or
	/// the last index.
	/// </summary>
	public void buildCorner()
	{
		int x = 0;
		int y = 0;

		for (int i = 1; i < this.board.GetLength(0); ++i)
		{
			if (this.board[i, this.board.GetLength(1) - 1].degreeCount[1, 0] > 0)
			{
				x = i - 1;
				break;
			}
		}

		for (int i = 1; i < this.board.GetLength(1); ++i)
		{
			if (this.board[this.board.GetLength(0) - 1, i].degreeCount[0, 0] > 0)
			{
				y = i - 1;
				break;
			}
		}
		this.topLeftCorner = new LinkPoint { x = x, y = y };

		x = this.board.GetLength(0) - 1;
		y = this.board.GetLength(1) - 1;
		for (int i = this.board.GetLength(0) - 2; i > 0; --i)
		{
			if (this.board[i, this.board.GetLength(1) - 1].degreeCount[1, 0] > 0)
			{
				x = i + 1;
				break;
			}
		}

		for (int i = this.board.GetLength(1) - 2; i > 0; --i)
		{
			if (this.board[this.board.GetLength(0) - 1, i].degreeCount[0, 0] > 0)
			{
				y = i + 1;
				break;
			}
		}

		this.bottomeRightCorner = new LinkPoint { x = x, y = y };
	}

	public bool isLinkCoaxial(LinkPoint point1, LinkPoint point2)
	{
		if (point1.x == point2.x)
			return true;
		else if (point1.y == point2.y)
			return true;
		else
			return false;
	}

	/// <summary>
	/// Looks for a two-turn route. For each row i in the corner bounds, the turn cells (point1.x,
	/// i) and (point2.x, i) must have degree below the given degree, and i must differ from both
	/// endpoint rows. The two vertical legs and the horizontal segment between the turns must also
	/// have no blocking cell between their ends. The first row that passes stops the scan; if none
	/// passes, columns are tried the same way.
	/// </summary>
	public void isParallelLinkNormal(LinkDesc linkDesc, int degree)                          // degree = 1
	{
		LinkPoint point1, point2;

		point1 = linkDesc.points[0];
		point2 = linkDesc.points[1];

		linkDesc.parallelPoints = new LinkPoint[2];

		bool legal = true;
		LinkPoint calPoint1 = new LinkPoint();          // 两点，形成水平线段或者垂直线段
		LinkPoint calPoint2 = new LinkPoint();

		if (point1.x != point2.x)                       //防止在同一列上面	
		{
			calPoint1.x = point1.x;
			calPoint2.x = point2.x;
			for (int i = topLeftCorner.y; i <= bottomeRightCorner.y; ++i)       //y值的循环
			{
				legal = true;
				calPoint1.y = i;
				calPoint2.y = i;

				LinkPatch strip1 = getLinkPatchOfPoint(calPoint1);
				LinkPatch strip2 = getLinkPatchOfPoint(calPoint2);

				// The DegreeDiff helpers leave out both ends of a segment, so the turn cells are
				// tested here directly.
				if (strip1.degree >= degree)
				{
					legal = false;
				}
				else if (strip2.degree >= degree)
				{
					legal = false;
				}
				else if (calPoint1.y == point1.y)               // 说明x轴相等
				{
					legal = false;
				}
				else if (calPoint2.y == point2.y)
				{
					legal = false;
				}
				else if (verticalDegreeDiff(point1, calPoint1, degree) > 0)
				{
					legal = false;
				}
				else if (verticalDegreeDiff(point2, calPoint2, degree) > 0)
				{
					legal = false;
				}
				else if (horizontalDegreeDiff(calPoint1, calPoint2, degree) > 0)
				{
					legal = false;
				}
				else
				{
					break;
				}
			}

			if (legal)
			{
				linkDesc.legal = true;
				linkDesc.linkType = LinkType.Parallel;
				// parallelPoints holds the calPoint objects themselves. The column scan below
				// would overwrite them, so returning here keeps them intact.
				linkDesc.parallelPoints[0] = calPoint1;
				linkDesc.parallelPoints[1] = calPoint2;
				return;
			}
		}

		if (point1.y != point2.y)
		{
			calPoint1.y = point1.y;
			calPoint2.y = point2.y;

			for (int i = topLeftCorner.x; i <= bottomeRightCorner.x; ++i)
			{
				legal = true;
				calPoint1.x = i;
				calPoint2.x = i;

				LinkPatch strip1 = getLinkPatchOfPoint(calPoint1);
				LinkPatch strip2 = getLinkPatchOfPoint(calPoint2);

				if (strip1.degree >= degree)
				{
					legal = false;
				}
				else if (strip2.degree >= degree)
				{
					legal = false;
				}
				else if (calPoint1.x == point1.x)
				{
					legal = false;
				}
				else if (calPoint2.x == point2.x)
				{
					legal = false;
				}
				else if (horizontalDegreeDiff(point1, calPoint1, degree) > 0)
				{
					legal = false;
				}
				else if (horizontalDegreeDiff(point2, calPoint2, degree) > 0)
				{
					legal = false;
				}
				else if (verticalDegreeDiff(calPoint1, calPoint2, degree) > 0)
				{
					legal = false;
				}
				else
				{
					break;
				}
			}

			if (legal)
			{
				linkDesc.legal = true;
				linkDesc.linkType = LinkType.Parallel;
				linkDesc.parallelPoints[0] = calPoint1;
				linkDesc.parallelPoints[1] = calPoint2;
				return;
			}
		}
	}

	/// <summary>
	/// Tries the corner (point1.x, point2.y) with a vertical leg from point1 and a horizontal leg
	/// to point2. It then tries the corner (point2.x, point1.y) the other way round. The corner
	/// cell itself must have degree below the given degree. If neither corner passes, legal,
	/// linkType and crossPoint are left as they were.
	/// </summary>
	public void isCrossLinkNormal(LinkDesc linkDesc, int degree)
	{
		LinkPoint point1, point2;

		point1 = linkDesc.points[0];
		point2 = linkDesc.points[1];

		bool legal = true;
		LinkPoint calPoint = new LinkPoint();
		calPoint.x = point1.x;
		calPoint.y = point2.y;

		if (verticalDegreeDiff(point1, calPoint, degree) > 0)
		{
			legal = false;
		}
		if (legal)
		{
			if (horizontalDegreeDiff(calPoint, point2, degree) > 0)
			{
				legal = false;
			}
		}

		// This corner test runs even after a leg has failed. It can only set legal to false.
		if (getLinkPatchOfPoint(calPoint).degree >= degree)
		{
			legal = false;
		}

		if (legal)
		{
			linkDesc.legal = true;
			linkDesc.linkType = LinkType.Cross;
			linkDesc.crossPoint = calPoint;
			return;
		}

		legal = true;
		calPoint.x = point2.x;
		calPoint.y = point1.y;

		if (verticalDegreeDiff(point2, calPoint, degree) > 0)
		{
			legal = false;
		}

		if (legal)
		{
			if (horizontalDegreeDiff(calPoint, point1, degree) > 0)          //calPoint到point1点的水平线段可行
			{
				legal = false;
			}
		}

		if (getLinkPatchOfPoint(calPoint).degree >= degree)
		{
			legal = false;
		}

		if (legal)
		{
			linkDesc.legal = true;
			linkDesc.linkType = LinkType.Cross;
			linkDesc.crossPoint = calPoint;
			return;
		}
	}

	/// <summary>
	/// The points must share a row or a column with no blocking cell strictly between them. Points
	/// on neither axis leave linkDesc unchanged.
	/// </summary>
	public void isDirectLinkNormal(LinkDesc linkDesc, int degree)
	{
		LinkPoint point1, point2;

		point1 = linkDesc.points[0];
		point2 = linkDesc.points[1];

		if (point1.x == point2.x)
		{
			if (verticalDegreeDiff(point1, point2, degree) <= 0)
			{
				linkDesc.legal = true;
				linkDesc.linkType = LinkType.Direct;
			}

		}
		else if (point1.y == point2.y)
		{
			if (horizontalDegreeDiff(point1, point2, degree) <= 0)
			{
				linkDesc.legal = true;
				linkDesc.linkType = LinkType.Direct;
			}
		}
	}

	// 统计水平方向 point1，point2的degreeCount[degree - 1]差值
	public int horizontalDegreeDiff(LinkPoint point1, LinkPoint point2, int degree)
	{
		// Both cells are read at point1.y, so the points must share a row. The right end's prefix
		// count, minus that cell's own share, minus the left end's count, gives the cells strictly
		// between with degree >= degree. For example, degrees 1,0,1,0,1 at x 0..4 give prefixes
		// 1,1,2,2,3; for x 0 and 4 at degree 1 the result is 3 - 1 - 1 = 1, which is the cell at x
		// 2.
		int x1 = Math.Min(point1.x, point2.x);
		int x2 = Math.Max(point1.x, point2.x);
		int value = 0;

		LinkPatch strip1 = this.board[x1, point1.y];
		LinkPatch strip2 = this.board[x2, point1.y];

		value = strip2.degreeCount[0, degree - 1];
		if (strip2.degree >= degree)
		{
			value--;
		}

		return value - strip1.degreeCount[0, degree - 1];
	}

	// 统计垂直方向 point1，point2的degreeCount[degree - 1]差值
	public int verticalDegreeDiff(LinkPoint point1, LinkPoint point2, int degree)
	{
		// This is the column counterpart of horizontalDegreeDiff; both cells are read at point1.x,
		// so the points must share a column.
		int y1 = Math.Min(point1.y, point2.y);
		int y2 = Math.Max(point1.y, point2.y);
		int value = 0;

		LinkPatch strip1 = this.board[point1.x, y1];
		LinkPatch strip2 = this.board[point1.x, y2];

		value = strip2.degreeCount[1, degree - 1];
		if (strip2.degree >= degree)
		{
			value--;
		}

		return value - strip1.degreeCount[1, degree - 1];
	}

	public LinkPatch getLinkPatchOfPoint(LinkPoint point)
	{
		return this.board[point.x, point.y];
	}

	public int getPointPatchLevel(LinkPoint point)
	{
		return getLinkPatchOfPoint(point).level;
	}

	// 返回point1, point2所指向的patch的共同degree，线段所穿过的所有棋子该degree现有数目之和（排除掉端点的棋子）
	public int checkHorizontalPath(LinkPoint point1, LinkPoint point2)
	{
		// As d rises, the count of cells strictly between with degree >= d can only shrink. The
		// first d with a zero count is therefore one above the highest intermediate degree:
		// intermediate degrees 1 and 2 give counts 2, 1, 0 and return 3. An empty segment returns
		// 1, and maxDegree is returned if no level clears. degreeCount must hold at least
		// maxDegree entries per direction.
		int x1 = System.Math.Min(point1.x, point2.x);
		int x2 = System.Math.Max(point1.x, point2.x);
		int value = 0;

		LinkPatch strip1 = this.board[x1, point1.y];
		LinkPatch strip2 = this.board[x2, point1.y];

		// 统计不同degree主线的棋子的个数，减去strip2原因就是strip2本身不算
		for (int degree = 1; degree <= this.linkCache.maxDegree; degree++)
		{
			value = strip2.degreeCount[0, degree - 1];
			if (strip2.degree >= degree)
			{
				value--;
			}
			value -= strip1.degreeCount[0, degree - 1];

			if (value == 0)
			{
				return degree;
			}
		}

		return this.linkCache.maxDegree;
	}

	/// <summary>
	/// This is the column counterpart of checkHorizontalPath; both cells are read at point1.x.
	/// </summary>
	public int checkVerticalPath(LinkPoint point1, LinkPoint point2)
	{
		int y1 = Math.Min(point1.y, point2.y);
		int y2 = Math.Max(point1.y, point2.y);
		int value = 0;

		LinkPatch strip1 = this.board[point1.x, y1];
		LinkPatch strip2 = this.board[point1.x, y2];
		for (int degree = 1; degree <= this.linkCache.maxDegree; degree++)
		{
			value = strip2.degreeCount[1, degree - 1];
			if (strip2.degree >= degree)
			{
				value--;
			}
			value -= strip1.degreeCount[1, degree - 1];

			if (value == 0)
			{
				return degree;
			}
		}

		return this.linkCache.maxDegree;
	}

	/// <summary>
	/// When the two points coincide, both branches run and two degrees are reported.
	/// </summary>
	public void checkDirectLinkPath(LinkPath linkPath)
	{
		int degree = 0;
		if (linkPath.points[0].x == linkPath.points[1].x)
		{
			degree = this.checkVerticalPath(linkPath.points[0], linkPath.points[1]);
			linkPath.fixDegree(this, degree);
		}

		if (linkPath.points[0].y == linkPath.points[1].y)
		{
			degree = this.checkHorizontalPath(linkPath.points[0], linkPath.points[1]);
			linkPath.fixDegree(this, degree);
		}
	}

	/// <summary>
	/// For each one-turn route, the needed degree is the largest of the vertical leg's, the
	/// horizontal leg's and the corner cell's own degree. Both results go to fixDegree, so
	/// lowDegree ends at the cheaper route. The min with maxDegree only caps the value, since
	/// checkVerticalPath never exceeds maxDegree.
	/// </summary>
	public void checkCrossLinkPath(LinkPath linkPath)
	{
		int degree = 0;
		int path1Degree = this.linkCache.maxDegree;
		LinkPoint calPoint = new LinkPoint();
		calPoint.x = linkPath.points[0].x;
		calPoint.y = linkPath.points[1].y;
		LinkPatch stripCalPoint1 = this.getLinkPatchOfPoint(calPoint);

		//一条路线是（point1-->calPoint-->point2）
		degree = this.checkVerticalPath(linkPath.points[0], calPoint);
		if (degree < path1Degree)
		{
			path1Degree = degree;
		}

		degree = this.checkHorizontalPath(calPoint, linkPath.points[1]);
		if (degree > path1Degree)
		{
			path1Degree = degree;
		}

		if (stripCalPoint1.degree > path1Degree)
		{
			path1Degree = stripCalPoint1.degree;
		}

		linkPath.fixDegree(this, path1Degree);          //degree是>=path1Degree的检查的路径

		int path2Degree = this.linkCache.maxDegree;
		calPoint.x = linkPath.points[1].x;
		calPoint.y = linkPath.points[0].y;
		LinkPatch stripCalPoint2 = this.getLinkPatchOfPoint(calPoint);

		//一条路线是（point2-->calPoint-->point1）
		degree = this.checkVerticalPath(linkPath.points[1], calPoint);
		if (degree < path2Degree)
		{
			path2Degree = degree;
		}
		degree = this.checkHorizontalPath(calPoint, linkPath.points[0]);
		if (degree > path2Degree)
		{
			path2Degree = degree;
		}

		if (stripCalPoint2.degree > path2Degree)
		{
			path2Degree = stripCalPoint2.degree;
		}

		linkPath.fixDegree(this, path2Degree);
	}

	/// <summary>
	/// Unlike isParallelLinkNormal, this evaluates every row and column in the corner bounds
	/// instead of stopping at the first fit. Each route's needed degree is the largest over its
	/// three segments and two turn cells, and it is passed to fixDegree.
	/// </summary>
	public void checkParallelLinkPath(LinkPath linkPath)
	{
		LinkPoint calPoint1 = new LinkPoint();
		LinkPoint calPoint2 = new LinkPoint();
		int degree = 0;
		int pathLevel = this.linkCache.maxDegree;

		// 在point1和point2中间，y坐标相等的地方来一条水平线（calPoint1, calPoint2）
		if (linkPath.points[0].x != linkPath.points[1].x)
		{
			calPoint1.x = linkPath.points[0].x;
			calPoint2.x = linkPath.points[1].x;

			// y表示水平线所在的高度
			for (int y = this.topLeftCorner.y; y <= this.bottomeRightCorner.y; ++y)
			{
				pathLevel = this.linkCache.maxDegree;
				calPoint1.y = y;
				calPoint2.y = y;
				LinkPatch stripCalPoint1 = this.getLinkPatchOfPoint(calPoint1);
				LinkPatch stripCalPoing2 = this.getLinkPatchOfPoint(calPoint2);

				// A row is evaluated only if it differs from both endpoint rows.
				if (calPoint1.y != linkPath.points[0].y && calPoint2.y != linkPath.points[1].y)
				{
					degree = this.checkVerticalPath(linkPath.points[0], calPoint1);
					if (degree < pathLevel)
					{
						pathLevel = degree;
					}

					degree = this.checkVerticalPath(linkPath.points[1], calPoint2);
					if (degree > pathLevel)
					{
						pathLevel = degree;
					}

					degree = this.checkHorizontalPath(calPoint1, calPoint2);
					if (degree > pathLevel)
					{
						pathLevel = degree;
					}

					if (stripCalPoint1.degree > pathLevel)
					{
						pathLevel = stripCalPoint1.degree;
					}

					if (stripCalPoing2.degree > pathLevel)
					{
						pathLevel = stripCalPoing2.degree;
					}

					linkPath.fixDegree(this, pathLevel);
				}
			}
		}

		// 在point1和point2中间，x坐标相等的地方来一条垂直线（calPoint1, calPoint2）
		if (linkPath.points[0].y != linkPath.points[1].y)
		{
			calPoint1.y = linkPath.points[0].y;
			calPoint2.y = linkPath.points[1].y;

			// x表示垂直线的所在的横坐标
			for (int x = this.topLeftCorner.x; x <= this.bottomeRightCorner.x; ++x)
			{
				pathLevel = this.linkCache.maxDegree;
				calPoint1.x = x;
				calPoint2.x = x;

				LinkPatch stripCalPoint1 = this.getLinkPatchOfPoint(calPoint1);
				LinkPatch stripCalPoint2 = this.getLinkPatchOfPoint(calPoint2);

				if (calPoint1.x != linkPath.points[0].x && calPoint2.x != linkPath.points[1].x)
				{
					degree = this.checkHorizontalPath(linkPath.points[0], calPoint1);
					if (degree < pathLevel)
					{
						pathLevel = degree;
					}

					degree = this.checkHorizontalPath(linkPath.points[1], calPoint2);
					if (degree > pathLevel)
					{
						pathLevel = degree;
					}

					degree = this.checkVerticalPath(calPoint1, calPoint2);
					if (degree > pathLevel)
					{
						pathLevel = degree;
					}

					if (stripCalPoint1.degree > pathLevel)
					{
						pathLevel = stripCalPoint1.degree;
					}

					if (stripCalPoint2.degree > pathLevel)
					{
						pathLevel = stripCalPoint2.degree;
					}

					linkPath.fixDegree(this, pathLevel);
				}
			}
		}
	}
}
