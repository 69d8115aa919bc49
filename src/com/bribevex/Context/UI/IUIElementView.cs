using UnityEngine;
using com.bribevex.SDK.UI;

namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 内容显示元素-View
    /// 
    /// 注意：单个元素
    /// </summary>
    public interface IUIElementView
    {
        Transform Transform { get; }
        
        /// <summary>
        /// The delegate type comes from EventTriggerListener in com.bribevex.SDK.UI.
        /// </summary>
        EventTriggerListener.PointerDelegate OnClickDelegate { get; }
        
        void OnRegister();
    }
}
