using System;

namespace com.bribevex.Common
{
    /// <summary>
    /// Bits start at 1 &lt;&lt; 1, which is 2, so bit value 1 is unused.
    /// </summary>
    [Flags]
    public enum TankDataType
    {
        /// <summary>
        /// 无效
        /// </summary>
        Invalid = 0x0000,

        /// <summary>
        /// 战斗字
        /// </summary>
        CombatText = 0x0001 << 1,
        
        /// <summary>
        /// 摧毁
        /// </summary>
        Destroy = 0x0001 << 2,

        /// <summary>
        /// 血量
        /// </summary>
        HP = 0x0001 << 3,

        /// <summary>
        /// 名字
        /// </summary>
        Name = 0x0001 << 4,
        
        /// <summary>
        /// 动作
        /// </summary>
        State = 0x0001 << 5,

        /// <summary>
        /// 推进
        /// </summary>
        TuiJin = 0x0001 << 6,

        /// <summary>
        /// 装甲
        /// </summary>
        Blindage = 0x0001 << 7,

        /// <summary>
        /// 上报行为
        /// </summary>
        ReportAction = 0x0001 << 8,

        /// <summary>
        /// 技能高亮
        /// </summary>
        SelectSkill = 0x0001 << 9,

        /// <summary>
        /// 全部
        /// </summary>
        All = 0x0001 << 10,
    }
}
