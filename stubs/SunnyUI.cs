// Stand-in for the SunnyUI control library (Sunny.UI), which the package registry does not serve:
// plain subclasses of the WinForms controls, and UIEditForm as a dialog with OK and Cancel.
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIEditForm : Form
    {
        public UIEditForm()
        {
            var panel = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            var btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(8, 8) };
            var btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(90, 8) };
            panel.Controls.AddRange(new Control[] { btnOK, btnCancel });
            Controls.Add(panel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            StartPosition = FormStartPosition.CenterParent;
        }

        public bool IsOK => DialogResult == DialogResult.OK;
    }

    public class UITabControl : TabControl { }
    public class UITextBox : TextBox { }
    public class UILabel : Label { }
    public class UISymbolButton : Button { }
    public class UICheckBox : CheckBox { }
    public class UIComboBox : ComboBox { }
}
