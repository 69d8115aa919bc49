/*
 * Calls the registered observers each time the start-of-day value changes, ignoring the first
 * value seen after start. Observers whose end time has passed are dropped before the calls.
 */
using System;
using System.Collections.Generic;

namespace com.bribevex.Common
{
    /// <summary>
    /// 跨天刷新：服务器时间进入新的一天时执行零点观察者
    /// </summary>
    public class DailyRefreshTimeManager
    {
        private readonly List<KeyValuePair<Action, long>> _zeroObservers = new List<KeyValuePair<Action, long>>();
        private long _today = -1;

        /// <summary>
        /// endTime之后不再执行；SystemTimeManager.InvalidTime表示一直有效
        /// </summary>
        public void AddZeroObserver(Action action, long endTime)
        {
            _zeroObservers.Add(new KeyValuePair<Action, long>(action, endTime));
        }

        public void Tick()
        {
            var timeManager = ManagerMediator.SystemTimeManager;
            long today = timeManager.GetStartTimeOfToday();
            if (_today == today)
                return;
            // The first Tick only records the day, so observers don't fire at launch.
            bool dayChanged = _today != -1;
            _today = today;
            if (!dayChanged)
                return;
            _zeroObservers.RemoveAll(o => o.Value != SystemTimeManager.InvalidTime && o.Value <= timeManager.ServerTime);
            // Calls a copy, so an observer may add observers without breaking the loop.
            foreach (var observer in _zeroObservers.ToArray())
                observer.Key();
        }
    }
}
