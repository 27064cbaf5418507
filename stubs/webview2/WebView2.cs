// Stand-in for the WebView2 browser control (Microsoft.Web.WebView2, a renderer, not rebuilt).
// It loads no page: Navigate records the address in CoreWebView2.Source and the control shows
// that address as text. Only the members the program calls are here.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2
    {
        private readonly Label view;

        internal CoreWebView2(Label view) { this.view = view; }

        public string Source { get; private set; } = "about:blank";

        public void Navigate(string uri)
        {
            Source = uri;
            view.Text = uri;
        }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control, ISupportInitialize
    {
        private readonly Label view = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public WebView2() { Controls.Add(view); }

        public bool AllowExternalDrop { get; set; }
        public object CreationProperties { get; set; }
        public Color DefaultBackgroundColor { get { return view.BackColor; } set { view.BackColor = value; } }
        public double ZoomFactor { get; set; }
        public Core.CoreWebView2 CoreWebView2 { get; private set; }

        public Task EnsureCoreWebView2Async()
        {
            if (CoreWebView2 == null) CoreWebView2 = new Core.CoreWebView2(view);
            return Task.FromResult(0);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
