/*
 * Generic lazy singleton: the instance is created on the first read of Instance and returned on
 * every later read.
 */
namespace com.bribevex.Common
{
    /// <summary>
    /// 单例：第一次取Instance时创建，之后一直是同一个对象
    /// </summary>
    public class Singleton<T> where T : class, new()
    {
        private static T _instance;

        public static T Instance
        {
            // A T created directly with new elsewhere is a separate object from this one.
            get { return _instance ?? (_instance = new T()); }
        }
    }
}
