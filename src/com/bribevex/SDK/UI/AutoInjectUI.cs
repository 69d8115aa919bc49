/*
 * Fills fields marked with AutoUIInjectAttribute by reflection from the child transforms of a UI
 * object. TouchAutoInjectUI gets or adds the component and runs the binding only the first time,
 * through AutoUIInjectFactory. The factory walks each marked field, finds the child by path or
 * field name and converts it with Bind. Bind can recurse: a UIElementView field is built on its
 * child and has its own marked fields filled with the same click handler, while an AutoInjectUI
 * field goes back through TouchAutoInjectUI and so uses its own OnClick.
 */
using System;
using System.Reflection;
using com.bribevex.Common;
using UnityEngine;
using UnityEngine.EventSystems;

namespace com.bribevex.SDK.UI
{
    /// <summary>
    /// 自动绑定到界面的子节点：没有路径时用字段名；路径中的?依次换成从startIndex开始的count个序号，绑定到数组；
    /// isSelf为true时绑定到界面自己
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class AutoUIInjectAttribute : Attribute
    {
        public readonly string Path;
        public readonly int StartIndex;
        public readonly int Count;
        public readonly bool IsSelf;

        /// <summary>
        /// With no path, the field's own name is used as the child path.
        /// </summary>
        public AutoUIInjectAttribute()
        {
        }

        public AutoUIInjectAttribute(string path)
        {
            Path = path;
        }

        /// <summary>
        /// For example, path "Item?" with startIndex 1 and count 3 binds Item1, Item2 and Item3
        /// into a three-element array.
        /// </summary>
        public AutoUIInjectAttribute(string path, int startIndex, int count)
        {
            Path = path;
            StartIndex = startIndex;
            Count = count;
        }

        /// <summary>
        /// IsSelf binds the field to the root transform itself instead of a child.
        /// </summary>
        public AutoUIInjectAttribute(bool isSelf)
        {
            IsSelf = isSelf;
        }
    }

    /// <summary>
    /// 自动绑定[AutoUIInject]字段的界面组件
    /// </summary>
    public class AutoInjectUI : MonoBehaviour, IAutoInjectUI
    {
        private bool _isInjected;

        public Transform Transform => transform;
        /// <summary>
        /// GetComponent runs on every access rather than being cached.
        /// </summary>
        public RectTransform RectTransform => GetComponent<RectTransform>();

        public void OnClick(GameObject go, PointerEventData eventData)
        {
        }

        /// <summary>
        /// 得到或添加T，第一次时绑定它的字段
        /// </summary>
        public static T TouchAutoInjectUI<T>(GameObject go) where T : AutoInjectUI
        {
            return (T)TouchAutoInjectUI(go, typeof(T));
        }

        public static AutoInjectUI TouchAutoInjectUI(GameObject go, Type type)
        {
            var autoInjectUI = (AutoInjectUI)(go.GetComponent(type) ?? go.AddComponent(type));
            if (!autoInjectUI._isInjected)
            {
                // The flag is set before binding, so a field bound with IsSelf to the same
                // component type gets this component back instead of recursing without end.
                autoInjectUI._isInjected = true;
                AutoUIInjectFactory.Instance.GetUIInject(autoInjectUI);
            }
            return autoInjectUI;
        }
    }

    public static class AutoInjectUIExtensions
    {
        public static T TouchAutoInjectUI<T>(this GameObject go) where T : AutoInjectUI
        {
            return AutoInjectUI.TouchAutoInjectUI<T>(go);
        }

        public static AutoInjectUI TouchAutoInjectUI(this GameObject go, Type type)
        {
            return AutoInjectUI.TouchAutoInjectUI(go, type);
        }
    }

    /// <summary>
    /// 把[AutoUIInject]字段绑定到子节点：GameObject、Transform、组件、UIElementView（在子节点上创建，
    /// 它的字段也绑定）、AutoInjectUI；按钮的点击交给界面的OnClick
    /// </summary>
    public class AutoUIInjectFactory : Singleton<AutoUIInjectFactory>
    {
        public void GetUIInject(IAutoInjectUI autoInjectUI)
        {
            Inject(autoInjectUI, autoInjectUI.Transform, autoInjectUI.OnClick);
        }

        private void Inject(object target, Transform root, EventTriggerListener.PointerDelegate onClick)
        {
            // GetFields on the runtime type returns private fields declared on that type and
            // public or protected inherited ones, but not private fields of base classes.
            foreach (var field in target.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                var attribute = field.GetCustomAttribute<AutoUIInjectAttribute>(true);
                if (null == attribute)
                {
                    continue;
                }

                if (!field.FieldType.IsArray)
                {
                    // A missing child makes Bind return null, so the field is overwritten with
                    // null rather than keeping its previous value.
                    field.SetValue(target, Bind(attribute.IsSelf ? root : root.Find(attribute.Path ?? field.Name), field.FieldType, onClick));
                    continue;
                }

                var elementType = field.FieldType.GetElementType();
                // The array length is Count. Path must be set for array fields, since Replace is
                // called on it. A missing child leaves null at that index.
                var array = Array.CreateInstance(elementType, attribute.Count);
                for (var i = 0; i < attribute.Count; i++)
                {
                    array.SetValue(Bind(root.Find(attribute.Path.Replace("?", (attribute.StartIndex + i).ToString())), elementType, onClick), i);
                }
                field.SetValue(target, array);
            }
        }

        private object Bind(Transform child, Type type, EventTriggerListener.PointerDelegate onClick)
        {
            if (null == child)
            {
                return null;
            }
            if (typeof(GameObject) == type)
            {
                return child.gameObject;
            }
            if (typeof(UIElementView).IsAssignableFrom(type))
            {
                // The view type needs a constructor taking (Transform, PointerDelegate). Its
                // fields are filled before OnRegister, so OnRegister can use them.
                var elementView = (UIElementView)Activator.CreateInstance(type, child, onClick);
                Inject(elementView, child, onClick);
                elementView.OnRegister();
                return elementView;
            }
            if (typeof(AutoInjectUI).IsAssignableFrom(type))
            {
                return AutoInjectUI.TouchAutoInjectUI(child.gameObject, type);
            }

            // Any other type is looked up as a component on the child and is null if absent. A
            // listener's existing click delegate is replaced, not added to.
            var component = child.GetComponent(type);
            if (component is EventTriggerListener listener)
            {
                listener.OnClickDelegate = onClick;
            }
            return component;
        }
    }
}
