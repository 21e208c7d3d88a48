// Stand-in for the licence server, which can't be had here. It speaks the program's licence protocol: a
// form-encoded POST to <address>activate (fields license, device, reason) or <address>deactivate (license,
// device), answered with XML. It has no licences on record (only the real server can issue and sign one), so it
// refuses every request: a licence code gets <error code="LicenseNotRegistered">, a request without a licence
// code or device id gets <error code="BadRequest">, any other path 404.
//
// Start: mono stubs/LicenseServer/bin/Debug/net48/LicenseServer.exe [port]   (port 47390 by default; the
// program's license-server-url setting points at http://127.0.0.1:<port>/)

using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Web;

namespace LicenseServer
{
    public class LicenseServerStandIn
    {
        private readonly HttpListener _listener = new HttpListener();

        public LicenseServerStandIn(int port)
        {
            Url = $"http://127.0.0.1:{port}/";
            _listener.Prefixes.Add(Url);
        }

        public string Url { get; }

        /// <summary>
        /// Each request answered, as "action license-code device-id: error code".
        /// </summary>
        public ConcurrentQueue<string> Log { get; } = new ConcurrentQueue<string>();

        public static void Main(string[] args)
        {
            var server = new LicenseServerStandIn(args.Length > 0 ? int.Parse(args[0]) : 47390);
            server.Start();
            Console.WriteLine($"Licence server stand-in listening on {server.Url}; it refuses every request. Ctrl+C stops it.");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception ex) when (ex is HttpListenerException || ex is ObjectDisposedException || ex is InvalidOperationException)
                {
                    return;
                }

                try
                {
                    Answer(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string action = context.Request.Url.AbsolutePath.Trim('/');
            using (HttpListenerResponse response = context.Response)
            {
                if (context.Request.HttpMethod != "POST" || (action != "activate" && action != "deactivate"))
                {
                    response.StatusCode = 404;
                    return;
                }

                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.ASCII))
                {
                    body = reader.ReadToEnd();
                }
                var fields = HttpUtility.ParseQueryString(body);
                string license = fields["license"];
                string device = fields["device"];

                string code = string.IsNullOrWhiteSpace(license) || string.IsNullOrWhiteSpace(device) ? "BadRequest" : "LicenseNotRegistered";
                string message = code == "BadRequest" ? "The licence code and the device id are required." : "The licence code is not registered.";
                string entry = $"{action} {license} {device}: {code}";
                Log.Enqueue(entry);
                Console.WriteLine(entry);

                byte[] reply = Encoding.UTF8.GetBytes($"<response><error code=\"{code}\">{SecurityElement.Escape(message)}</error></response>");
                response.ContentType = "text/xml; charset=utf-8";
                response.ContentLength64 = reply.Length;
                response.OutputStream.Write(reply, 0, reply.Length);
            }
        }
    }
}
