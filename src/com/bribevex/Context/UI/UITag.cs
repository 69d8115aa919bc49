/*
 * Declares one UI tag, UIMask, with the value 0.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace com.bribevex.Context.UI
{
    public enum UITag
    {
        UIMask = 0,      // UI遮罩
    }
}
