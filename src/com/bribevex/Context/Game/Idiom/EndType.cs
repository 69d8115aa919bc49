/*
 * Two end results: Success 0 and Fail 1.
 */
namespace com.bribevex.Context.Game.Idiom
{
    public enum EndType
    {
        Success = 0,    // 成功
        Fail = 1,       // 失败
    }
}
