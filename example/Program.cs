// The host's part, and no more: a menu form with a status line and Start/Stop buttons, and the plug-in it loads.
using System;
using System.Windows.Forms;
using Obsalin;
using SunnyUI.Common;

public class FrmMenu : Form
{
    /// <summary>
    /// Docked to the bottom, so it spans the form's width; ReWriteMainStatus is the only code here
    /// that writes it.
    /// </summary>
    private readonly Label status = new Label { Dock = DockStyle.Bottom, Height = 24 };
    /// <summary>
    /// Public so Main can hook the plug-in's Start and Stop to these buttons.
    /// </summary>
    public readonly Button BtnStart = new Button { Text = "Start", Location = new System.Drawing.Point(12, 12) };
    public readonly Button BtnStop = new Button { Text = "Stop", Location = new System.Drawing.Point(100, 12) };

    public FrmMenu()
    {
        Text = "Host";
        // Manual placement at the screen origin gives Main a fixed menu.Bottom, so it can put the
        // plug-in window directly under the menu.
        StartPosition = FormStartPosition.Manual;
        Location = new System.Drawing.Point(0, 0);
        ClientSize = new System.Drawing.Size(300, 80);
        Controls.AddRange(new Control[] { BtnStart, BtnStop, status });
    }

    /// <summary>Called back by the plug-in window.</summary>
    public void ReWriteMainStatus(string text) => status.Text = text;
}

public static class Program
{
    [STAThread]
    public static void Main()
    {
        var menu = new FrmMenu();
        var plugin = new AppPlugin(new Account { Code = "allanuncios", Id = 1 }, menu);
        // Async handler, so the UI thread keeps pumping messages while Start runs.
        menu.BtnStart.Click += async (sender, e) => await plugin.Start();
        menu.BtnStop.Click += (sender, e) => plugin.Stop();
        // Created on Shown, so the plug-in window opens only once the menu is on screen, placed
        // directly beneath it.
        menu.Shown += (sender, e) =>
        {
            var window = plugin.PluginForm();
            window.StartPosition = FormStartPosition.Manual;
            window.Location = new System.Drawing.Point(0, menu.Bottom);
            window.Show();
        };
        Application.Run(menu);
    }
}
