/*
 * Opens IdiomMain with isBackOpen true, so its earlier popup list is kept instead of reset.
 */
namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 回到主界面
    /// </summary>
    public class ReturnToMainUICommand : CommandBase
    {
        public override void Execute()
        {
            OpenUICommand.Open(UIDefine.Name.IdiomMain, null, true);
        }
    }
}
