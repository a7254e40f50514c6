/*
 * Settings edit form that copies an AppSettings object into its controls and reads them back.
 * SetCfg fills every control, and GetCfg copies the username, password, interval and URL fields
 * into a given settings object. The phone-format, save-only-with-phone and phone-initial controls
 * write straight into Session.Cfg from their change handlers instead. SdhInit stays false until
 * Load has filled the controls, so events raised by that first fill skip rebuilding the
 * phone-initial preview. The form adds itself to App.TranslateForms and relabels its controls from
 * the current language.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Obsalin
{
    public partial class FrmRealpropertyPkSetting : UIEditForm
    {
        /// <summary>
        /// Its Cfg is the object the change handlers write into directly, apart from GetCfg.
        /// </summary>
        AppSession Session;
        /// <summary>
        /// False during the first SetCfg in Load, so change events raised by filling controls do
        /// not run SetFilterPhoneInitial early; Load sets it once and nothing resets it.
        /// </summary>
        bool SdhInit = false;

        private System.ComponentModel.IContainer components = null;
        private UITabControl Tab1;
        private System.Windows.Forms.TabPage TabOptions;
        private System.Windows.Forms.TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel LblDash1;
        private UITextBox IntervalListMax;
        private UILabel LblDash2;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel LblDash3;
        private UITextBox IntervalDetailMax;
        private UILabel LblSecond3;
        private UITextBox IntervalDetailMin;
        private UILabel LblIntervalDetail;
        private UISymbolButton BtnReset;
        private UITextBox Password;
        private UILabel LblPassword;
        private UITextBox Username;
        private UILabel LblUsername;
        private UILabel LblLogin;
        private UILabel LblInterval;
        private UILabel LblOptions;
        private UICheckBox IsSaveOnlyHasPhone;
        private UILabel FilterPhoneInitialInfo;
        private UITextBox FilterPhoneInitial;
        private UILabel LblPhoneFormat;
        private UILabel LblFilterPhoneInitial;
        private UIComboBox PhoneFormat;

        public FrmRealpropertyPkSetting(AppSession session)
        {
            InitializeComponent();
            Session = session;
            // Tab pages take the form's background colour.
            TabOptions.BackColor = BackColor;
            TabFilters.BackColor = BackColor;
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs even while SdhInit is false, so the fill in Load also copies the combo text
            // into Session.Cfg.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
        }

        private void FrmRealpropertyPkSetting_Load(object sender, EventArgs e)
        {
            // Controls are filled before SdhInit is set and the preview is built once afterwards,
            // so it reflects the loaded values rather than partial ones.
            SetCfg(Session.Cfg);
            SdhInit = true;

            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // SdhInit is already true here, so the handlers copy the default phone settings into
            // Session.Cfg at once. The other defaults reach a settings object only when GetCfg is
            // called.
            SetCfg(new AppSettings());
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        #region method

        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // The stored password is kept encrypted; an empty stored value yields an empty box
            // without decrypting.
            Password.Text = string.IsNullOrEmpty(cfg.Password) ? "" : cfg.Password.DecryptRSA("im.openide@gmail.com");
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // When cfg.PhoneFormat matches no item exactly, FindStringExact gives -1 and the
            // selection is cleared.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;

            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();

            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();

            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();

            FilterUrls.Text = cfg.FilterUrls;
        }

        /// <summary>Reads the fields that no handler keeps back into cfg; an interval that is not a whole number keeps its value.</summary>
        public void GetCfg(AppSettings cfg)
        {
            cfg.Username = Username.Text;
            // Mirrors SetCfg: the box holds plain text and only a non-empty value is encrypted
            // before storing.
            cfg.Password = string.IsNullOrEmpty(Password.Text) ? "" : Password.Text.EncryptRSA("im.openide@gmail.com");

            cfg.IntervalListMin = ToInt(IntervalListMin, cfg.IntervalListMin);
            cfg.IntervalListMax = ToInt(IntervalListMax, cfg.IntervalListMax);

            cfg.IntervalNextPageMin = ToInt(IntervalNextPageMin, cfg.IntervalNextPageMin);
            cfg.IntervalNextPageMax = ToInt(IntervalNextPageMax, cfg.IntervalNextPageMax);

            cfg.IntervalDetailMin = ToInt(IntervalDetailMin, cfg.IntervalDetailMin);
            cfg.IntervalDetailMax = ToInt(IntervalDetailMax, cfg.IntervalDetailMax);

            cfg.FilterUrls = FilterUrls.Text;
        }

        /// <summary>
        /// Falls back to the current value on failure, e.g. "12" gives 12, while "abc" or an empty
        /// box leaves the old interval unchanged.
        /// </summary>
        static int ToInt(UITextBox field, int value)
        {
            return int.TryParse(field.Text, out var number) ? number : value;
        }

        public void TranslateForm()
        {
            var lang = BaseConfig<CT>.Current;

            // Window title and options tab share the same Options string.
            Text = lang.Options;
            TabOptions.Text = lang.Options;
            TabFilters.Text = lang.Filters;
            LblLogin.Text = lang.Login;
            LblUsername.Text = lang.Username;
            LblPassword.Text = lang.Password;
            LblOptions.Text = lang.Options;
            IsSaveOnlyHasPhone.Text = lang.IsSaveOnlyHasPhone;
            LblInterval.Text = lang.Interval;
            LblIntervalList.Text = lang.GetList;
            LblIntervalNextPage.Text = lang.NextPage;
            LblIntervalDetail.Text = lang.GetDetail;
            LblSecond1.Text = lang.Seconds;
            LblSecond2.Text = lang.Seconds;
            LblSecond3.Text = lang.Seconds;
            LblFilterUrls.Text = lang.FilterBlockedUrls;
            BtnReset.Text = lang.ResetDefault;
        }

        /// <summary>
        /// Cleans the initials box, stores it in Session.Cfg, and shows a preview built from the
        /// phone format and the dash-separated initials.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            var tag = "";
            try
            {
                // Strips every "..": "09..1" becomes "091". The cleaned text is what gets stored
                // on the next line.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("..", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    // Takes whatever StringHelper.GetBetween returns for the format between "##"
                    // and "#" as the prefix for each initial.
                    string firstInitial = StringHelper.GetBetween(PhoneFormat.Text, "##", "#");

                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        // Each dash-separated initial gets the prefix in front and "##" after.
                        // With prefix "X" and initials "12-34", tag becomes "X12##-X34##".
                        string[] array = FilterPhoneInitial.Text.Split('-');
                        List<string> list = new List<string>();
                        foreach (var item in array)
                        {
                            list.Add(firstInitial + item + "##");
                        }
                        tag = String.Join("-", list);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is only logged; tag stays empty and the label below is still
                // updated.
                App.Debug("Error: " + ex.Message, "FilterPhoneInitial");
            }
            // With no format or no initials, tag is empty and the label shows only " - " followed
            // by the translated phone-initial text.
            FilterPhoneInitialInfo.Text = tag + " - " + BaseConfig<CT>.Current.PhoneInitial;
        }
        #endregion method

        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer's component container, and only when called from Dispose
            // rather than a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
