/*
 * Returns Unity's Application.version, the project's version string, on every platform.
 */
using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>
    /// 版本号
    /// </summary>
    public static class Version
    {
        public static string GetAndroidAppVersion()
        {
            return Application.version;
        }
    }
}
