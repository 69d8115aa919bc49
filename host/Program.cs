// The start: does the Unity player's part and no more. It creates the boot scene's root objects,
// runs frames, and passes typed commands to the engine stand-in, printing the screen after each.
using System;
using com.bribevex.Common;
using com.bribevex.Context.Game.Idiom;
using com.bribevex.Context.UI;
using UnityEngine;

// The level server is this machine's stand-in, never the address the code names; it serves the broadcasts too.
PathUtils.LinkLevelFilePath = Environment.GetEnvironmentVariable("LEVEL_URL")
    ?? $"http://127.0.0.1:{Environment.GetEnvironmentVariable("LEVEL_SERVER_PORT") ?? "8230"}/GameTool/linkGame.htm?action=downLoadFile&fileName=stage_{{0}}.json";
PathUtils.GuangBoDownloadUrl = new Uri(PathUtils.LinkLevelFilePath).GetLeftPart(UriPartial.Authority) + "/guangbo.json";

new GameObject("UIRoot").AddComponent<UIRoot>();
new GameObject("IdiomRoot").AddComponent<IdiomRoot>();
EnginePlayer.RunSeconds(1);
Console.WriteLine(EnginePlayer.Show());
Console.WriteLine("commands: click NAME | tile X Y | tap X Y | key K | wait SECONDS | show | quit");

string line;
while (!Application.isQuitting && (line = Console.ReadLine()) != null)
{
    var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    switch (words[0])
    {
        case "click":
            var name = line.Trim().Substring(6);
            var button = EnginePlayer.Find(name);
            if (button == null) Console.WriteLine("no such button: " + name);
            else if (!EnginePlayer.Click(button)) Console.WriteLine("the tap reached nothing: " + name);
            break;
        case "tile":
            var tile = Singleton<IdiomModel>.Instance.CurGO?[int.Parse(words[1]), int.Parse(words[2])];
            if (tile == null) Console.WriteLine("no tile there");
            else EnginePlayer.Tap(tile, ManagerMediator.SceneCamera);
            break;
        case "tap": EnginePlayer.TapWorld(new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0), ManagerMediator.SceneCamera); break;
        case "key": EnginePlayer.PressKey(words[1]); break;
        case "wait": EnginePlayer.RunSeconds(float.Parse(words[1])); break;
        case "show": break;
        case "quit": Application.Quit(); continue;
        default: Console.WriteLine("unknown command"); continue;
    }
    EnginePlayer.RunFrame();
    Console.WriteLine(EnginePlayer.Show());
}
