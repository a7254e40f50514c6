/*
 * Holds process-wide static state for the tool forms. IsiListKode fills a string table of per-tool
 * codes and ProsesCode reads it back by tool id and key. BaseConfig gives one shared instance per
 * settings type, and CT holds the English interface texts that the tests compare against through
 * BaseConfig<CT>.Current.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        /// <summary>
        /// Keys join the tool id and the key with a bar, so tool 1 with key "next" is stored as
        /// "1|next" and two tools never share an entry; the table lives as long as the process.
        /// </summary>
        static readonly Dictionary<string, string> ListKode = new Dictionary<string, string>();

        public static List<Form> TranslateForms { get; } = new List<Form>();

        public static void Debug(string message, string tag)
        {
            // Debug.WriteLine is conditional on the DEBUG symbol, so release builds drop this
            // call; the tag is written as the category in front of the message.
            System.Diagnostics.Debug.WriteLine(message, tag);
        }

        /// <summary>Stores a code of the tool's code list under its key.</summary>
        public static void IsiListKode(int toolId, int type, string key, string value)
        {
            // A second call with the same tool and key replaces the value stored before.
            ListKode[toolId + "|" + key] = value;
        }

        /// <summary>The code stored for that key, else "".</summary>
        public static string ProsesCode(int toolId, string key)
        {
            // A missing key gives an empty string, never null.
            return ListKode.TryGetValue(toolId + "|" + key, out var value) ? value : "";
        }
    }

    public static class Module1
    {
        /// <summary>The call through which the code hides its strings: returns the text as it stands.</summary>
        public static string SERT(string text, int key)
        {
            return text;
        }
    }

    public static class BaseConfig<T> where T : new()
    {
        /// <summary>
        /// The initializer runs once for each closed type, so every caller of
        /// BaseConfig&lt;CT&gt;.Current reads and changes the same CT object.
        /// </summary>
        public static T Current { get; } = new T();
    }

    /// <summary>Interface texts, in English.</summary>
    public class CT
    {
        public string Start { get; set; } = "Start";
        public string Stop { get; set; } = "Stop";
        public string LimitResults { get; set; } = "Limit results";
        public string Options { get; set; } = "Options";
        public string Filters { get; set; } = "Filters";
        public string Login { get; set; } = "Login";
        public string Username { get; set; } = "Username";
        public string Password { get; set; } = "Password";
        public string IsSaveOnlyHasPhone { get; set; } = "Save only those with a phone";
        public string Interval { get; set; } = "Interval";
        public string GetList { get; set; } = "Get list";
        public string GetDetail { get; set; } = "Get detail";
        public string NextPage { get; set; } = "Next page";
        public string Seconds { get; set; } = "seconds";
        public string FilterBlockedUrls { get; set; } = "Blocked URLs (one per line, * as wildcard)";
        public string ResetDefault { get; set; } = "Reset default";
        public string PhoneInitial { get; set; } = "phone initial";
    }
}
