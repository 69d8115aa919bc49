/*
 * Runs named countdowns driven by Tick: each key holds the time left and the last whole second
 * reported, and its callback fires when the rounded-up remainder falls to a new whole second. A
 * countdown that reaches 0 is removed before its last callback.
 */
using System;
using System.Collections.Generic;

namespace com.bribevex.Common
{
    /// <summary>
    /// 倒计时：按key计时，每过一整秒回调剩余秒数，到0回调一次后移除
    /// </summary>
    public class CountDownTimeManager : Singleton<CountDownTimeManager>
    {
        private class CountDown
        {
            public float Remain;
            public int Seconds;
            public Action<int> Callback;
        }

        private readonly Dictionary<string, CountDown> _countDowns = new Dictionary<string, CountDown>();

        public void AddEveryDelegateToTimeCalc(string key, float seconds, Action<int> callback)
        {
            // Re-adding a key replaces its countdown. Seconds starts at the ceiling, so 2.5 s
            // starts at 3 and the first callback reports 2.
            _countDowns[key] = new CountDown { Remain = seconds, Seconds = (int)Math.Ceiling(seconds), Callback = callback };
        }

        /// <summary>
        /// callback不为空时只移除该回调的倒计时
        /// </summary>
        public void RemoveFromTimeCalc(string key, Action<int> callback = null)
        {
            if (_countDowns.TryGetValue(key, out var countDown) && (callback == null || countDown.Callback == callback))
                _countDowns.Remove(key);
        }

        public void Tick(float deltaTimeInSecond)
        {
            // Loops over a snapshot so callbacks may add or remove countdowns; the check below
            // skips entries removed or replaced during this Tick.
            foreach (var pair in new List<KeyValuePair<string, CountDown>>(_countDowns))
            {
                var countDown = pair.Value;
                if (!_countDowns.TryGetValue(pair.Key, out var current) || current != countDown)
                    continue;
                countDown.Remain -= deltaTimeInSecond;
                // A large step can skip seconds: only the newest value is reported, once.
                int seconds = Math.Max(0, (int)Math.Ceiling(countDown.Remain));
                if (seconds >= countDown.Seconds)
                    continue;
                countDown.Seconds = seconds;
                if (seconds == 0)
                    _countDowns.Remove(pair.Key);
                countDown.Callback(seconds);
            }
        }
    }
}
