using System.Collections.Generic;
using com.bribevex.Common;
using strange.extensions.signal.impl;

namespace com.bribevex.Context.Game.GuangBo
{
    /// <summary>
    /// 广播：待播放的广播内容，界面打开时播放下一条
    /// </summary>
    public class GuangBoModel : Singleton<GuangBoModel>
    {
        public readonly Queue<string> Contents = new Queue<string>();

        public void PlayGuangBo()
        {
            if (Contents.Count > 0)
            {
                Singleton<GuangBoSignalManager>.Instance.GuangBoColumnSignal.Dispatch(Contents.Dequeue());
            }
        }
    }

    /// <summary>
    /// 广播信号管理器
    /// </summary>
    public class GuangBoSignalManager : Singleton<GuangBoSignalManager>
    {
        /// <summary>
        /// 在广播栏显示内容（GuangBoColumnCommand）
        /// </summary>
        public readonly Signal<string> GuangBoColumnSignal = new Signal<string>();
    }
}
