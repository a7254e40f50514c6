/*
 * A WebView2-hosted scraping form that collects leads (name, address and phone) from a property
 * site and can export them to Excel. On load it opens the main address and, if the last saved run
 * belonged to this tool, resumes its detail pass. Start fills Session from the inputs, runs the
 * listing pass and then opens each target's page to read its phone. Each navigation is awaited
 * through a TaskCompletionSource that the NavigationCompleted handler completes.
 * Session.IsProcessing is the shared flag that lets Stop end either pass.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ClosedXML.Excel;
using AngleSharp;
using AngleSharp.Html.Parser;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Obsalin.Lib;
using Obsalin.Model1;
using Sunny.UI;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    public partial class FrmRealpropertyPk : FrmWithCallBack
    {
        /// <summary>
        /// Replaced on every OpenUrl call. It is completed from NavigationCompleted with
        /// TrySetResult, so an extra completion event does not throw, and the null check covers
        /// completions that arrive before any OpenUrl.
        /// </summary>
        TaskCompletionSource<bool> navigation;

        public FrmRealpropertyPk(AppSession session) : base(session)
        {
            InitializeComponent();
            Category.Text = Session.Category;
            LimitResults.Value = Session.TargetLimit;
            BtnProses.Text = BaseConfig<CT>.Current.Start;
            BtnOtherOptions.Text = BaseConfig<CT>.Current.Options;
        }

        private async void FrmRealpropertyPk_Load(object sender, EventArgs e)
        {
            await Browser.EnsureCoreWebView2Async();
            FilteringUrls();
            // The DevTools context needs CoreWebView2, which exists only after
            // EnsureCoreWebView2Async. URL filters are installed before the first navigation so
            // they apply to it.
            Driver = await Browser.CoreWebView2.CreateDevToolsContextAsync();
            await OpenUrl(UrlUtama);
            PrepareLoad();
        }

        /// <summary>Opens the address, showing Waiting until the browser has it.</summary>
        private Task<bool> OpenUrl(string url)
        {
            navigation = new TaskCompletionSource<bool>();
            Waiting.Visible = true;
            TimerWaiting.Start();
            Browser.Source = new Uri(url);
            return navigation.Task;
        }

        private void Browser_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            AfterReceiving();
            navigation?.TrySetResult(e.IsSuccess);
        }

        private async void BtnProses_Click(object sender, EventArgs e)
        {
            if (Session.IsProcessing)
            {
                StopProses();
                return;
            }
            Session.Category = Category.Text;
            Session.SearchKeyword = Category.Text;
            Session.TargetLimit = (int)LimitResults.Value;
            Session.Page = 1;
            Session.Targets.Clear();
            Result.Datas.Clear();
            SetProcessing();

            await RunProccessRealproperty();
            // Stop clears IsProcessing, so the detail pass starts only if the listing pass was not
            // stopped.
            if (Session.IsProcessing)
            {
                // Recording this tool before the detail pass lets PrepareLoad resume an
                // interrupted run the next time the form loads.
                Session.LastProcess = ToolCode;
                await GetDetail();
            }
        }

        /// <summary>Opens each target not yet among the results and keeps its phone as a lead.</summary>
        private async Task GetDetail()
        {
            var todo = Session.Targets.Where(t => !Result.Datas.Any(d => d.ExtId == t.ExtId)).ToList();
            Progres.Maximum = Session.Targets.Count;
            Progres.Value = Session.Targets.Count - todo.Count;
            foreach (var target in todo)
            {
                // Checked before each page so that Stop ends the loop between pages. Returning
                // here leaves LastProcess set, so the run resumes on the next load.
                if (!Session.IsProcessing) return;
                await OpenUrl(target.Url);
                var doc = new HtmlParser().ParseDocument(await Driver.GetContentAsync());
                // The first tel: link is used, and Substring(4) drops the scheme; for example,
                // "tel:123" becomes "123". With no such link, phone is null.
                var phone = doc.QuerySelector("a[href^='tel:']")?.GetAttribute("href").Substring(4);
                if (Session.Cfg.IsSaveOnlyHasPhone && string.IsNullOrEmpty(phone))
                {
                    Session.JmlIgnored++;
                }
                else
                {
                    Result.Datas.Add(new Lead { ExtId = target.ExtId, Name = target.Name, Url = target.Url, Phone = phone });
                    Session.JmlInsert++;
                }
                AddProgress();
                // Waits a random number of seconds between the configured min and max, multiplied
                // by 1000 to get milliseconds, before the next page.
                await Task.Delay(new RandomGenerator().RandomNumber(Session.Cfg.IntervalDetailMin, Session.Cfg.IntervalDetailMax) * 1000);
            }
            // Cleared only after every target is handled, so the next load starts fresh instead of
            // resuming.
            Session.LastProcess = "";
            StopProses();
        }

        private void BtnOtherOptions_Click(object sender, EventArgs e)
        {
            using (var frm = new FrmRealpropertyPkSetting(Session))
            {
                frm.ShowDialog(this);
                if (!frm.IsOK) return;
                // Settings are saved and URL filters reapplied only when the dialog was accepted.
                frm.GetCfg(Session.Cfg);
            }
            SaveSession(true);
            FilteringUrls();
        }

        private void BtnExportToExcel_Click(object sender, EventArgs e)
        {
            using (var dlg = new SaveFileDialog { Filter = "Excel|*.xlsx", FileName = ToolCode + ".xlsx" })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK) ExportToExcel(dlg.FileName);
            }
        }

        /// <summary>Writes the leads of the run to an .xlsx file: a header row and a row per lead.</summary>
        public void ExportToExcel(string path)
        {
            using (var workbook = new XLWorkbook())
            {
                // InsertTable writes a header from the Lead property names starting at A1,
                // followed by one row per lead.
                workbook.AddWorksheet(ToolCode).Cell(1, 1).InsertTable(Result.Datas);
                workbook.SaveAs(path);
            }
        }

        private void timerSaveSetting_Tick(object sender, EventArgs e)
        {
            // The timer is enabled only while processing, so progress is saved periodically during
            // a run.
            SaveSession(false);
        }

        private void PrepareLoad()
        {
            BtnContinue.Visible = false;
            if (Session.LastProcess == ToolCode)
            {
                SetProcessing();
                GetDetail();
            }
        }

        private void SetProcessing()
        {
            Category.Enabled = false;
            LimitResults.Enabled = false;
            SaveToList.Enabled = false;
            BtnOtherOptions.Enabled = false;
            BtnActions.Enabled = false;
            Progres.Visible = true;
            BtnExportToExcel.Visible = false;
            Session.IsProcessing = true;
            Session.IsStopScroll = true;
            BtnProses.Text = BaseConfig<CT>.Current.Stop;
            BtnProses.Enabled = true;
            timerSaveSetting.Enabled = true;
            timerSaveToDb.Enabled = true;
        }

        private void AfterReceiving()
        {
            TimerWaiting.Stop();
            Waiting.Visible = false;
        }
        
        private void FilteringUrls()
        {
            if (!string.IsNullOrEmpty(Session.Cfg.FilterUrls))
            {
                // Filters are one per line. StringSplitOptions.None keeps empty lines as empty
                // entries.
                var urls = Session.Cfg.FilterUrls.Split(Environment.NewLine, StringSplitOptions.None);
                Browser.InitFilterUrl(urls, CoreWebView2WebResourceContext.All);
            }
        }

        void StopProses()
        {
            // Clearing IsProcessing is what makes the GetDetail loop exit at its next check.
            Session.IsStopScroll = true;
            Session.IsProcessing = false;
            Category.Enabled = true;
            LimitResults.Enabled = true;
            SaveToList.Enabled = true;
            BtnAddList.Enabled = true;
            BtnRefreshList.Enabled = true;
            BtnOtherOptions.Enabled = true;
            BtnActions.Enabled = true;
            BtnProses.Text = BaseConfig<CT>.Current.Start;
            BtnProses.Enabled = true;
            Progres.Visible = false;
            // Export is offered only when at least one lead was collected.
            BtnExportToExcel.Visible = Result.Datas.Count > 0;

            timerSaveSetting.Enabled = false;
            timerSaveToDb.Enabled = false;

            // Records the stop time in UTC, then saves the session with the updated state.
            Session.LastUpdate = DateTime.UtcNow;
            SaveSession(false);
        }

        private void AddProgress()
        {
            // Each call advances the bar by one target, whether that target's lead was saved or
            // ignored.
            Progres.Value += 1;
        }
    }
}
