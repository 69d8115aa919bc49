/*
 * Delegates to CloseUICommand.Close, so a UIName that is not active is ignored.
 */
namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 关闭界面（没有提示的内容）
    /// </summary>
    public class CloseUIAndPromptCommand : CommandBase
    {
        [Inject]
        public UIDefine.Name UIName { get; set; }

        public override void Execute()
        {
            CloseUICommand.Close(UIName);
        }
    }
}
