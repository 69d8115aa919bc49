/*
 * Wraps one actor prefab that is instantiated under a fixed parent, and exposes the created object
 * through ActorObject once the coroutine has run.
 */
using System.Collections;
using UnityEngine;

namespace com.bribevex.Common
{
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
            // The load is synchronous, so ActorObject is set and its active state applied before
            // the coroutine's only step ends.
            ActorObject = RInstancePrefabLoader.Load(_prefabPath, true, _parent).InstanceAsset;
            ActorObject.SetActive(active);
            yield break;
        }
    }
}
