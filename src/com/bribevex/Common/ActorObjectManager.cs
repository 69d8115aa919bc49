/*
 * Builds actor controllers from a prefab path and destroys their objects; the id overload turns a
 * model id into a path under the prefabs resource folder.
 */
using UnityEngine;

namespace com.bribevex.Common
{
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
            // With no transform given, the camera's transform is used instead.
            return new SceneTankActorController(prefabResourcePath, null != transformData ? transformData : camera.transform);
        }

        public void DestroyObjectImmediately(IActorController controller)
        {
            // Only controllers made here can be passed: the cast throws for any other
            // implementation.
            var actor = (SceneTankActorController)controller;
            if (actor.ActorObject != null)
                UnityEngine.Object.DestroyImmediate(actor.ActorObject);
        }
    }
}
