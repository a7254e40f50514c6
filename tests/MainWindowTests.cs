/*
 * Drives the main window from end to end. A session saved by one window is what the next one gets
 * through Program.LoadSession. A pending run resumes by itself and keeps only targets with a
 * phone. A start on a list page ends idle, a blocked address yields no phone, and the Excel export
 * writes one row per lead.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Newtonsoft.Json;
using Obsalin.Properties;
using Xunit;

namespace Obsalin.Tests
{
    public class MainWindowTests
    {
        public MainWindowTests()
        {
            Ui.Setup();
        }

        /// <summary>
        /// Setting LastProcess to the tool code marks a run left open; the tests below expect it to
        /// be "" once the resume ends. Target ids follow the order of the addresses: id0, id1 and
        /// so on. The detail interval is set to 0 to 0 seconds.
        /// </summary>
        static AppSession Resuming(params string[] urls)
        {
            var session = new AppSession("realpropertypk", "Realproperty.pk", new AppSettings { IntervalDetailMin = 0, IntervalDetailMax = 0 });
            session.LastProcess = "realpropertypk";
            for (int i = 0; i < urls.Length; i++) session.Targets.Add(new LeadTarget("id" + i, "Name " + i, urls[i], "realpropertypk", ""));
            return session;
        }

        [Fact]
        public void TheStartGivesTheMainWindowTheSavedSession()
        {
            var saved = Resuming("http://127.0.0.1/a");
            saved.Cfg.FilterUrls = "*ads*";
            // SaveSession with isLog false writes the file without adding a log entry.
            Ui.Call(new FrmRealpropertyPk(saved), "SaveSession", false);

            // Reads the same file that Main would load at start.
            var form = new FrmRealpropertyPk(Program.LoadSession("realpropertypk", "Realproperty.pk"));

            var session = Ui.Get<AppSession>(form, "Session");
            Assert.Equal("realpropertypk", session.LastProcess);
            Assert.Equal("*ads*", session.Cfg.FilterUrls);
            Assert.Equal("http://127.0.0.1/a", session.Targets.Single().Url);
        }

        [Fact]
        public void ResumeKeepsTheTargetsWithAPhone()
        {
            var session = Resuming(
                Ui.Page("a.html", "<html><body><a href='tel:03001234567'>call</a></body></html>"),
                Ui.Page("b.html", "<html><body>no phone</body></html>"),
                Ui.Page("c.html", "<html><body><p><a href='/x'>x</a><a href='tel:03217654321'>call</a></p></body></html>"));
            // b.html has no phone, so only two targets become results and one is counted as
            // ignored.
            session.Cfg.IsSaveOnlyHasPhone = true;

            var form = Ui.Open(session);
            Ui.Pump(() => session.LastProcess == "");

            // In c.html the tel: link comes after another link, so the phone is expected to be
            // found beyond the first anchor.
            Assert.Equal(new[] { "03001234567", "03217654321" }, session.Results.Select(l => l.Phone));
            Assert.Equal(1, session.JmlIgnored);
            // The progress counts every target handled, the ignored one included: 3 of 3.
            Assert.Equal(3, Ui.Get<ProgressBar>(form, "Progres").Value);
            Assert.True(Ui.Get<Control>(form, "BtnExportToExcel").Visible);
            var file = JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(Program.SessionFile("realpropertypk")));
            Assert.Equal("", file.LastProcess);
            // The saved results keep the ids of the pages that had a phone; id1 is gone.
            Assert.Equal(new[] { "id0", "id2" }, file.Results.Select(l => l.ExtId));
        }

        [Theory]
        [InlineData("<그><그그><그그그>item</그그그></그그></그>", true)]
        [InlineData("<그></그>", false)]
        public void StartOnAListWithoutPagingEndsIdle(string list, bool readsThePaging)
        {
            // Settings.Default is one shared instance, so this address stays in force for the rest
            // of the process.
            Settings.Default["UrlUtama"] = Ui.Page("list.html", list);
            var session = new AppSession("realpropertypk", "Realproperty.pk", new AppSettings());
            var form = Ui.Open(session);

            Ui.Get<Button>(form, "BtnProses").PerformClick();
            Ui.Pump(() => !session.IsProcessing && session.Logs.Any());

            // A log message equal to CT.LimitResults shows whether the paging step was reached:
            // only the nested list reaches it, the empty element does not.
            Assert.Equal(readsThePaging, session.Logs.Any(l => l.Message == BaseConfig<CT>.Current.LimitResults));
            // Once the run ends, the button is back to its Start text, the category box can be
            // edited again and no targets were collected.
            Assert.Equal(BaseConfig<CT>.Current.Start, Ui.Get<Button>(form, "BtnProses").Text);
            Assert.True(Ui.Get<Control>(form, "Category").Enabled);
            Assert.Empty(session.Targets);
        }

        [Fact]
        public void ABlockedAddressGivesNoPhone()
        {
            var session = Resuming(Ui.Page("blocked-ad.html", "<html><body><a href='tel:03001234567'>call</a></body></html>"));
            session.Cfg.FilterUrls = "*://nothing/*" + Environment.NewLine + "*blocked*";

            Ui.Open(session);
            Ui.Pump(() => session.LastProcess == "");

            // The lead is still recorded, but with no phone, since the page was blocked and never
            // loaded.
            Assert.Null(session.Results.Single().Phone);
        }

        [Fact]
        public void ExportWritesTheLeads()
        {
            var session = Resuming();
            session.Results.Add(new Lead { ExtId = "7", Name = "House", Url = "http://127.0.0.1/7", Phone = "0300" });
            var path = Path.Combine(Ui.Dir, "leads.xlsx");

            // Row 1 is expected to be a header, so the lead is in row 2 with Name in column 2 and
            // Phone in column 4; an empty row 3 shows one lead gives one row.
            new FrmRealpropertyPk(session).ExportToExcel(path);

            using (var workbook = new XLWorkbook(path))
            {
                var row = workbook.Worksheet(1).Row(2);
                Assert.Equal("House", row.Cell(2).GetString());
                Assert.Equal("0300", row.Cell(4).GetString());
                Assert.True(workbook.Worksheet(1).Row(3).IsEmpty());
            }
        }
    }
}
