namespace com.bribevex.Common
{
    public interface IObject
    {
        /// <summary>
        /// 唯一ID，用于调试
        /// </summary>
        ulong Guid { get; }

        /// <summary>
        /// 是否需要销毁
        /// </summary>
        bool IsNeedDestroy { get; set; }

        /// <summary>
        /// Both Tick and FixedTick take elapsed time in seconds.
        /// </summary>
        void Tick(float deltaTimeInSecond);
        
        void FixedTick(float deltaTimeInSecond);

        /// <summary>
        /// IsNeedDestroy only marks an object; Destroy is the separate call that tears it down.
        /// </summary>
        void Destroy();

        /// <summary>
        /// 调试用
        /// 子类强制要求override ToString
        /// </summary>
        string ToString();
    }
}
