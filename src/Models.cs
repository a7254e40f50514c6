/*
 * Plain data classes. LeadTarget is a page still to visit, together with the tool and keyword it
 * came from. Lead is a collected result. Log is a log entry shown as one line, and DataList is a
 * name with an address.
 */
using System;

namespace Obsalin
{
    public class LeadTarget
    {
        public string ExtId { get; set; }
        public string Name { get; set; }
        public string Url { get; set; }
        public string ToolCode { get; set; }
        public string Keyword { get; set; }

        public LeadTarget(string extId, string name, string url, string toolCode, string keyword)
        {
            ExtId = extId;
            Name = name;
            Url = url;
            ToolCode = toolCode;
            Keyword = keyword;
        }
    }

    public class Lead
    {
        public string ExtId { get; set; }
        public string Name { get; set; }
        public string Url { get; set; }
        /// <summary>
        /// Stays null when no phone was read; the tests expect that for a page that was blocked.
        /// </summary>
        public string Phone { get; set; }
    }

    public class Log
    {
        public DateTime Date { get; set; }
        public string Category { get; set; }
        public string Message { get; set; }

        public override string ToString()
        {
            // The list box shows a Log through this method, so a log entry reads like "14:05:09
            // [Info] Session saved: ..." with a 24-hour clock and no date.
            return $"{Date:HH:mm:ss} [{Category}] {Message}";
        }
    }

    public class DataList
    {
        public string Name { get; set; }
        public string Url { get; set; }
    }
}
