// Stand-in for the game's level server: answers GET …?action=downLoadFile&fileName=stage_N.json
// with the file of that name from the levels/ folder (404 when there is none), and GET /guangbo.json
// with the broadcast list beside it. Listens on
// 127.0.0.1, port from the first argument or LEVEL_SERVER_PORT (default 8230).
using System;
using System.IO;
using System.Net;

string port = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("LEVEL_SERVER_PORT") ?? "8230";
string levels = Path.Combine(AppContext.BaseDirectory, "levels");
var listener = new HttpListener();
listener.Prefixes.Add($"http://127.0.0.1:{port}/");
listener.Start();
Console.WriteLine($"Level server on http://127.0.0.1:{port}/ serving {levels}");
while (true)
{
    var context = listener.GetContext();
    var query = context.Request.QueryString;
    string name = query["action"] == "downLoadFile" ? Path.GetFileName(query["fileName"] ?? "") : "";
    string file = context.Request.Url.AbsolutePath == "/guangbo.json" ? Path.Combine(AppContext.BaseDirectory, "guangbo.json") : Path.Combine(levels, name);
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
