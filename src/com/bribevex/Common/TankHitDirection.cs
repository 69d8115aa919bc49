/*
 * Lists three hit directions from 0, so Count equals 3, and Invalid is -1.
 */
namespace com.bribevex.Common
{
    public enum TankHitDirection
    {
        Invalid = -1,

        Forward = 0,
        Side,
        Backward,

        Count,
    }
}
