using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmRealpropertyPk
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Category = new UITextBox { Width = 160 };
            LimitResults = new NumericUpDown { Maximum = 100000, Width = 70 };
            SaveToList = new UICheckBox { Text = "Save to list", AutoSize = true };
            BtnAddList = new UISymbolButton { Text = "Add list", AutoSize = true };
            BtnRefreshList = new UISymbolButton { Text = "Refresh list", AutoSize = true };
            BtnProses = new UISymbolButton { AutoSize = true };
            BtnContinue = new UISymbolButton { Text = "Continue", AutoSize = true };
            BtnOtherOptions = new UISymbolButton { AutoSize = true };
            BtnActions = new UISymbolButton { Text = "Actions", AutoSize = true };
            BtnExportToExcel = new UISymbolButton { Text = "Export to Excel", AutoSize = true, Visible = false };
            Progres = new ProgressBar { Width = 150, Visible = false };
            Waiting = new UILabel { Text = "Loading...", AutoSize = true, Visible = false };
            timerSaveSetting = new Timer(components) { Interval = 30000 };
            timerSaveToDb = new Timer(components) { Interval = 30000 };
            TimerWaiting = new Timer(components) { Interval = 500 };
            Browser = new Microsoft.Web.WebView2.WinForms.WebView2 { Dock = DockStyle.Fill };
            LogList = new ListBox { Dock = DockStyle.Bottom, Height = 160 };
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            top.Controls.AddRange(new Control[]
            {
                new UILabel { Text = "Category", AutoSize = true }, Category,
                new UILabel { Text = "Limit", AutoSize = true }, LimitResults,
                SaveToList, BtnAddList, BtnRefreshList, BtnProses, BtnContinue, BtnOtherOptions,
                BtnActions, BtnExportToExcel, Progres, Waiting
            });
            Controls.AddRange(new Control[] { Browser, LogList, top });

            Load += FrmRealpropertyPk_Load;
            Browser.NavigationCompleted += Browser_NavigationCompleted;
            BtnProses.Click += BtnProses_Click;
            BtnOtherOptions.Click += BtnOtherOptions_Click;
            BtnExportToExcel.Click += BtnExportToExcel_Click;
            timerSaveSetting.Tick += timerSaveSetting_Tick;

            ClientSize = new Size(1100, 700);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Realproperty.pk";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private UITextBox Category;
        private NumericUpDown LimitResults;
        private UICheckBox SaveToList;
        private UISymbolButton BtnAddList;
        private UISymbolButton BtnRefreshList;
        private UISymbolButton BtnProses;
        private UISymbolButton BtnContinue;
        private UISymbolButton BtnOtherOptions;
        private UISymbolButton BtnActions;
        private UISymbolButton BtnExportToExcel;
        private ProgressBar Progres;
        private UILabel Waiting;
        private Timer timerSaveSetting;
        private Timer timerSaveToDb;
        private Timer TimerWaiting;
        private Microsoft.Web.WebView2.WinForms.WebView2 Browser;
    }
}
