using System;
using System.Collections.Generic;
using System.Net.Http;

namespace com.bribevex.Common
{
    /// <summary>
    /// HTTP下载：请求在后台进行，结果在游戏线程的Tick中回调
    /// </summary>
    public class HttpManager
    {
        private static readonly HttpClient Client = new HttpClient();
        private readonly Queue<Action> _finished = new Queue<Action>();

        public void DownloadFile(string url, Action<string> callback)
        {
            Client.GetStringAsync(url).ContinueWith(t =>
            {
                Action done = t.IsCompletedSuccessfully ? (Action)(() => callback(t.Result)) : () => LogManager.LogError("DownloadFile failed", url, t.Exception.InnerException.Message);
                lock (_finished)
                    _finished.Enqueue(done);
            });
        }

        public void Tick()
        {
            while (true)
            {
                Action done;
                lock (_finished)
                {
                    if (_finished.Count == 0)
                        return;
                    done = _finished.Dequeue();
                }
                done();
            }
        }
    }
}
