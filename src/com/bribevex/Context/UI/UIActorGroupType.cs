namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 界面动效组
    /// </summary>
    public enum UIActorGroupType
    {
        Default,
        Max,
    }
}
