/*
 * Drives the anti-strip invoice price form end to end: each test opens it by double-clicking row 0
 * (ANT3) or row 1 (ANT4) of the main window's anti-strip grid, acts inside a callback, and closes
 * it. Setup returns the text of every message box shown, and the strings passed after the callback
 * are the answers given to those boxes, in order. Checks then read the form's entries grid, the
 * ANT rows of the table, and the main grid, which must show the newest entry after a save or
 * delete. In the seeded data, ANT4 line item 0040 has one entry, sequence 1, dated 04/20/20 at
 * 2.10, and ANT3 has entries on 02/10/20 and 05/12/20.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PricPayAdj.Tests
{
    /// <summary>Anti-Strip Invoice Price Setup, opened from the main window's anti-strip list.</summary>
    public class AntiInvSetupTests : MainWindowTest
    {
        /// <summary>
        /// Rows of the main anti-strip grid that hold the seeded ANT3 and ANT4 line items.
        /// </summary>
        const int Ant3 = 0, Ant4 = 1;

        /// <summary>
        /// Starts a new entry, then types the date and the price; nothing is written until a save
        /// is clicked.
        /// </summary>
        static void NewEntry(Form form, string date, string price)
        {
            Click(form, "newToolStripButton");
            Type(form, "maskedTextBox1", date);
            Type(form, "txtAntiInvPric", price);
        }

        static int RowOf(Form form, string date)
        {
            // Gives the index of the first entries-grid row starting with the date, or -1 when no
            // row does.
            return GridRows(Entries(form)).FindIndex(r => r.StartsWith(date));
        }

        [Fact]
        public void ListsPricesNewestFirstUnderTheTypesCaptionAndFillsInTheFirst()
        {
            var seen = new System.Collections.Generic.List<string>();
            foreach (int row in new[] { Ant3, Ant4 })
                Setup("grdAntiInvPric", row, form =>
                {
                    // Each record joins the caption, price box, date box and entries grid. The
                    // expected values show that the form fills its boxes from the newest entry and
                    // lists entries newest first, and that the caption keeps a trailing space.
                    seen.Add(form.Text + "|" + ((Control)Field(form, "txtAntiInvPric")).Text + "|" + ((Control)Field(form, "maskedTextBox1")).Text
                        + "|" + string.Join(",", GridRows(Entries(form))));
                    form.Close();
                });
            Assert.Equal(new[] {
                "307 Anti-Strip Invoice Price Setup |1.40|05/12/20|05/12/20|1.40,02/10/20|1.25",
                "411 Anti-Strip Invoice Price Setup |2.10|04/20/20|04/20/20|2.10" }, seen);
        }

        [Fact]
        public void NewThenSaveInsertsTheNextSequence()
        {
            System.Collections.Generic.List<string> rows = null;
            var messages = Setup("grdAntiInvPric", Ant4, form =>
            {
                NewEntry(form, "07/01/20", "2.35");
                Click(form, "saveToolStripButton");
                rows = GridRows(Entries(form));
                form.Close();
            });
            Assert.Empty(messages);
            // The new entry takes sequence 2, one above the existing 04/20/20 entry, which is left
            // unchanged.
            Assert.Equal("0040|1|04/20/20|||2.10\n0040|2|07/01/20|||2.35", Table("ANT4"));
            Assert.Equal(new[] { "07/01/20|2.35", "04/20/20|2.10" }, rows);
            // The save reloaded the main grid, so its ANT4 row now shows the 07/01/20 entry as the
            // latest.
            Assert.Equal("0001|01|0040|411-0411|LIQUID ANTI-STRIP 411|ANT4|07/01/20|2.35", GridRows(Grid("grdAntiInvPric"))[Ant4]);
        }

        [Fact]
        public void LineItemWhoseEntriesAreGoneOpensEmptyAndTakesItsFirstEntry()
        {
            // With every row of line item 0040 removed, the form opens with no entries and the
            // first save gets sequence 1.
            Sql("DELETE FROM T_GARLAREL_PADJ_ASPHALT WHERE LN_ITM_NBR = '0040'");
            var messages = Setup("grdAntiInvPric", Ant4, form =>
            {
                NewEntry(form, "07/01/20", "2.35");
                Click(form, "saveToolStripButton");
                form.Close();
            });
            Assert.Empty(messages);
            Assert.Equal("0040|1|07/01/20|||2.35", Table("ANT4"));
        }

        [Fact]
        public void OpenThenSaveUpdatesTheChosenRowAndRemovesRowsWithNeitherDateNorPrice()
        {
            // Adds a sequence-2 row with no date and no price. After sequence 1 is edited, the
            // save leaves only that row, so the empty row is removed.
            Sql("INSERT INTO T_GARLAREL_PADJ_ASPHALT VALUES ('28002504', '0001', '0040', 'ANT4', 2, '01', '411-0411', 'LIQUID ANTI-STRIP 411', ' ', NULL, NULL, NULL, NULL)");
            var messages = Setup("grdAntiInvPric", Ant4, form =>
            {
                ClickRow(Entries(form), RowOf(form, "04/20/20"));
                Click(form, "openToolStripMenuItem");
                Type(form, "maskedTextBox1", "04/21/20");
                Type(form, "txtAntiInvPric", "2.15");
                Click(form, "saveToolStripMenuItem");
                form.Close();
            });
            Assert.Empty(messages);
            Assert.Equal("0040|1|04/21/20|||2.15", Table("ANT4"));
            Assert.Equal("0001|01|0040|411-0411|LIQUID ANTI-STRIP 411|ANT4|04/21/20|2.15", GridRows(Grid("grdAntiInvPric"))[Ant4]);
        }

        [Fact]
        public void DeleteAsksThenDeletesTheChosenRow()
        {
            Sql("INSERT INTO T_GARLAREL_PADJ_ASPHALT VALUES ('28002504', '0001', '0040', 'ANT4', 2, '01', '411-0411', 'LIQUID ANTI-STRIP 411', ' ', DATE '2020-07-01', 2.2, NULL, NULL)");
            System.Collections.Generic.List<string> rows = null;
            var messages = Setup("grdAntiInvPric", Ant4, form =>
            {
                ClickRow(Entries(form), RowOf(form, "07/01/20"));
                Click(form, "openToolStripButton");
                // The toolbar delete is answered No and leaves the row. The menu delete is
                // answered Yes and removes the 07/01/20 row, so the main grid falls back to
                // 04/20/20.
                Click(form, "DeleteToolStripButton");
                Click(form, "deleteToolStripMenuItem");
                rows = GridRows(Entries(form));
                form.Close();
            }, "No", "Yes");
            Assert.Equal(new[] { "Delete the selected record?", "Delete the selected record?" }, messages);
            Assert.Equal("0040|1|04/20/20|||2.10", Table("ANT4"));
            Assert.Equal(new[] { "04/20/20|2.10" }, rows);
            Assert.Equal("0001|01|0040|411-0411|LIQUID ANTI-STRIP 411|ANT4|04/20/20|2.10", GridRows(Grid("grdAntiInvPric"))[Ant4]);
        }

        [Fact]
        public void CloseAndClosingTheWindowAskToSavePendingChanges()
        {
            var messages = Setup("grdAntiInvPric", Ant4, form =>
            {
                NewEntry(form, "07/01/20", "2.35");
                // The toolbar close is answered No, so 07/01/20 is never written. Closing the
                // window is answered Yes, so 08/01/20 is saved and, as the only new row, takes
                // sequence 2.
                Click(form, "closeToolStripButton");
                NewEntry(form, "08/01/20", "2.45");
                form.Close();
            }, "No", "Yes");
            Assert.Equal(new[] { "Would you like to save changes before closing?", "Would you like to save changes before closing?" }, messages);
            Assert.Equal("0040|1|04/20/20|||2.10\n0040|2|08/01/20|||2.45", Table("ANT4"));
        }

        [Fact]
        public void SaveRefusesBadDatesAndPricesAndWritesNothing()
        {
            string before = Table("ANT%");
            var messages = Setup("grdAntiInvPric", Ant4, form =>
            {
                Click(form, "newToolStripButton");
                // Each pair fails one check in turn: an impossible date, the date of the existing
                // 04/20/20 entry, an empty price, a non-number, zero, and three decimals. Each
                // gets one message answered OK, and the final close prompt is answered No, so the
                // table comparison finds nothing written.
                foreach (var entry in new[] { new[] { "13/45/20", "2.50" }, new[] { "04/20/20", "2.50" }, new[] { "08/01/20", "" },
                    new[] { "08/01/20", "abc" }, new[] { "08/01/20", "0" }, new[] { "08/01/20", "2.505" } })
                {
                    Type(form, "maskedTextBox1", entry[0]);
                    Type(form, "txtAntiInvPric", entry[1]);
                    Click(form, "saveToolStripButton");
                }
                form.Close();
            }, "OK", "OK", "OK", "OK", "OK", "OK", "No");
            Assert.Equal(before, Table("ANT%"));
            Assert.Equal(new[] {
                "Invalid Anti-Strip invoice date entry;  13/45/20",
                "Duplicate Anti-Strip date entry; 04/20/20",
                "Invalid Anti-Strip Invoice Price Entry;  value must be numeric dollar amount ",
                "Invalid Anti-Strip Invoice Price Entry; abc value must be numeric dollar amount ",
                "Invalid Anti-Strip Invoice Price Entry; 0 value must be non-Zero value. ",
                "Only 2 decimal places allowed for Invoice Price; 2.505",
                "Would you like to save changes before closing?" }, messages);
        }

        [Fact]
        public void EntryWhoseDateAnAdjustmentOfItsTypeUsesIsLocked()
        {
            var states = new System.Collections.Generic.List<string>();
            Setup("grdAntiInvPric", Ant3, form =>
            {
                foreach (string date in new[] { "02/10/20", "05/12/20" })
                {
                    ClickRow(Entries(form), RowOf(form, date));
                    states.Add(string.Join("|", new[] { "openToolStripButton", "openToolStripMenuItem" }.Select(item => ((ToolStripItem)Field(form, item)).Enabled))
                        + "|" + ((Control)Field(form, "maskedTextBox1")).Enabled);
                }
                form.Close();
            });
            // The 02/10/20 ANT3 entry has both open items and the date box disabled, while the
            // 05/12/20 entry keeps all three enabled.
            Assert.Equal(new[] { "False|False|False", "True|True|True" }, states);
        }

        [Fact]
        public void CalendarButtonFillsTheDateBox()
        {
            Setup("grdAntiInvPric", Ant4, form =>
            {
                Click(form, "newToolStripButton");
                // The date picked from the calendar lands in the date box as 09/14/20 and is saved
                // with the typed price.
                PickDate(form, new DateTime(2020, 9, 14));
                Type(form, "txtAntiInvPric", "2.40");
                Click(form, "saveToolStripButton");
                form.Close();
            });
            Assert.Contains("0040|2|09/14/20|||2.40", Table("ANT4"));
        }
    }
}
