/*
 * Runs timed callbacks from one list that advances only when Tick is called with elapsed seconds.
 * One-shot delays, repeating loops and TaskQueue sequences all become TimedAction entries with an
 * optional group name, so StopGroup can cancel related entries together.
 */
using System;
using System.Collections.Generic;

namespace com.bribevex.Common.Task
{
    /// <summary>
    /// 定时任务：按游戏时间延时执行或循环执行，可按组停止
    /// </summary>
    public class TaskQueueManager
    {
        private class TimedAction
        {
            public Action Action;
            /// <summary>
            /// Null for one-shot delays; Tick only calls it on reschedule, and a one-shot's Count
            /// of 1 reaches 0 first.
            /// </summary>
            public Func<float> Interval;
            public float Remain;
            public int Count; //剩余执行次数，-1为无限
            public string Group;
        }

        private readonly List<TimedAction> _actions = new List<TimedAction>();

        public void DelayAction(Action action, float delay, string group = null)
        {
            _actions.Add(new TimedAction { Action = action, Remain = delay, Count = 1, Group = group });
        }

        /// <summary>
        /// action立即执行，delay秒后执行delayAction
        /// </summary>
        public void DelayAction(Action action, Action delayAction, float delay, string group = null)
        {
            // The first action runs synchronously at call time, and a null one is skipped.
            action?.Invoke();
            DelayAction(delayAction, delay, group);
        }

        public void LoopAction(Action action, float interval, bool immediately, string group = null, int count = -1)
        {
            LoopAction(action, () => interval, immediately, group, count);
        }

        /// <summary>
        /// immediately为true时第一次在下一帧执行，否则等一个间隔；count为-1时一直循环
        /// </summary>
        public void LoopAction(Action action, Func<float> interval, bool immediately, string group = null, int count = -1)
        {
            // Interval is called again on every reschedule, so a Func may change the period
            // between cycles. A count of 0 fails the Count > 0 test in Tick and repeats forever
            // like -1.
            _actions.Add(new TimedAction { Action = action, Interval = interval, Remain = immediately ? 0 : interval(), Count = count, Group = group });
        }

        public void StopGroup(string group)
        {
            // Groups are compared by equality, so StopGroup(null) removes every entry that was
            // added without a group.
            _actions.RemoveAll(a => a.Group == group);
        }

        /// <summary>
        /// 任务队列：每个任务执行后等待其时长再执行下一个，全部完成后回调；组名为name
        /// </summary>
        public TaskQueue Create(string name)
        {
            return new TaskQueue(this, name);
        }

        public void Tick(float deltaTimeInSecond)
        {
            // Iterating a snapshot lets callbacks add or remove entries; the Contains check skips
            // entries removed earlier in this tick, and new entries start counting next tick.
            foreach (var timed in _actions.ToArray())
            {
                if (!_actions.Contains(timed))
                    continue;
                timed.Remain -= deltaTimeInSecond;
                if (timed.Remain > 0)
                    continue;
                // Count 3 goes to 2 and 1 (rescheduled), then 0 (removed). Remain grows by one
                // interval rather than being reset, so a late tick shortens the next wait, and an
                // entry runs at most once per tick.
                if (timed.Count > 0 && --timed.Count == 0)
                    _actions.Remove(timed);
                else
                    timed.Remain += timed.Interval();
                // The entry is updated before the callback runs, so a callback that stops its own
                // group or adds entries does not clash with this step.
                timed.Action();
            }
        }

        public class TaskQueue
        {
            private readonly TaskQueueManager _manager;
            private readonly string _name;
            private readonly List<KeyValuePair<Action, float>> _tasks = new List<KeyValuePair<Action, float>>();

            public TaskQueue(TaskQueueManager manager, string name)
            {
                _manager = manager;
                _name = name;
            }

            public TaskQueue AddTaskQueue(Action action, float time)
            {
                _tasks.Add(new KeyValuePair<Action, float>(action, time));
                return this;
            }

            public void Start(Action onFinish)
            {
                float delay = 0;
                foreach (var task in _tasks)
                {
                    _manager.DelayAction(task.Key, delay, _name);
                    // Each task's time is the wait after it: tasks (A,1) and (B,2) run A on the
                    // next tick, B at 1 second and onFinish at 3.
                    delay += task.Value;
                }
                _manager.DelayAction(onFinish, delay, _name);
            }
        }
    }
}
