/*
 * Opens the box named by Param.UIName and passes the whole CommandParam as the only show
 * parameter. The view reads its texts and the confirm and cancel actions from there. isBackOpen is
 * false.
 */
using System;

namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 打开提示框：CommandParam.UIName是哪个提示框，它作为第一个显示参数
    /// </summary>
    public class OpenMessageBoxCommand : CommandBase
    {
        public class CommandParam
        {
            public UIDefine.Name UIName;
            public string TitleString;
            public string ContentString1;
            public string WarningContentString;
            public string ConfirmString;
            public string CancelString;
            public Action ConfirmAction;
            public Action CancelAction;
        }

        [Inject]
        public CommandParam Param { get; set; }

        public override void Execute()
        {
            OpenUICommand.Open(Param.UIName, new object[] { Param }, false);
        }
    }
}
