/*
 * Formats the ExpPlus text with Param.Name and Param.Exp and dispatches it on ShowPromptSignal.
 * Param is read without a null check.
 */
using com.bribevex.Common;

namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 提示增加的经验
    /// </summary>
    public class AddExpPromptCommand : CommandBase
    {
        public class CommandParam
        {
            public string Name;
            public int Exp;
        }

        [Inject]
        public CommandParam Param { get; set; }

        public override void Execute()
        {
            UISignalManager.ShowPromptSignal.Dispatch(ManagerMediator.TextDict.GetString(TextDictType.ExpPlus, Param.Name, Param.Exp));
        }
    }
}
