/*
 * Switches the form between its running and idle states and applies URL filters to the embedded
 * browser. RestoreUiState resumes a run by locking inputs, showing progress, starting both save
 * timers and calling GetDetail, while ResetToReadyState reverses those steps, stamps the update
 * time and saves the session. Both set the shared Session flags IsProcessing and IsStopScroll.
 */
using AngleSharp;
using AngleSharp.Dom;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Sunny.UI;
using SunnyUI.Common;
using WebView2.DevTools.Dom;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmAllanunciosComCo: FrmWithCallBack
    {
        private void RestoreUiState()
        {
            BtnContinue.Visible = false;
            // Only a session whose LastProcess matches this value is resumed; otherwise the only
            // change is that BtnContinue is hidden.
            if (Session.LastProcess == Module1.SERT("", 1747828666))
            {
                Category.Enabled = false;
                LimitResults.Enabled = false;
                SaveToList.Enabled = false;
                BtnOtherOptions.Enabled = false;
                BtnActions.Enabled = false;
                Progres.Visible = true;
                BtnExportToExcel.Visible = false;
                Session.IsProcessing = true;
                Session.IsStopScroll = true;
                BtnProses.Text = BaseConfig<FormTexts>.Current.Stop;
                BtnProses.Enabled = true;
                timerSaveSetting.Enabled = true;
                timerSaveToDb.Enabled = true;
                // GetDetail is called last, after the controls, flags and timers are set, so it
                // starts with inputs locked and the button showing Stop.
                GetDetail();
            }
        }

        private void StopWaitingIndicator()
        {
            TimerWaiting.Stop();
            Waiting.Visible = false;
        }

        private void ApplyUrlFilters()
        {
            if (!string.IsNullOrEmpty(Session.Cfg.FilterUrls))
            {
                string separator = Module1.SERT("痹", 747730309);
                // StringSplitOptions.None keeps empty entries, so a doubled separator passes an
                // empty filter to the browser.
                string[] filters = Session.Cfg.FilterUrls.Split(separator, StringSplitOptions.None);
                Browser.InitFilterUrl(filters, CoreWebView2WebResourceContext.All);
            }
        }

        private void ResetToReadyState()
        {
            Session.IsStopScroll = true;
            Session.IsProcessing = false;
            Category.Enabled = true;
            LimitResults.Enabled = true;
            SaveToList.Enabled = true;
            BtnAddList.Enabled = true;
            BtnRefreshList.Enabled = true;
            BtnOtherOptions.Enabled = true;
            BtnActions.Enabled = true;
            BtnProses.Text = BaseConfig<FormTexts>.Current.Start;
            BtnProses.Enabled = true;
            Progres.Visible = false;
            // Export is offered only when at least one result was collected.
            BtnExportToExcel.Visible = Result.Datas.Count > 0;
            timerSaveSetting.Enabled = false;
            timerSaveToDb.Enabled = false;
            // LastUpdate is set before SaveSession so the saved session includes it.
            Session.LastUpdate = DateTime.UtcNow;
            SaveSession(false);
        }

        private void AdvanceProgress()
        {
            Progres.Value = Progres.Value + 1;
        }
    }
}
