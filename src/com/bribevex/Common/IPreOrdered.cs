namespace com.bribevex.Common
{
    /// <summary>
    /// IEnumerable的拓展 支持每次迭代时仅拿到前一个元素
    /// </summary>
    public interface IPreOrdered<out T>
    {
        T Current { get; }
        /// <summary>
        /// Pre is the element before Current; its value on the first step is up to the
        /// implementation.
        /// </summary>
        T Pre { get; }
    }
}
