namespace com.bribevex.Common
{
    public enum TankSkillFirstClass
    {
        /// <summary>
        /// Invalid is -1, so it lies outside the indexed range.
        /// </summary>
        Invalid = -1,

        TuiJin = 0,         //推进
        SheJi,              //射击
        ZhuangTian,         //状态
        MiaoZhunZhuanXiang, //瞄准转向
        ChongZhuang,        //冲撞
        YanHu,              //掩护
        YinCang,            //隐藏
        YanTi,              //演习
        XiuLi,              //修理

        /// <summary>
        /// Count is 9, one past XiuLi; new classes go before it.
        /// </summary>
        Count,
    }
}
