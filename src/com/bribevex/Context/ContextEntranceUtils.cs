/*
 * Shared entry helpers: a flag telling whether the launch shell can be destroyed, and a way to
 * start coroutines from static code.
 */
using System.Collections;
using com.bribevex.Context.UI;
using UnityEngine;

namespace com.bribevex.Context
{
    /// <summary>
    /// 上下文入口工具
    /// </summary>
    public static class ContextEntranceUtils
    {
        /// <summary>
        /// 游戏界面已经打开，启动外壳可以销毁
        /// </summary>
        public static bool CanShellDestory;

        /// <summary>
        /// 在常驻的UIRoot上运行协程
        /// </summary>
        public static Coroutine StaticStartCoroutine(IEnumerator routine)
        {
            // The coroutine is owned by the UIRoot instance, so that instance must exist, and the
            // coroutine stops if its object is disabled or destroyed.
            return UIRoot.s_Instance.StartCoroutine(routine);
        }
    }
}
