/*
 * An interface with one iterator method that takes an active flag and a prefab pool.
 */
using System.Collections;

namespace com.bribevex.Common
{
    public interface IActorController
    {
        IEnumerator InstantiateAsync(bool active, UIModelPreloadedPrefabPoolManager pool);
    }
}
