/*
 * Tracks UI effect instances: Open registers a controller, the controller's Play loads the prefab
 * named after the effect, and Destroy removes the controllers and destroys their objects, either
 * one at a time or every controller with a given name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>
    /// UI动态特效：特效只是画面，这里创建、记录并销毁特效物体
    /// </summary>
    public class UIDynamicEffectManager
    {
        private class UIDynamicEffectController : IUIDynamicEffectController
        {
            public UIDynamicEffectName Name;
            public GameObject EffectObject;

            public bool Active
            {
                // Unity's null check also turns true after the object is destroyed, so Active is
                // false both before Play and after destruction.
                get { return EffectObject != null; }
            }

            public IUIDynamicEffectController Play(Action<GameObject> onLoaded, Action onFinish = null, params object[] args)
            {
                // The prefab file name is the enum member's name under the UI effects folder.
                EffectObject = RInstancePrefabLoader.Load(PathUtils.CombinePath(PathUtils.PrefabsUIEffectsResourcePath, Name.ToString()), true, null).InstanceAsset;
                onLoaded(EffectObject);
                return this;
            }
        }

        private readonly List<UIDynamicEffectController> _effects = new List<UIDynamicEffectController>();

        public IUIDynamicEffectController Open(UIDynamicEffectName name, params object[] args)
        {
            // Nothing is loaded yet; the effect appears only when the caller calls Play.
            var effect = new UIDynamicEffectController { Name = name };
            _effects.Add(effect);
            return effect;
        }

        public void Destroy(UIDynamicEffectName name)
        {
            // FindAll returns a separate list, so removing from _effects inside the loop is
            // allowed.
            foreach (var effect in _effects.FindAll(e => e.Name == name))
                Destroy(effect);
        }

        public void Destroy(IUIDynamicEffectController controller)
        {
            // The cast throws for any IUIDynamicEffectController that did not come from Open.
            var effect = (UIDynamicEffectController)controller;
            _effects.Remove(effect);
            if (effect.EffectObject != null)
                UnityEngine.Object.Destroy(effect.EffectObject);
        }
    }
}
