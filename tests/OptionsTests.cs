/*
 * Checks the options dialog. Confirmed values reach the session and its file, and the password is
 * not kept as typed but shows again as typed. Phone initials are cleaned and described according
 * to the chosen format. A non-numeric interval leaves its value unchanged, and Reset shows the
 * defaults.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Xunit;

namespace Obsalin.Tests
{
    public class OptionsTests
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so every test starts from a fresh
        /// AppSession.
        /// </summary>
        readonly AppSession session = new AppSession("realpropertypk", "Realproperty.pk", new AppSettings());

        public OptionsTests()
        {
            Ui.Setup();
        }

        FrmRealpropertyPkSetting Dialog()
        {
            var dialog = new FrmRealpropertyPkSetting(session);
            dialog.Show();
            return dialog;
        }

        static TextBox Field(Form dialog, string name) => Ui.Get<TextBox>(dialog, name);

        [Fact]
        public void OptionsConfirmedAreKeptInTheSession()
        {
            var form = Ui.Open(session);
            // The click below does not return until the dialog closes, so a timer fills the dialog
            // while it is open. It waits until the dialog is visible, stops itself, sets the
            // fields and confirms.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<FrmRealpropertyPkSetting>().FirstOrDefault();
                if (dialog == null || !dialog.Visible) return;
                timer.Stop();
                Field(dialog, "IntervalDetailMax").Text = "9";
                Field(dialog, "FilterUrls").Text = "*ads*";
                Field(dialog, "Password").Text = "secret";
                // On a dialog shown modally, setting DialogResult closes it and lets the click
                // return.
                dialog.DialogResult = DialogResult.OK;
            };
            timer.Start();

            Ui.Get<Button>(form, "BtnOtherOptions").PerformClick();

            Assert.Equal(9, session.Cfg.IntervalDetailMax);
            Assert.Equal("*ads*", session.Cfg.FilterUrls);
            // The stored password differs from the typed text, yet a new dialog shows "secret"
            // again.
            Assert.NotEqual("secret", session.Cfg.Password);
            var saved = JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(Program.SessionFile("realpropertypk")));
            Assert.Equal(9, saved.Cfg.IntervalDetailMax);
            Assert.Equal("secret", Field(Dialog(), "Password").Text);
        }

        [Fact]
        public void PhoneInitialsFollowThePhoneFormat()
        {
            var dialog = Dialog();
            Ui.Get<ComboBox>(dialog, "PhoneFormat").SelectedItem = "+92## ### #######";
            // The dots are expected to be dropped from the stored value, giving "300-301".
            Field(dialog, "FilterPhoneInitial").Text = "300..-301";

            Assert.Equal("300-301", session.Cfg.FilterPhoneInitial);
            // For the "+92## ### #######" format each initial is expected to read " 300##",
            // followed by the CT.PhoneInitial text.
            Assert.Equal(" 300##- 301##" + " - " + BaseConfig<CT>.Current.PhoneInitial, Ui.Get<Label>(dialog, "FilterPhoneInitialInfo").Text);
        }

        [Fact]
        public void AnIntervalThatIsNotANumberKeepsItsValueAndResetShowsTheDefaults()
        {
            session.Cfg.IntervalNextPageMin = 4;
            var dialog = Dialog();
            Field(dialog, "IntervalNextPageMin").Text = "four";
            // "four" is not a number, so GetCfg is expected to leave the earlier 4 in place.
            dialog.GetCfg(session.Cfg);
            Assert.Equal(4, session.Cfg.IntervalNextPageMin);

            Ui.Get<Button>(dialog, "BtnReset").PerformClick();
            // Reset is expected to put the default of a new AppSettings back into the field.
            Assert.Equal(new AppSettings().IntervalNextPageMin.ToString(), Field(dialog, "IntervalNextPageMin").Text);
        }
    }
}
