namespace Obsalin
{
    partial class FrmAllanunciosComCo
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LblCategory = new Sunny.UI.UILabel();
            this.Category = new Sunny.UI.UIComboBox();
            this.LblLimitResults = new Sunny.UI.UILabel();
            this.LimitResults = new Sunny.UI.UITextBox();
            this.LblSaveToList = new Sunny.UI.UILabel();
            this.SaveToList = new Sunny.UI.UIComboBox();
            this.BtnAddList = new Sunny.UI.UISymbolButton();
            this.BtnRefreshList = new Sunny.UI.UISymbolButton();
            this.LblOptions = new Sunny.UI.UILabel();
            this.IsDebug = new Sunny.UI.UICheckBox();
            this.IsLoadImages = new Sunny.UI.UICheckBox();
            this.LblData = new Sunny.UI.UILabel();
            this.BtnProses = new Sunny.UI.UISymbolButton();
            this.BtnContinue = new Sunny.UI.UISymbolButton();
            this.BtnExportToExcel = new Sunny.UI.UISymbolButton();
            this.BtnOtherOptions = new Sunny.UI.UISymbolButton();
            this.BtnActions = new Sunny.UI.UISymbolButton();
            this.MnActions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MnClearCache = new System.Windows.Forms.ToolStripMenuItem();
            this.MnTest = new System.Windows.Forms.ToolStripMenuItem();
            this.Progres = new Sunny.UI.UIProcessBar();
            this.Waiting = new Sunny.UI.UILabel();
            this.Tabs = new Sunny.UI.UITabControl();
            this.TabProcess = new System.Windows.Forms.TabPage();
            this.TabResult = new System.Windows.Forms.TabPage();
            this.TabLogs = new System.Windows.Forms.TabPage();
            this.MainWeb = new Microsoft.Web.WebView2.WinForms.WebView2();
            this.Result = new Obsalin.ResultView();
            this.Log = new Obsalin.LogView();
            this.timerSaveSetting = new System.Windows.Forms.Timer(this.components);
            this.timerSaveToDb = new System.Windows.Forms.Timer(this.components);
            this.TimerWaiting = new System.Windows.Forms.Timer(this.components);
            //
            // left column
            //
            this.LblCategory.Location = new System.Drawing.Point(12, 12);
            this.LblCategory.Size = new System.Drawing.Size(220, 20);
            this.Category.Location = new System.Drawing.Point(12, 34);
            this.Category.Size = new System.Drawing.Size(220, 29);
            this.LblLimitResults.Location = new System.Drawing.Point(12, 70);
            this.LblLimitResults.Size = new System.Drawing.Size(220, 20);
            this.LimitResults.Location = new System.Drawing.Point(12, 92);
            this.LimitResults.Size = new System.Drawing.Size(220, 29);
            this.LblSaveToList.Location = new System.Drawing.Point(12, 128);
            this.LblSaveToList.Size = new System.Drawing.Size(220, 20);
            this.SaveToList.Location = new System.Drawing.Point(12, 150);
            this.SaveToList.Size = new System.Drawing.Size(148, 29);
            this.BtnAddList.Location = new System.Drawing.Point(166, 150);
            this.BtnAddList.Size = new System.Drawing.Size(30, 29);
            this.BtnAddList.Text = "+";
            this.BtnRefreshList.Location = new System.Drawing.Point(202, 150);
            this.BtnRefreshList.Size = new System.Drawing.Size(30, 29);
            this.BtnRefreshList.Text = "↻";
            this.LblOptions.Location = new System.Drawing.Point(12, 186);
            this.LblOptions.Size = new System.Drawing.Size(220, 20);
            this.IsDebug.Location = new System.Drawing.Point(12, 208);
            this.IsDebug.Size = new System.Drawing.Size(220, 24);
            this.IsLoadImages.Location = new System.Drawing.Point(12, 234);
            this.IsLoadImages.Size = new System.Drawing.Size(220, 24);
            this.LblData.Location = new System.Drawing.Point(12, 270);
            this.LblData.Size = new System.Drawing.Size(220, 20);
            this.BtnProses.Location = new System.Drawing.Point(12, 292);
            this.BtnProses.Size = new System.Drawing.Size(220, 32);
            this.BtnProses.Click += new System.EventHandler(this.BtnProses_Click);
            this.BtnContinue.Location = new System.Drawing.Point(12, 330);
            this.BtnContinue.Size = new System.Drawing.Size(220, 32);
            this.BtnContinue.Visible = false;
            this.BtnContinue.Click += new System.EventHandler(this.BtnContinue_Click);
            this.BtnExportToExcel.Location = new System.Drawing.Point(12, 368);
            this.BtnExportToExcel.Size = new System.Drawing.Size(220, 32);
            this.BtnExportToExcel.Click += new System.EventHandler(this.BtnExportToExcel_Click);
            this.BtnOtherOptions.Location = new System.Drawing.Point(12, 406);
            this.BtnOtherOptions.Size = new System.Drawing.Size(220, 32);
            this.BtnOtherOptions.Click += new System.EventHandler(this.BtnOtherOptions_Click);
            this.BtnActions.Location = new System.Drawing.Point(12, 444);
            this.BtnActions.Size = new System.Drawing.Size(220, 32);
            this.BtnActions.Click += new System.EventHandler(this.BtnActions_Click);
            this.MnActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.MnClearCache, this.MnTest });
            this.Progres.Location = new System.Drawing.Point(12, 490);
            this.Progres.Size = new System.Drawing.Size(220, 20);
            this.Progres.Visible = false;
            this.Waiting.Location = new System.Drawing.Point(12, 516);
            this.Waiting.Size = new System.Drawing.Size(220, 20);
            this.Waiting.Text = "...";
            this.Waiting.Visible = false;
            //
            // Tabs
            //
            this.Tabs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.Tabs.Controls.Add(this.TabProcess);
            this.Tabs.Controls.Add(this.TabResult);
            this.Tabs.Controls.Add(this.TabLogs);
            this.Tabs.Location = new System.Drawing.Point(244, 12);
            this.Tabs.Size = new System.Drawing.Size(744, 616);
            this.TabProcess.Controls.Add(this.MainWeb);
            this.TabResult.Controls.Add(this.Result);
            this.TabLogs.Controls.Add(this.Log);
            this.MainWeb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Log.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // timers
            //
            this.timerSaveSetting.Interval = 60000;
            this.timerSaveSetting.Tick += new System.EventHandler(this.timerSaveSetting_Tick);
            this.timerSaveToDb.Interval = 60000;
            this.TimerWaiting.Interval = 500;
            //
            // FrmAllanunciosComCo
            //
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.LblCategory, this.Category, this.LblLimitResults, this.LimitResults, this.LblSaveToList, this.SaveToList,
                this.BtnAddList, this.BtnRefreshList, this.LblOptions, this.IsDebug, this.IsLoadImages, this.LblData,
                this.BtnProses, this.BtnContinue, this.BtnExportToExcel, this.BtnOtherOptions, this.BtnActions,
                this.Progres, this.Waiting, this.Tabs });
            this.Text = "allanuncios.com.co";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAllanunciosComCo_FormClosing);
        }

        private Sunny.UI.UILabel LblCategory;
        private Sunny.UI.UIComboBox Category;
        private Sunny.UI.UILabel LblLimitResults;
        private Sunny.UI.UITextBox LimitResults;
        private Sunny.UI.UILabel LblSaveToList;
        private Sunny.UI.UIComboBox SaveToList;
        private Sunny.UI.UISymbolButton BtnAddList;
        private Sunny.UI.UISymbolButton BtnRefreshList;
        private Sunny.UI.UILabel LblOptions;
        private Sunny.UI.UICheckBox IsDebug;
        private Sunny.UI.UICheckBox IsLoadImages;
        private Sunny.UI.UILabel LblData;
        private Sunny.UI.UISymbolButton BtnProses;
        private Sunny.UI.UISymbolButton BtnContinue;
        private Sunny.UI.UISymbolButton BtnExportToExcel;
        private Sunny.UI.UISymbolButton BtnOtherOptions;
        private Sunny.UI.UISymbolButton BtnActions;
        private System.Windows.Forms.ContextMenuStrip MnActions;
        private System.Windows.Forms.ToolStripMenuItem MnClearCache;
        private System.Windows.Forms.ToolStripMenuItem MnTest;
        private Sunny.UI.UIProcessBar Progres;
        private Sunny.UI.UILabel Waiting;
        private Sunny.UI.UITabControl Tabs;
        private System.Windows.Forms.TabPage TabProcess;
        private System.Windows.Forms.TabPage TabResult;
        private System.Windows.Forms.TabPage TabLogs;
        private System.Windows.Forms.Timer timerSaveSetting;
        private System.Windows.Forms.Timer timerSaveToDb;
        private System.Windows.Forms.Timer TimerWaiting;
    }
}
