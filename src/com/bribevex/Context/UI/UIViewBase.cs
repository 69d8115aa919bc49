using com.bribevex.SDK.UI;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;

namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 界面组件的基类：Start时向所在的上下文注册，得到注入和媒介者
    /// </summary>
    public class UIViewBase : View
    {
    }

    /// <summary>
    /// 界面按钮点击信号，参数是被点击的按钮
    /// </summary>
    public class ClickSignal : Signal<EventTriggerListener>
    {
    }

    /// <summary>
    /// 界面心跳信号，参数是距上一次的秒数
    /// </summary>
    public class TickSignal : Signal<float>
    {
    }
}
