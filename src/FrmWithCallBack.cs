using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using MiniExcelLibs;
using Sunny.UI;
using SunnyUI.Common;
using HtmlDocument = WebView2.DevTools.Dom.HtmlDocument;

namespace Obsalin
{
    /// <summary>
    /// Base of a plug-in window: keeps the host's menu form to call back to, the browser and the results and log views.
    /// </summary>
    public class FrmWithCallBack : Form
    {
        private readonly dynamic frmMenu;
        public readonly Account Account;
        public readonly string ToolName;
        public Microsoft.Web.WebView2.WinForms.WebView2 MainWeb;
        public Browser Browser;
        public ResultView Result;
        public LogView Log;

        public FrmWithCallBack(Account account, object frmMenu)
        {
            this.frmMenu = frmMenu;
            Account = account;
            ToolName = account.Code;
        }

        /// <summary>The page now loaded in MainWeb.</summary>
        public HtmlDocument MainDoc => MainWeb.Document;

        /// <summary>Hands the status text to the host's menu form.</summary>
        public void ReWriteMainStatus(string status) => frmMenu.ReWriteMainStatus(status);

        public Task<string> ExecuteScriptAsync(string script) => MainWeb.ExecuteScriptAsync(script);

        public void ScrollCell2Visible(int row) => Result.Data2.FirstDisplayedScrollingRowIndex = row;

        /// <summary>Clears the blank placeholders that AddEmptyRowToDataGridViewCell wrote.</summary>
        public void DeleteEmptyCell()
        {
            foreach (var cell in Result.Data2.Rows.Cast<DataGridViewRow>().SelectMany(row => row.Cells.Cast<DataGridViewCell>()))
                if (" ".Equals(cell.Value))
                    cell.Value = null;
        }

        /// <summary>This account's file with the given extension, in the user's application data folder.</summary>
        protected string DataFile(string extension)
        {
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Obsalin");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, $"{Account.Code}-{Account.Id}{extension}");
        }

        /// <summary>Writes the results' rows to this account's .xlsx; showPath also tells the user where.</summary>
        public void ExportToExcel(bool showPath)
        {
            var file = DataFile(".xlsx");
            var rows = Result.Data2.Rows.Cast<DataGridViewRow>()
                .Select(row => row.Cells.Cast<DataGridViewCell>().ToDictionary(cell => cell.OwningColumn.Name, cell => cell.Value));
            MiniExcel.SaveAs(file, rows, overwriteFile: true);
            if (showPath)
                this.MessageDialog($"{FormTexts.Current.ExportToExcel}: {file}");
        }
    }
}
