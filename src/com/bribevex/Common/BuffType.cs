using DataPacker;
using UnityEngine;

namespace com.bribevex.Common
{
    public enum BuffType
    {
        /// <summary>
        /// Members have no explicit values, so they run 0 to 8 in order; inserting one shifts every
        /// later value.
        /// </summary>
        LV_DAI_GU_ZHANG, //绿袋鼓胀
        ZHUANG_JIA_SUN_HUAI, //装甲损坏
        PAO_GUAN_GU_ZHANG, //炮管鼓胀 
        DAI_YAO_JIA_GU_ZHANG, //带药夹鼓胀
        FA_DONG_JI_GU_ZHANG, //发动机鼓胀
        PAO_TA_GU_ZHUANG, //炮塔鼓胀
        HUO_KONG_GU_ZHUANG, //火控鼓胀
        YOU_XIANG_SUN_HUI, //油箱损毁
        CONFIG, //配置buff
    }
}
