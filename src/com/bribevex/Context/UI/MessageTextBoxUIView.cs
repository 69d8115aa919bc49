/*
 * Shows a multi-part help or warning text chosen by MessageTextBoxType. On show, the type comes
 * from show parameter 0 and defaults to Warning. SetText maps the type to a language id through
 * LanguageIds, fetches the localized content and splits it on '|'. Each piece goes into one of the
 * bound labels, and labels without a piece are hidden. Content's children are then restacked
 * vertically so the visible labels follow one another.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using com.bribevex.SDK.UI;
using com.bribevex.Common;
using DG.Tweening;
using com.bribevex.SDK;
namespace com.bribevex.Context.UI
{
    public class MessageTextBoxUIView : UIBaseUIView
    {

        /// <summary>
        /// Every member needs an entry in LanguageIds, otherwise SetText only logs an error.
        /// </summary>
        public enum MessageTextBoxType
        {
            CenterCity,
            Warning,
            MingJiang_Warning,
            ZhuangJiaConster_Warning,
            BossMaQiNuo_Warning,
            TankZhiHuan,
            NvShen,
            JiFenDuiHuan,
            World,
            YuanShuai,
            ZhenYing,
            TeJiZhiHuan,
            FanJiZhan,
            BeiSai,
            KuaFuSai,
            ZhanDiRanking,
            TuanXiao,
            JiaLiNingGuiZeShuoMing,
            JiaLiNingChanLiangAdd,
            BattlefieldAdviser,     //战地顾问
            QuartetForHegemony     //四人抢霸

        }

        [AutoUIInject()]
        public EventTriggerListener Quit;

        [AutoUIInject("Panel/Scroll View/Viewport/Content")]
        public RectTransform Content;

        /// <summary>
        /// Binds two labels (WarningTipText0 and WarningTipText1); pieces beyond that are not shown.
        /// </summary>
        [AutoUIInject("Panel/Scroll View/Viewport/Content/WarningTipText?", 0, 2)]
        public Text[] WarningTipTexts;
        protected override void InitAfterShow()
        {
            base.InitAfterShow();
            SetText(ShowParams.GetParam<MessageTextBoxType>(0, MessageTextBoxType.Warning));
        }

        public void SetText(MessageTextBoxType type)
        {


            // For an unmapped type, nothing changes, so the labels keep the text from an earlier
            // call.
            if (!LanguageIds.ContainsKey(type))
            {
                LogManager.LogError("LanguageIds not type: ", type, "  please add!!");
                return;
            }
            // For example "A" gives one piece: label 0 is shown, label 1 is hidden.
            string[] texts = LanguageManager.ToContent(LanguageIds[type]).Split(new char[] { '|' });
            // The loop runs over the labels rather than the pieces, so its length sets how many
            // pieces can appear.
            for (int i = 0; i < WarningTipTexts.Length; i++)
            {
                if (i < texts.Length)
                {
                    LanguageManager.SetText(WarningTipTexts[i], texts[i]);
                }
                // A hidden label keeps its old text, but it is not visible because it is inactive.
                GameObjectHelper.SetActiveSilent(WarningTipTexts[i].gameObject, i < texts.Length);
            }
            // Restacking runs after the visibility changes, so hidden labels leave no gap in
            // Content.
            RectTransformHelper.SortChildrenPositionVertically(Content, true);
        }




        /// <summary>
        /// Some types share an id and so show the same text: CenterCity, YuanShuai and ZhenYing all
        /// map to 44025.
        /// </summary>
        public static Dictionary<MessageTextBoxType, int> LanguageIds = new Dictionary<MessageTextBoxType, int>()
        {
            { MessageTextBoxType.CenterCity,44025 },
            { MessageTextBoxType.Warning,44007 },
            { MessageTextBoxType.MingJiang_Warning,44008 },
            { MessageTextBoxType.ZhuangJiaConster_Warning,44010 },
            { MessageTextBoxType.BossMaQiNuo_Warning,44009 },
            { MessageTextBoxType.TankZhiHuan,44011 },
            { MessageTextBoxType.NvShen,44015 },
            { MessageTextBoxType.JiFenDuiHuan,44012 },
            { MessageTextBoxType.World,44013 },
            { MessageTextBoxType.YuanShuai,44025 },
            { MessageTextBoxType.ZhenYing,44025 },
            { MessageTextBoxType.TeJiZhiHuan,44017},
            { MessageTextBoxType.FanJiZhan,44022},
            { MessageTextBoxType.BeiSai,44018},
            { MessageTextBoxType.KuaFuSai,44019},
            { MessageTextBoxType.ZhanDiRanking,44023},
            { MessageTextBoxType.TuanXiao,44024}, // 团效
            { MessageTextBoxType.JiaLiNingGuiZeShuoMing,44026},//加力宁的规则说明
            { MessageTextBoxType.JiaLiNingChanLiangAdd,44027},//加力宁的产量成长
            { MessageTextBoxType.BattlefieldAdviser,44028},//战地顾问
            { MessageTextBoxType.QuartetForHegemony,44033},//四人抢霸规则详情
        };
    }
}
