/*
 * A board coordinate with value equality, so points can be compared, looked up in point lists and
 * stored in a HashSet.
 */
using UnityEngine;

public class LinkPoint
{
    /// <summary>
    /// x轴坐标
    /// </summary>
    public int x { get; set; }

    /// <summary>
    /// y轴坐标
    /// </summary>
    public int y { get; set; }

    /// <summary>
    /// 构建日志描述文本
    /// </summary>
    public string buildLogDesc()
    {
        return "" + x + "," + y;
    }

    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }
        // Requires the exact same type, so an instance of a subclass never equals a LinkPoint.
        if (!obj.GetType().Equals(this.GetType()))
        {
            return false;
        }
        LinkPoint other = (LinkPoint)obj;
        return this.x == other.x && this.y == other.y;
    }

    public override int GetHashCode()
    {
        // Sums the two parts, so (1,2) and (2,1) share a hash and are told apart only by Equals.
        return x.GetHashCode() + y.GetHashCode();
    }
}
