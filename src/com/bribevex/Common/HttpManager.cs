/*
 * Starts HTTP GETs as background tasks and queues their completions; Tick blocks until every
 * started request finishes, then runs the queued callbacks on the calling thread.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace com.bribevex.Common
{
    /// <summary>
    /// HTTP下载：请求在后台进行，结果在游戏线程的下一个Tick中回调（Tick等待未完成的请求，游戏时间按固定步长走，运行可重复）
    /// </summary>
    public class HttpManager
    {
        private static readonly HttpClient Client = new HttpClient();
        private readonly Queue<Action> _finished = new Queue<Action>();
        private readonly List<System.Threading.Tasks.Task> _requests = new List<System.Threading.Tasks.Task>();

        public void DownloadFile(string url, Action<string> callback)
        {
            _requests.Add(Client.GetStringAsync(url).ContinueWith(t =>
            {
                // A failure is logged instead of calling callback, so on error the caller gets no
                // call.
                Action done = t.IsCompletedSuccessfully ? () => callback(t.Result) : () => LogManager.LogError("DownloadFile failed", url, t.Exception.InnerException.Message);
                lock (_finished)
                    _finished.Enqueue(done);
            }));
        }

        public void Tick()
        {
            // Waiting here makes each Tick deliver every request started before it, whatever the
            // network speed.
            System.Threading.Tasks.Task.WaitAll(_requests.ToArray());
            _requests.Clear();
            while (true)
            {
                Action done;
                lock (_finished)
                {
                    // The lock covers only the dequeue; each callback runs outside it.
                    if (_finished.Count == 0)
                        return;
                    done = _finished.Dequeue();
                }
                done();
            }
        }
    }
}
