using System;
using System.Collections.Generic;
using System.Security;

namespace ValdaLor.Classes
{
    /// <summary>
    /// The HTML of printed reports.
    /// </summary>
    public static class ReportRenderer
    {
        // A voucher, right to left: its heading, the description line, then a table of the
        // columns' heads, the rows, and the footer row, whose first cell spans the columns that
        // its other cells leave, so that these stand under the last columns. An A4 page is laid
        // out 190 mm wide, an A5 page 128 mm (their widths within 10 mm margins).
        public static string GetDocPrint(string header, List<string> columns, List<string[]> rows, string[] footer, bool a4, string description)
        {
            string html = "<html dir=\"rtl\"><head><meta charset=\"utf-8\"></head><body style=\"font-family: Tahoma; "
                + (a4 ? "width: 190mm; font-size: 10pt" : "width: 128mm; font-size: 8pt") + "\">"
                + "<h2 style=\"text-align: center\">" + SecurityElement.Escape(header) + "</h2><p>" + SecurityElement.Escape(description) + "</p>"
                + "<table border=\"1\" cellspacing=\"0\" width=\"100%\"><tr><th>" + string.Join("</th><th>", columns.ConvertAll(SecurityElement.Escape)) + "</th></tr>";
            foreach (string[] row in rows)
                html += "<tr><td>" + string.Join("</td><td>", Array.ConvertAll(row, SecurityElement.Escape)) + "</td></tr>";
            return html + "<tr><th colspan=\"" + (columns.Count - footer.Length + 1) + "\">" + string.Join("</th><th>", Array.ConvertAll(footer, SecurityElement.Escape)) + "</th></tr></table></body></html>";
        }
    }
}
