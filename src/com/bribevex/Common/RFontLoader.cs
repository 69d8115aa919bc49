using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>
    /// 字体加载
    /// </summary>
    public static class RFontLoader
    {
        /// <summary>
        /// 界面销毁时释放其字体：字体随Text自带，没有经本加载器加载的字体，无需释放
        /// </summary>
        public static void ReleaseAllFonts(Transform root)
        {
        }
    }
}
