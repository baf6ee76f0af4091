/*
 * Opens the program's main window before each test and closes it afterwards. Helpers double-click
 * its lists to open a setup form, type into boxes, pick calendar dates and read the asphalt table.
 * Open wraps the double-click in a Screen whose first answer is usually the scenario that drives
 * the opened form, and later answers go to the message boxes that scenario raises. MainWindowTests
 * checks both lists, which setup form each opens, read-only users and the CSV Excel export.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PricPayAdj.Tests
{
    /// <summary>The main window open as Program opens it, with the setup forms reached from its lists.</summary>
    public abstract class MainWindowTest : ProgramTest, IDisposable
    {
        /// <summary>
        /// Built after ProgramTest's constructor, so its lists load from freshly reset sample data
        /// with the user globals already set.
        /// </summary>
        protected readonly PricPayAdj_tabs Main;

        protected MainWindowTest()
        {
            Main = new PricPayAdj_tabs();
            Main.Show();
        }

        /// <summary>
        /// xUnit calls this after each test, so no main window outlives its test.
        /// </summary>
        public void Dispose()
        {
            Main.Close();
            Main.Dispose();
        }

        protected DataGridView Grid(string name)
        {
            return (DataGridView)Field(Main, name);
        }

        /// <summary>Double-clicks a row of a main-window list; the setup form that opens is handed to the actions.</summary>
        protected Screen Open(string grid, int row, params object[] answers)
        {
            var screen = new Screen(answers);
            screen.Run(() => ClickRow(Grid(grid), row, "OnCellDoubleClick"));
            // Any window left without an answer is closed and recorded. With no answers at all,
            // this proves the double-click opened no form.
            Assert.Empty(screen.Unexpected);
            return screen;
        }

        /// <summary>The messages shown while a setup form opened from a main-window row runs the scenario.</summary>
        protected System.Collections.Generic.List<string> Setup(string grid, int row, Action<Form> scenario, params string[] answers)
        {
            // The scenario goes first because the setup form appears before any message it raises.
            // Answers "No", "Yes" then answer the next two message boxes in turn.
            return Open(grid, row, new object[] { scenario }.Concat(answers).ToArray()).Messages;
        }

        /// <summary>Types into a box; leaving it, as a tab to the next box does, runs its own check.</summary>
        protected static void Type(Form form, string box, string text, bool leave = false)
        {
            // Without leave the text is only set, so the checks the box runs on leaving wait until
            // save or close.
            var control = (Control)Field(form, box);
            control.Text = text;
            if (leave)
                Call(control, "OnLeave", EventArgs.Empty);
        }

        protected static DataGridView Entries(Form form)
        {
            return (DataGridView)Field(form, "dataGridView1");
        }

        /// <summary>Picks a date in the form's pop-up calendar, opened with its calendar button.</summary>
        protected static void PickDate(Form form, DateTime date)
        {
            ((Button)Field(form, "button1")).PerformClick();
            // button1 must have shown the calendar, and choosing a date must hide it again.
            // SetDate alone raises only DateChanged, so OnDateSelected is called to run the
            // handler that fills the date box.
            var calendar = (MonthCalendar)Field(form, "CalendarSel");
            Assert.True(calendar.Visible);
            calendar.SetDate(date);
            Call(calendar, "OnDateSelected", new DateRangeEventArgs(date, date));
            Assert.False(calendar.Visible);
        }

        protected static string Table(string type)
        {
            // type goes into a LIKE clause as text, so a wildcard could match several types. A
            // NULL column reads as an empty field, as in the last one of
            // "0010|1|03/01/20|5.50|100.00|".
            return string.Join("\n", Rows("SELECT LN_ITM_NBR, ASPHALT_SEQ_NBR, ASPHALT_DT, MIX_DSGN_AC_P, RECYC_AC_P, PG_INV_PRIC FROM T_GARLAREL_PADJ_ASPHALT "
                + "WHERE ASPHALT_T LIKE '" + type + "' ORDER BY LN_ITM_NBR, ASPHALT_T, ASPHALT_SEQ_NBR"));
        }
    }

    /// <summary>The main window: both lists, opening the setup forms, rights and the Excel export.</summary>
    public class MainWindowTests : MainWindowTest
    {

        [Fact]
        public void ListsTheContractsMixDesignAndAntiStripLineItems()
        {
            // Line item 0010's row is undated with zero percentages, while 0020 shows its newest
            // entry.
            Assert.Equal(new[] {
                "0001|01|0010|403-0101|SUPERPAVE ASPHALT, 12.5MM|TON||0.00|0.00",
                "0001|01|0020|403-0202|SUPERPAVE ASPHALT, 19MM|TON|09/01/20|5.75|25.25" }, GridRows(Grid("grdCurRADA")));
            Assert.Equal(new[] {
                "0001|01|0030|411-0307|LIQUID ANTI-STRIP 307|ANT3|05/12/20|1.40",
                "0001|01|0040|411-0411|LIQUID ANTI-STRIP 411|ANT4|04/20/20|2.10" }, GridRows(Grid("grdAntiInvPric")));
        }

        [Fact]
        public void DoubleClickOpensEachSetupFormOnTheChosenLineItem()
        {
            string mixDesign = null, antiStrip = null;
            // Row 1 is line item 0020, which has three entries, and anti-strip row 0 is line item
            // 0030. Each scenario closes its form so the click can return.
            Open("grdCurRADA", 1, (Action<Form>)(form =>
            {
                mixDesign = form.GetType().Name + " " + ((Control)Field(form, "txtRADALnItm")).Text + " " + ((DataGridView)Field(form, "dataGridView1")).RowCount;
                form.Close();
            }));
            Open("grdAntiInvPric", 0, (Action<Form>)(form =>
            {
                antiStrip = form.Text.Trim() + " " + ((Control)Field(form, "txtRADALnItm")).Text + " " + ((Control)Field(form, "txtPGInvPrc")).Text;
                form.Close();
            }));
            Assert.Equal("RADASetup 0020 3", mixDesign);
            Assert.Equal("307 Anti-Strip Invoice Price Setup 0030 1.40", antiStrip);
        }

        [Fact]
        public void UserWithoutUpdateRightsSeesTheListsButNoSetupForm()
        {
            // Set after the constructor but before Open, so only the double-clicks see the
            // read-only user. Open's own check shows no setup form appeared, and the row counts
            // show both lists still loaded.
            Globals.gbUpdateRights = false;
            Open("grdCurRADA", 0);
            Open("grdAntiInvPric", 0);
            Assert.Equal(2, Grid("grdCurRADA").RowCount);
            Assert.Equal(2, Grid("grdAntiInvPric").RowCount);
        }

        [Fact]
        public void ExcelFromEachSetupFormWritesItsGridRows()
        {
            // Paths are relative to the current directory. Both files are deleted first so the
            // comparisons read only what this test exported.
            string mixFile = Path.GetFullPath("mix-design.csv"), antiFile = Path.GetFullPath("anti-strip.csv");
            string[] mixRows = null, antiRows = null;
            File.Delete(mixFile);
            File.Delete(antiFile);
            Open("grdCurRADA", 1, (Action<Form>)(form =>
            {
                // A nested Screen answers the save-file dialog with the full path. The outer
                // Screen, with no answers left, leaves that dialog alone.
                new Screen(mixFile).Run(() => Click(form, "expToolStripMenuItem"));
                mixRows = Lines((DataGridView)Field(form, "dataGridView1"));
                form.Close();
            }));
            Sql("INSERT INTO T_GARLAREL_PADJ_ASPHALT VALUES ('28002504', '0001', '0040', 'ANT4', 2, '01', '411-0411', 'LIQUID ANTI-STRIP 411', ' ', DATE '2020-07-01', 2.2, NULL, NULL);"
                + "INSERT INTO T_GARLAREL_PADJ_ASPHALT VALUES ('28002504', '0001', '0040', 'ANT4', 3, '01', '411-0411', 'LIQUID ANTI-STRIP 411', ' ', DATE '2019-12-01', 2.05, NULL, NULL)");
            Open("grdAntiInvPric", 1, (Action<Form>)(form =>
            {
                new Screen(antiFile).Run(() => Click(form, "excelToolStripButton"));
                antiRows = Lines((DataGridView)Field(form, "dataGridView1"));
                form.Close();
            }));
            Assert.Equal(mixRows, File.ReadAllLines(mixFile));
            Assert.Equal("DA%,RA%,Date,Project,Catg Nbr,Line Item Number,Item Cd,Description,unit Type,Asphalt Seq Nbr,Sort Date", mixRows[0]);
            // Uses StartsWith because the Sort Date column's text is not pinned down.
            Assert.StartsWith("5.75,25.25,09/01/20,0001,01,0020,403-0202,\"SUPERPAVE ASPHALT, 19MM\",TON,3,", mixRows[1]);
            Assert.Equal(antiRows, File.ReadAllLines(antiFile));
            Assert.Equal(new[] { "Asphalt Type,Asphalt Seq Nbr,Description,Date,Invoice Price",
                "ANT4,2,LIQUID ANTI-STRIP 411,07/01/20,2.20", "ANT4,1,LIQUID ANTI-STRIP 411,04/20/20,2.10",
                "ANT4,3,LIQUID ANTI-STRIP 411,12/01/19,2.05" }, antiRows);
        }

        /// <summary>What the grid shows, every column, as comma-separated lines.</summary>
        static string[] Lines(DataGridView grid)
        {
            // Values containing a comma are quoted, and quotes inside values are not escaped.
            Func<string, string> csv = t => t.Contains(",") ? "\"" + t + "\"" : t;
            // Unlike GridRows, this takes hidden columns too and puts the header line first,
            // matching an export of every column.
            return new[] { string.Join(",", grid.Columns.Cast<DataGridViewColumn>().Select(c => csv(c.HeaderText))) }
                .Concat(grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(",", r.Cells.Cast<DataGridViewCell>().Select(c => csv(Convert.ToString(c.FormattedValue))))))
                .ToArray();
        }
    }
}
