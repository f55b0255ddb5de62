using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using ValdaLor.Classes;

namespace ReportRendering
{
    /// <summary>
    /// Writes a report as an HTML page, right to left, for portrait or landscape paper: its title,
    /// a table of the columns and rows, a footer row whose first cell labels the totals in the last
    /// columns, and, where given, a block of labelled totals or the slices of a pie chart.
    /// </summary>
    public static class HtmlReportWriter
    {
        // The report with its chart: the largest slices (at most slices of them, the rest as one)
        // with their shares.
        public static string ReportWithChart(string title, List<string> columns, List<string[]> rows, string[] footer, bool portrait, List<ChartData> chart, Chart.ChartModel model, int slices)
        {
            List<ChartData> parts = chart.Where(part => part.amount > 0).OrderByDescending(part => part.amount).ToList();
            if (parts.Count > slices)
                parts = parts.Take(slices - 1).Concat(new[] { new ChartData { text = "سایر", amount = parts.Skip(slices - 1).Sum(part => part.amount) } }).ToList();
            double total = parts.Sum(part => part.amount);
            StringBuilder pie = new StringBuilder("<table class=\"chart\">");
            foreach (ChartData part in parts)
                pie.AppendFormat("<tr><td>{0}</td><td>{1:0.##}%</td></tr>", WebUtility.HtmlEncode(part.text), part.amount / total * 100);
            return Page(title, columns, rows, footer, portrait, pie.Append("</table>").ToString());
        }

        // The report with, where totals are given, their labels ([0..5]) and values ([6..11]).
        public static string Report(string title, List<string> columns, List<string[]> rows, string[] footer, bool portrait, List<ChartData> chart, string[] totals)
        {
            StringBuilder block = new StringBuilder();
            if (totals != null)
            {
                block.Append("<table class=\"totals\">");
                for (int i = 0; i < totals.Length / 2; i++)
                    block.AppendFormat("<tr><td>{0}</td><td>{1}</td></tr>", WebUtility.HtmlEncode(totals[i]), WebUtility.HtmlEncode(totals[i + totals.Length / 2]));
                block.Append("</table>");
            }
            return Page(title, columns, rows, footer, portrait, block.ToString());
        }

        private static string Page(string title, List<string> columns, List<string[]> rows, string[] footer, bool portrait, string after)
        {
            StringBuilder html = new StringBuilder();
            html.AppendFormat("<html dir=\"rtl\"><head><meta charset=\"utf-8\"><style>@page {{ size: A4 {0}; }} table {{ border-collapse: collapse; }} td, th {{ border: 1px solid #888; padding: 2px 6px; }}</style></head><body>", portrait ? "portrait" : "landscape");
            html.AppendFormat("<h3>{0}</h3><table><tr>", WebUtility.HtmlEncode(title));
            foreach (string column in columns)
                html.AppendFormat("<th>{0}</th>", WebUtility.HtmlEncode(column));
            html.Append("</tr>");
            foreach (string[] row in rows)
                html.Append("<tr>" + string.Concat(row.Select(cell => "<td>" + WebUtility.HtmlEncode(cell) + "</td>")) + "</tr>");
            if (footer != null)
            {
                html.AppendFormat("<tr><th colspan=\"{0}\">{1}</th>", columns.Count - footer.Length + 1, WebUtility.HtmlEncode(footer[0]));
                html.Append(string.Concat(footer.Skip(1).Select(cell => "<th>" + WebUtility.HtmlEncode(cell) + "</th>")) + "</tr>");
            }
            return html.Append("</table>").Append(after).Append("</body></html>").ToString();
        }
    }
}

namespace SummaryRendering
{
    using ReportRendering;

    // The summary sheet: the report's table alone.
    public static class SummaryReportWriter
    {
        public static string ReportTable(string title, List<string> columns, List<string[]> rows, string[] footer, bool portrait, List<ChartData> chart)
        {
            return HtmlReportWriter.Report(title, columns, rows, footer, portrait, chart, null);
        }
    }
}
