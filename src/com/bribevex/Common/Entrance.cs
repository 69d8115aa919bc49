/*
 * Distinguishes the normal game flow, 0, from the editor map-building flow, 1.
 */
namespace com.bribevex.Common
{
    public enum Entrance
    {
        Game, //游戏正常流程
        EditorBuilder, //编辑器打图流程
    }
}
