/*
 * Assigns integer sort values in bands from Lowest -100 to Highest 100, with two 3D defaults above
 * them at 101 and 102.
 */
namespace com.bribevex.Common
{
    public enum SortingLayerType
    {
        Lowest = -100,
        Terrain = -5,

        UILowest = -4,
        /// <summary>
        /// Implicit values follow on from UILowest -4, so UIBackground to UIBackgroundPlus2 are -3,
        /// -2 and -1 and end just below Default 0.
        /// </summary>
        UIBackground,
        UIBackgroundPlus1,
        UIBackgroundPlus2,

        Default = 0, //Unity默认Layer
        DefaultPlus1,
        DefaultPlus2,
        DefaultPlus3,
        DefaultPlus4,
        DefaultPlus5,
        DefaultPlus6,
        DefaultPlus7,
        DefaultPlus8,
        DefaultPlus9,
        DefaultPlus10,

        UIForeground = 20,
        UIForegroundPlus1,
        UIForegroundPlus2,

        UITop = 30,
        UITopPlus1,

        UIHighlight = 40,
        Highest = 100,
        Default3D = 101, //Unity3d默认Layer
        DefaultPlus13D = 102, //Unity3d默认Layer
    }
}
