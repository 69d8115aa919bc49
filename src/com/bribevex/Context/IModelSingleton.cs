/*
 * Declares lifecycle hooks for a model: init and clear, data loading, three login stages,
 * hall-scene entry and a per-frame tick.
 */
namespace com.bribevex.Context
{
    public interface IModelSingleton
    {
        void Init();

        void Clear();

        void OnLoadData();

        void OnHumanLoginBefore();

        void OnHumanLogin();

        void OnHumanLoginAfter();

        void AfterEnterHallScene();

        void Tick(float deltaTimeInSecond);
    }
}
