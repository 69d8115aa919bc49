/*
 * Maps names to Unity layer indices; Default 0 and UI 5 are Unity's built-in layers, and the rest
 * take indices from 7 up to 19.
 */
namespace com.bribevex.Common
{
    public enum Layer
    {
        Default = 0,

        UI = 5,
        UDFStart = 7,

        UI3D = 8,
        SceneHighlight = 9,
        UI2DHighlight = 10,
        UI3DHighlight = 11,
        Terrain = 13,
        TerrainEffect = 14,
        TankRole = 15,
        TankEffect = 16,
        StandTable = 17,
        Terrain_Surface = 18,
        Map = 19,
    }
}
