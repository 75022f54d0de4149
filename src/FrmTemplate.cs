/*
 * Frames a plug-in window: the plug-in becomes a borderless child that fills this form, takes its
 * title and size from the plug-in, and closes when this form closes.
 */
using System.Windows.Forms;
using SunnyUI.Common;

namespace Obsalin
{
    /// <summary>The window the host shows: the plug-in window docked inside it.</summary>
    public class FrmTemplate : Form
    {
        public FrmTemplate(Account account, dynamic frmMenu, FrmWithCallBack plugin)
        {
            Text = plugin.Text;
            ClientSize = plugin.ClientSize;
            // Required before Controls.Add, because WinForms rejects a top-level form as a child
            // control.
            plugin.TopLevel = false;
            plugin.FormBorderStyle = FormBorderStyle.None;
            plugin.Dock = DockStyle.Fill;
            Controls.Add(plugin);
            plugin.Show();
            FormClosing += (sender, e) => plugin.Close();
        }
    }
}
