/*
 * Sets up a PostgreSQL sample database, the start-up files and the program's globals before each
 * test, and gives tests reflection helpers that reach the program's private fields and methods and
 * its controls' protected events. ProgramTest's constructor writes the ini files, reloads the
 * tables from stubs/sample_data.sql and connects the program. Its static helpers run SQL and read
 * query or grid rows as '|'-joined text. Screen answers the modal windows an action opens: a
 * WinForms timer keeps polling the open forms while the action is blocked, and each new visible
 * form takes the next queued answer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PricPayAdj.Tests
{
    /// <summary>
    /// The sample database and the start-up files, laid anew for each test class.
    /// </summary>
    public abstract class ProgramTest
    {
        /// <summary>
        /// Resolved once per run by walking up from the test binaries to the first directory that
        /// holds db/schema.sql. The sample data file is read relative to it.
        /// </summary>
        protected static readonly string Root = FindRoot();
        /// <summary>
        /// The contract number the tests put in the program's globals and pass to its start. The
        /// rows the tests insert carry the same number.
        /// </summary>
        protected const string Contract = "28002504";

        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one. The start
        /// files are written first because get_connection, the last step, builds the program's
        /// connection string from them.
        /// </summary>
        protected ProgramTest()
        {
            WriteStartFiles(Setting("PRICPAYADJ_DB_PASSWORD", "Smapp01"));
            // The tables are emptied before the sample data loads, all sent as one command. Every
            // test therefore starts from the same rows, whatever an earlier test wrote.
            Sql("DELETE FROM T_GARLAREL_PLUGIN_VERSION; DELETE FROM T_CONT; DELETE FROM T_USER_G; DELETE FROM PC_USER_DEF; "
                + "DELETE FROM T_GARLAREL_PADJ_ASPHALT; DELETE FROM T_GARLAREL_PADJ_ITM; DELETE FROM T_GARLAREL_PADJ_DWR_ITM;"
                + File.ReadAllText(Path.Combine(Root, "stubs", "sample_data.sql")));
            // Leaves the program as if started for the contract by a user with update rights. A
            // test that needs something else changes these afterwards.
            Globals.gStrContract = Contract;
            Globals.gStrUIDName = "JSMITH John Smith";
            Globals.gbUpdateRights = true;
            Class_ConnectDB.get_connection();
        }

        /// <summary>
        /// A variable that is set but empty comes back as the empty string. Only an unset one falls
        /// back.
        /// </summary>
        protected static string Setting(string name, string fallback)
        {
            return Environment.GetEnvironmentVariable(name) ?? fallback;
        }

        /// <summary>
        /// File.WriteAllText does not create the folders under C:\smapp, so they must already
        /// exist. smapp.ini points ServerDir at the folder holding plugins.dat, whose DBString has
        /// the form host:port/database. It is built from the same settings Open uses, so the
        /// program and the harness reach one database.
        /// </summary>
        protected static void WriteStartFiles(string password)
        {
            File.WriteAllText(@"C:\smapp\smapp.ini", "[SMAPP]\r\nServerDir = C:\\smapp\\server\r\n");
            File.WriteAllText(@"C:\smapp\server\plugins.dat", "[PLUG-IN]\r\nUserName=" + Setting("PRICPAYADJ_DB_USER", "smapp")
                + "\r\nDBString=" + Setting("PRICPAYADJ_DB_HOST", "localhost") + ":" + Setting("PRICPAYADJ_DB_PORT", "5432") + "/"
                + Setting("PRICPAYADJ_DB", "pricpayadj") + "\r\nPassword=" + password + "\r\n");
        }

        /// <summary>
        /// If no ancestor holds db/schema.sql, GetDirectoryName returns null at the drive root and
        /// Path.Combine then throws, which fails the class's static initialisation.
        /// </summary>
        static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "db", "schema.sql")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return dir;
        }

        static NpgsqlConnection Open()
        {
            var conn = new NpgsqlConnection("Host=" + Setting("PRICPAYADJ_DB_HOST", "localhost") + ";Port=" + Setting("PRICPAYADJ_DB_PORT", "5432")
                + ";Database=" + Setting("PRICPAYADJ_DB", "pricpayadj") + ";Username=" + Setting("PRICPAYADJ_DB_USER", "smapp")
                + ";Password=" + Setting("PRICPAYADJ_DB_PASSWORD", "Smapp01"));
            conn.Open();
            return conn;
        }

        /// <summary>
        /// Several statements separated by semicolons run as one command, as the constructor's
        /// reset needs. Each call opens and disposes its own connection.
        /// </summary>
        protected static void Sql(string sql)
        {
            using (var conn = Open())
                new NpgsqlCommand(sql, conn).ExecuteNonQuery();
        }

        /// <summary>The rows of a query, each as its columns' text joined by '|'.</summary>
        protected static List<string> Rows(string sql)
        {
            // A NULL column reads as an empty field, because DBNull converts to an empty string.
            // For example, "0010|1||0.00|0.00|" has a NULL date and a NULL last column, and its
            // numeric columns keep their stored two decimals.
            var rows = new List<string>();
            using (var conn = Open())
            using (var reader = new NpgsqlCommand(sql, conn).ExecuteReader())
                while (reader.Read())
                    rows.Add(string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(i => Text(reader.GetValue(i)))));
            return rows;
        }

        static string Text(object value)
        {
            // Dates take the two-digit-year form the grids show, so table and grid text compare
            // directly. Other values use the invariant culture, so decimals keep '.' on any
            // locale.
            return value is DateTime ? ((DateTime)value).ToString("MM/dd/yy") : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        protected static object Field(object owner, string name)
        {
            // Passing a Type reads a static field, and passing an object reads an instance field.
            // A name that matches no field makes GetField return null, and the next call then
            // throws NullReferenceException.
            Type type = owner as Type ?? owner.GetType();
            return type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .GetValue(owner is Type ? null : owner);
        }

        /// <summary>
        /// Uses the same owner rule as Field. Tests use it to raise a control's protected On...
        /// methods, which fire the handlers a user action would, and StartTests uses it to reach
        /// Program's static methods.
        /// </summary>
        protected static object Call(object owner, string name, params object[] args)
        {
            Type type = owner as Type ?? owner.GetType();
            try
            {
                return type.GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                    .Invoke(owner is Type ? null : owner, args);
            }
            catch (TargetInvocationException e)
            {
                // Unwrapping lets a failing test report the program's own exception type and
                // message.
                throw e.InnerException;
            }
        }

        /// <summary>Clicks a menu item or toolbar button as a user can: only when it is enabled.</summary>
        protected static void Click(object form, string item)
        {
            // The enabled check makes a test fail where a user could not press the item, rather
            // than running its handler anyway.
            var control = (ToolStripItem)Field(form, item);
            Assert.True(control.Enabled, item + " is disabled");
            control.PerformClick();
        }

        /// <summary>Picks a row of a grid as a mouse click on it does.</summary>
        protected static void ClickRow(DataGridView grid, int row, string gridEvent = "OnCellClick")
        {
            // DataGridView refuses an invisible current cell, so the first visible column is used.
            // The cell is set before the event is raised, so handlers that read CurrentCell or
            // CurrentRow see the picked row.
            int col = grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index;
            grid.CurrentCell = grid.Rows[row].Cells[col];
            Call(grid, gridEvent, new DataGridViewCellEventArgs(col, row));
        }

        /// <summary>
        /// Only visible cells count, each taken as its FormattedValue, giving the text a user sees,
        /// e.g. "5.75|25.25|09/01/20".
        /// </summary>
        protected static List<string> GridRows(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Where(c => c.Visible).Select(c => Convert.ToString(c.FormattedValue))))
                .ToList();
        }
    }

    /// <summary>
    /// Answers the windows that open while an action runs, as a user at the screen would: each
    /// message box gets the next answer (Yes, No or OK), a save-file dialog gets the next answer as
    /// the file name, and another form is handed to the next answer, an action.
    /// </summary>
    public sealed class Screen
    {
        /// <summary>
        /// Each entry is a DialogResult name, a file path or an Action&lt;Form&gt;. Their order
        /// must match the order in which the windows appear.
        /// </summary>
        readonly Queue<object> answers;
        readonly HashSet<Form> handled = new HashSet<Form>();
        public readonly List<string> Messages = new List<string>();
        public readonly List<Form> Unexpected = new List<Form>();
        int acting;

        public Screen(params object[] answers) { this.answers = new Queue<object>(answers); }

        public void Run(Action action)
        {
            // Forms open before the action, such as the main window, are never taken for the
            // action's windows.
            handled.UnionWith(Application.OpenForms.Cast<Form>());
            Watch(action);
            // Fails when the action ended before every queued answer found a window, and lists the
            // messages seen so far.
            Assert.True(answers.Count == 0, answers.Count + " windows not shown; messages: " + string.Join(" / ", Messages));
        }

        /// <summary>A timer does not tick again while its own tick runs, so each wait gets one of its own.</summary>
        void Watch(Action action)
        {
            // A WinForms timer ticks on the UI thread through whatever message loop is pumping. It
            // therefore still fires while the action is blocked inside a modal dialog or message
            // box.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) => Look();
            timer.Start();
            // The timer is stopped and disposed even when the action throws, so no later tick
            // answers another test's windows.
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        void Look()
        {
            // The list is copied first because answering or closing forms changes
            // Application.OpenForms during the loop. A form that is not yet visible is skipped and
            // caught on a later tick.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                // While an action runs, a window with no answer left is the action's own to answer.
                if (!form.Visible || handled.Contains(form) || (answers.Count == 0 && acting > 0))
                    continue;
                handled.Add(form);
                // A window with no answer left is closed so the action can go on, and kept in
                // Unexpected for the caller to check.
                if (answers.Count == 0)
                {
                    Unexpected.Add(form);
                    form.Close();
                    continue;
                }
                object answer = answers.Dequeue();
                Type type = form.GetType();
                // Message boxes appear as a form of this type whose private fields hold the text
                // and the buttons. The answer must then be a string naming a DialogResult, or
                // Enum.Parse or the cast throws. The button is matched by its result or by its
                // caption without the '&' mnemonic marker.
                if (type.Name == "MessageBoxForm")
                {
                    Messages.Add((string)type.GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                    var result = (DialogResult)Enum.Parse(typeof(DialogResult), (string)answer);
                    ((Button[])type.GetField("buttons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form))
                        .First(b => b != null && (b.DialogResult == result || b.Text.Replace("&", "") == (string)answer)).PerformClick();
                }
                else if (answer is string)
                {
                    SaveAs(form, (string)answer);
                }
                else
                {
                    // This timer is stuck in its own tick while the action runs, so the nested
                    // Watch starts another one. Answers still queued here go to windows the action
                    // itself raises, such as the "Yes" and "No" strings that follow a scenario in
                    // Setup.
                    acting++;
                    try { Watch(() => ((Action<Form>)answer)(form)); }
                    finally { acting--; }
                }
            }
        }

        /// <summary>
        /// Types the path into the last control whose type is exactly ComboBox, so derived combo
        /// boxes are left out, then presses the button captioned "Save". A dialog without such
        /// controls makes Last or First throw.
        /// </summary>
        static void SaveAs(Form dialog, string path)
        {
            Control[] all = Descendants(dialog).ToArray();
            all.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = path;
            all.OfType<Button>().First(b => b.Text == "Save").PerformClick();
        }

        /// <summary>
        /// Walks the tree depth first, yielding each control before its own children.
        /// </summary>
        static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control c in Descendants(child))
                    yield return c;
            }
        }
    }
}
