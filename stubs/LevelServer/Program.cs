// Stand-in for the game's level server: answers GET …?action=downLoadFile&fileName=stage_N.json,
// N from 1 to 400, with a level file from the levels/ folder, the hand-made files repeating in order
// (with five files, stage_6 is stage_1), 404 for any other name; and GET /guangbo.json with the
// broadcast list beside it. Listens on 127.0.0.1, port from the first argument or LEVEL_SERVER_PORT
// (default 8230).
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

string port = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("LEVEL_SERVER_PORT") ?? "8230";
string levels = Path.Combine(AppContext.BaseDirectory, "levels");
int levelFiles = Directory.GetFiles(levels, "stage_*.json").Length;
var listener = new HttpListener();
listener.Prefixes.Add($"http://127.0.0.1:{port}/");
listener.Start();
Console.WriteLine($"Level server on http://127.0.0.1:{port}/ serving {levels}");
while (true)
{
    var context = listener.GetContext();
    var query = context.Request.QueryString;
    var stage = Regex.Match(query["action"] == "downLoadFile" ? query["fileName"] ?? "" : "", @"^stage_(\d{1,3})\.json$");
    int level = stage.Success ? int.Parse(stage.Groups[1].Value) : 0;
    string file = context.Request.Url.AbsolutePath == "/guangbo.json" ? Path.Combine(AppContext.BaseDirectory, "guangbo.json")
        : level >= 1 && level <= 400 ? Path.Combine(levels, $"stage_{(level - 1) % levelFiles + 1}.json") : "";
    var response = context.Response;
    if (context.Request.HttpMethod == "GET" && File.Exists(file))
    {
        byte[] body = File.ReadAllBytes(file);
        response.ContentType = "application/json; charset=utf-8";
        response.ContentLength64 = body.Length;
        response.OutputStream.Write(body, 0, body.Length);
    }
    else
    {
        response.StatusCode = 404;
    }
    response.Close();
}
