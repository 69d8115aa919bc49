/*
 * Command that shows the player a prompt with the signed change between the injected old and new
 * ZhanLi.
 */
using System;
using com.bribevex.Common;

namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 提示战力的变化
    /// </summary>
    public class ZhanLiChangePromptCommand : CommandBase
    {
        public class CommandParam
        {
            public int OldZhanLi;
            public int NewZhanLi;
        }

        [Inject]
        public CommandParam Param { get; set; }

        public override void Execute()
        {
            var change = Param.NewZhanLi - Param.OldZhanLi;
            // For example, old 1200 and new 1150 give a change of -50, which shows as the Minus
            // text followed by 50. An unchanged value uses Plus and shows 0.
            UISignalManager.ShowPromptSignal.Dispatch(ManagerMediator.TextDict.GetString(change >= 0 ? TextDictType.Plus : TextDictType.Minus) + Math.Abs(change));
        }
    }
}
