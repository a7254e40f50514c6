/*
 * Gathers small helpers. The string helpers cut text between markers, test for null or empty,
 * split on a whole string, and encrypt or decrypt with RSA under a named key container.
 * RandomGenerator draws a random number from an inclusive range under a lock. The WebView2 helpers
 * run an XPath lookup that turns any error into an empty result, and poll that lookup every half
 * second until something is found or time runs out.
 */
using System;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    public static class StringHelper
    {
        /// <summary>The text between the first start and the next end after it, else "".</summary>
        public static string GetBetween(string text, string start, string end)
        {
            // Ordinal comparison keeps the match independent of the current culture.
            int i = text.IndexOf(start, StringComparison.Ordinal);
            if (i < 0) return "";
            i += start.Length;
            // The end is searched only after the start marker: GetBetween("a[b]c[d]", "[", "]")
            // finds "[" at 1, so i becomes 2, "]" is found at 3, and the result is "b".
            int j = text.IndexOf(end, i, StringComparison.Ordinal);
            return j < 0 ? "" : text.Substring(i, j - i);
        }

        public static bool IsNullOrEmpty(this string text)
        {
            // Being an extension method, it can be called on a null reference and then gives true
            // instead of throwing.
            return string.IsNullOrEmpty(text);
        }

        public static string[] Split(this string text, string separator, StringSplitOptions options)
        {
            // The separator is wrapped in an array so that it splits as a whole: "a, b" split on
            // ", " gives "a" and "b".
            return text.Split(new[] { separator }, options);
        }

        /// <summary>RSA under the key container that the key names.</summary>
        static RSACryptoServiceProvider Rsa(string key)
        {
            // A named container keeps its key pair in the user's key store and creates it on first
            // use, so the same key name gives the same key on that account across runs. Text
            // encrypted under it decrypts only where that container exists.
            return new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key });
        }

        public static string EncryptRSA(this string text, string key)
        {
            // OAEP padding (the true argument) means the UTF-8 bytes must fit in one block: with a
            // 1024-bit key, OAEP with SHA-1 leaves room for 86 bytes, and longer text throws a
            // CryptographicException.
            using (var rsa = Rsa(key))
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), true));
        }

        public static string DecryptRSA(this string text, string key)
        {
            // Reverses EncryptRSA step by step. Text that is not Base64 throws a FormatException;
            // a different key or damaged data throws a CryptographicException.
            using (var rsa = Rsa(key))
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), true));
        }
    }

    public class RandomGenerator
    {
        /// <summary>
        /// One Random is shared by every instance, and since Random is not thread-safe, each use
        /// takes the lock.
        /// </summary>
        static readonly Random random = new Random();

        /// <summary>A whole number from min to max, both included.</summary>
        public int RandomNumber(int min, int max)
        {
            // Next excludes its upper bound, hence max + 1: RandomNumber(2, 5) draws from 2, 3, 4
            // and 5. With max equal to int.MaxValue the sum wraps to int.MinValue, and Next then
            // throws.
            lock (random) return random.Next(min, max + 1);
        }
    }

    public static class WebView2Helper
    {
        /// <summary>Polls until the element is found or the timeout runs out, then null.</summary>
        public static async Task<HtmlElement> WaitElementSafe(WebView2DevToolsContext driver, string xpath, bool isDebug, int timeoutMs)
        {
            // The timeout is checked only after each lookup, so a timeout of 0 still makes one
            // lookup. With 2000 ms there are about five lookups, at 0, 0.5, 1, 1.5 and 2 seconds,
            // plus the time each lookup takes.
            var watch = Stopwatch.StartNew();
            while (true)
            {
                var found = await FindElementsSafe(driver, xpath, isDebug);
                if (found.Length > 0) return found[0];
                if (watch.ElapsedMilliseconds >= timeoutMs) return null;
                await Task.Delay(500);
            }
        }

        /// <summary>The elements found, empty when nothing or an error.</summary>
        public static async Task<HtmlElement[]> FindElementsSafe(WebView2DevToolsContext driver, string xpath, bool isDebug)
        {
            try
            {
                // A bad expression or a page that is gone ends up as an empty array, so
                // WaitElementSafe simply keeps polling; the message is written to the debug output
                // only when isDebug is set.
                return await driver.XPathAsync(xpath);
            }
            catch (Exception ex)
            {
                if (isDebug) App.Debug(ex.Message, "WebView2Helper");
                return new HtmlElement[0];
            }
        }
    }
}
