/*
 * Starts the program from two command-line arguments, a contract id and a user id, and prepares
 * shared state in Globals before opening the PricPayAdj_tabs form. The steps run in a fixed order:
 * obtain the connection, compare the plug-in version with the database and stop on a mismatch,
 * read the contract's unit-system indicator, load the user's rights and display name, clear two
 * calculation flags, then block in Application.Run until the form closes. Each query opens its own
 * OracleConnection from Globals.gStrConnectionString and binds its values as parameters.
 */
using System;
using System.Windows.Forms;
using System.Data.OracleClient;

namespace PricPayAdj
{
    static class Program
    {
       
        #region Main
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread, hence the STAThread
        /// attribute.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {

            // With fewer than two arguments the array index throws before any database work; both
            // values are trimmed so stray spaces do not reach the bind parameters.
            Globals.gStrContract = args[0].Trim();   // ex., "28002504"  
            Globals.gStrUID = args[1].Trim(); 
            
            // Called first because every query below builds its connection from
            // Globals.gStrConnectionString.
            Class_ConnectDB.get_connection();

            // On a mismatch Check_Version has already shown its message, and returning here ends
            // the process without opening the form.
            if (!Check_Version())
                return;

            //Determine if Contract units are imperial or Metric           
            Globals.gStrSQL1 = "select cont_unt_sys_ind from t_cont where cont_id = :cont_id";

            using (var conn = new OracleConnection(Globals.gStrConnectionString))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = Globals.gStrSQL1;
                cmd.Parameters.AddWithValue("cont_id", Globals.gStrContract);
                OracleDataReader reader = cmd.ExecuteReader();
                // If several rows came back the last one would win; with none, gsUnitSys keeps its
                // previous value, which is null at startup.
                while (reader.Read())
                {
                    Globals.gsUnitSys = reader["cont_unt_sys_ind"].ToString();
                }
                conn.Close();
            }

            //Get user name and rights
            GetUserNameNRights();

            Globals.gbCalcErr = false;
            Globals.gbAllowEstAppr = false;
          
            // Blocks until the form closes, after which Main returns and the process exits.
            Application.Run(new PricPayAdj_tabs());

        } //end of main

        /// <summary>
        /// Returns true only when the trimmed version stored for this plug-in equals the trimmed
        /// Application.ProductVersion, and also stores the database value in Globals.gsVersion.
        /// </summary>
        private static System.Boolean Check_Version()
        {
            //Check the current database version of this plug-in versus the installed version. They should match.

            String strSQL, strVersion, Cur_Version, strPlugin_Id;
            System.Boolean Results = true;

            OracleConnection conn = new OracleConnection(Globals.gStrConnectionString);
            conn.Open();

            //Get current assembly
            strPlugin_Id = Application.ProductName;
            
            // Application.ProductName comes from the assembly's product attribute, so that
            // attribute is the key looked up in the version table.
            strSQL = "select version from t_garlarel_plugin_version where plugin_id = :plugin_id";
            var cmd = conn.CreateCommand();
            cmd.CommandText = strSQL;
            cmd.Parameters.AddWithValue("plugin_id", strPlugin_Id);
            OracleDataReader reader = cmd.ExecuteReader();
            // With no row for this plug-in id the database version is empty, so the mismatch
            // message below is shown.
            strVersion = reader.Read() ? reader.GetString(0).Trim() : "";
            Globals.gsVersion = strVersion;  // Used for Status form

            Cur_Version = Application.ProductVersion.Trim();

            // The comparison is exact, so the two strings must match character for character,
            // including the number of version parts.
            if (strVersion != Cur_Version)
            {
                MessageBox.Show("The version of the plugin " + Cur_Version + " does not match the database version " + strVersion + " Please contact your regional support.");
                Results = false;
            }

            reader.Close();
            conn.Close();

            return Results;
        }

        /// <summary>
        /// Sets Globals.gbUpdateRights and Globals.gStrUIDName from two queries, each on its own
        /// connection.
        /// </summary>
        private static void GetUserNameNRights()
        {
            // Reset first so the flag is true only when this run's query finds an OSTAFF group.
            Globals.gbUpdateRights = false;

            String GrpID, UserIDName;
            System.Boolean UserIDNameExist;
            String strSQL;

            strSQL = "Select GRP_ID FROM T_USER_G Where CMS_UID = :cms_uid ";

            OracleConnection conn = new OracleConnection(Globals.gStrConnectionString);
            conn.Open();

            //Get group ID associate with that ID
            var cmd = conn.CreateCommand();
                cmd.CommandText = strSQL;
                cmd.Parameters.AddWithValue("cms_uid", Globals.gStrUID);
                OracleDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    GrpID = reader["GRP_ID"].ToString();
                    // Every group row is checked and one matching row is enough; the match is
                    // case-sensitive after trimming.
                    if (GrpID.Trim() == "OSTAFF")
                    {                       
                        Globals.gbUpdateRights = true;
                    }
                }

            conn.Close();


            strSQL = "Select USER_NM From PC_USER_DEF Where USER_ID = :user_id ";

            OracleConnection conn2 = new OracleConnection(Globals.gStrConnectionString);   //had to do this way because driver doesn't appear to support two sessions one one connection
            //Get the user name
            conn2.Open();

                var cmd2 = conn2.CreateCommand();
                cmd2.CommandText = strSQL;
                cmd2.Parameters.AddWithValue("user_id", Globals.gStrUID);
                OracleDataReader reader2 = cmd2.ExecuteReader();
                // HasRows decides between the name lookup and the fallback name without reading a
                // row.
                UserIDNameExist = reader2.HasRows;
                UserIDName = "";
                if (UserIDNameExist)
                {
                    // Only the first row is read; any further rows for the same user id are
                    // ignored.
                    reader2.Read();
                    UserIDName = reader2["USER_NM"].ToString();
                    // A null USER_NM reads as DBNull, whose ToString is empty, so it also falls
                    // back to smcreatr.
                    if (UserIDName == "")
                    {
                        UserIDName = "smcreatr";   // if no name found , use this default name
                        Globals.gStrUIDName = Globals.gStrUID + " " + UserIDName;
                    }
                    else
                    {
                        Globals.gStrUIDName = Globals.gStrUID + " " + UserIDName;
                    }
                }
                else
                {
                   UserIDName = "smcreatr";
                   Globals.gStrUIDName = Globals.gStrUID + " " + UserIDName;
                }

                conn2.Close();

        }
       #endregion

    }
}
