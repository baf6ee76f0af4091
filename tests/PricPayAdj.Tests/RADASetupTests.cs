/*
 * Drives the mix design percentage setup form, opened from the main window's first list on line
 * item 0010 (one undated row) or 0020 (three dated entries). Each test passes a scenario that uses
 * the form's toolbar and menu items as a user would, plus answers for the message boxes it raises,
 * in order. It then checks the messages, the form's grid, the RADA rows of T_GARLAREL_PADJ_ASPHALT
 * and the refreshed main list. Saves that are refused must write nothing, and deleting the last
 * entry leaves an undated zero row rather than none.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PricPayAdj.Tests
{
    /// <summary>Mix Design Percentage Setup, opened from the main window's mix design list.</summary>
    public class RADASetupTests : MainWindowTest
    {
        /// <summary>
        /// Row indexes in the main window's mix design list: 0 is line item 0010 with its undated
        /// row, and 1 is line item 0020 with three dated entries.
        /// </summary>
        const int Placeholder = 0, ThreeEntries = 1;

        /// <summary>
        /// By default both percentage boxes are left after typing, so their own checks run then.
        /// The date box is only filled.
        /// </summary>
        static void NewEntry(Form form, string da, string ra, string date, bool leave = true)
        {
            Click(form, "newToolStripButton");
            Type(form, "txtDAPct", da, leave);
            Type(form, "txtRAPct", ra, leave);
            Type(form, "maskedTextBox1", date);
        }

        /// <summary>Line item 0010 with two dated entries in place of its placeholder.</summary>
        static void TwoEntriesOn0010()
        {
            // Sequence 1 gets a date and percentages and a later sequence 2 is added. The form
            // lists sequence 2 first, so entry row 0 picks it.
            Sql("UPDATE T_GARLAREL_PADJ_ASPHALT SET ASPHALT_DT = DATE '2020-03-01', MIX_DSGN_AC_P = 5, RECYC_AC_P = 10 WHERE LN_ITM_NBR = '0010';"
                + "INSERT INTO T_GARLAREL_PADJ_ASPHALT VALUES ('28002504', '0001', '0010', 'RADA', 2, '01', '403-0101', 'SUPERPAVE ASPHALT, 12.5MM', 'TON', DATE '2020-11-01', NULL, 12, 6)");
        }

        [Fact]
        public void ListsTheEntriesNewestFirstWithTheLineItemHeader()
        {
            string header = null;
            System.Collections.Generic.List<string> rows = null;
            Setup("grdCurRADA", ThreeEntries, form =>
            {
                header = string.Join("|", new[] { "txtContract", "txtRADAprj", "txtRADACatg", "txtRADALnItm", "txtRADAItmCd", "txtRADADesc", "txtRADAUnt" }
                    .Select(box => ((Control)Field(form, box)).Text));
                rows = GridRows(Entries(form));
                form.Close();
            });
            Assert.Equal("28002504|0001|01|0020|403-0202|SUPERPAVE ASPHALT, 19MM|TON", header);
            Assert.Equal(new[] { "5.75|25.25|09/01/20", "5.60|20.00|06/01/20", "5.50|15.00|03/01/20" }, rows);
        }

        [Fact]
        public void NewThenSaveFillsThePlaceholderThenInsertsTheNextSequence()
        {
            System.Collections.Generic.List<string> rows = null;
            // The first save fills sequence 1 in place of the undated row, and the second inserts
            // sequence 2. No message box may appear, and once the form closes the main list's
            // first row shows the newer entry.
            var messages = Setup("grdCurRADA", Placeholder, form =>
            {
                NewEntry(form, "5.5", "100", "03/01/20");
                Click(form, "saveToolStripButton");
                NewEntry(form, "6", "12.25", "11/01/20");
                Click(form, "saveToolStripButton");
                rows = GridRows(Entries(form));
                form.Close();
            });
            Assert.Empty(messages);
            Assert.Equal("0010|1|03/01/20|5.50|100.00|\n0010|2|11/01/20|6.00|12.25|", Table("RADA").Split('\n').Where(r => r.StartsWith("0010")).Aggregate((a, b) => a + "\n" + b));
            Assert.Equal(new[] { "6.00|12.25|11/01/20", "5.50|100.00|03/01/20" }, rows);
            Assert.Equal("0001|01|0010|403-0101|SUPERPAVE ASPHALT, 12.5MM|TON|11/01/20|6.00|12.25", GridRows(Grid("grdCurRADA"))[0]);
        }

        [Fact]
        public void NewThenSaveFillsThePlaceholderBesideADatedRowOfAnotherTypeWithSequenceOne()
        {
            // A dated BITM row at sequence 1 on the same line shows that the RADA save still gets
            // sequence 1. Single proves there is exactly one RADA row on 0010.
            Sql("INSERT INTO T_GARLAREL_PADJ_ASPHALT VALUES ('28002504', '0001', '0010', 'BITM', 1, '01', '403-0101', 'SUPERPAVE ASPHALT, 12.5MM', 'TON', DATE '2020-02-01', NULL, NULL, NULL)");
            var messages = Setup("grdCurRADA", Placeholder, form =>
            {
                NewEntry(form, "5.5", "10", "03/01/20");
                Click(form, "saveToolStripButton");
                form.Close();
            });
            Assert.Empty(messages);
            Assert.Equal("0010|1|03/01/20|5.50|10.00|", Table("RADA").Split('\n').Where(r => r.StartsWith("0010")).Single());
        }

        [Fact]
        public void OpenThenSaveUpdatesTheChosenRow()
        {
            TwoEntriesOn0010();
            var messages = Setup("grdCurRADA", Placeholder, form =>
            {
                ClickRow(Entries(form), 0);
                Click(form, "openToolStripButton");
                Type(form, "txtDAPct", "6.25", true);
                Type(form, "maskedTextBox1", "12/01/20");
                // The menu item saves just as the toolbar button does. The recycled percentage
                // keeps its stored 12.00, and two rows in all show the save updated the row rather
                // than adding one.
                Click(form, "saveToolStripMenuItem");
                form.Close();
            });
            Assert.Empty(messages);
            Assert.Contains("0010|2|12/01/20|6.25|12.00|", Table("RADA"));
            Assert.Equal(2, Rows("SELECT 1 FROM T_GARLAREL_PADJ_ASPHALT WHERE LN_ITM_NBR = '0010'").Count);
            Assert.Equal("0001|01|0010|403-0101|SUPERPAVE ASPHALT, 12.5MM|TON|12/01/20|6.25|12.00", GridRows(Grid("grdCurRADA"))[0]);
        }

        [Fact]
        public void DeleteAsksThenDeletesTheChosenRowAndTheLastTurnsBackIntoThePlaceholder()
        {
            TwoEntriesOn0010();
            System.Collections.Generic.List<string> rows = null;
            // Three deletes on the top row. "No" keeps sequence 2 and "Yes" deletes it. The second
            // "Yes" deletes sequence 1, now the only entry, which turns back into the undated zero
            // row instead of vanishing. Toolbar button and menu item are mixed.
            var messages = Setup("grdCurRADA", Placeholder, form =>
            {
                ClickRow(Entries(form), 0);
                Click(form, "DeleteToolStripButton");
                ClickRow(Entries(form), 0);
                Click(form, "deleteToolStripMenuItem");
                ClickRow(Entries(form), 0);
                Click(form, "DeleteToolStripButton");
                rows = GridRows(Entries(form));
                form.Close();
            }, "No", "Yes", "Yes");
            Assert.Equal("Do you want to Delete 11/01/20  Mix Design and Recycled Asphalt percentages for project 0001  line number 0010  item code 403-0101 ?", messages[0]);
            Assert.Equal(3, messages.Count);
            Assert.Equal("0010|1||0.00|0.00|", Table("RADA").Split('\n')[0]);
            Assert.Equal(new[] { "0.00|0.00|" }, rows);
            Assert.Equal("0001|01|0010|403-0101|SUPERPAVE ASPHALT, 12.5MM|TON||0.00|0.00", GridRows(Grid("grdCurRADA"))[0]);
        }

        [Fact]
        public void CloseAndClosingTheWindowAskToSavePendingChanges()
        {
            bool stillOpen = false;
            // The close button asks about the unsaved entry, and "No" leaves it unwritten. The
            // next Close asks again, and "Yes" saves the second entry while the window stays
            // visible. The final Close asks nothing, since only two messages are expected.
            var messages = Setup("grdCurRADA", Placeholder, form =>
            {
                NewEntry(form, "5.5", "10", "03/01/20");
                Click(form, "closeToolStripButton");
                NewEntry(form, "5.75", "11", "04/01/20");
                form.Close();
                stillOpen = form.Visible;
                form.Close();
            }, "No", "Yes");
            Assert.Equal(new[] { "Would you like to save changes before closing?", "Would you like to save changes before closing?" }, messages);
            Assert.True(stillOpen);
            Assert.Equal("0010|1|04/01/20|5.75|11.00|", Table("RADA").Split('\n')[0]);
        }

        [Fact]
        public void SaveRefusesBadPercentagesAndWritesNothing()
        {
            // Snapshot of every RADA row, compared after the form closes to show no refused entry
            // was written.
            string before = Table("RADA");
            var messages = Setup("grdCurRADA", ThreeEntries, form =>
            {
                // Ten pairs, each refused with one message answered "OK". The eleventh answer,
                // "No", declines saving when the form closes. Nothing is left, so every check runs
                // at save time.
                Click(form, "newToolStripButton");
                foreach (var entry in new[] { new[] { "", "10" }, new[] { "abc", "10" }, new[] { "0", "10" }, new[] { "100.5", "10" },
                    new[] { "5", "" }, new[] { "5", "x" }, new[] { "5", "-1" }, new[] { "5", "101" }, new[] { "5.555", "10" }, new[] { "5", "10.125" } })
                {
                    Type(form, "txtDAPct", entry[0]);
                    Type(form, "txtRAPct", entry[1]);
                    Type(form, "maskedTextBox1", "11/01/20");
                    Click(form, "saveToolStripButton");
                }
                form.Close();
            }, "OK", "OK", "OK", "OK", "OK", "OK", "OK", "OK", "OK", "OK", "No");
            Assert.Equal(before, Table("RADA"));
            Assert.Equal(new[] {
                " DA Value must be greater than zero.",
                "Invalid Mix Design Asphalt Percentage Entry; abcvalue must be zero or greater and less than 100",
                "Invalid Mix Design Asphalt Percentage Entry; 0.Value must be zero or greater and less than 100.",
                "Invalid Mix Design Asphalt Percentage Entry; 100.5.Value must be zero or greater and less than 100.",
                "Invalid Recycled Asphalt Percentage Entry; Value must be zero or greater and less than 100",
                "Invalid Recycled Asphalt Percentage Entry; xvalue must be zero or greater and less than 100 ",
                "Invalid Recycled Asphalt Percentage Entry; -1.Value must be zero or greater and less than 100. ",
                "Invalid Recycled Asphalt Percentage Entry; 101.Value must be zero or greater and less than 100. ",
                "Only 2 decimal places allowed for Recycled Aspahlt Percentage; 5.555",
                "Only 2 decimal places allowed for Recycled Aspahlt Percentage; 10.125",
                "Would you like to save changes before closing?" }, messages);
        }

        [Fact]
        public void SaveRefusesBadDatesAndWritesNothing()
        {
            string before = Table("RADA");
            // Tries each space-separated date on a new 0020 entry with valid percentages. Six
            // refusals are answered "OK", and the last answer declines saving on close.
            Func<string, System.Collections.Generic.List<string>> tryDates = dates => Setup("grdCurRADA", ThreeEntries, form =>
            {
                Click(form, "newToolStripButton");
                foreach (string date in dates.Split(' '))
                {
                    Type(form, "txtDAPct", "5.8");
                    Type(form, "txtRAPct", "20");
                    Type(form, "maskedTextBox1", date);
                    Click(form, "saveToolStripButton");
                }
                form.Close();
            }, "OK", "OK", "OK", "OK", "OK", "OK", "No");
            var messages = tryDates("13/45/20 06/01/20 05/01/20 02/01/20 08/01/20 10/01/20");
            Assert.Equal(before, Table("RADA"));
            Assert.Equal(new[] {
                "Invalid Mix Design Asphalt date entry; 13/45/20.Please enter with leading zeroes as; mm/dd/yy.",
                "Duplicate Mix Design Asphalt date entry; 06/01/20",
                "Invalid Mix Design Asphalt Date Entry; 05/01/20. Date must greater than previous; 06/01/20 when previous date has been used in adjustment(s) ",
                "Invalid Mix Design Asphalt Date Entry; 02/01/20. Date must greater than previous; 06/01/20 when previous date has been used in adjustment(s) ",
                "Date must be between Base Adjustment Date of; 01/15/20 and the first install date of; 03/01/20",
                "Mix Design Date cannot be used, DWR's with this date have already been adjusted under previous Mix Design Date ",
                "Would you like to save changes before closing?" }, messages);
        }

        [Fact]
        public void SaveRefusesADateBeforeThePriceAdjustmentBaseDate()
        {
            // The same early date is refused twice, with different messages: once on the undated
            // row, and again after the line has dated entries.
            var placeholder = Setup("grdCurRADA", Placeholder, form =>
            {
                NewEntry(form, "5", "10", "01/14/20");
                Click(form, "saveToolStripButton");
                form.Close();
            }, "OK", "No");
            // Runs between the two forms, so the second form loads the dated rows.
            TwoEntriesOn0010();
            var later = Setup("grdCurRADA", Placeholder, form =>
            {
                NewEntry(form, "5", "10", "01/14/20");
                Click(form, "saveToolStripButton");
                form.Close();
            }, "OK", "No");
            Assert.Equal("Invalid Mix Design Asphalt Date Entry; 01/14/20. Date must greater than or equal to Price Adjustments Base Date; 01/15/20", placeholder[0]);
            Assert.Equal("Date must be on or after Price Adj Base Date 01/15/20", later[0]);
            Assert.DoesNotContain("01/14/20", Table("RADA"));
        }

        [Fact]
        public void RowWhoseDateAnAdjustmentUsesCanBeNeitherOpenedNorDeleted()
        {
            var enabled = new System.Collections.Generic.List<string>();
            Setup("grdCurRADA", ThreeEntries, form =>
            {
                // Row 1, the older entry, is picked first, then row 0, the newest. Open and delete
                // are read from both the toolbar and the menu.
                foreach (int row in new[] { 1, 0 })
                {
                    ClickRow(Entries(form), row);
                    enabled.Add(string.Join("|", new[] { "openToolStripButton", "openToolStripMenuItem", "DeleteToolStripButton", "deleteToolStripMenuItem" }
                        .Select(item => ((ToolStripItem)Field(form, item)).Enabled)));
                }
                form.Close();
            });
            Assert.Equal(new[] { "False|False|False|False", "True|True|True|True" }, enabled);
        }

        [Fact]
        public void CalendarButtonFillsTheDateBox()
        {
            Setup("grdCurRADA", Placeholder, form =>
            {
                // The date box is left empty so that only the calendar fills it.
                NewEntry(form, "5", "10", "");
                PickDate(form, new DateTime(2020, 2, 3));
                Click(form, "saveToolStripButton");
                form.Close();
            });
            Assert.Equal("0010|1|02/03/20|5.00|10.00|", Table("RADA").Split('\n')[0]);
        }
    }
}
