/*
 * Holds each caption the forms show, one string property per text with an English default. Through
 * BaseConfig it is loaded once, on first use of FormTexts.Current. Newtonsoft builds the object
 * with its constructor and then sets only the properties found in FormTexts.json, so any text the
 * file leaves out keeps its default. LogView.Translate and ResultView.Translate read their column
 * headers from it.
 */
namespace Obsalin
{
    /// <summary>
    /// The texts of the forms; a FormTexts.json beside the assembly translates them.
    /// </summary>
    public class FormTexts : BaseConfig<FormTexts>
    {
        public string Actions { get; set; } = "Actions";
        public string Category { get; set; } = "Category";
        public string ClearCache { get; set; } = "Clear cache";
        public string Continue { get; set; } = "Continue";
        public string Data { get; set; } = "Data";
        public string ExportToExcel { get; set; } = "Export to Excel";
        public string FilterBlockedUrls { get; set; } = "Blocked URLs";
        public string Filters { get; set; } = "Filters";
        public string GetDetail { get; set; } = "Get detail";
        public string GetList { get; set; } = "Get list";
        public string Interval { get; set; } = "Interval";
        /// <summary>
        /// IsDebug, IsLoadImages and IsSaveOnlyHasPhone share their names with the check boxes that
        /// show these captions.
        /// </summary>
        public string IsDebug { get; set; } = "Debug";
        public string IsLoadImages { get; set; } = "Load images";
        public string IsSaveOnlyHasPhone { get; set; } = "Save only with phone";
        public string LimitResults { get; set; } = "Limit results";
        public string Login { get; set; } = "Login";
        public string Logs { get; set; } = "Logs";
        public string Message { get; set; } = "Message";
        public string NextPage { get; set; } = "Next page";
        public string Options { get; set; } = "Options";
        public string OtherOptions { get; set; } = "Other options";
        public string Password { get; set; } = "Password";
        public string PhoneInitial { get; set; } = "Phone prefix";
        public string Process { get; set; } = "Process";
        public string ResetDefault { get; set; } = "Reset default";
        public string Results { get; set; } = "Results";
        public string SaveToList { get; set; } = "Save to list";
        /// <summary>
        /// Lower-case because it reads after a number, as in the interval rows.
        /// </summary>
        public string Seconds { get; set; } = "seconds";
        public string SelectAll { get; set; } = "Select all";
        public string Start { get; set; } = "Start";
        public string Stop { get; set; } = "Stop";
        public string Success { get; set; } = "Success";
        public string Test { get; set; } = "Test";
        /// <summary>
        /// Time, Tool, Category and Message head LogView's four columns, in that order.
        /// </summary>
        public string Time { get; set; } = "Time";
        public string Tool { get; set; } = "Tool";
        /// <summary>
        /// Heads ResultView's link column.
        /// </summary>
        public string Url { get; set; } = "URL";
        public string Username { get; set; } = "Username";
        public string Waiting { get; set; } = "Waiting";
    }
}
