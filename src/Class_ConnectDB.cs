/*
 * Builds the Oracle connection string and stores it in Globals.gStrConnectionString.
 * get_connection first scans C:\smapp\smapp.ini for the ServerDir entry to find plugins.dat. It
 * then reads the user name, data source and encrypted password from that file's PLUG-IN section
 * into the static fields. The password is decrypted with the native PSWRD_Decrypt before the three
 * values are joined.
 */
using System;
using System.Text;
using System.Data.OracleClient;
using System.IO;
using System.Runtime.InteropServices;

namespace PricPayAdj
{
    public class Class_ConnectDB
    {
        /// <summary>
        /// Path to plugins.dat; set by get_dbiniLocation and null until then, so
        /// get_connectParameters must run after it.
        /// </summary>
        static string strDBINIFile;
        static String strUID;
        static String strPWD;
        static String strDSN;

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, string lpReturnedString, int nSize, string lpFileName);

        [DllImport("PsswrdDecr.dll")]
        public static extern int PSWRD_Decrypt( string strEncr, StringBuilder strDecr);

        public static void get_connection()
        {
            //get smapp.ini file location
            get_dbiniLocation();

            // get database ini parameters 
            get_connectParameters();

            // prepare and set global variable for connection string 
            String connectionString = "Data Source=" + strDSN + ";User Id=" + strUID + ";Password=" + strPWD;
            Globals.gStrConnectionString = connectionString;
        }

        public static void get_dbiniLocation() {

            using (StreamReader sr = new StreamReader(@"C:\smapp\smapp.ini"))
            {
                while (sr.Peek() >= 0)
                {
                    String line = sr.ReadLine();
                    line = line.Replace(" ", "");
                    int length = line.Length;

                    if (length > 9)
                    {
                        // Spaces are stripped first, so "ServerDir = C:\srv" becomes
                        // "ServerDir=C:\srv"; skipping index 9 leaves "C:\srv", which gets
                        // "\plugins.dat" appended. A later ServerDir line overwrites an earlier
                        // one.
                        if (line.Substring(0, 9) == "ServerDir")
                        {
                            strDBINIFile = line.Substring(10, (length - 10));
                            strDBINIFile = strDBINIFile.Replace(" ", string.Empty) + @"\plugins.dat";
                        }

                    }
                }
                sr.Close();
            }
        }

        public static void get_connectParameters()
        {
            String ReturnString = "".PadLeft(1028);
            int StringLength = ReturnString.Length;
            int intlength;
            // Opening the file makes a missing plugins.dat throw here rather than letting the
            // profile reads fall back to their empty defaults.
            FileStream fs = new FileStream(strDBINIFile, FileMode.Open, FileAccess.Read);

            // Each call returns the number of characters copied, so Substring trims the padded
            // buffer to the value; a missing key yields an empty string.
            intlength = GetPrivateProfileString("PLUG-IN", "UserName", "", ReturnString, StringLength, strDBINIFile);
            strUID = ReturnString.Substring(0, intlength);

            intlength = GetPrivateProfileString("PLUG-IN", "DBString", "", ReturnString, StringLength, strDBINIFile);
            strDSN = ReturnString.Substring(0, intlength);

            intlength = GetPrivateProfileString("PLUG-IN", "Password", "", ReturnString, StringLength, strDBINIFile);
            strPWD = ReturnString.Substring(0, intlength);

            StringBuilder decrString = new StringBuilder(1028);
            PSWRD_Decrypt(strPWD, decrString);
            strPWD = decrString.ToString();
            // Keeps only the first seven decrypted characters; a shorter result throws.
            strPWD = strPWD.Substring(0, 7);

            fs.Close();
        }
    }
}
