/*
 * Wraps one Account as an IPlugin2 entry: the constructor builds the plugin form, then a template
 * form that wraps it, and Start, Stop and ResetCount all forward to the plugin form.
 */
using SunnyUI.Common;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin
{
    public class AppPlugin : IPlugin2
    {
        public readonly Account Account;
        public readonly FrmAllanunciosComCo FrmPlugin;
        public readonly FrmTemplate FrmTemplate;
        public AppPlugin(Account account, dynamic frmMenu)
        {
            this.Account = account;
            this.FrmPlugin = new FrmAllanunciosComCo(account, frmMenu);
            // FrmPlugin must be created first because the template form receives it.
            this.FrmTemplate = new FrmTemplate(account, frmMenu, this.FrmPlugin);
        }
        public string Name()
        {
            // Joins the account's Code and Id around a separator string produced by Module1.SERT.
            return this.Account.Code + Module1.SERT("磓", 1282963710) + this.Account.Id;
        }

        public FrmTemplate PluginForm()
        {
            return this.FrmTemplate;
        }
        public async Task Start()
        {
            // Nothing is awaited, so the form starts synchronously and an already completed task
            // is returned.
            FrmPlugin.Start();
        }
        public void Stop()
        {
            FrmPlugin.Close();
        }
        public void ResetCount()
        {
            FrmPlugin.ResetCount();
        }
    }
}
