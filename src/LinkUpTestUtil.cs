using System.Text;
using UnityEngine;

/// <summary>
/// 连连看测试工具
/// </summary>
public static class LinkUpTestUtil
{
    /// <summary>
    /// 测试文件存放目录
    /// </summary>
    public static string TestFileDir = "D:/doc/hefei/projects/linkup_1/test";

    /// <summary>
    /// 报告目录
    /// </summary>
    public static string ReportFileDir = "/report/";

    /// <summary>
    /// 导出矩阵数据
    /// </summary>
    /// <param name="linkBoard"></param>
    /// <param name="suffix"></param>
    public static void exportLinkBoardData(LinkBoard linkBoard, int suffix)
    {
    }

    /// <summary>
    /// 导出矩阵数据（python_json_array）
    /// </summary>
    /// <param name="linkBoard"></param>
    /// <param name="suffix"></param>
    public static void exportLinkBoardDataToJsonArray(LinkBoard linkBoard, int suffix)
    {
        
    }

    /// <summary>
    /// 构建python_json_array描述文本
    /// </summary>
    public static string buildJsonArrayTextOfDimension2(int[,] array)
    {
        StringBuilder sb = new StringBuilder();
        return sb.ToString();
    }
}
