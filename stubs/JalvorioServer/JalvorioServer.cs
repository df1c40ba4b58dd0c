// Stand-in for the Jalvorio CRM server, which can't be had here: a small HttpListener program that
// logs users in, keeps their sessions, stores uploaded messages in a folder and serves the
// save-options and entry pages. Start it as
//   JalvorioServer <loopback prefix> <client:user:password>...
namespace JalvorioServer
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Threading;
    using System.Web;

    public class Server
    {
        readonly HttpListener listener = new HttpListener();
        readonly HashSet<string> users;
        readonly Dictionary<string, string> sessions = new Dictionary<string, string>();
        readonly Dictionary<string, string> savedMessages = new Dictionary<string, string>();
        readonly string messageFolder;

        public Server(string prefix, IEnumerable<string> users, string messageFolder)
        {
            listener.Prefixes.Add(prefix);
            this.users = new HashSet<string>(users);
            this.messageFolder = Directory.CreateDirectory(messageFolder).FullName;
        }

        public TextWriter Log { get; set; } = Console.Out;

        public void Start()
        {
            listener.Start();
            new Thread(() => {
                while (listener.IsListening) {
                    try {
                        Handle(listener.GetContext());
                    }
                    catch (HttpListenerException) {
                    }
                    catch (ObjectDisposedException) {
                    }
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var form = request.HttpMethod == "POST"
                ? HttpUtility.ParseQueryString(new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd())
                : request.QueryString;
            var path = request.Url.AbsolutePath;
            sessions.TryGetValue(form["cookie"] ?? "", out string user);
            Log.WriteLine($"{request.HttpMethod} {path} {string.Join(" ", form.AllKeys.Where(key => key != "contents" && key != "password"))}");

            string answer, contentType = "text/plain";
            if (path.EndsWith("/pserv/base/json") && form["method"] == "login") {
                answer = Login(form["mandant_name"], form["username"], form["password"]);
            }
            else if (user == null) {
                answer = "error: not logged in";
            }
            else if (path.EndsWith("/pserv/base/outlook") && form["save_message"] == "1") {
                answer = Save(form["cookie"], form["contents"]);
            }
            else if (path.EndsWith("/pserv/base/outlook") && form["show_save_options"] == "1") {
                contentType = "text/html";
                answer = Page("Save options", savedMessages.TryGetValue(form["cookie"], out string file)
                    ? File.ReadLines(file).FirstOrDefault(line => line.StartsWith("Subject:")) ?? Path.GetFileName(file)
                    : "No message saved");
            }
            else if (path.EndsWith("/pserv/base/json") && form["edit_entry"] != null) {
                contentType = "text/html";
                answer = Page($"Entry {form["edit_entry"]}", $"Tab {form["tab"]} of {user}");
            }
            else {
                context.Response.StatusCode = 404;
                answer = "error: unknown request";
            }

            var bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        string Login(string client, string userName, string password)
        {
            if (!users.Contains($"{client}:{userName}:{password}")) {
                Log.WriteLine($"login refused for {client}/{userName}");
                return "{\"error\":\"login failed\"}";
            }
            var cookie = Guid.NewGuid().ToString("N");
            sessions[cookie] = $"{client}/{userName}";
            Log.WriteLine($"login of {client}/{userName}");
            return $"{{\"cookie\":\"{cookie}\"}}";
        }

        // An empty answer tells the add-in that the message was stored.
        string Save(string cookie, string contents)
        {
            if (string.IsNullOrEmpty(contents))
                return "error: no message";
            var file = Path.Combine(messageFolder, $"message-{Guid.NewGuid():N}.eml");
            File.WriteAllText(file, contents);
            savedMessages[cookie] = file;
            Log.WriteLine($"stored {file} for {sessions[cookie]}");
            return "";
        }

        static string Page(string title, string text)
        {
            return $"<html><head><title>{HttpUtility.HtmlEncode(title)}</title></head><body><h1>{HttpUtility.HtmlEncode(title)}</h1><p>{HttpUtility.HtmlEncode(text)}</p></body></html>";
        }

        static void Main(string[] args)
        {
            var server = new Server(args[0], args.Skip(1), Path.Combine(Path.GetTempPath(), "JalvorioServer"));
            server.Start();
            Console.WriteLine($"Jalvorio server stand-in on {args[0]}, messages in {server.messageFolder}");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
