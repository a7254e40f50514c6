using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmRealpropertyPkSetting
    {
        private void InitializeComponent()
        {
            Tab1 = new UITabControl { Dock = DockStyle.Fill };
            TabOptions = new TabPage();
            TabFilters = new TabPage();
            LblLogin = new UILabel();
            LblUsername = new UILabel();
            Username = new UITextBox();
            LblPassword = new UILabel();
            Password = new UITextBox { UseSystemPasswordChar = true };
            LblOptions = new UILabel();
            IsSaveOnlyHasPhone = new UICheckBox();
            LblPhoneFormat = new UILabel { Text = "Phone format" };
            PhoneFormat = new UIComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            PhoneFormat.Items.AddRange(new object[] { "0### #######", "+92 ### #######", "+92## ### #######" });
            LblFilterPhoneInitial = new UILabel { Text = "Phone initial" };
            FilterPhoneInitial = new UITextBox();
            FilterPhoneInitialInfo = new UILabel();
            LblInterval = new UILabel();
            LblIntervalList = new UILabel();
            IntervalListMin = new UITextBox();
            LblDash1 = new UILabel { Text = "-" };
            IntervalListMax = new UITextBox();
            LblSecond1 = new UILabel();
            LblIntervalNextPage = new UILabel();
            IntervalNextPageMin = new UITextBox();
            LblDash2 = new UILabel { Text = "-" };
            IntervalNextPageMax = new UITextBox();
            LblSecond2 = new UILabel();
            LblIntervalDetail = new UILabel();
            IntervalDetailMin = new UITextBox();
            LblDash3 = new UILabel { Text = "-" };
            IntervalDetailMax = new UITextBox();
            LblSecond3 = new UILabel();
            BtnReset = new UISymbolButton();
            LblFilterUrls = new UILabel { Dock = DockStyle.Top };
            FilterUrls = new UITextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };

            void At(Control control, int x, int y, int width)
            {
                control.SetBounds(x, y, width, 23);
                TabOptions.Controls.Add(control);
            }
            At(LblLogin, 10, 10, 150);
            At(LblUsername, 20, 40, 140); At(Username, 170, 40, 200);
            At(LblPassword, 20, 70, 140); At(Password, 170, 70, 200);
            At(LblOptions, 10, 105, 150);
            At(IsSaveOnlyHasPhone, 20, 135, 350);
            At(LblPhoneFormat, 20, 165, 140); At(PhoneFormat, 170, 165, 200);
            At(LblFilterPhoneInitial, 20, 195, 140); At(FilterPhoneInitial, 170, 195, 200);
            At(FilterPhoneInitialInfo, 170, 222, 330);
            At(LblInterval, 10, 255, 150);
            At(LblIntervalList, 20, 285, 140); At(IntervalListMin, 170, 285, 50); At(LblDash1, 225, 285, 15); At(IntervalListMax, 245, 285, 50); At(LblSecond1, 300, 285, 80);
            At(LblIntervalNextPage, 20, 315, 140); At(IntervalNextPageMin, 170, 315, 50); At(LblDash2, 225, 315, 15); At(IntervalNextPageMax, 245, 315, 50); At(LblSecond2, 300, 315, 80);
            At(LblIntervalDetail, 20, 345, 140); At(IntervalDetailMin, 170, 345, 50); At(LblDash3, 225, 345, 15); At(IntervalDetailMax, 245, 345, 50); At(LblSecond3, 300, 345, 80);
            At(BtnReset, 170, 380, 150);
            TabFilters.Controls.Add(FilterUrls);
            TabFilters.Controls.Add(LblFilterUrls);
            Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });
            Controls.Add(Tab1);
            Tab1.BringToFront();

            Load += FrmRealpropertyPkSetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            BtnReset.Click += BtnReset_Click;

            ClientSize = new Size(520, 500);
        }
    }
}
