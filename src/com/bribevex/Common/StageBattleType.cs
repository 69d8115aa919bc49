/*
 * Distinguishes PvE, 0, from PvP, 1.
 */
namespace com.bribevex.Common
{
    public enum StageBattleType
    {
        Pve = 0,//pve
        Pvp,//pvp
    }
}
