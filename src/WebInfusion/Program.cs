/*
 * Shows a WebView2-based store dialog built from command-line arguments. It decodes a Base64
 * request URI, parses an integer document id and, if present, deserializes a document with
 * pre-filled fields. The dialog's result becomes the process exit code. Any exception along the
 * way is shown in a message box and sets the error code instead. InjectCookies copies the static
 * cookie table into a WebView2 cookie manager.
 */
using Telmevio.Common;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using OfficeConnect;
using OfficeConnect.Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WebInfusionUtils;

namespace WebInfusion
{
    internal static class Program
    {
        private static Dictionary<string, CustomCookie> Cookies = new Dictionary<string, CustomCookie>();

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Both calls come before any message box or dialog, because the text rendering default
            // can only be set before the first window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Accepts two or three arguments: the Base64 URI, the document id, and optionally a
            // serialized document with pre-filled fields. Any other count exits with code 2 before
            // a dialog is created.
            if (args.Length < 2 || args.Length > 3)
            {
                MessageBox.Show("Invalid arguments", "OfficeConnect", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.ExitCode = (int)ResultType.Error;
                return;
            }

            try
            {
                var requestUri = args[0].FromBase64();
                // A non-numeric id such as "abc" throws FormatException, which the catch below
                // reports, while "42" gives 42.
                var docId = Convert.ToInt32(args[1]);

                StoreViewDocument storeViewDoc = null;
                if (args.Length > 2)
                {
                    storeViewDoc = StoreViewDocument.DeserializeDocument(args[2]);
                }

                // The document is assigned before Show runs, so it is still null when only two
                // arguments were given.
                using (var dialog = new StoreViewDialog(docId) {  Document = storeViewDoc })
                {
                    // The dialog's result is cast to int, so each result value maps directly to an
                    // exit code.
                    Environment.ExitCode = (int)dialog.Show(requestUri);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "OfficeConnect", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.ExitCode = (int)ResultType.Error;

            }

            Application.Exit();
        }

        /// <summary>
        /// Builds a sample document with three typed fields and prints its serialized form to the
        /// console.
        /// </summary>
        private static void CreateTestData()
        {
            var doc = new StoreViewDocument 
            { 
                DocId = 0, 
                Fields = new Dictionary<string, StoreViewField> 
                {
                    { "COMPANY", new StoreViewField { FieldName = "COMPANY", Item = "Demo Test", ItemElementName = ItemChoiceType.String, OverrideValue = true } },
                    { "SUBJECT", new StoreViewField { FieldName = "SUBJECT", Item = "Betrifft den TEST", ItemElementName = ItemChoiceType.String } },
                    { "DATE", new StoreViewField { FieldName = "DATE", Item = "4/13/1982", ItemElementName = ItemChoiceType.Date } },
                },
            };

            var json = StoreViewDocument.SerializeDocument(doc);

            Console.WriteLine(json);
        }

        public static void InjectCookies(CoreWebView2 webView)
        { 
            if (Cookies == null) return;

            foreach (var cookie in Cookies.Values)
            {
                // Every cookie is created with the path "/".
                var cookieObject = webView.CookieManager.CreateCookie(cookie.Name, cookie.Data, cookie.Url, "/");

                // AddOrUpdateCookie replaces any existing cookie with the same name, domain and
                // path.
                webView.CookieManager.AddOrUpdateCookie(cookieObject);
            }
        }
    }

    [Serializable]
    class CustomCookie
    {
        public CustomCookie(string url, string name, string data)
        { 
            Url = url;
            Name = name;
            Data = data;
        }

        public string Url { get; set; }
        public string Name { get; set; }
        public string Data { get; set; }
    }
}
