using System.Linq;
using Microsoft.Web.WebView2.Core;

namespace Obsalin
{
    /// <summary>Wraps the window's browser: its URL filters and whether its last navigation completed.</summary>
    public class Browser
    {
        private readonly Microsoft.Web.WebView2.WinForms.WebView2 web;

        public bool IsPageLoaded { get; private set; }

        public Browser(Microsoft.Web.WebView2.WinForms.WebView2 web)
        {
            this.web = web;
            web.NavigationStarting += (sender, e) => IsPageLoaded = false;
            web.NavigationCompleted += (sender, e) => IsPageLoaded = true;
        }

        /// <summary>Addresses that hold one of the non-empty filters are not loaded.</summary>
        public void InitFilterUrl(string[] filters, CoreWebView2WebResourceContext context)
        {
            foreach (var filter in filters.Where(filter => !string.IsNullOrEmpty(filter)))
                web.CoreWebView2.AddWebResourceRequestedFilter($"*{filter}*", context);
        }
    }
}
