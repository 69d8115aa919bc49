/*
 * Declares the icon, border and zhenYing images, the name, vip and content texts and the
 * JionButton listener of a notice element, each marked for automatic UI injection.
 */
using UnityEngine;
using UnityEngine.UI;
using com.bribevex.Common;
using com.bribevex.SDK.UI;

namespace com.bribevex.SDK
{
    public class TopNoticeElementView : AutoInjectUI
    {
        [AutoUIInject]
        public Image img_icon;
        [AutoUIInject]
        public Image img_border;
        [AutoUIInject]
        public Image img_zhenYing;
        [AutoUIInject]
        public Text txt_name;
        [AutoUIInject]
        public Text txt_vip;
        [AutoUIInject]
        public Text txt_content;
        [AutoUIInject]
        public EventTriggerListener JionButton;
        
        public void InitUiInfo(string conent)
        {
        }
    }
}
