using System.Collections.Generic;
using System.Windows.Forms;
using HtmlElement = WebView2.DevTools.Dom.HtmlElement;

namespace Obsalin
{
    /// <summary>The results: a row and a Lead per ad, its address in the link column and its values after it.</summary>
    public class ResultView : UserControl
    {
        public readonly DataGridView Data2 = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true };
        public List<Lead> Datas { get; } = new List<Lead>();
        private readonly List<string> lineData = new List<string>();
        private int detailRow;

        public ResultView()
        {
            Data2.Columns.Add(new DataGridViewLinkColumn { Name = "Url", Width = 360 });
            Controls.Add(Data2);
        }

        public void ShowData(List<Lead> leads) => leads.ForEach(AddRow);

        public void AddUrlList(List<HtmlElement> links) => links.ForEach(link => AddRow(new Lead { Url = link.Href }));

        private void AddRow(Lead lead)
        {
            Datas.Add(lead);
            Data2.Rows.Add(lead.Url);
            WriteValues(Data2.Rows.Count - 1, lead.Values);
        }

        private void WriteValues(int row, List<string> values)
        {
            while (Data2.ColumnCount <= values.Count)
                Data2.Columns.Add(Data2.ColumnCount.ToString(), "");
            for (var i = 0; i < values.Count; i++)
                Data2.Rows[row].Cells[i + 1].Value = values[i];
        }

        /// <summary>Writes a blank into each empty cell and starts the detail pass at the first row.</summary>
        public void AddEmptyRowToDataGridViewCell()
        {
            foreach (DataGridViewRow row in Data2.Rows)
                foreach (DataGridViewCell cell in row.Cells)
                    if (string.IsNullOrEmpty(cell.Value as string))
                        cell.Value = " ";
            detailRow = 0;
        }

        public void AddLineData(string value = "") => lineData.Add(value);

        /// <summary>Writes the buffered values into the next row of the detail pass and its Lead.</summary>
        public void AddItemData(int cellCount)
        {
            Datas[detailRow].Values = new List<string>(lineData);
            WriteValues(detailRow++, lineData);
            lineData.Clear();
        }

        public void Translate() => Data2.Columns[0].HeaderText = FormTexts.Current.Url;
    }
}
