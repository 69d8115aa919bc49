/*
 * Member names double as prefab file names, so renaming one needs the prefab renamed.
 */
namespace com.bribevex.Common
{
    /// <summary>
    /// UI动态特效名，对应Prefabs/UIEffects下的预制件
    /// </summary>
    public enum UIDynamicEffectName
    {
        IdiomYunMove,
        ConsumeTiLi,
    }
}
