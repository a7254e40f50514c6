using System;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using Obsalin.Model1;
using Obsalin.Properties;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    /// <summary>The base form of the tool forms: what isn't a tool's own.</summary>
    public class FrmWithCallBack : Form
    {
        protected AppSession Session;
        protected WebView2DevToolsContext Driver;
        protected Result Result;
        protected ListBox LogList;
        protected int ToolId = 1;
        protected string ToolCode = "realpropertypk";

        protected string UrlUtama => Settings.Default.UrlUtama;

#if DEBUG
        protected bool IsDevelopment = true;
#else
        protected bool IsDevelopment = false;
#endif

        protected FrmWithCallBack(AppSession session)
        {
            Session = session;
            Result = new Result { Datas = session.Results };
        }

        /// <summary>Adds a log to the session; shown in the log list when isShow.</summary>
        protected void AddLog(string message, string category, bool isShow)
        {
            var log = new Log { Date = DateTime.Now, Category = category, Message = message };
            Session.Logs.Add(log);
            if (isShow) LogList.Items.Insert(0, log);
        }

        /// <summary>Writes the session to its file; logs where it went when isLog.</summary>
        protected void SaveSession(bool isLog)
        {
            Session.SetData(Result.Datas, Session.Logs);
            var file = Program.SessionFile(Session.Code);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, JsonConvert.SerializeObject(Session, Formatting.Indented));
            if (isLog) AddLog("Session saved: " + file, "Info", true);
        }
    }
}
