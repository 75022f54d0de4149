// Stand-in for the SunnyUI control library (Sunny.UI), which no registry serves here: each control is a thin
// subclass of the WinForms control it dresses up, with only the members this plug-in calls.
using System;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIEditForm : Form
    {
        protected readonly Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
        protected readonly Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };

        public UIEditForm()
        {
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            buttons.Controls.Add(btnOK);
            buttons.Controls.Add(btnCancel);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }
    }

    public class UITabControl : TabControl { }

    public class UITextBox : TextBox
    {
        public int IntValue
        {
            get => int.TryParse(Text, out var value) ? value : 0;
            set => Text = value.ToString();
        }
    }

    public class UILabel : Label { }

    public class UISymbolButton : Button { }

    public class UICheckBox : CheckBox { }

    public class UIComboBox : ComboBox { }

    public class UIProcessBar : ProgressBar
    {
        public new int Value
        {
            get => base.Value;
            set => base.Value = Math.Max(Minimum, Math.Min(Maximum, value));
        }
    }

    public static class UIExtension
    {
        public static void MessageDialog(this Form owner, string message)
        {
            using (var dialog = new Form { Text = owner.Text, Width = 420, Height = 160, StartPosition = FormStartPosition.CenterParent })
            {
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                dialog.Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, Padding = new Padding(12) });
                dialog.Controls.Add(ok);
                dialog.AcceptButton = ok;
                dialog.ShowDialog(owner);
            }
        }

        public static string Left(this string text, int length) => text.Substring(0, Math.Min(length, text.Length));

        public static string Right(this string text, int length) => text.Substring(text.Length - Math.Min(length, text.Length));
    }
}
