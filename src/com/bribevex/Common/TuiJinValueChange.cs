/*
 * Lists four kinds of TuiJin value change, numbered 0 to 3.
 */
namespace com.bribevex.Common
{
    public enum TuiJinValueChange
    {
        TuiJin = 0,
        Entrance = 1,
        Round = 2,
        Dead = 3,
    }
}
