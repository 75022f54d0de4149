// Stand-in for the WebView2 browser control (Microsoft.Web.WebView2) and its DevTools DOM (WebView2.DevTools.Dom),
// which need the Windows Edge runtime. The control downloads the page with WebClient and has no script engine and
// no renderer; the DOM is AngleSharp's parse of the downloaded page.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using AngleSharp.Dom;
using AngleSharp.Html.Parser;
using Microsoft.Web.WebView2.Core;
using HtmlDocument = WebView2.DevTools.Dom.HtmlDocument;

namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2WebResourceContext { All }

    public class CoreWebView2
    {
        private readonly List<Regex> filters = new List<Regex>();

        public void AddWebResourceRequestedFilter(string uri, CoreWebView2WebResourceContext resourceContext)
        {
            filters.Add(new Regex("^" + Regex.Escape(uri).Replace(@"\*", ".*") + "$", RegexOptions.IgnoreCase));
        }

        internal bool IsFiltered(Uri address) => filters.Any(filter => filter.IsMatch(address.AbsoluteUri));
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        private Uri source;

        /// <summary>
        /// CoreWebView2 exists as soon as the control is created in this stub; in the real control
        /// it is null until EnsureCoreWebView2Async has finished.
        /// </summary>
        public CoreWebView2 CoreWebView2 { get; } = new CoreWebView2();
        public HtmlDocument Document { get; private set; } = new HtmlDocument("", null);
        public event EventHandler NavigationStarting;
        public event EventHandler NavigationCompleted;

        public Uri Source
        {
            get => source;
            set
            {
                source = value;
                Navigate(value);
            }
        }

        private async void Navigate(Uri address)
        {
            NavigationStarting?.Invoke(this, EventArgs.Empty);
            // A filtered address is simply not downloaded here; the real control only raises
            // WebResourceRequested for matching requests and blocks nothing by itself.
            var html = CoreWebView2.IsFiltered(address) ? "" : await Task.Run(() => Download(address));
            Document = new HtmlDocument(html, address);
            Invalidate();
            NavigationCompleted?.Invoke(this, EventArgs.Empty);
        }

        private static string Download(Uri address)
        {
            try
            {
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                    return client.DownloadString(address);
            }
            catch (WebException)
            {
                return "";
            }
        }

        /// <summary>
        /// The script is ignored and the result is always the JSON text null, whereas the real
        /// control runs the script and returns its result as JSON.
        /// </summary>
        public Task<string> ExecuteScriptAsync(string script) => Task.FromResult("null");

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawString(source?.AbsoluteUri ?? "", Font, SystemBrushes.ControlText, 8, 8);
        }
    }
}

namespace WebView2.DevTools.Dom
{
    public class HtmlDocument
    {
        private readonly IDocument document;
        private readonly Uri address;

        public HtmlDocument(string html, Uri address)
        {
            document = new HtmlParser().ParseDocument(html);
            this.address = address;
        }

        public IEnumerable<HtmlElement> QuerySelectorAll(string selector) =>
            document.QuerySelectorAll(selector).Select(element => new HtmlElement(element, address));
    }

    public class HtmlElement
    {
        private readonly IElement element;
        private readonly Uri address;

        internal HtmlElement(IElement element, Uri address)
        {
            this.element = element;
            this.address = address;
        }

        public HtmlElement QuerySelector(string selector)
        {
            var found = element.QuerySelector(selector);
            return found == null ? null : new HtmlElement(found, address);
        }

        public string TextContent => element.TextContent;

        /// <summary>The anchor's href made absolute against the page's address.</summary>
        public string Href => new Uri(address, element.GetAttribute("href")).AbsoluteUri;
    }
}
