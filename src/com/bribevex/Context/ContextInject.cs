/*
 * Declares a context tag enum with one member, and an internal interface that holds a context
 * GameObject.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace com.bribevex.Context
{
    public enum ContextTag
    {
        SceneMask = 0,      // 场景遮罩
    }

    internal interface IContextInjectInterface
    {
        GameObject ContextView { get; set; }
    }
}
