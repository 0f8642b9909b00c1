using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Telmevio.Docuware.PlatformServices
{
    /// <summary>
    /// Client of the DocuWare Platform REST services at DocuwareServer: logon (user or Windows authentication),
    /// file cabinets, web baskets, dialogs, storing into a web basket and login tokens for the WebClient.
    /// A refused call throws an HttpRequestException carrying the status and the server's message.
    /// </summary>
    public class PlatformServicesProxy
    {
        private readonly HttpClient _client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), UseDefaultCredentials = true });
        private readonly Dictionary<string, string> _cache = new Dictionary<string, string>();
        private string _loginToken;
        private bool _loggedIn;

        public string DocuwareServer { get; set; }

        /// <summary>
        /// Empty for Windows authentication.
        /// </summary>
        public string UserName { get; set; }

        public string Password { get; set; }

        public string Organization { get; set; }

        public string GetPlatformUrl()
        {
            return DocuwareServer + "/DocuWare/Platform";
        }

        public void Login()
        {
            Forget();
            var form = new Dictionary<string, string> { ["UserName"] = UserName, ["Password"] = Password, ["Organization"] = Organization };
            Send(HttpMethod.Post, "/Account/Logon", new FormUrlEncodedContent(form));
            _loggedIn = true;
        }

        /// <summary>
        /// Logs off; does nothing when not logged in.
        /// </summary>
        public void Logout()
        {
            if (!_loggedIn)
            {
                return;
            }
            Forget();
            Send(HttpMethod.Post, "/Account/Logoff");
        }

        /// <param name="reload">false: the list already fetched in this logon session will do.</param>
        public List<FileCabinet> GetWebBaskets(bool reload)
        {
            return Get<List<FileCabinet>>("/FileCabinets", reload).Where(cabinet => cabinet.IsBasket).ToList();
        }

        public List<FileCabinet> GetFileCabinets(bool reload)
        {
            return Get<List<FileCabinet>>("/FileCabinets", reload).Where(cabinet => !cabinet.IsBasket).ToList();
        }

        public List<Dialog> GetDialogs(Guid fileCabinet, DialogType dialogType, bool reload)
        {
            return Get<List<Dialog>>($"/FileCabinets/{fileCabinet}/Dialogs?DialogType={dialogType}", reload);
        }

        public List<DialogField> GetDialogFields(Guid fileCabinet, Guid dialog)
        {
            return Get<JObject>($"/FileCabinets/{fileCabinet}/Dialogs/{dialog}", true)["Fields"].ToObject<List<DialogField>>();
        }

        /// <summary>
        /// Uploads the document's files with its index values into the web basket and returns the new document's id.
        /// </summary>
        public int WebBasketStoreDocument(Guid webBasket, Document document)
        {
            using (var content = new MultipartFormDataContent())
            {
                var fields = document.MetadataList.Select(metadata => new { metadata.FieldName, Item = metadata.FieldValue });
                content.Add(new StringContent(JsonConvert.SerializeObject(new { Title = document.OriginalFilename, Fields = fields }), Encoding.UTF8, "application/json"), "document");
                foreach (var file in document.Files)
                {
                    content.Add(new ByteArrayContent(File.ReadAllBytes(file)), "file", Uri.EscapeDataString(Path.GetFileName(file)));
                }
                return (int)JObject.Parse(Send(HttpMethod.Post, $"/FileCabinets/{webBasket}/Documents", content))["Id"];
            }
        }

        public void RemoveWebBasketDocument(Document document)
        {
            Send(HttpMethod.Delete, $"/FileCabinets/{document.FileCabinetGuid}/Documents/{document.DocumentId}");
        }

        /// <param name="reload">false: the token already fetched in this logon session will do.</param>
        public string GetLoginToken(bool reload)
        {
            if (reload || _loginToken == null)
            {
                _loginToken = JsonConvert.DeserializeObject<string>(Send(HttpMethod.Post, "/Organization/LoginToken"));
            }
            return _loginToken;
        }

        private void Forget()
        {
            _loggedIn = false;
            _loginToken = null;
            _cache.Clear();
        }

        private T Get<T>(string path, bool reload)
        {
            if (reload || !_cache.TryGetValue(path, out var json))
            {
                _cache[path] = json = Send(HttpMethod.Get, path);
            }
            return JsonConvert.DeserializeObject<T>(json);
        }

        private string Send(HttpMethod method, string path, HttpContent content = null)
        {
            // Off the caller's thread, so that an Office or Windows Forms synchronization context cannot deadlock the wait.
            return Task.Run(async () =>
            {
                using (var request = new HttpRequestMessage(method, GetPlatformUrl() + path) { Content = content })
                using (var response = await _client.SendAsync(request).ConfigureAwait(false))
                {
                    var text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    if (!response.IsSuccessStatusCode)
                    {
                        throw new HttpRequestException($"{(int)response.StatusCode} {response.ReasonPhrase}: {text}");
                    }
                    return text;
                }
            }).GetAwaiter().GetResult();
        }
    }
}
