/*
 * Creates a bare RectTransform object under UIRoot with a Text holding Content, then destroys it
 * after ShowTimeInSeconds.
 */
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 提示文字，显示一会儿后消失
    /// </summary>
    public class ShowPromptCommand : CommandBase
    {
        /// <summary>
        /// QiPaoCommand reuses this value, so changing it also changes how long bubbles stay.
        /// </summary>
        public const float ShowTimeInSeconds = 2;

        [Inject]
        public string Content { get; set; }

        public override void Execute()
        {
            var prompt = new GameObject("Prompt", typeof(RectTransform));
            prompt.transform.SetParent(UIRoot.s_Instance.transform, false);
            prompt.AddComponent<Text>().text = Content;
            Object.Destroy(prompt, ShowTimeInSeconds);
        }
    }
}
