/*
 * Lists five secondary skill classes from 0 to 4, so Count is 5, and Invalid is -1.
 */
namespace com.bribevex.Common
{
    public enum TankSkillSecondClass
    {
        Invalid = -1,

        YiDongSheJi = 0,    //移动射击
        JingZhiSheJi,       //静止射击
        RaoHouSheJi,        //绕后射击
        YinCangZhuangTian,  //隐藏状态
        MiaoZhunZhuangTian, //瞄准状态

        Count,
    }
}
