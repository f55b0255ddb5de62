using System.Collections.Generic;
using ValdaLor.Classes;
using z3ja2dNfGyV1r5IL6P;

namespace ReportRendering
{
    // The report writer under the names of another version's report.
    public static class HtmlReportWriter
    {
        public static string ReportBarCAR(string title, List<string> columns, List<string[]> rows, string[] footer, bool portrait, List<ChartData> chart, Chart.ChartModel model, int slices)
        {
            return gVT1ZKKXNLOjeMF0Ck.cRKkac92EE(title, columns, rows, footer, portrait, chart, model, slices);
        }

        public static string Report(string title, List<string> columns, List<string[]> rows, string[] footer, bool portrait, List<ChartData> chart, string[] totals)
        {
            return gVT1ZKKXNLOjeMF0Ck.D7qkekKVZ5(title, columns, rows, footer, portrait, chart, totals);
        }
    }
}

namespace SummaryRendering
{
    // The summary sheet: the report's table alone.
    public static class SummaryReportWriter
    {
        public static string ReportGridPMF(string title, List<string> columns, List<string[]> rows, string[] footer, bool portrait, List<ChartData> chart)
        {
            return gVT1ZKKXNLOjeMF0Ck.D7qkekKVZ5(title, columns, rows, footer, portrait, chart, null);
        }
    }
}
