/*
 * Hosts a WebView2 browser in a modal WinForms dialog that opens a request URI, waits for the page
 * to expose a WebClient object, and then runs a script resource with this dialog's document id
 * filled in. The dialog registers itself as a host object under its type name, so page script can
 * call EnhanceDocument to merge Document's fields into the page's document, StoreCompleted to
 * record the stored id, and Completed to close. Callers set Document and then call Show, which
 * stores the URI, places the window, blocks in ShowDialog and maps the DialogResult to a
 * ResultType. Host objects stay enabled only for navigations whose scheme, host and port match the
 * request URI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json.Linq;
using OfficeConnect.Common;
using WebInfusion.Properties;
using WebInfusionUtils;

namespace OfficeConnect
{
    public class StoreViewDialog : Form
    {
        #region Private Fields

        /// <summary>
        /// Id substituted into the script resource by SetScriptData.
        /// </summary>
        private readonly int _docid;
        /// <summary>
        /// Set by StoreCompleted; Completed treats any nonzero value as a successful store.
        /// </summary>
        private int _storedDocumentId;
        /// <summary>
        /// Set by Show before the dialog opens; OnShown navigates to it and IsRequestOrigin
        /// compares every navigation against it.
        /// </summary>
        private string _uri;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// SetScriptData only needs _docid, so it can run before InitializeComponent builds the
        /// browser control.
        /// </summary>
        public StoreViewDialog(int docid)
        {
            _docid = docid;
            SetScriptData();
            InitializeComponent();
            Shown += OnShown;
        }

        #endregion Public Constructors

        #region Public Properties

        public Microsoft.Web.WebView2.WinForms.WebView2 Browser
        {
            get { return webView; }
        }

        public const String ABOUT_BLANK = "about:blank";
        /// <summary>
        /// Run once the page reports it is ready; when null, nothing runs after loading.
        /// </summary>
        public string ScriptData { get; set; }
        /// <summary>
        /// Read by EnhanceDocument when the page calls it; if it is null, that call fails inside
        /// its try and returns null.
        /// </summary>
        public StoreViewDocument Document { get; set; }

        #endregion Public Properties

        #region Private Methods


        /// <summary>
        /// The browser environment is created only the first time, while CoreWebView2 is still
        /// null, and later showings just navigate again.
        /// </summary>
        private async void OnShown(Object sender, EventArgs e)
        {
            if (webView.CoreWebView2 == null)
            {
                // Null browser folder and options pick the installed runtime; the user data folder
                // comes from GetDirectoryPath.
                CoreWebView2Environment environment = await CoreWebView2Environment.CreateAsync(null, GetDirectoryPath(), null);
                await Browser.EnsureCoreWebView2Async(environment);
                // Handlers are attached before the first navigation so that the first page load is
                // observed too.
                Browser.CoreWebView2.ContentLoading += OnWebBrowserContentLoading;
                Browser.CoreWebView2.NavigationStarting += OnWebBrowserNavigationStarting;
                Browser.CoreWebView2.Settings.AreHostObjectsAllowed = true;
                Browser.CoreWebView2.Settings.AreDefaultScriptDialogsEnabled = true;
                Browser.CoreWebView2.Settings.IsScriptEnabled = true;
                Browser.CoreWebView2.Settings.IsWebMessageEnabled = true;
                // Exposed under the runtime type name, so a subclass is reachable under its own
                // name.
                Browser.CoreWebView2.AddHostObjectToScript(this.GetType().Name, this);
            }
            // Cookies are injected before navigating so the first request carries them; without a
            // URI from Show nothing is loaded.
            if (_uri != null)
            {
                WebInfusion.Program.InjectCookies(Browser.CoreWebView2);
                LoadUri(_uri);
            }

            if (sender is Form fm)
            {
                // Setting and clearing TopMost brings the window to the front without keeping it
                // above others.
                fm.TopMost = true;
                fm.TopMost = false;
            }
        }

        private void OnWebBrowserNavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            // Re-evaluated for each navigation: a target that differs from the request URI only in
            // path or query keeps host objects, while another scheme, host or port turns them off.
            Browser.CoreWebView2.Settings.AreHostObjectsAllowed = IsRequestOrigin(e.Uri);
        }

        private bool IsRequestOrigin(string uri)
        {
            Uri target;
            Uri request;
            // False when no request URI is set or either string is not an absolute URI; the
            // comparison ignores case.
            return _uri != null
                && Uri.TryCreate(uri, UriKind.Absolute, out target)
                && Uri.TryCreate(_uri, UriKind.Absolute, out request)
                && Uri.Compare(target, request, UriComponents.SchemeAndServer, UriFormat.Unescaped, StringComparison.OrdinalIgnoreCase) == 0;
        }

        /// <summary>
        /// Error pages are skipped; otherwise the readiness function is injected and polled up to 8
        /// times, 250 ms apart, so roughly two seconds at most.
        /// </summary>
        private async void OnWebBrowserContentLoading(object sender, CoreWebView2ContentLoadingEventArgs e)
        {
            if (e.IsErrorPage == false)
            {
                await InjectIsReadyScript();
                var success = false;
                for (int i = 0; i < 8; i++)
                {
                    // ExecuteScriptAsync returns the result as JSON text, such as "true", "false"
                    // or "null".
                    var status = await Browser.CoreWebView2.ExecuteScriptAsync("isReadyForPlatformUI()");
                    try
                    {
                        // "true" and "false" parse; anything else throws and counts as not ready.
                        if (Convert.ToBoolean(status))
                        {
                            success = true;
                            break;
                        }
                    }
                    catch (FormatException) { }
                    catch (InvalidCastException) { }
                    await Task.Delay(250);
                }

                // If WebClient never appears within the polling window, ScriptData is not run for
                // this load.
                if (success)
                {
                    await OnNavigationCompleted();
                }
            }
        }

        private async Task OnNavigationCompleted()
        {
            if (ScriptData != null)
            {
                await Browser.ExecuteScriptAsync(ScriptData);
            }
        }

        private void BrowserForm_Activated(object sender, EventArgs e)
        {
            // Restores focus to the browser once, and only after Deactivate found it focused.
            if (_browserFocused && Browser.CoreWebView2 != null)
            {
                Browser.Focus();
                _browserFocused = false;
            }
        }

        private void BrowserForm_Deactivate(object sender, EventArgs e)
        {
            if (Browser.Focused)
            {
                _browserFocused = true;
            }
        }

        /// <summary>
        /// Settings errors are swallowed so that a failed save does not stop the form from closing.
        /// </summary>
        protected void OnClosing(FormClosingEventArgs e)
        {
            try
            {

                Settings.Default.WindowLocation = Location;
                Settings.Default.WindowSize = Size;
                Settings.Default.Save();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Defines the page-side readiness check, which is true once a non-null global WebClient
        /// exists; virtual so a subclass can change the check.
        /// </summary>
        protected virtual async Task InjectIsReadyScript()
        {
            await Browser.CoreWebView2.ExecuteScriptAsync("const bridge = window.chrome.webview.hostObjects;"
                                        + "function isReadyForPlatformUI(){"
                                        + "console.log(`is WebClient ready ${typeof WebClient != 'undefined' && WebClient != null}`); "
                                        + "return typeof WebClient != 'undefined' && WebClient != null;}");
        }

        /// <summary>
        /// Reads args.storeResult.sourceDocId and args.resultDocumentInfo.docId dynamically; a
        /// missing member or failed cast leaves the stored id unchanged.
        /// </summary>
        public void StoreCompleted(object args)
        {
            try
            {
                dynamic tjArgs = args;
                dynamic storeResult = tjArgs.storeResult;
                dynamic tjDocument = tjArgs.resultDocumentInfo;
                int sourceDocId = (int)storeResult.sourceDocId;
                _storedDocumentId = (int)tjDocument.docId;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Set in Deactivate and consumed in Activated.
        /// </summary>
        private bool _browserFocused;
        /// <summary>
        /// The first EnhanceDocument call sets only this flag; each later call also sets
        /// _storingStarted.
        /// </summary>
        private bool _firstDocumentProcessed;
        private bool _storingStarted;

        // Injects all fields needed from solution
        public object EnhanceDocument(dynamic js)
        {
            // js is JSON text whose document.Fields array is merged with Document.Fields; the
            // result is the serialized document alone, or null on any failure, including when
            // Document has no fields.
            try
            {
                if (_firstDocumentProcessed)
                {
                    _storingStarted = true;
                }

                _firstDocumentProcessed = true;

                StoreViewDocument sdock = Document;
                // Json.NET yields a JObject, so the dynamic member accesses below work on JTokens.
                dynamic tjArgs = Newtonsoft.Json.JsonConvert.DeserializeObject(js);
                dynamic tjDocument = tjArgs.document;

                if (sdock.Fields == null || sdock.Fields.Count == 0)
                    throw new Exception("Source doc fields don't exist!");


                StoreViewField field = null;
                // Records the names found in the page's list so that the second loop does not
                // append them again.
                HashSet<string> index = new HashSet<string>();
                // Loop thru fields
                for (var i = 0; i < tjDocument.Fields.Count; i++)
                {
                    // See if indexed field
                    var current = tjDocument.Fields[i];
                    var FieldName = current["FieldName"].Value as String;

                    if (sdock.Fields.TryGetValue(FieldName, out field))
                    {
                        // Replace given field with new givens
                        index.Add(FieldName);

                        // This only ever sets ReadOnly; a source field that is not read-only
                        // leaves the page's flag as it was.
                        if (field.ReadOnly)
                            current.ReadOnly = true;

                        // The source value replaces the page value; a null Item also sets IsNull
                        // true.
                        if (field.OverrideValue)
                        {
                            tjDocument.Fields[i].Item = field.Item;
                            tjDocument.Fields[i].IsNull = field.Item == null;
                        }
                    }
                }


                // Loop thru Srcdoc
                foreach (var item in sdock.Fields.Values)
                {
                    // add any other fields they included
                    if (!index.Contains(item.FieldName) && item.Item != null)
                    {
                        // Unmatched source fields are appended only when their Item is non-null,
                        // with the same property names the page fields use.
                        JObject newField = new JObject();
                        newField.Add("FieldName", item.FieldName);
                        newField.Add("FieldLabel", item.FieldLabel);
                        newField.Add("Item", item.Item);
                        newField.Add("ItemElementName", item.GetItemType());
                        newField.Add("IsNull", item.IsNull);
                        newField.Add("ReadOnly", item.ReadOnly);

                        tjDocument.Fields.Add(newField);
                    }
                }

                // Only the inner document is returned, not the wrapping object.
                return Newtonsoft.Json.JsonConvert.SerializeObject(tjDocument);
            }
            catch (Exception)
            {
                return null;
            }
        }
        // Injects all fields needed from solution
        public void EnhanceDocumentOld(dynamic js)
        {
            
            // Works on a live script object via the page-side methods fieldAt, setValueAt and
            // addField, and returns nothing; unlike EnhanceDocument it appends unmatched fields
            // even when their Item is null, and it swallows all errors.
            try
            {
                dynamic myJsObject = js;
                dynamic tjDocument = myJsObject.document;
                StoreViewDocument sdock = Document;
                // Search doc and complete with
                if (sdock.Fields != null && sdock.Fields.Count > 0)
                {
                    StoreViewField field = null;
                    List<string> index = new List<string>();
                    // Loop thru fields
                    for (var i = 0; i < tjDocument.Fields.length; i++)
                    {
                        // See if indexed field
                        var current = myJsObject.fieldAt(i);
                        var fieldName = current.FieldName as string;
                        if (sdock.Fields.TryGetValue(fieldName, out field))
                        {
                            // Replace given field with new givens
                            index.Add(fieldName);

                            if (field.ReadOnly)
                                current.ReadOnly = true;

                            if (field.OverrideValue)
                                myJsObject.setValueAt(i, field.Item);
                        }
                    }

                    // Loop thru Srcdoc
                    foreach (var item in sdock.Fields.Values)
                    {
                        // add any other fields they included
                        if (!index.Contains(item.FieldName))
                        {
                            myJsObject.addField(item.FieldName, item.FieldLabel, item.Item, item.GetItemType(),  item.IsNull, item.ReadOnly);
                        }
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// The arguments are ignored; closing ends the ShowDialog call in ShowBrowserDialog.
        /// </summary>
        public void Completed(params object[] args)
        {
            DialogResult = _storedDocumentId != 0 ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }

        internal void LoadUri(String uri)
        {
            // Does nothing while the browser core has not been created yet.
            Browser.CoreWebView2?.Navigate(uri);
        }

        /// <summary>
        /// Blocks until the dialog closes; any exception while showing becomes ResultType.Error.
        /// </summary>
        public ResultType Show(string requestUri)
        {
            try
            {
                _uri = requestUri;
                return ShowBrowserDialog();
            }
            catch
            {
                return ResultType.Error;
            }
        }

        private ResultType ShowBrowserDialog()
        {
            // Saved geometry is restored only outside terminal server sessions.
            if (!SystemInformation.TerminalServerSession)
            {
                SetDialogPosition();
            }
            else
            {
                SetDefaultSize();
            }

            DialogResult result = ShowDialog();
            // Navigates away from the store page once the modal loop has ended.
            LoadUri(ABOUT_BLANK);
            // OK maps to Completed, Cancel to Canceled and Abort to Error; any other result maps
            // to Unknown.
            switch (result)
            {
                case DialogResult.Cancel:
                    return ResultType.Canceled;
                case DialogResult.OK:
                    return ResultType.Completed;
                case DialogResult.Abort:
                    return ResultType.Error;
                default:
                    return ResultType.Unknown;
            }
        }

        private void SetDialogPosition()
        {
            // Non-positive saved values mean no usable geometry: a first run with an empty size
            // and location (0,0) opens centered on its parent at 880 by 700.
            Size size = Settings.Default.WindowSize;
            Point location = Settings.Default.WindowLocation;
            if (size.Width <= 0)
            {
                size.Width = 880;
            }
            if (size.Height <= 0)
            {
                size.Height = 700;
            }
            // A saved X or Y of zero or less, which includes a window left on a monitor at
            // negative coordinates, also falls back to centering.
            if (location.X <= 0 || location.Y <= 0)
            {
                StartPosition = FormStartPosition.CenterParent;
            }
            else
            {
                Location = location;
            }
            Size = size;
        }

        private void SetDefaultSize()
        {
        }

        [Localizable(false)]
        private void SetScriptData()
        {
            // Every "___docid___" placeholder is replaced, so docid 42 yields "42" at each place
            // it occurs.
            ScriptData = Resources.script.Replace("___docid___", _docid.ToString());
        }
        #endregion Private Methods

        private void StoreViewDialog_Shown(object sender, EventArgs e)
        {
            // Same bring-to-front toggle as in OnShown; both handlers run on Shown.
            TopMost = true;
            TopMost = false;
        }

        private void StoreViewDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            OnClosing(e);
        }

        // used to get the location for the WebView2 UserDataFolder
        protected String GetDirectoryPath()
        {
            // The folder is created when missing so that WebView2 can keep its profile there
            // between runs.
            String PathToAppData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TelmeVio", "OfficeConnect", "WebView2DataFolder");
            if (!Directory.Exists(PathToAppData))
            {
                Directory.CreateDirectory(PathToAppData);
            }
            return PathToAppData;
        }

        /// <summary>
        /// Standard designer disposal; the base call also disposes child controls such as the
        /// browser.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StoreViewDialog));
            this.webView = new Microsoft.Web.WebView2.WinForms.WebView2();
            ((System.ComponentModel.ISupportInitialize)(this.webView)).BeginInit();
            this.SuspendLayout();
            // 
            // webView
            // 
            this.webView.AllowExternalDrop = true;
            this.webView.CreationProperties = null;
            this.webView.DefaultBackgroundColor = System.Drawing.Color.White;
            resources.ApplyResources(this.webView, "webView");
            this.webView.Name = "webView";
            this.webView.ZoomFactor = 1D;
            // 
            // StoreViewDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.webView);
            this.Name = "StoreViewDialog";
            this.Activated += new System.EventHandler(this.BrowserForm_Activated);
            this.Deactivate += new System.EventHandler(this.BrowserForm_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StoreViewDialog_FormClosing);
            this.Shown += new System.EventHandler(this.StoreViewDialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.webView)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private Microsoft.Web.WebView2.WinForms.WebView2 webView;
    }
}
