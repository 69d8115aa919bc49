using System.Collections;
using UnityEngine;

namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 内容显示元素-View
    /// 
    /// 注意：同一个滚动区，元素是相同的
    /// </summary>
    public interface IUIContentElementView
    {
        /// <summary>
        /// 元素的资源路径
        /// </summary>
        string GetElementPrefabResourcePath();
        
        /// <summary>
        /// 元素总数
        /// </summary>
        int ElementCount();

        /// <summary>
        /// 初始化元素
        /// </summary>
        void OnInitializeElement(GameObject go, int dataIndex);

        /// <summary>
        /// 等待初始化返回
        /// </summary>
        IEnumerator WaitForFinishInitializeElementAsync();
    }
}
