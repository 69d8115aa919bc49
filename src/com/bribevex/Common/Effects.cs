using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>
    /// UI动态特效名，对应Prefabs/UIEffects下的预制件
    /// </summary>
    public enum UIDynamicEffectName
    {
        IdiomYunMove,
        ConsumeTiLi,
    }

    public interface IUIDynamicEffectController
    {
        bool Active { get; }

        /// <summary>
        /// 播放：特效物体创建后回调onLoaded，args为特效用到的节点等参数
        /// </summary>
        IUIDynamicEffectController Play(Action<GameObject> onLoaded, Action onFinish = null, params object[] args);
    }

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
                get { return EffectObject != null; }
            }

            public IUIDynamicEffectController Play(Action<GameObject> onLoaded, Action onFinish = null, params object[] args)
            {
                EffectObject = RInstancePrefabLoader.Load(PathUtils.CombinePath(PathUtils.PrefabsUIEffectsResourcePath, Name.ToString()), true, null).InstanceAsset;
                onLoaded(EffectObject);
                return this;
            }
        }

        private readonly List<UIDynamicEffectController> _effects = new List<UIDynamicEffectController>();

        public IUIDynamicEffectController Open(UIDynamicEffectName name, params object[] args)
        {
            var effect = new UIDynamicEffectController { Name = name };
            _effects.Add(effect);
            return effect;
        }

        public void Destroy(UIDynamicEffectName name)
        {
            foreach (var effect in _effects.FindAll(e => e.Name == name))
                Destroy(effect);
        }

        public void Destroy(IUIDynamicEffectController controller)
        {
            var effect = (UIDynamicEffectController)controller;
            _effects.Remove(effect);
            if (effect.EffectObject != null)
                UnityEngine.Object.Destroy(effect.EffectObject);
        }
    }

    public interface IActorController
    {
        IEnumerator InstantiateAsync(bool active, UIModelPreloadedPrefabPoolManager pool);
    }

    /// <summary>
    /// 3D角色：在父节点下创建角色预制件
    /// </summary>
    public class SceneTankActorController : IActorController
    {
        private readonly string _prefabPath;
        private readonly Transform _parent;
        public GameObject ActorObject;

        public SceneTankActorController(string prefabPath, Transform parent)
        {
            _prefabPath = prefabPath;
            _parent = parent;
        }

        public IEnumerator InstantiateAsync(bool active, UIModelPreloadedPrefabPoolManager pool)
        {
            ActorObject = RInstancePrefabLoader.Load(_prefabPath, true, _parent).InstanceAsset;
            ActorObject.SetActive(active);
            yield break;
        }
    }

    /// <summary>
    /// 角色物体管理
    /// </summary>
    public class ActorObjectManager
    {
        public IActorController CreateUI3DActor(int modelId, Camera camera, Transform transformData)
        {
            return CreateUI3DActor(PathUtils.CombinePath(PathUtils.PrefabsResourcePath, modelId.ToString()), camera, transformData);
        }

        public IActorController CreateUI3DActor(string prefabResourcePath, Camera camera, Transform transformData)
        {
            return new SceneTankActorController(prefabResourcePath, null != transformData ? transformData : camera.transform);
        }

        public void DestroyObjectImmediately(IActorController controller)
        {
            var actor = (SceneTankActorController)controller;
            if (actor.ActorObject != null)
                UnityEngine.Object.DestroyImmediate(actor.ActorObject);
        }
    }

    /// <summary>
    /// UI模型预加载池（资源都从Resources同步加载，池中不保留物体）
    /// </summary>
    public class UIModelPreloadedPrefabPoolManager
    {
    }
}
