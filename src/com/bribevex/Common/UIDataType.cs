/*
 * Defines Invalid 0 and BattleTankView 2, written as a shifted bit, without the Flags attribute.
 */
namespace com.bribevex.Common
{
    public enum UIDataType
    {
        Invalid = 0x0000,

        BattleTankView = 0x0001 << 1,
    }
}
