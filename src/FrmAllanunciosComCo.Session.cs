/*
 * Restores a session from this account's JSON file at startup or creates a fresh one, then hands
 * it the result and log grids' lists. Saves happen on demand, on a timer tick and when the form
 * closes. The process button toggles between stopping a run and Start. Start loads the chosen
 * category's listing in the embedded browser, blocks until the page has loaded, and then scrolls
 * and pages through it.
 */
using AngleSharp.Dom;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using Sunny.UI;
using SunnyUI.Common;
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmAllanunciosComCo : FrmWithCallBack
    {
        /// <summary>
        /// Loaded or created in the constructor and written back by SaveSession; the handlers read
        /// and change it throughout a run.
        /// </summary>
        public AppSession Session;

        public FrmAllanunciosComCo(Account account, dynamic frmMenu) : base(account, (object)frmMenu)
        {
            InitializeComponent();
            Browser = new Browser(MainWeb);
            var file = DataFile(".json");
            // A file from an earlier save is restored; otherwise a new session uses the account
            // code, the tool name and default settings.
            Session = File.Exists(file)
                ? JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(file))
                : new AppSession(account.Code, ToolName, new AppSettings());
            Result.ShowData(Session.Results);
            Log.ShowData(Session.Logs);
            // After the grids display the saved lists, the session takes the grids' Datas lists
            // back, so later saves write what the grids hold.
            Session.SetData(Result.Datas, Log.Datas);
            LimitResults.IntValue = Session.TargetLimit;
            BtnExportToExcel.Visible = Result.Datas.Count > 0;

            App.TranslateForms.Add(this);
            TranslateForm();
            ApplyUrlFilters();
        }

        /// <summary>Opens the category's listing (ALLANUNCIOS_URL, else the site) and collects its ads.</summary>
        public void Start()
        {
            SetButtonProses();
            ApplyUrlFilters();
            // The ALLANUNCIOS_URL variable overrides the built-in base address. The category id is
            // appended with no separator, so the base has to end where the id path begins.
            var listingUrl = Environment.GetEnvironmentVariable("ALLANUNCIOS_URL") ?? "https://www.allanuncios.com.co/";
            MainWeb.Source = new Uri(listingUrl + GetCategoryId(Category.Text));
            // Blocks until the page is loaded, so ScrollAndNextPage starts only on a loaded
            // listing.
            WaitingFormPageLoading();
            ScrollAndNextPage();
        }

        /// <summary>Shows the waiting indicator until the browser has loaded the page.</summary>
        public void WaitingFormPageLoading()
        {
            Waiting.Visible = true;
            TimerWaiting.Start();
            // Polls every 20 ms, and DoEvents keeps the UI thread processing messages while this
            // loop holds it.
            while (!Browser.IsPageLoaded)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            StopWaitingIndicator();
            AdvanceProgress();
        }

        public void SetButtonProses()
        {
            Session.IsProcessing = true;
            BtnProses.Text = FormTexts.Current.Stop;
            Progres.Visible = true;
            // The bar's maximum is the number of rows already in Result.Data2 when the run starts.
            Progres.Maximum = Result.Data2.Rows.Count;
            Progres.Value = 0;
        }

        public void SetButtonContinue(bool visible) => BtnContinue.Visible = visible;

        public void ResetCount()
        {
            Session.JmlInsert = 0;
            Session.JmlUpdate = 0;
            Session.JmlIgnored = 0;
        }

        /// <summary>Writes the session as JSON to this account's file; showMessage also tells the user.</summary>
        public void SaveSession(bool showMessage)
        {
            var file = DataFile(".json");
            File.WriteAllText(file, JsonConvert.SerializeObject(Session, Formatting.Indented));
            if (showMessage)
                this.MessageDialog($"{FormTexts.Current.Success}: {file}");
        }

        /// <summary>
        /// A single button both starts and stops a run; the session's IsProcessing flag decides
        /// which.
        /// </summary>
        private void BtnProses_Click(object sender, EventArgs e)
        {
            if (Session.IsProcessing)
                ResetToReadyState();
            else
                Start();
        }

        private void BtnContinue_Click(object sender, EventArgs e) => RestoreUiState();

        private void BtnExportToExcel_Click(object sender, EventArgs e) => ExportToExcel(true);

        private void BtnOtherOptions_Click(object sender, EventArgs e)
        {
            using (var setting = new FrmAllanunciosComCoSetting(Session))
                setting.ShowDialog(this);
        }

        private void BtnActions_Click(object sender, EventArgs e) => MnActions.Show(BtnActions, 0, BtnActions.Height);

        /// <summary>
        /// The timer and the closing handler pass false, so they write the file without showing a
        /// dialog.
        /// </summary>
        private void timerSaveSetting_Tick(object sender, EventArgs e) => SaveSession(false);

        private void FrmAllanunciosComCo_FormClosing(object sender, FormClosingEventArgs e) => SaveSession(false);
    }
}
