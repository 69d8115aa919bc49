/*
 * Helpers that swap list entries and order LinkPath candidates, using a comparator where a
 * negative result puts the first path earlier.
 */
using System.Collections.Generic;

public static class LinkUpUtil {

	public static void swapLinkPoint(List<LinkPoint> list,int index0,int index1){
		LinkPoint temp = list [index0];
		list [index0] = list [index1];
		list [index1] = temp;
	}
	public static void swapLink(List<Link> list,int index0,int index1){
		Link temp = list [index0];
		list [index0] = list [index1];
		list [index1] = temp;
	}
	/// <summary>
	/// Null paths sort last. Paths with degreePathExist come first, with higher lowDegree first.
	/// For example, lowDegree 3 versus 1 returns 1-3=-2. Among the remaining paths, those with
	/// lowDegree below degree precede those above it. When both are below, higher lowDegree goes
	/// first. Otherwise lower lowDegree goes first.
	/// </summary>
	public static int compareLinkPath(LinkPath path1,LinkPath path2){
		if (path2 == null) {
			return -1;
		} else if (path1 == null) {
			return 1;
		}
		if (path1.degreePathExist && !path2.degreePathExist) {
			return -1;
		} else if (path2.degreePathExist && !path1.degreePathExist) {
			return 1;
		} else if (path1.degreePathExist && path2.degreePathExist) {
			return path2.lowDegree-path1.lowDegree;
		} else if (path1.lowDegree < path1.degree && path2.lowDegree > path2.degree) {
			return -1;
		} else if (path1.lowDegree > path1.degree && path2.lowDegree < path2.degree) {
			return 1;
		} else if (path1.lowDegree < path1.degree && path2.lowDegree < path2.degree) {
			return path2.lowDegree-path1.lowDegree;
		} else {
			return path1.lowDegree - path2.lowDegree;
		}
	}

	/// <summary>
	/// Insertion sort: each entry shifts left only while it compares strictly smaller, so equal
	/// paths keep their order. Empty and one-item lists are left unchanged.
	/// </summary>
	public static void sortLinkPath(List<LinkPath> list){
		for (int j = 1; j < list.Count; j++) {
			int i = j;
			LinkPath target = list [j];
			while (i > 0) {
				int result = compareLinkPath (target, list [i-1]);
				if (result >= 0) {
					break;
				}
				list [i] = list [i-1];
				i--;
			}
			if (i != j) {
				list [i] = target;
			}
		}
	}
}
