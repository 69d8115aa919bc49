/*
 * Logging helpers that join their arguments with spaces into one Unity log line, plus named
 * stopwatches kept on the singleton, one per StopWatchType and each created on first use.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>
    /// 日志：参数依次拼成一行输出；StopWatch按类型计时
    /// </summary>
    public class LogManager : Singleton<LogManager>
    {
        public enum StopWatchType
        {
            UI,
            Monitoring,
        }

        private readonly Dictionary<StopWatchType, Stopwatch> _watches = new Dictionary<StopWatchType, Stopwatch>();

        public static void Log(params object[] args)
        {
            UnityEngine.Debug.Log(string.Join(" ", args));
        }

        public static void LogInfo(params object[] args)
        {
            // The same output as Log; both go through Debug.Log.
            UnityEngine.Debug.Log(string.Join(" ", args));
        }

        public static void LogWarning(params object[] args)
        {
            UnityEngine.Debug.LogWarning(string.Join(" ", args));
        }

        public static void LogError(params object[] args)
        {
            UnityEngine.Debug.LogError(string.Join(" ", args));
        }

        public static void LogException(Exception e)
        {
            UnityEngine.Debug.LogException(e);
        }

        public void StartWatch(StopWatchType type)
        {
            // Restart zeroes the watch and starts it, so each StartWatch measures from this point.
            GetWatch(type).Restart();
        }

        public void ResetWatch(StopWatchType type)
        {
            // Reset stops the watch and zeroes it, so PrintWatch shows 0 ms until the next start.
            GetWatch(type).Reset();
        }

        public void PrintWatch(StopWatchType type, string tag)
        {
            // Reads the elapsed time without stopping the watch, so repeated prints give growing
            // totals.
            Log(type, tag, GetWatch(type).ElapsedMilliseconds, "ms");
        }

        /// <summary>
        /// 记录界面用到的图集（只写日志）
        /// </summary>
        public void AddatlasObjList(GameObject go, object uiName)
        {
            Log("atlas", uiName, go.name);
        }

        private Stopwatch GetWatch(StopWatchType type)
        {
            if (!_watches.TryGetValue(type, out var watch))
            {
                watch = new Stopwatch();
                _watches.Add(type, watch);
            }
            return watch;
        }
    }
}
