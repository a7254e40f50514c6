// Stand-in for WebView2.DevTools.Dom, which the package registry does not serve: XPath over the stand-in
// browser's current page, handed to HtmlAgilityPack. It runs no script: EvaluateFunctionAsync returns,
// and EvaluateFunctionAsync<T> throws NotSupportedException.
using System;
using System.Linq;
using System.Threading.Tasks;
using HtmlAgilityPack;
using Microsoft.Web.WebView2.Core;

namespace WebView2.DevTools.Dom
{
    public static class CoreWebView2Extensions
    {
        public static Task<WebView2DevToolsContext> CreateDevToolsContextAsync(this CoreWebView2 coreWebView2)
        {
            return Task.FromResult(new WebView2DevToolsContext(coreWebView2));
        }
    }

    public class WebView2DevToolsContext
    {
        readonly CoreWebView2 core;

        internal WebView2DevToolsContext(CoreWebView2 coreWebView2)
        {
            core = coreWebView2;
        }

        public Task<string> GetContentAsync()
        {
            // Returns the HTML as it was downloaded, whereas the library's GetContentAsync returns
            // the live page, including changes made by scripts.
            return Task.FromResult(core.Html);
        }

        public Task<HtmlElement[]> XPathAsync(string expression)
        {
            var doc = new HtmlDocument();
            doc.LoadHtml(core.Html);
            return new HtmlElement(doc.DocumentNode).XPathAsync(expression);
        }
    }

    public class HtmlElement
    {
        readonly HtmlNode node;

        internal HtmlElement(HtmlNode htmlNode)
        {
            node = htmlNode;
        }

        public Task<HtmlElement[]> XPathAsync(string expression)
        {
            var nodes = node.SelectNodes(expression);
            return Task.FromResult(nodes == null ? new HtmlElement[0] : nodes.Select(n => new HtmlElement(n)).ToArray());
        }

        public Task<string> GetAttributeAsync(string name)
        {
            return Task.FromResult(node.GetAttributeValue(name, null));
        }

        public Task EvaluateFunctionAsync(string script, params object[] args)
        {
            return Task.FromResult(0);
        }

        public Task<T> EvaluateFunctionAsync<T>(string script, params object[] args)
        {
            throw new NotSupportedException("The stand-in browser runs no script.");
        }
    }
}
