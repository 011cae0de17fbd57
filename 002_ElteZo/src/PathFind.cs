/*
 * Finds paths on a grid using a static walkability table. MazeArray, filled cell by cell through
 * GetPoints, maps the first coordinate to a list indexed by the second; a cell holding 1 is
 * blocked, and missing or out-of-range cells count as blocked. FindPath hands each query to a new
 * PathUtils, which repeatedly expands the frontier point with the smallest accumulated distance V.
 * It keeps one Point object per coordinate, so ParentPoint links form a tree back to the start.
 * FindPathPoints follows those links from the end. ListHelper supplies coordinate-based list
 * lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class PathFindController : MonoBehaviour
{
    private static int col;
    /// <summary>
    /// Costs used by CalcG and CalcH; CalcH multiplies grid steps by STEP.
    /// </summary>
    public const int OBLIQUE = 9;
    public const int STEP = 10;
    public static Dictionary<int, List<int>> MazeArray = new Dictionary<int, List<int>>();
    private static List<Point> CloseList = new List<Point>();
    private static List<Point> OpenList = new List<Point>();

    /// <summary>
    /// Set when GetPoints receives the final cell; InitData does not reset it.
    /// </summary>
    public static bool isComplete = false;

    public static void InitData()
    {
        OpenList = new List<Point>();
        CloseList = new List<Point>();
        MazeArray.Clear();
    }

    /// <summary>
    /// j is not used: value is appended to the list for i, so cells for each i must arrive in
    /// increasing j order starting at 0.
    /// </summary>
    public static void GetPoints(int value, int i, int j, bool bFinished)
    {
        if (!MazeArray.ContainsKey(i))
        {
            MazeArray.Add(i, new List<int>());
        }
        MazeArray[i].Add(value);
        if (bFinished)
        {
            isComplete = true;
            OpenList = new List<Point>();
            CloseList = new List<Point>();
        }
    }
    public static void PrintMazeArray()
    {
        // Expects keys 0 to Count−1; a gap in the keys makes MazeArray[i] throw.
        for (int i = 0; i < MazeArray.Count; i++)
        {
            for (int j = 0; j < MazeArray[i].Count; j++)
            {
                Debug.Log("------>>" + MazeArray[i][j] + "----i---->>" + i + "------j----->>" + j);
            }
        }
    }


    /// <summary>
    /// 寻路
    /// </summary>
    /// <param name="start">开始点</param>
    /// <param name="end">结束点</param>
    /// <param name="isIgnoreCorner">是否忽略拐角</param>
    /// <returns></returns>
    public static Point FindPath(Point start, Point end, bool IsIgnoreCorner)
    {
        PathUtils pathUtils = new PathUtils();
        // A new PathUtils per call keeps search lists from carrying over, but the given start and
        // end objects can still be modified (start.V is reset to 0).
        return pathUtils.FindPath(start, end, IsIgnoreCorner);
    }


    /// <summary>
    /// 找到路径
    /// </summary>
    /// <param name="tempStart">关键点</param>
    /// <param name="point">周围的点</param>
    private static void FoundPoint(Point tempStart, Point point)
    {
        int G = CalcG(tempStart, point);
        // Re-parents only when the route through tempStart is cheaper than the point's current G.
        if (G < point.G)
        {
            point.ParentPoint = tempStart;
            point.G = G;
            point.CalcF();
        }
    }

    /// <summary>
    /// 没找到路径
    /// </summary>
    /// <param name="tempStart">关键点</param>
    /// <param name="end">终点</param>
    /// <param name="point">周围点</param>
    private static void NotFoundPoint(Point tempStart, Point end, Point point)
    {
        // First visit: the point takes tempStart as parent, gets G and H, and joins OpenList.
        point.ParentPoint = tempStart;
        point.G = CalcG(tempStart, point);
        point.H = CalcH(end, point);
        point.CalcF();
        OpenList.Add(point);
    }

    /// <summary>
    /// 计算G值
    /// </summary>
    private static int CalcG(Point start, Point point)
    {
        // Offsets summing to 2 (diagonal) cost STEP, 10; any other offset costs OBLIQUE, 9. The G
        // of point's current ParentPoint (0 if none) is then added.
        int G = (Math.Abs(point.X - start.X) + Math.Abs(point.Y - start.Y)) == 2 ? STEP : OBLIQUE;
        int parentG = point.ParentPoint != null ? point.ParentPoint.G : 0;
        return G + parentG;
    }

    /// <summary>
    /// 计算H值
    /// </summary>
    private static int CalcH(Point end, Point point)
    {
        // Example: point (2,3) to end (5,1) gives 3 + 2 = 5 steps, so H = 50.
        int step = Math.Abs(point.X - end.X) + Math.Abs(point.Y - end.Y);
        return step * STEP;
    }

    /// <summary>
    /// 计算某点周围的点
    /// </summary>
    /// <param name="point">当前点</param>
    /// <param name="isIgnoreCorner">是否忽略拐角</param>
    public static List<Point> SurrroundPoints(Point point, bool IsIgnoreCorner)
    {
        List<Point> surroundPoints = new List<Point>(9);
        // Tests all nine cells of the 3×3 block around point, including the centre, through the
        // corner-aware CanReach.
        for (int x = point.X - 1; x <= point.X + 1; x++)
            for (int y = point.Y - 1; y <= point.Y + 1; y++)
                if (CanReach(point, x, y, IsIgnoreCorner))
                    surroundPoints.Add(x, y);
        return surroundPoints;
    }

    /// <summary>
    /// 能否到达
    /// </summary>
    /// <param name="x">x</param>
    /// <param name="y">y</param>
    /// <returns>bool</returns>
    public static bool CanReach(int x, int y)
    {
        try
        {
            // Bounds are checked before indexing, so any cell outside the table returns false
            // rather than throwing.
            if (MazeArray.ContainsKey(x) && (y < MazeArray[x].Count && y >= 0))
            {
                return MazeArray[x][y] != 1;

            }
        }
        catch
        {
            Debug.LogErrorFormat("{0}---{1}", x, y);
        }
        return false;
    }

    /// <summary>
    /// 能否到达
    /// </summary>
    /// <param name="start">关键点</param>
    /// <param name="x">x</param>
    /// <param name="y">y</param>
    /// <param name="isIgnoreCorner">是否忽略拐角</param>
    /// <returns></returns>
    private static bool CanReach(Point start, int x, int y, bool IsIgnoreCorner)
    {
        // Blocked or closed cells fail. Orthogonal moves pass. A diagonal from (2,2) to (3,3)
        // passes only when (2,3) and (3,2) are both walkable; otherwise the result is
        // IsIgnoreCorner.
        if (!CanReach(x, y) || CloseList.Exists(x, y))
        {
            return false;
        }
        else
        {
            if (Math.Abs(x - start.X) + Math.Abs(y - start.Y) == 1)
            {
                return true;
            }
            else
            {
                if (CanReach(start.X, y) && CanReach(x, start.Y))
                {
                    return true;
                }
                else
                {
                    return IsIgnoreCorner;
                }
            }
        }
    }

    /// <summary>
    /// 找到到目的地的路径点
    /// </summary>
    /// <param name="start">开始点</param>
    /// <param name="end">目标点</param>
    /// <param name="IsIgnoreCorner">是否忽略拐角</param>
    /// <returns>返回数组路径</returns>
    public static Array FindPathPoints(Point start, Point end, bool IsIgnoreCorner)
    {
        List<Point> paths = new List<Point>();
        Point point = FindPath(start, end, IsIgnoreCorner);
        // Null when the end cell was never reached, which gives an empty array.
        if (point != null)
        {
            paths.Add(point);
            while (true)
            {
                // The chain ends at the start point, whose ParentPoint Search never sets, so the
                // array runs from end to start.
                point = point.ParentPoint;
                if (point != null)
                {
                    paths.Add(point);
                    continue;
                }
                break;
            }
        }
        return paths.ToArray();
    }

}

/// <summary>
/// Grid node. F, G and H serve PathFindController's cost helpers, while PathUtils uses V, isCorner
/// and ParentPoint.
/// </summary>
public class Point
{
    /// <summary>
    /// 当前点的父节点点
    /// </summary>
    public Point ParentPoint
    {
        get;
        set;
    }

    /// <summary>
    /// F=G+H
    /// </summary>
    public int F
    {
        get;
        set;
    }

    /// <summary>
    /// G
    /// </summary>
    public int G
    {
        get;
        set;
    }

    /// <summary>
    /// H
    /// </summary>
    public int H
    {
        get;
        set;
    }
    /// <summary>
    /// X坐标
    /// </summary>
    public int X
    {
        get;
        set;
    }
    /// <summary>
    /// Y坐标
    /// </summary>
    public int Y
    {
        get;
        set;
    }

    public Point(int x, int y)
    {
        this.X = x;
        this.Y = y;
    }

    //计算F的值
    public void CalcF()
    {
        this.F = this.G + this.H;
    }

    /// <summary>
    /// 当前点以0为起点的距离
    /// </summary>
    public float V
    {
        get;
        set;
    }

    /// <summary>
    /// Set by PathUtils each time the point is collected as a neighbour: true when it lies
    /// diagonally to the point being expanded.
    /// </summary>
    public bool isCorner = false;
}

public static class ListHelper
{
    public static bool Exists(this List<Point> points, Point point)
    {
        foreach (Point p in points)
        {
            if (p.X == point.X && p.Y == point.Y)
                return true;
        }
        return false;
    }

    public static bool Exists(this List<Point> points, int x, int y)
    {
        foreach (Point p in points)
        {
            if (p.X == x && p.Y == y)
                return true;
        }
        return false;
    }

    public static Point MinPoint(this List<Point> points)
    {
        // Sorts a copy by F; OrderBy is stable, so ties return the earliest point. An empty list
        // throws.
        points = points.OrderBy(p => p.F).ToList();
        return points[0];
    }

    public static void Add(this List<Point> points, int x, int y)
    {
        Point point = new Point(x, y);
        points.Add(point);
    }

    /// <summary>
    /// Returns the stored instance with matching coordinates, not the argument, so callers share
    /// that object's parent and cost data.
    /// </summary>
    public static Point Get(this List<Point> points, Point point)
    {
        foreach (Point p in points)
        {
            if (p.X == point.X && p.Y == point.Y)
                return p;
        }
        return null;
    }

    public static void Remove(this List<Point> points, int x, int y)
    {
        // Walking backwards lets RemoveAt drop every match without skipping the next element.
        for (int i = points.Count - 1; i >= 0; i--)
        {
            Point p = points[i];
            if (p.X == x && p.Y == y)
                points.RemoveAt(i);
        }
    }
}



public class PathUtils
{
    /// <summary>
    /// Every Point created for a coordinate is registered here, so each coordinate maps to one
    /// shared object.
    /// </summary>
    List<Point> SearchList = new List<Point>();   //检测过了的点
    List<Point> curCalPoint = new List<Point>();   //当前需要检测的点
    List<Point> ClosePointList = new List<Point>();   //路径上点，antistop
    /// <summary>
    /// Counts Search calls and stops the search past 2000. Search recurses once per expansion, so
    /// this also bounds recursion depth.
    /// </summary>
    private int Index;
    private Point endPoint;

    public Point FindPath(Point start, Point end, bool IsIgnoreCorner)
    {
        Index = 0;
        start.V = 0;
        SearchList.Clear();
        curCalPoint.Clear();
        ClosePointList.Clear();
        endPoint = end;
        SearchList.Add(start);
        curCalPoint.Add(start);
        Search(start, IsIgnoreCorner);
        // Looks up by coordinates among the points the search reached (frontier or closed), so the
        // result is the searched object, not end itself; null if end was never reached.
        return ListHelper.Get(curCalPoint, end) ?? ListHelper.Get(ClosePointList, end);
    }

    private void Search(Point parent, bool IsIgnoreCorner)
    {
        // An already expanded point ends this branch and logs it.
        if (ListHelper.Exists(ClosePointList, parent))
        {
            Debug.LogError("Exists x: " + parent.X + " y: " + parent.Y);
            Debug.LogError(Index);
            return;
        }
        ClosePointList.Add(parent);
        Index++;
        if (Index > 2000)
        {
            Debug.LogError("爆表：" + curCalPoint.Count);
            return;
        }
        List<Point> surroundPoints = SurrroundPoints(parent, IsIgnoreCorner);
        for (int i = 0; i < surroundPoints.Count; i++)
        {
            Point point = surroundPoints[i];

            // Only newly met points get V and a parent; a point keeps the values from when it was
            // first found.
            if (!ListHelper.Exists(ClosePointList, point) && !ListHelper.Exists(curCalPoint, point))
            {
                if (point.isCorner == true)
                {
                    // 1.41 approximates √2 for a diagonal step.
                    point.V = parent.V + 1.41f;
                }
                else
                {
                    point.V = parent.V + 1;
                }
                point.ParentPoint = parent;
                curCalPoint.Add(point);

                // The search stops when the end is discovered, not expanded, leaving it in
                // curCalPoint, where FindPath finds it.
                if (endPoint.X == point.X && endPoint.Y == point.Y)
                {
                    if (ListHelper.Get(SearchList, endPoint).ParentPoint == null)
                    {
                        Debug.LogError(" w t f is null " + Index + "endPoint x: " + endPoint.X + " y: " + endPoint.Y);
                    }
                    return;
                }
            }
        }

        if (ListHelper.Exists(curCalPoint, parent))
        {
            // Uses List.Remove by reference; this drops the start point, which FindPath placed in
            // the frontier.
            curCalPoint.Remove(parent);
        }
        // Stable sort, so equal V values are taken in insertion order; an empty frontier ends the
        // search without reaching the end.
        curCalPoint = curCalPoint.OrderBy(p => p.V).ToList();
        if (curCalPoint.Count > 0)
        {
            Point p1 = curCalPoint[0];
            curCalPoint.RemoveAt(0);
            Search(p1, IsIgnoreCorner);
        }
    }

    private List<Point> SurrroundPoints(Point point, bool IsIgnoreCorner)
    {

        List<Point> surroundPoints = new List<Point>();
        for (int x = point.X - 1; x <= point.X + 1; x++)
            for (int y = point.Y - 1; y <= point.Y + 1; y++)
            {
                Point p = new Point(x, y);
                if (!ListHelper.Exists(SearchList, p))
                {
                    SearchList.Add(p);
                }
                else
                {
                    p = ListHelper.Get(SearchList, p);
                }
                // Example around (1,1): (2,1) gives |2−3| = 1, orthogonal; (2,2) gives 2 and (2,0)
                // gives 0, both diagonal. The centre also gives 0, but it is already closed.
                p.isCorner = Mathf.Abs(point.X + point.Y - x - y) != 1;
                if (p.isCorner)   //对角线
                {
                    // With IsIgnoreCorner true, every diagonal is dropped here, so the search
                    // moves only orthogonally.
                    if (IsIgnoreCorner)
                    {
                        continue;
                    }
                }


                // Blocked cells still get a shared Point in SearchList but are not returned.
                if (!ListHelper.Exists(ClosePointList, p) && PathFindController.CanReach(p.X, p.Y))
                {
                    surroundPoints.Add(p);
                }
            }
        return surroundPoints;
    }

    //获取当前点的周围点
    private void AroundPoint(List<Point> calList, bool IsIgnoreCorner)
    {
        // Expands a whole layer at a time. Each newly met point without a parent gets the current
        // point as parent, then the new layer is expanded. It returns when a point has no
        // reachable neighbours or once endPoint's coordinates exist in SearchList.
        Index++;
        List<Point> CalList = new List<Point>();


        for (int i = 0; i < calList.Count; i++)
        {
            Point point = calList[i];
            List<Point> surroundPoints = SurrroundPoints(point, IsIgnoreCorner);
            if (surroundPoints.Count == 0)
            {
                Debug.LogError("SearchTimes" + Index + " " + SearchList.Count);
                return;
            }
            for (int j = 0; j < surroundPoints.Count; j++)
            {
                Point p = surroundPoints[j];
                if (p.ParentPoint == null)
                {
                    CalList.Add(p);
                    p.ParentPoint = point;
                    if (ListHelper.Get(SearchList, endPoint) != null)
                    {
                        return;
                    }
                }
            }
        }
        AroundPoint(CalList, IsIgnoreCorner);
    }
}
