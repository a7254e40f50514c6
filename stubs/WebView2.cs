// Stand-in for Microsoft.Web.WebView2 (the embedded Edge browser), which needs Windows: a control that
// loads the HTML of a file:// or http(s):// address when its Source is set and raises NavigationCompleted.
// It renders nothing and runs no script. Web-resource filters are matched against the page's address;
// a request whose handler sets a Response is blocked and its page is not loaded.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2WebResourceContext { All, Document }

    public class CoreWebView2WebResourceRequest
    {
        public string Uri { get; internal set; }
    }

    public class CoreWebView2WebResourceResponse
    {
        public int StatusCode { get; internal set; }
    }

    public class CoreWebView2WebResourceRequestedEventArgs : EventArgs
    {
        public CoreWebView2WebResourceRequest Request { get; internal set; }
        public CoreWebView2WebResourceContext ResourceContext { get; internal set; }
        public CoreWebView2WebResourceResponse Response { get; set; }
    }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        public bool IsSuccess { get; internal set; }
    }

    public class CoreWebView2Environment
    {
        public CoreWebView2WebResourceResponse CreateWebResourceResponse(Stream content, int statusCode, string reasonPhrase, string headers)
        {
            return new CoreWebView2WebResourceResponse { StatusCode = statusCode };
        }
    }

    public class CoreWebView2
    {
        readonly List<KeyValuePair<Regex, CoreWebView2WebResourceContext>> filters = new List<KeyValuePair<Regex, CoreWebView2WebResourceContext>>();

        public CoreWebView2Environment Environment { get; } = new CoreWebView2Environment();
        public event EventHandler<CoreWebView2WebResourceRequestedEventArgs> WebResourceRequested;

        /// <summary>HTML of the page last loaded; empty when it could not be had.</summary>
        public string Html { get; internal set; } = "";

        public void AddWebResourceRequestedFilter(string uri, CoreWebView2WebResourceContext context)
        {
            var pattern = "^" + Regex.Escape(uri).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
            filters.Add(new KeyValuePair<Regex, CoreWebView2WebResourceContext>(new Regex(pattern, RegexOptions.IgnoreCase), context));
        }

        internal bool IsBlocked(string uri)
        {
            foreach (var f in filters)
            {
                if (!f.Key.IsMatch(uri)) continue;
                // Every match is reported with the Document context, whatever context the filter
                // was added with. Real WebView2 raises the event for requests of the filter's own
                // context, images and scripts included, and not only for the page's own address.
                var e = new CoreWebView2WebResourceRequestedEventArgs { Request = new CoreWebView2WebResourceRequest { Uri = uri }, ResourceContext = CoreWebView2WebResourceContext.Document };
                WebResourceRequested?.Invoke(this, e);
                if (e.Response != null) return true;
            }
            return false;
        }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        Uri source;

        public CoreWebView2 CoreWebView2 { get; private set; }
        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            // The environment argument is ignored here, whereas WebView2 creates the control's
            // browser in the environment it is given.
            if (CoreWebView2 == null) CoreWebView2 = new CoreWebView2();
            return Task.FromResult(0);
        }

        public Uri Source
        {
            get => source;
            set { source = value; Navigate(value); }
        }

        async void Navigate(Uri uri)
        {
            string html = null;
            try
            {
                if (!CoreWebView2.IsBlocked(uri.AbsoluteUri))
                {
                    html = await Task.Run(() =>
                    {
                        using (var client = new WebClient { Encoding = Encoding.UTF8 })
                            return client.DownloadString(uri);
                    });
                }
            }
            catch (Exception) { }
            CoreWebView2.Html = html ?? "";
            NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs { IsSuccess = html != null });
        }
    }
}
