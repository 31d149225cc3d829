// Stand-in for the vendor's web server: serves the routes the program calls from a JSON store in a
// data folder; what is uploaded is what is listed and read back. Sign-in is a plain stand-in: any
// account name gets an open_id derived from it.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public partial class Server
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, Func<NameValueCollection, JObject>> _routes = new Dictionary<string, Func<NameValueCollection, JObject>>();
        public Store Store { get; private set; }

        public Server(string prefix, string dataDir)
        {
            Store = new Store(dataDir);
            _listener.Prefixes.Add(prefix);
            AddRoutes();
        }

        public static Server Start(string prefix, string dataDir)
        {
            Server server = new Server(prefix, dataDir);
            server._listener.Start();
            new Thread(server.Serve) { IsBackground = true }.Start();
            return server;
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = _listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        /// <summary>The route is the path after "api.php/" where it has one, else the whole path.</summary>
        public static string RouteOf(string path)
        {
            path = path.TrimStart('/');
            int i = path.IndexOf("api.php/", StringComparison.Ordinal);
            return i >= 0 ? path.Substring(i + 8) : path;
        }

        private void Handle(HttpListenerContext ctx)
        {
            try
            {
                string body;
                using (StreamReader r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
                NameValueCollection args = ParseArgs(body);
                NameValueCollection query = HttpUtility.ParseQueryString(ctx.Request.Url.Query, Encoding.UTF8);
                foreach (string k in query.AllKeys) if (k != null && args[k] == null) args[k] = query[k];
                Func<NameValueCollection, JObject> route;
                if (!_routes.TryGetValue(RouteOf(ctx.Request.Url.AbsolutePath), out route))
                {
                    ctx.Response.StatusCode = 404;
                    ctx.Response.Close();
                    return;
                }
                JObject reply = route(args);
                byte[] data = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
                ctx.Response.ContentType = "application/json; charset=utf-8";
                ctx.Response.OutputStream.Write(data, 0, data.Length);
                ctx.Response.Close();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                try { ctx.Response.StatusCode = 500; ctx.Response.Close(); } catch { }
            }
        }

        /// <summary>A body is either form fields (k=v&amp;...) or a JSON object, whose fields become the arguments.</summary>
        private static NameValueCollection ParseArgs(string body)
        {
            NameValueCollection args = new NameValueCollection();
            string t = body.Trim();
            if (t.StartsWith("{"))
            {
                try
                {
                    foreach (JProperty p in JObject.Parse(t).Properties())
                        args[p.Name] = p.Value.Type == JTokenType.String ? (string)p.Value : p.Value.ToString(Formatting.None);
                    return args;
                }
                catch (JsonException) { }
            }
            foreach (string pair in body.Split('&'))
            {
                if (pair.Length == 0) continue;
                int eq = pair.IndexOf('=');
                string key = eq < 0 ? pair : pair.Substring(0, eq);
                string value = eq < 0 ? "" : pair.Substring(eq + 1);
                args[HttpUtility.UrlDecode(key)] = HttpUtility.UrlDecode(value);
            }
            return args;
        }

        /// <summary>Adds a route: the path after "api.php/" (or the whole path) and its handler.</summary>
        private void Route(string route, Func<NameValueCollection, JObject> handler)
        {
            _routes[route] = handler;
        }

        protected static JObject Ok(JObject fields = null)
        {
            JObject r = new JObject { ["ret_num"] = "0", ["ret_msg"] = "ok" };
            if (fields != null) r.Merge(fields);
            return r;
        }

        protected static JObject Fail(string num, string msg)
        {
            return new JObject { ["ret_num"] = num, ["ret_msg"] = msg };
        }

        public static string OpenIdOf(string account)
        {
            using (SHA1 sha = SHA1.Create())
                return "oid" + BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(account))).Replace("-", "").Substring(0, 24).ToLowerInvariant();
        }

        private void AddRoutes()
        {
            _routes["v3_1/user/login"] = a =>
            {
                string account = (a["account"] ?? "").Trim();
                if (account.Length == 0) return Fail("301", "account is empty");
                string openId = OpenIdOf(account);
                JObject user = Store.Find("users", u => (string)u["open_id"] == openId);
                if (user == null)
                {
                    user = new JObject { ["open_id"] = openId, ["account"] = account, ["memberid"] = (Store.List("users").Count + 10001).ToString(), ["hardwareSerial"] = "HS" + openId.Substring(3, 12) };
                    Store.Add("users", user);
                }
                return Ok(user);
            };
            _routes["v2_3/record/userAction"] = a => { Store.Add("userAction", Fields(a)); return Ok(); };
            _routes["v2_3/record/errorLog"] = a => { Store.Add("errorLog", Fields(a)); return Ok(); };
            // Each part's routes are in a file of its own, as a method named Routes<Part>.
            foreach (System.Reflection.MethodInfo m in GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
                if (m.Name.StartsWith("Routes") && m.GetParameters().Length == 0) m.Invoke(this, null);
        }

        protected static JObject Fields(NameValueCollection a)
        {
            JObject o = new JObject();
            foreach (string k in a.AllKeys) if (k != null) o[k] = a[k];
            return o;
        }

        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:18080/";
            string dataDir = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            Start(prefix, dataDir);
            Console.WriteLine("stand-in server on " + prefix + ", data in " + dataDir);
            Thread.Sleep(Timeout.Infinite);
        }
    }

    /// <summary>Collections of JSON records, each kept in dataDir/&lt;name&gt;.json.</summary>
    public class Store
    {
        private readonly string _dir;
        private readonly object _lock = new object();

        public Store(string dir)
        {
            _dir = dir;
            Directory.CreateDirectory(dir);
        }

        private string PathOf(string name) { return Path.Combine(_dir, name + ".json"); }

        private JArray Load(string name)
        {
            string p = PathOf(name);
            return File.Exists(p) ? JArray.Parse(File.ReadAllText(p, Encoding.UTF8)) : new JArray();
        }

        private void Save(string name, JArray items)
        {
            File.WriteAllText(PathOf(name), items.ToString(Formatting.Indented), Encoding.UTF8);
        }

        public List<JObject> List(string name)
        {
            lock (_lock) return Load(name).Cast<JObject>().ToList();
        }

        public JObject Find(string name, Func<JObject, bool> match)
        {
            return List(name).FirstOrDefault(match);
        }

        public void Add(string name, JObject item)
        {
            lock (_lock)
            {
                JArray items = Load(name);
                items.Add(item);
                Save(name, items);
            }
        }

        /// <summary>Replaces the records that match, or adds item when none does.</summary>
        public void Put(string name, Func<JObject, bool> match, JObject item)
        {
            lock (_lock)
            {
                JArray items = new JArray(Load(name).Cast<JObject>().Where(o => !match(o)));
                items.Add(item);
                Save(name, items);
            }
        }

        public int Delete(string name, Func<JObject, bool> match)
        {
            lock (_lock)
            {
                JArray all = Load(name);
                JArray kept = new JArray(all.Cast<JObject>().Where(o => !match(o)));
                Save(name, kept);
                return all.Count - kept.Count;
            }
        }
    }
}
