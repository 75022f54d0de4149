/*
 * Drives a WebView2-based scraper form. ScrollAndNextPage calls GetList, which scrolls the loaded
 * results page with injected script and collects listing links into the Result grid. GetDetail
 * then visits each collected link and appends its title and description to the grid. These steps
 * share the form's MainWeb and MainDoc browser objects, the Result grid and the Log, so GetList
 * needs a results page already loaded and GetDetail needs URLs in the grid's first column. Helpers
 * cover UI-thread waits, logging, category codes and localised labels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using Sunny.UI;
using WebView2.DevTools.Dom;
using HtmlElement = WebView2.DevTools.Dom.HtmlElement;

namespace Obsalin
{
    public partial class FrmAllanunciosComCo : FrmWithCallBack
    {
        #region Main

        /// <summary>
        /// Maps a category label to its code by testing equality against each decoded label in
        /// turn; the first match wins, and a label that matches no branch returns the empty string
        /// set below.
        /// </summary>
        private string GetCategoryId(string Category)
        {
            var CategoryId = "";
            if (Category == Module1.SERT("", 2135024700))
                CategoryId = Module1.SERT("", 1200917571);
            else if (Category == Module1.SERT("", 1614713463))
                CategoryId = Module1.SERT("", 1308744747);
            else if (Category == Module1.SERT("", 1759173298))
                CategoryId = Module1.SERT("", 2077056501);
            else if (Category == Module1.SERT("", 1960813630))
                CategoryId = Module1.SERT("", 1657856346);
            else if (Category == Module1.SERT("", 1775017224))
                CategoryId = Module1.SERT("", 399492764);
            else if (Category == Module1.SERT("⣽⣖⣌⣊⣝⣌⣝⣖⣑⣕⣑⣝⣖⣌⣗⢘⣁⢘⣷⣛⣑⣗", 1182804148))
                CategoryId = Module1.SERT("", 520151506);
            else if (Category == Module1.SERT("", 1854066527))
                CategoryId = Module1.SERT("", 50434263);
            else if (Category == Module1.SERT("", 980406051))
                CategoryId = Module1.SERT("", 1287842875);
            else if (Category == Module1.SERT("કદફપઠશયબર", 1671498431))
                CategoryId = Module1.SERT("", 1945914517);
            else if (Category == Module1.SERT("", 2133426374))
                CategoryId = Module1.SERT("ുൖൃെൖീേ൜ീഞൃ൚ൖ\u0D49\u0D52ീജ\u0D50൜", 339938607);
            else if (Category == Module1.SERT("Ѧюѓцяьѐ", 242484255))
                CategoryId = Module1.SERT("", 979856394);
            else if (Category == Module1.SERT("༅༳༤༠༿༹༵༥", 1564741458))
                CategoryId = Module1.SERT("", 947620939);
            else if (Category == Module1.SERT("\u0081·°±\u00AD±", 280363198))
                CategoryId = Module1.SERT("", 1656149778);
            else if (Category == Module1.SERT("", 318096347))
                CategoryId = Module1.SERT("", 1591865668);
            else if (Category == Module1.SERT("ؕعظآطصآعإٶطػعؤٶؑطد", 615515730))
                CategoryId = Module1.SERT("", 1927665261);
            else if (Category == Module1.SERT("", 1849740484))
                CategoryId = Module1.SERT("", 1339784379);
            else if (Category == Module1.SERT("⤁⤲⤡⤪⤰⤫⤷", 852109632))
                CategoryId = Module1.SERT("", 2005001040);

            // Callers get "" for an unknown or null category, so they must handle that case
            // themselves.
            return CategoryId;
        }

        /// <summary>
        /// Blocks for roughly inSecond seconds while keeping the form responsive; it is called from
        /// a worker thread in GetDetail.
        /// </summary>
        public void ShowWaiting(int inSecond)
        {
            // Invoke marshals the status update and the wait onto the UI thread, so the calling
            // thread blocks until the whole wait finishes.
            Invoke(new Action(() =>
                {
                    ReWriteMainStatus($"{FormTexts.Current.Waiting} {inSecond} ...");
                    if (inSecond != 0)
                    {
                        // Ten 100 ms slices per second, so ShowWaiting(2) runs 20 iterations,
                        // about 2 seconds; zero skips the loop and only updates the status text.
                        for (int i = 0; i < inSecond * 10; i++)
                        {
                            Thread.Sleep(100);
                            // Pumps pending window messages between slices so the window keeps
                            // repainting during the sleep.
                            Application.DoEvents();
                        }
                    }
                }
            ));
        }

        public void AddLog(string Message, string Category = "Info", bool AddToDebug = true)
        {

            // If Log has not been created yet, the message is dropped silently; every entry is
            // tagged with ToolName.
            Log?.AddData(ToolName, Message, Category, AddToDebug);
        }

        /// <summary>
        /// Reapplies every label, button, menu and tab caption from the current language table, so
        /// call it again after switching languages.
        /// </summary>
        public void TranslateForm()
        {
            var t = FormTexts.Current;
            LblCategory.Text = t.Category;
            LblLimitResults.Text = t.LimitResults;
            LblData.Text = t.Data;
            LblSaveToList.Text = t.SaveToList;
            LblOptions.Text = t.Options;

            IsDebug.Text = t.IsDebug;
            IsLoadImages.Text = t.IsLoadImages;

            BtnProses.Text = t.Start;
            BtnContinue.Text = t.Continue;
            BtnExportToExcel.Text = t.ExportToExcel;
            BtnOtherOptions.Text = t.OtherOptions;
            BtnActions.Text = t.Actions;

            MnClearCache.Text = t.ClearCache;
            MnTest.Text = t.Test;

            TabProcess.Text = t.Process;
            TabResult.Text = t.Results;
            TabLogs.Text = t.Logs;

            // The log and result panels localise their own captions and are skipped while they are
            // still null.
            Log?.Translate();
            Result?.Translate();
        }

        #endregion

        #region ScrollAndNextPage

        /// <summary>
        /// async void, so callers cannot await it and any exception escapes to the UI
        /// synchronisation context.
        /// </summary>
        public async void ScrollAndNextPage()
        {

            var needToContinue = false;
            // Disables the continue button while a page is being collected.
            SetButtonContinue(needToContinue);

            var continueScraping = true;

            while (continueScraping)
            {
                var listUrl = await GetList();

                AddLog($"{FormTexts.Current.Success} : {listUrl.Count} item(s)");

                Result.AddUrlList(listUrl);

                #region next page

                // With a limit of 100 and 40 collected rows, this is true, so the continue button
                // is enabled and the method returns; the user then moves on and presses continue.
                needToContinue = Result.Data2.Rows.Count < LimitResults.IntValue;

                SetButtonContinue(needToContinue);

                // Either branch ends the loop after one pass: the break leaves it here, and the
                // else clears continueScraping.
                if (needToContinue)
                {
                    break;
                }

#endregion
                else
                {
                    // Reached only once the grid holds at least LimitResults rows; it logs the
                    // total and shows a success dialog.
                    AddLog($"Scrapy End : {FormTexts.Current.Success} {Result.Data2.Rows.Count} item(s)");
                    this.MessageDialog(FormTexts.Current.Success);
                    continueScraping = false;
                }
            }
        }

        #endregion

        #region GetList

        /// <summary>
        /// Returns the anchor elements of listings currently rendered in MainDoc; it does not
        /// navigate, so the caller must have the results page loaded.
        /// </summary>
        public async Task<List<HtmlElement>> GetList()
        {
            SetButtonProses();

            var listUrl = new List<HtmlElement>();

            #region for action

            // Injected script scrolls through the l1_content divs in steps of five, starting at
            // index 25. It stops within five divs of the end or once window.scrollY passes the
            // body height minus 5000, so that lazily loaded listings get rendered before the query
            // below.
            await ExecuteScriptAsync(@"
                    function timeSleep(timeoutPeriod ) {
                        setTimeout(timeoutPeriod);
                    }

                    function scroll(num) {
                       if (num < document.getElementById('l1_content').getElementsByTagName('div').length - 5 && window.scrollY < document.body.clientHeight-5000) {
                	        document.getElementById('l1_content').getElementsByTagName('div')[num].scrollIntoViewIfNeeded();
                	        num += 5;
                	        timeSleep(3000 * Math.random());
                        	scroll(num)} } scroll(25)");
            #endregion

            #region div divider-hidden divider-short-desktop divider-desktop > div

            // Each child div of the desktop divider container is one listing card.
            var results = MainDoc.QuerySelectorAll("div.divider-hidden.divider-short-desktop.divider-desktop > div").ToList();
            foreach (var div in results)
            {
                HtmlElement a = div.QuerySelector("div.row.no-gutters.d-flex h5 a");
                // Cards without a title link under an h5 (for example ads or separators) are
                // skipped.
                if (a != null)
                {
                    listUrl.Add(a);
                }
            }

            #endregion

            return listUrl;
        }

        #endregion

        #region GetDetail

        /// <summary>
        /// Visits every URL in the grid's first column one after another and writes that page's
        /// details into the grid.
        /// </summary>
        public async void GetDetail()
        {
            SetButtonProses();

            #region 为所有行添加空格,用于控制表格行高±

            // Pads every row with blank cells so the grid's row height stays controlled.
            Result.AddEmptyRowToDataGridViewCell();

            #endregion

            // The cast assumes column 0 holds DataGridViewLinkCell values; any other cell type
            // there throws InvalidCastException.
            foreach (DataGridViewLinkCell url in Result.Data2.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0]))
            {
                MainWeb.Source = new Uri(url.Value.ToString());

                // Navigation is only started by setting Source, so this wait has to finish before
                // MainDoc is queried.
                WaitingFormPageLoading();

                // The extra 2-second wait runs off the UI thread, but ShowWaiting still marshals
                // its sleep back onto the UI thread.
                await Task.Run(() =>
                {
                    ShowWaiting(2);

                    #region div divider-hidden divider-short-desktop divider-desktop > div

                    var results = MainDoc.QuerySelectorAll("div.divider-hidden.divider-short-desktop.divider-desktop > div").ToList();
                    foreach (var div in results)
                    {
                        // A missing h1 adds an empty cell rather than skipping, so columns stay
                        // aligned across items.
                        Result.AddLineData(div.QuerySelector("div.row.no-gutters.d-flex h1")?.TextContent ?? "");

                        HtmlElement date = div.QuerySelector("li.col-md-2.col-4.with-date-or-age.no-mobile-l1.v-mobile-flex h5");
                        // The price is only written to the console, and only when the card has a
                        // date element; it is not stored in the grid.
                        if (date != null)
                        {
                            Console.WriteLine("(7)价格:"+ div.QuerySelector(".price-container .price")?.TextContent);
                        }

                        #region 删除文本中的换行和超链接Url

                        // The description paragraph is stripped of line breaks and URLs before it
                        // is stored.
                        Result.AddLineData(VocabularityNightly.Text.RemoveEscape(div.QuerySelector("div.d-none.d-lg-block.description-desktop p")?.TextContent ?? ""));

                        #endregion

                        // An empty call adds a blank cell that separates this card's fields.
                        Result.AddLineData();

                    }

                    #endregion


                    // Closes the item using the count of visible cells.
                    Result.AddItemData(Result.Data2.GetCellCount(DataGridViewElementStates.Visible));
                });

                // Keeps the newest row in view and tidies the grid after each page.
                ScrollCell2Visible(Result.Data2.Rows.Count - 1);

                DeleteEmptyCell();

                AddLog($"{FormTexts.Current.SelectAll} : {Result.Data2.Rows.Count} item(s)");

                // Exports after every visited page, so partial results are saved if the loop stops
                // part-way.
                ExportToExcel(false);
            }
        }

        #endregion

        #region IO

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when disposing is true, that is on an explicit Dispose
            // rather than from the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
