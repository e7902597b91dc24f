// Stand-in for the vendor's servers that the POS talks to: one process with the back-office HTTP API and SOAP services, the Epos message server, the Java print service and the mail provider's POP3 server.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace BackOffice
{
    public static class Program
    {
        public static string LogFolder = "BackOfficeLog";
        public static string FilesFolder;
        private static int _printJobNum;

        public static int Main(string[] args)
        {
            int httpPort = 8086, messagePort = 8087, printPort = 10035, pop3Port = 0;
            string mailFolder = "Mail", mailAccount = "", mailHost = "localhost";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--http": httpPort = int.Parse(args[i + 1]); break;
                    case "--message": messagePort = int.Parse(args[i + 1]); break;
                    case "--print": printPort = int.Parse(args[i + 1]); break;
                    case "--log": LogFolder = args[i + 1]; break;
                    case "--files": FilesFolder = args[i + 1]; break;
                    case "--store": Store.Load(args[i + 1]); break;
                    case "--pop3": pop3Port = int.Parse(args[i + 1]); break;
                    case "--mail": mailFolder = args[i + 1]; break;
                    case "--mail-account": mailAccount = args[i + 1]; break;
                    case "--mail-host": mailHost = args[i + 1]; break;
                    default:
                        Console.Error.WriteLine("usage: BackOffice [--http 8086] [--message 8087] [--print 10035] [--log folder] [--files folder] [--store file.json]" +
                            " [--pop3 995 --mail folder --mail-account user:password --mail-host localhost]");
                        return 1;
                }
            }
            Directory.CreateDirectory(LogFolder);

            var backOffice = Listen(httpPort);
            var print = Listen(printPort);
            var message = new TcpListener(IPAddress.Loopback, messagePort);
            message.Start();

            new Thread(() => Serve(backOffice, HandleBackOffice)) { IsBackground = true }.Start();
            new Thread(() => Serve(print, HandlePrint)) { IsBackground = true }.Start();
            new Thread(() => ServeMessages(message)) { IsBackground = true }.Start();
            if (pop3Port != 0)
                Pop3.Start(pop3Port, mailHost, mailFolder, mailAccount, Path.Combine(LogFolder, "pop3.crt"));

            Log("start", string.Format("http {0}, message {1}, print {2}, pop3 {3}", httpPort, messagePort, printPort, pop3Port));
            Console.WriteLine("listening");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        private static HttpListener Listen(int port)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Prefixes.Add(string.Format("http://localhost:{0}/", port));
            listener.Start();
            return listener;
        }

        private static void Serve(HttpListener listener, Action<HttpListenerContext, string> handle)
        {
            while (true)
            {
                var context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    try
                    {
                        string body;
                        using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        {
                            body = reader.ReadToEnd();
                        }
                        handle(context, body);
                    }
                    catch (Exception e)
                    {
                        Log("error", context.Request.Url + " " + e);
                        try
                        {
                            Answer(context, 500, "text/plain", e.Message);
                        }
                        catch
                        {
                            //ignored
                        }
                    }
                });
            }
        }

        /// <summary>
        /// The back-office host: SOAP services, the ashx web API, update files and the test-only billing control.
        /// </summary>
        private static void HandleBackOffice(HttpListenerContext context, string body)
        {
            var request = context.Request;
            string path = request.Url.AbsolutePath;
            if (request.HttpMethod == "GET")
            {
                ServeFile(context, path);
                return;
            }
            if (request.Headers["SOAPAction"] != null || body.TrimStart().StartsWith("<"))
            {
                int status;
                string answer = SoapService.Handle(body, request.Url, out status);
                Answer(context, status, "text/xml; charset=utf-8", answer);
                return;
            }
            var form = ParseForm(body);
            Answer(context, WebApi.Handle(path, form), "text/plain; charset=utf-8");
        }

        private static void ServeFile(HttpListenerContext context, string path)
        {
            string file = FilesFolder == null ? null : Path.GetFullPath(Path.Combine(FilesFolder, Uri.UnescapeDataString(path).TrimStart('/')));
            if (file == null || !file.StartsWith(Path.GetFullPath(FilesFolder)) || !File.Exists(file))
            {
                Log("file", "GET " + path + " -> 404");
                Answer(context, 404, "text/plain", "Not Found");
                return;
            }
            byte[] data = File.ReadAllBytes(file);
            Log("file", "GET " + path + " -> " + data.Length + " bytes");
            context.Response.ContentType = "application/octet-stream";
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }

        /// <summary>
        /// The Java print service (driverPrint, printer status): each job's content is kept in the log folder.
        /// </summary>
        private static void HandlePrint(HttpListenerContext context, string body)
        {
            string path = context.Request.Url.AbsolutePath.ToLower();
            var json = JObject.Parse(body.Length == 0 ? "{}" : body);
            if (path == "/driverprint")
            {
                int num = Interlocked.Increment(ref _printJobNum);
                string folder = Path.Combine(LogFolder, "print");
                Directory.CreateDirectory(folder);
                string file = Path.Combine(folder, string.Format("{0:D4}_{1}.html", num, (string)json["uuid"]));
                File.WriteAllText(file, (string)json["content"] ?? "");
                json.Remove("content");
                Log("print", "driverPrint " + json.ToString(Newtonsoft.Json.Formatting.None) + " content -> " + file);
                Answer(context, "{\"status\":0}", "application/json");
                return;
            }
            Log("print", path + " " + body);
            if (path == "/printer")
            {
                Answer(context, "{\"status\":0}", "application/json");
                return;
            }
            Answer(context, 404, "text/plain", "Not Found");
        }

        /// <summary>
        /// The Epos message server: keeps each message that the POS sends (SendMessageBiz).
        /// </summary>
        private static void ServeMessages(TcpListener listener)
        {
            while (true)
            {
                var client = listener.AcceptTcpClient();
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    using (client)
                    using (var reader = new StreamReader(client.GetStream(), Encoding.UTF8))
                    {
                        string text = reader.ReadToEnd();
                        Append("messages.log", text);
                        Log("message", text);
                    }
                });
            }
        }

        public static Dictionary<string, string> ParseForm(string body)
        {
            var form = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string pair in body.Split('&'))
            {
                if (pair.Length == 0) continue;
                int i = pair.IndexOf('=');
                string key = WebUtility.UrlDecode(i < 0 ? pair : pair.Substring(0, i));
                string value = i < 0 ? "" : WebUtility.UrlDecode(pair.Substring(i + 1));
                form[key] = form.ContainsKey(key) ? form[key] + "," + value : value;
            }
            return form;
        }

        private static void Answer(HttpListenerContext context, string text, string contentType)
        {
            Answer(context, 200, contentType, text);
        }

        private static void Answer(HttpListenerContext context, int status, string contentType, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }

        private static readonly object LogLock = new object();

        /// <summary>
        /// An answer as one short log line.
        /// </summary>
        public static string Short(string text)
        {
            text = System.Text.RegularExpressions.Regex.Replace(text, @"\s*[\r\n]+\s*", " ");
            return text.Length > 300 ? text.Substring(0, 300) + "..." : text;
        }

        /// <summary>
        /// One line per request in requests.log, so that a run can be read.
        /// </summary>
        public static void Log(string service, string text)
        {
            Append("requests.log", "[" + service + "] " + text);
        }

        private static void Append(string fileName, string text)
        {
            lock (LogLock)
            {
                File.AppendAllText(Path.Combine(LogFolder, fileName), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff ") + text + Environment.NewLine);
            }
        }
    }
}
