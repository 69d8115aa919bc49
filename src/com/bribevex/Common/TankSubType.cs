/*
 * Lists five tank kinds numbered 0 to 4, so Count is 5, and Invalid is -1.
 */
namespace com.bribevex.Common
{
    public enum TankSubType
    {
        Invalid = -1,

        HeavyTank = 0,    //重坦
        MediumTank = 1,    //中坦
        LightTank = 2,    //轻坦
        TankDestroyer = 3,    //坦克歼击车
        SelfPropelledGun = 4,    //自行火炮

        Count,
    }
}
