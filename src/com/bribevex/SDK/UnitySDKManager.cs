/*
 * A persistent singleton that creates the GameRecord the first time it is read and passes each
 * frame's deltaTime to ManagerMediator.Tick.
 */
using com.bribevex.Common;
using UnityEngine;

namespace com.bribevex.SDK
{
    /// <summary>
    /// 常驻对象：持有存档，并每帧驱动ManagerMediator
    /// </summary>
    public class UnitySDKManager : UnitySingletonPersistent<UnitySDKManager>
    {
        private GameRecord _gameRecord;

        public GameRecord GameRecord
        {
            get { return _gameRecord ?? (_gameRecord = new GameRecord()); }
        }

        private void Update()
        {
            ManagerMediator.Tick(Time.deltaTime);
        }
    }
}
