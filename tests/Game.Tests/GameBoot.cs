using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using com.bribevex.Common;
using com.bribevex.Context.Game.Idiom;
using com.bribevex.Context.UI;
using com.bribevex.SDK;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>
    /// Starts the game once for all tests as the host does: the level server stand-in on 127.0.0.1,
    /// the game's data in a folder of this run (mixed-case, as on a device), then the boot scene's
    /// root objects and frames.
    /// </summary>
    public static class GameBoot
    {
        private static bool _started;

        public static IdiomModel Model => Singleton<IdiomModel>.Instance;
        public static RoleSetting Role => UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role;

        public static bool IsOpen(UIDefine.Name name) => Singleton<UIModel>.Instance.IsUIActive(name);

        /// <summary>Closes screens by their signal, then runs a frame.</summary>
        public static void Close(params UIDefine.Name[] names)
        {
            foreach (var name in names)
                Singleton<UISignalManager>.Instance.CloseUISignal.Dispatch(name);
            EnginePlayer.RunFrame();
        }

        public static void Start()
        {
            if (_started)
                return;
            _started = true;
            string data = Path.Combine(Path.GetTempPath(), "Game-Tests-" + Environment.ProcessId);
            Directory.CreateDirectory(data);
            Environment.SetEnvironmentVariable("GAME_DATA_DIR", data);
            Environment.SetEnvironmentVariable("UNITY_LOG", "0");

            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var server = Process.Start(new ProcessStartInfo("dotnet", $"\"{Path.Combine(AppContext.BaseDirectory, "LevelServer.dll")}\" {port}")
            {
                RedirectStandardOutput = true,
                UseShellExecute = false,
            });
            server.StandardOutput.ReadLine();
            AppDomain.CurrentDomain.ProcessExit += (s, e) => server.Kill();
            PathUtils.LinkLevelFilePath = $"http://127.0.0.1:{port}/GameTool/linkGame.htm?action=downLoadFile&fileName=stage_{{0}}.json";
            PathUtils.GuangBoDownloadUrl = $"http://127.0.0.1:{port}/guangbo.json";

            new GameObject("UIRoot").AddComponent<UIRoot>();
            new GameObject("IdiomRoot").AddComponent<IdiomRoot>();
            EnginePlayer.RunSeconds(1);
        }

        /// <summary>Runs frames until the condition holds, at most the given game seconds.</summary>
        public static bool RunUntil(Func<bool> condition, float seconds = 10)
        {
            for (int i = 0; i < seconds * 30 && !condition(); i++)
                EnginePlayer.RunFrame();
            return condition();
        }
    }
}
