namespace com.bribevex.Context.Game.Idiom
{
    /// <summary>
    /// 关卡数据，作为结算界面的打开参数
    /// </summary>
    public class IdiomData
    {
    }
}
