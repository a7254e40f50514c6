/*
 * Blocks requests in a WebView2 control: each pattern becomes a web-resource filter, and a single
 * handler answers every filtered request with a 403 response.
 */
using Microsoft.Web.WebView2.Core;

namespace Obsalin.Lib
{
    public static class BrowserExtensions
    {
        /// <summary>Each address pattern becomes a web-resource filter whose requests are answered blocked.</summary>
        public static void InitFilterUrl(this Microsoft.Web.WebView2.WinForms.WebView2 browser, string[] urls, CoreWebView2WebResourceContext context)
        {
            foreach (var url in urls)
            {
                // Blank lines are skipped and each pattern is trimmed, so a trailing "\r" from a
                // pasted line does not spoil the match.
                if (!string.IsNullOrWhiteSpace(url)) browser.CoreWebView2.AddWebResourceRequestedFilter(url.Trim(), context);
            }
            // Removing before adding keeps exactly one Block subscription, even when this is
            // called again; the filters themselves are added again on every call.
            browser.CoreWebView2.WebResourceRequested -= Block;
            browser.CoreWebView2.WebResourceRequested += Block;
        }

        static void Block(object sender, CoreWebView2WebResourceRequestedEventArgs e)
        {
            e.Response = ((CoreWebView2)sender).Environment.CreateWebResourceResponse(null, 403, "Blocked", "");
        }
    }
}
