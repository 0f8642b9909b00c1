// Stand-in for Microsoft.Web.WebView2.WinForms (WebView2): a control without a renderer that
// shows the address it was navigated to in a read-only text box.
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control, ISupportInitialize
    {
        private readonly TextBox _addressBox = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true };

        public WebView2()
        {
            Controls.Add(_addressBox);
        }

        public bool AllowExternalDrop { get; set; }
        public CoreWebView2CreationProperties CreationProperties { get; set; }
        public Color DefaultBackgroundColor { get; set; }
        public double ZoomFactor { get; set; }
        public CoreWebView2 CoreWebView2 { get; private set; }

        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment)
        {
            // The environment is ignored here, unlike WebView2, which builds the browser from it.
            if (CoreWebView2 == null)
            {
                CoreWebView2 = new CoreWebView2(address => _addressBox.Text = address);
            }
            return Task.CompletedTask;
        }

        public Task<string> ExecuteScriptAsync(string script)
        {
            return CoreWebView2.ExecuteScriptAsync(script);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class CoreWebView2CreationProperties
    {
    }
}
