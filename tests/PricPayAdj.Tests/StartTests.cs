/*
 * Runs the program's start, Program.Main with contract and user id arguments, through reflection.
 * It checks the globals the start sets, the connection string built from the start files, the
 * refusal of a plugin version that differs from the database's, and a user without a group.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PricPayAdj.Tests
{
    /// <summary>The start: connection settings, version check, contract and user rights.</summary>
    public class StartTests : ProgramTest
    {
        /// <summary>
        /// Looked up by name in the assembly that defines Globals, so Call can reach its static
        /// methods.
        /// </summary>
        static readonly System.Type ProgramClass = typeof(Globals).Assembly.GetType("PricPayAdj.Program");

        static void Main(params string[] args)
        {
            // Wrapping the string array in an object array makes Invoke pass it as Main's one
            // parameter rather than as separate arguments.
            Call(ProgramClass, "Main", new object[] { args });
        }

        [Fact]
        public void StartOpensTheMainWindowForAnOstaffUser()
        {
            string caption = null;
            int mixDesignRows = -1;
            // The only answer is an action that receives the main window Main shows. It reads the
            // caption and the list, then closes the window so Main returns. The user id is passed
            // with spaces around it.
            new Screen((System.Action<Form>)(form =>
            {
                caption = form.Text;
                mixDesignRows = ((DataGridView)Field(form, "grdCurRADA")).RowCount;
                form.Close();
            })).Run(() => Main(Contract, " JSMITH "));

            Assert.Equal("JSMITH John Smith", Globals.gStrUIDName);
            Assert.True(Globals.gbUpdateRights);
            Assert.Equal("E", Globals.gsUnitSys);
            Assert.Contains(Contract, caption);
            Assert.Contains("JSMITH John Smith", caption);
            Assert.Equal(2, mixDesignRows);
            Assert.Equal(20200115, Globals.glPAJBDt);
        }

        [Fact]
        public void ConnectionStringComesFromSmappIniAndPluginsDat()
        {
            // A different password is written before the connection string is rebuilt. Host, port,
            // database and user come from the same settings.
            WriteStartFiles("Smapp01-and-more");
            Class_ConnectDB.get_connection();
            Assert.Equal("Data Source=" + Setting("PRICPAYADJ_DB_HOST", "localhost") + ":" + Setting("PRICPAYADJ_DB_PORT", "5432") + "/"
                + Setting("PRICPAYADJ_DB", "pricpayadj") + ";User Id=" + Setting("PRICPAYADJ_DB_USER", "smapp") + ";Password=Smapp01",
                Globals.gStrConnectionString);
        }

        [Fact]
        public void VersionThatDiffersFromTheDatabaseOrIsMissingIsRefusedAndNoWindowOpens()
        {
            Sql("UPDATE T_GARLAREL_PLUGIN_VERSION SET VERSION = '0.9.9'");
            // One "OK" answers the mismatch message, and Single shows it was the only one.
            var screen = new Screen("OK");
            screen.Run(() => Main(Contract, "JSMITH"));
            Assert.Equal("The version of the plugin 1.0.0 does not match the database version 0.9.9 Please contact your regional support.",
                screen.Messages.Single());
            Assert.Equal("0.9.9", Globals.gsVersion);

            // With no version row, the message shows an empty database version.
            Sql("DELETE FROM T_GARLAREL_PLUGIN_VERSION");
            var missing = new Screen("OK");
            missing.Run(() => Main(Contract, "JSMITH"));
            Assert.Equal("The version of the plugin 1.0.0 does not match the database version  Please contact your regional support.",
                missing.Messages.Single());
        }

        [Fact]
        public void UserWithoutGroupIsReadOnlyAndGetsTheDefaultName()
        {
            // Runs the start steps one at a time: the version check, then the rights lookup for a
            // user id that has no group.
            Call(ProgramClass, "Check_Version");
            Globals.gStrUID = "GUEST1";
            Call(ProgramClass, "GetUserNameNRights");
            Assert.False(Globals.gbUpdateRights);
            Assert.Equal("GUEST1 smcreatr", Globals.gStrUIDName);
        }
    }
}
