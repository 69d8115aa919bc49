using System;

namespace com.bribevex.Common
{
    /// <summary>
    /// Bits start at 1 &lt;&lt; 1, which is 2; bit value 1 is unused.
    /// </summary>
    [Flags]
    public enum TankViewDataType
    {
        /// <summary>
        /// 无效
        /// </summary>
        Invalid = 0x0000,

        /// <summary>
        /// 创建
        /// </summary>
        Create = 0x0001 << 1,
        
        /// <summary>
        /// 摧毁
        /// </summary>
        Destroy = 0x0001 << 2,

        /// <summary>
        /// 隐藏
        /// </summary>
        YinCang = 0x0001 << 3,
    }
}
