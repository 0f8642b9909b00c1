// Stand-in for Microsoft.Web.WebView2.Core (WebView2): no renderer and no script engine; it only
// records the address it is sent to and raises the navigation events.
using System;
using System.Threading.Tasks;

namespace Microsoft.Web.WebView2.Core
{
    /// <summary>
    /// Cookie arguments are ignored here, unlike WebView2, whose cookie carries them.
    /// </summary>
    public class CoreWebView2
    {
        private readonly Action<string> _showAddress;

        internal CoreWebView2(Action<string> showAddress)
        {
            _showAddress = showAddress;
        }

        public event EventHandler<CoreWebView2NavigationStartingEventArgs> NavigationStarting;

        public event EventHandler<CoreWebView2ContentLoadingEventArgs> ContentLoading;

        public CoreWebView2Settings Settings { get; } = new CoreWebView2Settings();

        public CoreWebView2CookieManager CookieManager { get; } = new CoreWebView2CookieManager();

        public void AddHostObjectToScript(string name, object rawObject)
        {
        }

        public void Navigate(string uri)
        {
            // Raised before Navigate returns, whereas WebView2 raises navigation events later.
            NavigationStarting?.Invoke(this, new CoreWebView2NavigationStartingEventArgs { Uri = uri });
            _showAddress(uri);
            ContentLoading?.Invoke(this, new CoreWebView2ContentLoadingEventArgs());
        }

        /// <summary>
        /// Without a script engine every script evaluates to the JSON text "null".
        /// </summary>
        public Task<string> ExecuteScriptAsync(string javaScript)
        {
            return Task.FromResult("null");
        }
    }

    public class CoreWebView2Settings
    {
        public bool AreHostObjectsAllowed { get; set; }
        public bool AreDefaultScriptDialogsEnabled { get; set; }
        public bool IsScriptEnabled { get; set; }
        public bool IsWebMessageEnabled { get; set; }
    }

    public class CoreWebView2CookieManager
    {
        public CoreWebView2Cookie CreateCookie(string name, string value, string domain, string path)
        {
            return new CoreWebView2Cookie();
        }

        public void AddOrUpdateCookie(CoreWebView2Cookie cookie)
        {
        }
    }

    public class CoreWebView2Cookie
    {
    }

    public class CoreWebView2NavigationStartingEventArgs : EventArgs
    {
        public string Uri { get; internal set; }
    }

    public class CoreWebView2ContentLoadingEventArgs : EventArgs
    {
        public bool IsErrorPage { get; internal set; }
    }

    public class CoreWebView2EnvironmentOptions
    {
    }

    public class CoreWebView2Environment
    {
        public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder, string userDataFolder, CoreWebView2EnvironmentOptions options)
        {
            return Task.FromResult(new CoreWebView2Environment());
        }
    }
}
