/*
 * Covers the holdings report form, CurrentReportForm, both from the main menu and on its own. One
 * test opens it from the main window's menu as an MDI child, then shows a separate instance and
 * catches the error its Load raises through Application.ThreadException. The other tests use the
 * column checklist and the status strip buttons to select all or none and to save a custom layout
 * and sort and load it again. They also check that each export button answers with one message
 * while no report is shown.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EasyBourse;
using EasyBourse.Report;
using ValdaLor.Classes;
using ValdaLor.Code;
using Xunit;

namespace Portfolio.Tests
{
    // The report of holdings (CurrentReportForm): its queries and captions are hidden strings, so
    // its Load fails; what works is behind it.
    public class ReportTests
    {
        public ReportTests()
        {
            TestDatabase.Create();
            Utils.InitValues();
        }

        static ToolStripItem Item(Form form, string strip, string name)
        {
            // Looks up a tool strip item by its Name. The Items indexer returns null for an
            // unknown name, so a wrong name fails at the click.
            return ((ToolStrip)Dialogs.Find(form, strip)).Items[name];
        }

        [Fact]
        public void TheMainWindowsReportItemMeetsTheHiddenQueries()
        {
            using (MainForm main = new MainForm())
            {
                // The menu item must open the report as the main form's only MDI child, which
                // Single checks.
                main.Show();
                ToolStripItem item = ((MenuStrip)Dialogs.Find(main, "mainMenu")).Items["CurrentReportItem"];
                item.PerformClick();
                Assert.IsType<CurrentReportForm>(main.MdiChildren.Single());
            }
            // The report's Load runs its first query, whose text is hidden (empty); Windows Forms
            // hands the error to its ThreadException handler.
            Exception error = null;
            System.Threading.ThreadExceptionEventHandler handler = (sender, e) => error = e.Exception;
            // The handler is removed right after DoEvents and before the assert, so a failing
            // assert does not leave it attached to later tests.
            Application.ThreadException += handler;
            using (CurrentReportForm report = new CurrentReportForm())
            {
                report.Show();
                // Lets any queued messages run before the handler is removed and the error is
                // read.
                Application.DoEvents();
                Application.ThreadException -= handler;
                // error must have been set by the handler; otherwise this line fails with a null
                // reference.
                Assert.Contains("CommandText", error.Message);
            }
        }

        [Fact]
        public void TheSavedLayoutRoundTripsAndSelectAllAndNoneChangeTheColumns()
        {
            using (CurrentReportForm report = new CurrentReportForm())
            {
                CheckedListBox columns = (CheckedListBox)Dialogs.Find(report, "checkedListBox1");
                Item(report, "statusStrip1", "NoneSelectbut").PerformClick();
                Assert.Empty(columns.CheckedItems);
                Item(report, "statusStrip1", "SelectAllbut").PerformClick();
                Assert.Equal(columns.Items.Count, columns.CheckedItems.Count);

                // Positions 2 and 5 are unchecked, and the sort is given one item, so the saved
                // layout differs from select-all.
                columns.SetItemChecked(2, false);
                columns.SetItemChecked(5, false);
                ComboBox sort = (ComboBox)Dialogs.Find(report, "sortcomboBox1");
                sort.Items.Add("ستون");
                sort.SelectedIndex = 0;
                // CustomSort is pressed twice, and each press must show exactly one message.
                Assert.Single(Dialogs.Answer(Item(report, "statusStrip1", "CustomSortbut").PerformClick));
                Assert.Single(Dialogs.Answer(Item(report, "statusStrip1", "CustomSortbut").PerformClick));

                // Selecting all first means only the saved layout can uncheck 2 and 5 again when
                // CustomSelect loads it.
                Item(report, "statusStrip1", "SelectAllbut").PerformClick();
                Item(report, "statusStrip1", "CustomSelectbut").PerformClick();
                Assert.Equal(new[] { 2, 5 }, Enumerable.Range(0, columns.Items.Count).Where(i => !columns.GetItemChecked(i)));
                CustomSort saved = CustomSort.Get(report.Text);
                Assert.Equal("ستون", saved.Level1Name);
                Assert.True(saved.UseCustomShow);
                // Two entries are saved under the report's title, one for each unchecked column.
                Assert.Equal(2, CustomShow.GetList(report.Text).Count);
            }
        }

        [Fact]
        public void TheExportsRefuseWithTheirMessageWhileNoReportIsShown()
        {
            using (CurrentReportForm report = new CurrentReportForm())
            {
                Assert.Single(Dialogs.Answer(Item(report, "pbToolStrip1", "pbToExcel").PerformClick));
                Assert.Single(Dialogs.Answer(Item(report, "pbToolStrip1", "pbToPdf").PerformClick));
            }
        }
    }
}
