/*
 * Timing-only animation components. TweenBase counts frame time after PerformActing or
 * PerformReverseActing and raises OnStop once TweenData.Time seconds have passed. KillActing ends
 * the count without raising OnStop.
 */
using System;
using com.bribevex.Context.UI;
using UnityEngine;
using UnityEngine.Events;

namespace com.bribevex.SDK
{
    /// <summary>
    /// 动效基类：播放TweenData.Time秒后调用OnStop（动效本身只是画面，这里只计时）
    /// </summary>
    public class TweenBase : MonoBehaviour
    {
        [Serializable]
        public class Data
        {
            public float Time;
            public Vector4 From;
            public Vector4 To;
        }

        public ActingType ActingType;
        public Data TweenData = new Data();
        public UnityEvent OnStop = new UnityEvent();

        /// <summary>
        /// -1 means idle. Any value from 0 up is the number of seconds elapsed in the current run.
        /// </summary>
        private float _elapsedTime = -1;

        public float TotalTime => TweenData.Time;

        public void PerformActing()
        {
            _elapsedTime = 0;
        }

        public void PerformReverseActing()
        {
            _elapsedTime = 0;
        }

        public void KillActing()
        {
            _elapsedTime = -1;
        }

        private void Update()
        {
            if (_elapsedTime < 0)
            {
                return;
            }

            _elapsedTime += Time.deltaTime;
            // With a Time of 0.5 at 60 fps, this passes on about the 30th frame. A Time of zero or
            // less fires on the first Update.
            if (_elapsedTime >= TotalTime)
            {
                // The count is reset before invoking, so a listener can restart the tween from
                // OnStop without the restart being overwritten.
                _elapsedTime = -1;
                OnStop?.Invoke();
            }
        }
    }

    public class Tween : TweenBase
    {
    }

    /// <summary>
    /// 界面动效组（只是画面）
    /// </summary>
    public class TweenGroup : MonoBehaviour
    {
        public UIActorGroupType UiActorGroupType;
        public float TimeInSeconds;

        public void Play(bool isReverse)
        {
        }

        public void StopPlay()
        {
        }
    }

    /// <summary>
    /// 按画布自动设置子节点的排序（只是画面）
    /// </summary>
    public class AutoSetSortingLayerComponent : MonoBehaviour
    {
        public void AutoReset()
        {
        }
    }
}
