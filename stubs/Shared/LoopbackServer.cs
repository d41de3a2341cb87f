// Shared by the stand-ins in stubs/ (linked into each project): an HTTP listener on 127.0.0.1
// that hands each request, one at a time, to the stand-in; LoopbackJsonServer adds JSON answers.
using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandIns
{
    public abstract class LoopbackServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly object _lock = new object();

        /// <param name="port">Port on 127.0.0.1 to listen on.</param>
        protected LoopbackServer(int port)
        {
            Port = port;
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        }

        public int Port { get; }

        public void Start()
        {
            _listener.Start();
            _listener.BeginGetContext(OnContext, null);
        }

        public void Dispose()
        {
            if (_listener.IsListening)
                _listener.Stop();
            _listener.Close();
        }

        /// <summary>
        /// Blocks a console host until Ctrl+C (or the end of the process).
        /// </summary>
        public static void WaitForCtrlC()
        {
            using (var stop = new System.Threading.ManualResetEventSlim())
            {
                Console.CancelKeyPress += (sender, e) =>
                {
                    e.Cancel = true;
                    stop.Set();
                };
                stop.Wait();
            }
        }

        /// <summary>
        /// Runs with the stand-in's state locked; body is the whole request body.
        /// </summary>
        protected abstract void HandleRequest(HttpListenerContext context, byte[] body);

        /// <summary>
        /// Answers a request whose handling threw.
        /// </summary>
        protected abstract void Fail(HttpListenerResponse response, Exception exception);

        /// <summary>
        /// Runs an action on the stand-in's state while no request is being handled.
        /// </summary>
        protected T Locked<T>(Func<T> action)
        {
            lock (_lock)
                return action();
        }

        private void OnContext(IAsyncResult asyncResult)
        {
            HttpListenerContext context;
            try
            {
                context = _listener.EndGetContext(asyncResult);
            }
            catch (Exception)
            {
                return; // stopped
            }
            try
            {
                _listener.BeginGetContext(OnContext, null);
            }
            catch (Exception)
            {
                // stopped while this request came in; it is still answered
            }

            try
            {
                byte[] body;
                using (var buffer = new MemoryStream())
                {
                    context.Request.InputStream.CopyTo(buffer);
                    body = buffer.ToArray();
                }
                lock (_lock)
                    HandleRequest(context, body);
            }
            catch (Exception e)
            {
                try
                {
                    Fail(context.Response, e);
                }
                catch (Exception)
                {
                    // the client is gone; an exception here would end the process
                }
            }
        }
    }

    public abstract class LoopbackJsonServer : LoopbackServer
    {
        protected LoopbackJsonServer(int port)
            : base(port)
        {
        }

        /// <summary>
        /// Runs with the stand-in's state locked; body is the request body read as UTF-8.
        /// </summary>
        protected abstract void Handle(HttpListenerContext context, string body);

        protected override void HandleRequest(HttpListenerContext context, byte[] body)
        {
            Handle(context, Encoding.UTF8.GetString(body));
        }

        protected override void Fail(HttpListenerResponse response, Exception exception)
        {
            Write(response, 500, new JObject { ["message"] = exception.Message });
        }

        /// <summary>
        /// Answers with the status and, unless json is null, the JSON text.
        /// </summary>
        protected static void Write(HttpListenerResponse response, int status, JToken json, string contentType = "application/json; charset=utf-8")
        {
            response.StatusCode = status;
            if (json != null)
            {
                var bytes = Encoding.UTF8.GetBytes(json.ToString(Formatting.None));
                response.ContentType = contentType;
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            response.Close();
        }
    }
}
