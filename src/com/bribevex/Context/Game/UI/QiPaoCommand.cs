/*
 * Instantiates the QiPao prefab under Target and writes Content into the Text that TouchComponent
 * returns. The copy is destroyed after ShowPromptCommand.ShowTimeInSeconds, the same 2 seconds
 * that prompts use.
 */
using com.bribevex.Common;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace com.bribevex.Context.Game.UI
{
    /// <summary>
    /// 在目标节点上显示一会儿气泡文字
    /// </summary>
    public class QiPaoCommand : CommandBase
    {
        [Inject]
        public string Content { get; set; }

        [Inject]
        public Transform Target { get; set; }

        public override void Execute()
        {
            var qiPao = RInstancePrefabLoader.Load(PathUtils.QiPaoResourcePath, false, Target).InstanceAsset;
            qiPao.TouchComponent<Text>().text = Content;
            Object.Destroy(qiPao, Context.UI.ShowPromptCommand.ShowTimeInSeconds);
        }
    }
}
