/*
 * Base for loaders that read from Resources synchronously: subclasses set IsSuccess and implement
 * Release, and resource paths lose their extension before lookup.
 */
using System.Collections;

namespace com.bribevex.Common
{
    /// <summary>
    /// 资源加载器基类：资源从Resources加载，路径可带扩展名
    /// </summary>
    public abstract class AbstractResourceLoader
    {
        public bool IsSuccess { get; protected set; }

        public abstract void Release();

        /// <summary>
        /// Releases the loader if there is one and always nulls the caller's variable, so a second
        /// call with the same variable does nothing.
        /// </summary>
        public static void Release<T>(ref T loader) where T : AbstractResourceLoader
        {
            if (loader != null)
                loader.Release();
            loader = null;
        }

        /// <summary>
        /// 资源是同步加载的，等待立即结束
        /// </summary>
        public IEnumerator WaitForCompleteAsync()
        {
            yield break;
        }

        protected static string ToResourcePath(string path)
        {
            return PathUtils.GetPathWithoutExtension(path);
        }
    }
}
