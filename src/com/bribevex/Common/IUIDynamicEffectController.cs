/*
 * An interface for UI effects that report whether they are active and are started by Play, which
 * returns a controller.
 */
using System;
using UnityEngine;

namespace com.bribevex.Common
{
    public interface IUIDynamicEffectController
    {
        bool Active { get; }

        /// <summary>
        /// 播放：特效物体创建后回调onLoaded，args为特效用到的节点等参数
        /// </summary>
        IUIDynamicEffectController Play(Action<GameObject> onLoaded, Action onFinish = null, params object[] args);
    }
}
