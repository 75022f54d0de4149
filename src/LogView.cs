/*
 * Shows log lines in a read-only four-column grid and keeps each line as a Log in Datas. AddRow
 * fills both together, so their indexes stay in step as long as rows are added only here. AddData
 * stamps the current time and can echo the line to the console; Translate sets the headers from
 * FormTexts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>The log: a row and a Log per line.</summary>
    public class LogView : UserControl
    {
        public readonly DataGridView Data2 = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true };
        public List<Log> Datas { get; } = new List<Log>();

        public LogView()
        {
            // Creates four unnamed columns; Translate supplies their headers.
            Data2.ColumnCount = 4;
            // The last column, Message, takes the leftover width.
            Data2.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Controls.Add(Data2);
        }

        public void ShowData(List<Log> logs) => logs.ForEach(AddRow);

        public void AddData(string tool, string message, string category, bool addToDebug)
        {
            AddRow(new Log { Time = DateTime.Now, Tool = tool, Category = category, Message = message });
            if (addToDebug)
                App.Debug(message, category);
        }

        private void AddRow(Log log)
        {
            Datas.Add(log);
            Data2.Rows.Add(log.Time, log.Tool, log.Category, log.Message);
        }

        public void Translate()
        {
            var t = FormTexts.Current;
            Data2.Columns[0].HeaderText = t.Time;
            Data2.Columns[1].HeaderText = t.Tool;
            Data2.Columns[2].HeaderText = t.Category;
            Data2.Columns[3].HeaderText = t.Message;
        }
    }
}
