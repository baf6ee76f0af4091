/*
 * Holds the program's shared state as public static fields that any code reads and writes
 * directly, with no locking or accessor logic, so a value lasts for the life of the process until
 * something overwrites it. Program.Main fills the contract id, user id, unit system, display name,
 * update rights and version before the main form opens; every other field starts at its type's
 * default (0, false, null or DateTime.MinValue). Two static helpers turn a year-month-day digit
 * number into a DateTime and test whether a value parses as a number, and an instance method tests
 * whether a string converts to a date.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PricPayAdj
{

    
    public class Globals
        
    {
       
        #region CommonUsedValues
        /// <summary>
        /// Every OracleConnection in Program is built from this string, so it must hold a usable
        /// value before the first query; Main calls Class_ConnectDB.get_connection before any of
        /// them.
        /// </summary>
        public static string gStrConnectionString; 
        public static bool Boolean;
        public static int giAntiRow;   // current row selected on grid (zero based)
        public static int giAntiInvPricMaxRow; // total of rows (contract info)
        public static string gsAntiType; // currently selected 307 or 411 adjustment type
        public static string gsAntiType4Updt;  // currently selected 307 or 411 adjustment type  A/U/U2/77 DB Updt only
        public static DateTime gdtAntiInvDate;
        /// <summary>
        /// Despite the gi prefix these two are doubles, so fractional percentages are kept without
        /// rounding.
        /// </summary>
        public static double giDAPct;
        public static double giRAPct;
        public static int Integer;
        #endregion


        #region CommonVariables
        public static String gsMo;
        public static String gsDay;
        public static String gsYr;

        public static String gsSYBDate;  // Start Year Before
        public static String gsSYBBegDate;
        public static String gsSYBEndDate;

        
        public static String gsDBMS; //database management system [ORACLE or SQLSRVR] Add for multi database
        //Read
        public static string gsFUELIndex;   //Expiration Date for Fuel Index  
        public static string gsBitIndex;
        public static string gs307Index;
        public static string gs411Index;
        public static bool gbAdjustmentsProcessed;
        
        //Variables for UnMatched Adjustments
        public static string gsUseACPrjNbr;         //Must be declared here - query over V6 a few times otherwise
        public static string gsUseACLnItmNbr;       //Must be declared here - query over V6 a few times otherwise
        public static long glUseACDate;            //Must be declared here - query over V6 a few times otherwise
        /// <summary>
        /// Despite the gs prefix these percentages are floats, not strings.
        /// </summary>
        public static float gsUseRAPct;             //Must be declared here - query over V6 a few times otherwise
        public static float gsUseDAPct;             //Must be declared here - query over V6 a few times otherwise

        //Progress Payment Grid  
        public static string gsPGType4Updt;  // currently selected ProgressPayment grid (7022,7622,8222)  A /U  DB Updt only
        public static int giPGCnt;    

        //Misc
        public static String gsCommaDelimited;
        public static int giACRow;
        public static double gSngDAPct;

        #endregion

        #region CommonlyUsedData
        /// <summary>
        /// Starts at 0 like every static int here until some code assigns it.
        /// </summary>
        public static int giACSeqNbr;
        #endregion    
        

        #region Check Items/flags
        /// <summary>
        /// These flags start false as static bools, and nothing in Program sets them, so each stays
        /// false until other code changes it.
        /// </summary>
        public static bool gbOk2Save;
        public static bool gbDeleteRADA;
        public static bool gbRemovePrevAdj;
        public static bool gbCalc;  // if no errors found on calculation
        #endregion


        #region ApprovedAdjustmentsUsedInCode
        //ApprAdjInCode  Grid   
        public static int giGrdACSeqNbr;

        #endregion


        #region GlobalData
        public static int giSeqNbr;
        /// <summary>
        /// The array fields in this region are declared but never allocated here, so each is null
        /// until some code assigns an array to it; indexing one before that throws
        /// NullReferenceException.
        /// </summary>
        public static string[] gStrEstNbr;
        public static string gCurrentStrEstNbr;
        public static string[] gStrEstStatus;
        public static long[] glEstPrdBegDt;
        public static string[] gStrEstType;
        /// <summary>
        /// Counts such as this are plain ints kept apart from any array's Length, so code that
        /// fills an array has to set the matching count itself or loops driven by the count will
        /// run past or short of the data.
        /// </summary>
        public static int giIndxCnt;
        public static int giFUELPrdCnt;
        public static long[] glFUELPrdBegDt;
        public static long[] glFUELPrdEndDt;
        public static long[] glEstPrdEndDt;
        public static long[] glFuelIndxDt;
        public static double[] gsFuelIndxVal;
        public static double[] gsFuelIndxValChng;
        public static string[] gStrEstPrdBegDt;
        public static string[] gStrEstPrdEndDt;
        public static double[] glBITMIndxBegDt;
        public static long[] glBITMIndxEndDt;
        public static double[] gsBITMIndxVal;
        public static double[] gsBITMIndxValChng;
        public static double[] gsBITMIcMinusIb;
        public static float gsRAValue;
        public static float gsDAValue;
        public static DateTime gdtRADt;
        public static DateTime ggdtDADt;
        public static DateTime gdtAsphaltDate;
        public static double[] gsFuelcMinusIb;
        public static int giANTI307IndxCnt;
        public static int giANTI307PrdCnt;
        public static long[] glANTI307PrdBegDt;
        public static long[] glANTI307PrdEndDt;
        public static long glANTI307IndxDt;
        public static long[] gsANTI307IndxVal;
        public static int giANTI411IndxCnt;
        public static int giANTI411PrdCnt;
        public static long[] glANTI411PrdBegDt;
        public static long[] glANTI411PrdEndDt;
        public static long[] glANTI411IndxDt;
        public static long[] gsANTI411IndxVal;
        public static float gsAntiPrice;
        public static DateTime gdtAntiDate;
        public static string gStrAnti307PrjNbr;
        public static string gStrAnti307CatgNbr;
        public static string gStrAnti307lnItmNbr;
        public static int giAnti307PrjCatgCnt;
        public static string gStrAnti411PrjNbr;
        public static string gStrAnti411CatgNbr;
        public static string gStrAnti411lnItmNbr;
        public static int giAnti411PrjCatgCnt;
        public static string gStrFuelPrjNbr;
        public static string gStrBITMPrjNbr;
        public static string gStr307PrjNbr;
        public static string gStr411PrjNbr;
        public static string gStrFuelCatgNbr;
        public static string gStrBITMCatgNbr;
        public static string gStr307CatgNbr;
        public static string gStr411CatgNbr;
        public static string gStrFuelLnItmNbr;
        public static string gStrBITMLnItmNbr;
        public static string gStr307LnItmNbr;
        public static string gStr411LnItmNbr;
        /// <summary>
        /// Message texts and their count are separate fields, so the count is what tells how many
        /// entries of the array are in use.
        /// </summary>
        public static string[] gStrMsg;
        public static int gStrMsgCnt;
        /// <summary>
        /// Main sets both flags to false just before Application.Run, so the form always starts
        /// with them cleared.
        /// </summary>
        public static bool gbCalcErr;
        public static bool gbAllowEstAppr;
        public static int giFuelPrjCatgCnt;
        public static int giBITMPrjCatgCnt;
        public static int gi307PrjCatgCnt;
        public static int gi411PrjCatgCnt;
        public static int giEstCnt;
        public static int giFndxCnt;
        public static int giBndxCnt;
        public static int giRADACnt;
        public static string gStrCatgNbr;
        public static float gsngPrevTotAmtUsed;
        public static float gsngCurAmtUsed;
        public static int giContFundSn;
        public static double gsTotShortageAmtPaid;
        public static string gStrFundSrcCd;
        public static string gsFedAidFundInd;
        public static string gsLnItmNbr;
        public static DateTime gDateEstPrdBegDt;
        public static DateTime gDateEstPrdEndDt;
        public static DateTime gdtSysDate;
        public static double gsPGInvPric;
        public static bool gbPG6422InvPricReqd;
        public static bool gbPG7022InvPricReqd;
        public static bool gbPG7622InvPricReqd;
        public static bool gbPG8222InvPricReqd;
        public static string gStrCurRADAPrjNbr;
        public static string gStrCurRADALnItmNbr;
        public static string[] gStrCurRADAPrjNbrChk;
        public static string[] gStrCurRADALnItmNbrChk;
        public static DateTime gdtRADate;
        public static DateTime gdtDADate;
        public static float gSngCurShrtgQty;
        public static int giHeight;
        public static bool gbFirstTimeIn;
        public static bool gbUpdt;
        public static bool gbNoBITMPayItems;
        public static bool gbNoEstExist;
        public static bool gbPendEstExists;
        public static bool gbINAPEstExists;
        public static DateTime gDtDate;
        public static int gIntCount;
        public static int gIntRowCount;
        public static int giReturnCd;
        public static double gsBid307IndxVal;
        public static double gsBid411IndxVal;
        public static float gsBidBITMIndxVal;
        public static float gsBidFuelIndxVal;
        public static long glBid307IndxDt;
        public static long glBid411IndxDt;
        public static long glBidBITMIndxDt;
        public static long glBidFuelIndxDt;
        public static long glConvDt;
        public static long glPAJBDt;
        public static long glADJCDt;
        public static long glBIDDt;
        public static long glWKBGDt;
        public static long glLETDt;
        public static long glPendEstPrdBegDt;
        public static long glMaxEstPrdEndDt;
        public static long glPrdEndDt;
        public static long glWrkingPrdBegDt;
        public static long glWrkingPrdEndDt;
        public static float gsAcDaPct;
        public static float gsAdjBitmAcBidPct;
        public static float gsAdjFormula;
        public static float gsAdjFuelFactorPct;
        public static float gsAdjPrjCatgCnt;
        public static bool gbAdjsExist;
        public static float gSngQuantity;
        public static double gSngRAPct;
        public static float gsNonzeroAdjCnt;
        public static int giSYSGENDWRCnt;
        public static string gStrSelectedEstimate;
        public static string gStrINAPEstimate;
        public static string gsPaLnItmNbr;
        public static DateTime gdtPGInvDate;
        public static float gsPaymentAdjAmt;
        public static float gsPeriodBeginDt;
        public static float gsPG64InvoicePric;
        public static float gsPG70InvoicePric;
        public static float gsPG76InvoicePric;
        public static float gsPG82InvoicePric;
        public static string gsPrevEstNbr;
        public static string gsPrevEstNbrChar;
        public static float gsPreviousBITMIndexDate;
        public static float gsPreviousBITMIndexVal;
        public static float gsPreviousFUELIndexDate;
        public static float gsPreviousFUELIndexVal;
        public static string gsPricAdjCounter;
        public static string gsPricePayAdjItem;
        public static string gStrAdjType;
        public static string gStrContDesc;
        public static long glCutOffDt;
        public static long glCutOffDtPlus1;
        /// <summary>
        /// Set by Main from the first command-line argument, trimmed, and used as the bind value
        /// for the contract's unit-system query.
        /// </summary>
        public static string gStrContract;
        /// <summary>
        /// Built by GetUserNameNRights as the user id, one space, then the USER_NM value or the
        /// fallback text smcreatr; for example user id X1 with no matching row gives "X1 smcreatr".
        /// </summary>
        public static string gStrUIDName;
        /// <summary>
        /// Set by Main from the second command-line argument, trimmed; both user queries bind it,
        /// once as CMS_UID and once as USER_ID.
        /// </summary>
        public static string gStrUID;
        public static string gStrDate;
        public static string gStrEstStat;
        public static string gStrItemCd;
        public static float gsACPct;
        public static float gsAnti307InvoicePric;
        public static string gStrItemDescription;
        public static string gStrItmUnt;
        public static string gStrLineNumber;
        public static string gStrMode;
        public static string gStrPendEstimate;
        public static string gStrPrevEstNbr;
        public static string gStrProject;
        public static string gStrQuantity;
        /// <summary>
        /// Shared slots for SQL text; Main leaves the unit-system query in gStrSQL1, and any later
        /// writer simply replaces it.
        /// </summary>
        public static string gStrSQL1;
        public static string gStrSQL2;
        public static string gStrSQL3;
        public static string gStrSQL4;
        public static string gStrSQL5;
        public static string gStrSQL6;
        public static string gStrSQL7;
        public static string gStrSQL8;
        public static string gStrSQL9;
        public static string gStrSQL0;
        public static string gStrVendFullNm;
        public static string gStrVendID;
        public static string gStrWrkingEst;
        public static double gsBidFuelPric;
        public static string gStrDB;
        /// <summary>
        /// True only when the user's group rows include one whose trimmed GRP_ID is exactly OSTAFF;
        /// GetUserNameNRights resets it to false before checking.
        /// </summary>
        public static bool gbUpdateRights;
        public static int giPGInvPricRow;
        public static int giPGRow;
        public static int giPGInvPricMaxRow;
        public static string gsPGType;
        public static int gsPGType4Caption;
        public static int giCurRARow;
        public static int giCurRAMaxRow;
        public static int giCurDARow;
        public static int giCurPGRow;
        public static int giCurRADAMaxRow;
        public static string gsCurRADAProject;
        public static string gsCurRADACategory;
        public static string gsCurRADALineNumber;
        public static string gsCurRADAItemCd;
        public static string gsCurRADADesc;
        public static string gsCurRADAUnit;
        public static string gsCurRAPct;
        public static string gsCurDAPct;
        public static bool gbDataOpen;
        public static bool gbMxDsgnItmsWOPrjAdj;
        public static bool gbAdjsHaveBeenCalcd;
        public static string gsCurRADADate;
        public static int giCurAntiRow;
        public static string gsAdjGrdClicked;
        public static string gsType;
        public static long glGenDt;
        public static double gDblGenTm;
        public static bool gbAnti307Err;
        public static bool gbAnti411Err;
        /// <summary>
        /// Holds cont_unt_sys_ind for the contract; it stays null if the query returns no row.
        /// </summary>
        public static string gsUnitSys;
        public static string gsCurPG_inv_prc;
        public static string gsdtRADADate;
        public static string gsCurAsphault_dt;
        public static bool gbinitialize;
        public static string gsDetailType;
        /// <summary>
        /// Holds the trimmed database plug-in version read by Check_Version, or an empty string
        /// when no row exists for the plug-in.
        /// </summary>
        public static string gsVersion;
        public static long gsLetDate;
        #endregion
        

        #region Used to be in bas: New from API
               
        #region convertNumToDate

        /// <summary>
        /// Converts a number whose first four decimal digits are the year, next two the month and
        /// next two the day into a DateTime; digits past the eighth are ignored.
        /// </summary>
        public static DateTime convertNumToDate(long InDate)
        {
            // Each part is cut from the number's decimal text, so fewer than eight characters
            // makes Substring throw ArgumentOutOfRangeException, and a leading minus sign makes
            // the year part fail to parse as an int.
            int intYYYY = Convert.ToInt32(Convert.ToString(InDate).Substring(0, 4));
            int intMM = Convert.ToInt32(Convert.ToString(InDate).Substring(4, 2));
            int intDD = Convert.ToInt32(Convert.ToString(InDate).Substring(6, 2));
            // The DateTime constructor throws when the month is outside 1 to 12 or the day does
            // not exist in that month; the local gStrDate hides the static field of the same name,
            // so that field is not changed.
            DateTime gStrDate = new DateTime(intYYYY, intMM, intDD); 
            return gStrDate;
        }
        

        #endregion

        #region IsNumeric
        
        /// <summary>
        /// Returns true when the value's text parses as a double; a null argument becomes an empty
        /// string through Convert.ToString, which does not parse, so the result is false.
        /// </summary>
        public static Boolean IsNumeric(Object Expression)
        {
            Boolean blnIsNumeric;
            Double dblDouble;

            // NumberStyles.Any with invariant formatting accepts surrounding spaces, a leading or
            // trailing sign, thousands commas, a decimal point, an exponent and parentheses, so
            // "1,234.5", "(12)" and "1e3" all count as numeric whatever the machine's culture.
            blnIsNumeric = Double.TryParse(Convert.ToString(Expression), System.Globalization.NumberStyles.Any, 
                                System.Globalization.NumberFormatInfo.InvariantInfo, out dblDouble);
            return blnIsNumeric;
        }
        #endregion

        #region isValidDate
        
        /// <summary>
        /// Unlike the other helpers this is an instance method, so callers need a Globals object to
        /// use it.
        /// </summary>
        public Boolean isValidDate(string dateString)
        {
            Boolean result = true;
            try
            {
                // Parsing follows the current culture, so the same text can pass on one machine
                // and fail on another; a null string converts to DateTime.MinValue without
                // throwing and therefore counts as valid.
                DateTime value = Convert.ToDateTime(dateString);       
            }
            catch (Exception)
            {
                result = false;// if the conversion failed, it is not a standard valid date.
            }
            return result;// if the conversion was successful it is a standard valid date.
        }

        #endregion
          

        #endregion

        #region StaticFields

        /// <summary>
        /// Both lists are created empty when the class is first used and are shared by all code in
        /// the process.
        /// </summary>
        public static List<string> _names = new List<string>();
        public static List<string[]> _dataArray = new List<string[]>();
        #endregion

    }
}
