// Replacement for the DocuWare server: serves on HttpListener the DocuWare Platform REST calls that PlatformServicesProxy makes.
// The organization comes from Organization.json beside it; stored documents lie in <data folder>/<basket guid>/<id>/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DocuwareServer
{
    public class Server : IDisposable
    {
        private const string Root = "/DocuWare/Platform/";
        private const string SessionCookie = "DWSession";
        private readonly HttpListener _listener = new HttpListener();
        private readonly HashSet<string> _sessions = new HashSet<string>();
        private readonly JObject _organization;
        private readonly string _dataFolder;

        /// <param name="prefix">The address to listen on, e.g. http://127.0.0.1:5080/</param>
        public Server(string prefix, string dataFolder)
        {
            _organization = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Organization.json")));
            _dataFolder = dataFolder;
            _listener.Prefixes.Add(prefix);
        }

        public void Start()
        {
            Directory.CreateDirectory(_dataFolder);
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Listen()
        {
            // A single thread serves requests one after another, so a long upload holds up every
            // other caller; the DocuWare server handles requests concurrently.
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return; // closed
                }
                int status;
                object body;
                try
                {
                    (status, body) = Route(context.Request, context.Response);
                }
                catch (Exception ex)
                {
                    (status, body) = (500, ex.Message);
                }
                var bytes = Encoding.UTF8.GetBytes(status == 200 ? JsonConvert.SerializeObject(body) : (string)body);
                context.Response.StatusCode = status;
                context.Response.ContentType = status == 200 ? "application/json" : "text/plain";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private (int Status, object Body) Route(HttpListenerRequest request, HttpListenerResponse response)
        {
            var path = request.Url.AbsolutePath;
            if (!path.StartsWith(Root, StringComparison.OrdinalIgnoreCase))
            {
                return (404, "Not found");
            }
            // Ids (GUIDs, numbers) become * in the route.
            var segments = path.Substring(Root.Length).Trim('/').Split('/');
            var route = request.HttpMethod + " " + string.Join("/", segments.Select(segment => Guid.TryParse(segment, out _) || int.TryParse(segment, out _) ? "*" : segment));
            if (route == "POST Account/Logon")
            {
                return Logon(request, response);
            }
            var session = request.Cookies[SessionCookie]?.Value;
            if (session == null || !_sessions.Contains(session))
            {
                return (401, "Not logged in");
            }
            // Any live session reaches every cabinet, basket and document; there are no per-user
            // rights as there are in DocuWare.
            var cabinet = route.StartsWith(request.HttpMethod + " FileCabinets/*") ? Find(_organization["FileCabinets"], segments[1]) : null;
            switch (route)
            {
                case "POST Account/Logoff":
                    _sessions.Remove(session);
                    return (200, null);
                case "GET FileCabinets":
                    return (200, _organization["FileCabinets"].Select(item => Without((JObject)item, "Dialogs")));
                case "GET FileCabinets/*/Dialogs" when cabinet != null:
                    var dialogs = cabinet["Dialogs"] ?? new JArray();
                    return (200, dialogs.Where(dialog => (string)dialog["Type"] == request.QueryString["DialogType"]).Select(dialog => Without((JObject)dialog, "Fields")));
                case "GET FileCabinets/*/Dialogs/*" when Find(cabinet?["Dialogs"], segments[3]) is JToken found:
                    return (200, found);
                case "POST FileCabinets/*/Documents" when cabinet != null:
                    return (200, new { Id = Store(request, segments[1]) });
                case "DELETE FileCabinets/*/Documents/*" when cabinet != null:
                    var folder = Path.Combine(_dataFolder, segments[1], segments[3]);
                    if (!Directory.Exists(folder))
                    {
                        return (404, $"Document {segments[3]} not found");
                    }
                    Directory.Delete(folder, true);
                    return (200, null);
                case "POST Organization/LoginToken":
                    // Each call returns a new random token that is recorded nowhere and accepted
                    // by nothing here, whereas a DocuWare login token logs a user on to the
                    // WebClient.
                    return (200, Guid.NewGuid().ToString("N"));
            }
            return (404, "Not found");
        }

        /// <summary>
        /// A user of the organization with the right password; an empty user name is Windows authentication,
        /// which this replacement cannot check and accepts as it is.
        /// </summary>
        private (int, object) Logon(HttpListenerRequest request, HttpListenerResponse response)
        {
            string form;
            using (var reader = new StreamReader(request.InputStream))
            {
                form = reader.ReadToEnd();
            }
            var values = form.Split('&').Select(pair => pair.Split('=')).ToDictionary(pair => pair[0], pair => Uri.UnescapeDataString(pair[1].Replace('+', ' ')));
            var organization = values["Organization"];
            var userName = values["UserName"];
            var known = (organization == "" || string.Equals(organization, (string)_organization["Name"], StringComparison.OrdinalIgnoreCase))
                && (userName == "" || _organization["Users"].Any(user => (string)user["Name"] == userName && (string)user["Password"] == values["Password"]));
            if (!known)
            {
                return (401, "Logon failed: wrong user name, password or organization");
            }
            var session = Guid.NewGuid().ToString("N");
            _sessions.Add(session);
            response.SetCookie(new Cookie(SessionCookie, session, "/"));
            return (200, null);
        }

        /// <summary>
        /// Saves the multipart upload: the part "document" (title and index fields, JSON) as document.json, each file part under its name.
        /// </summary>
        private int Store(HttpListenerRequest request, string cabinet)
        {
            byte[] body;
            using (var memory = new MemoryStream())
            {
                memory.Write(new byte[] { 13, 10 }, 0, 2); // so that every delimiter is CRLF--boundary
                request.InputStream.CopyTo(memory);
                body = memory.ToArray();
            }
            // Ids count across all cabinets: the highest numeric folder name anywhere under the
            // data folder plus one, with GUID-named cabinet folders counting as 0. For example,
            // folders 3 and 7 give 8, and no folders give 1. DocuWare numbers documents per file
            // cabinet.
            var id = Directory.GetDirectories(_dataFolder, "*", SearchOption.AllDirectories).Select(directory => int.TryParse(Path.GetFileName(directory), out var number) ? number : 0).DefaultIfEmpty().Max() + 1;
            var folder = Directory.CreateDirectory(Path.Combine(_dataFolder, cabinet, id.ToString())).FullName;
            var delimiter = Encoding.ASCII.GetBytes("\r\n--" + request.ContentType.Split(new[] { "boundary=" }, StringSplitOptions.None)[1].Trim('"'));
            var start = IndexOf(body, delimiter, 0);
            for (var next = IndexOf(body, delimiter, start + 1); next >= 0; start = next, next = IndexOf(body, delimiter, start + 1))
            {
                var headersStart = start + delimiter.Length + 2;
                var contentStart = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), headersStart) + 4;
                var fileName = Regex.Match(Encoding.ASCII.GetString(body, headersStart, contentStart - headersStart), "(?<!\\w)filename=\"?([^\";\r\n]*)");
                var name = fileName.Success ? Path.GetFileName(Uri.UnescapeDataString(fileName.Groups[1].Value)) : "document.json";
                using (var file = File.Create(Path.Combine(folder, name)))
                {
                    file.Write(body, contentStart, next - contentStart);
                }
            }
            return id;
        }

        private static int IndexOf(byte[] data, byte[] pattern, int from)
        {
            for (var i = from; i <= data.Length - pattern.Length; i++)
            {
                var j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j])
                {
                    j++;
                }
                if (j == pattern.Length)
                {
                    return i;
                }
            }
            return -1;
        }

        private static JToken Find(JToken items, string id)
        {
            return items?.FirstOrDefault(item => (Guid)item["Guid"] == Guid.Parse(id));
        }

        private static JObject Without(JObject item, string property)
        {
            return new JObject(item.Properties().Where(p => p.Name != property));
        }
    }
}
