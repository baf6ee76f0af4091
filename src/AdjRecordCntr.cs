/*
 * Holds one adjustment record made of six string keys and a period begin and end date. Values go
 * in through a constructor or SetValues and are read back by field name through GetValue for
 * strings and GetValueD for dates. Both SetValues overloads call ClearValues first and then assign
 * every field. An unknown name returns an empty string from GetValue and the current time from
 * GetValueD.
 */
using System;

namespace PricPayAdj
{
    class AdjRecordCntr
    {
        /// <summary>
        /// GetValue returns each of these string fields only when the caller passes its exact field
        /// name, such as "sContid".
        /// </summary>
        string sContid;
        string sEstNbr;
        string sPrjNbr;
        string sCatgNbr;
        string sLnItmNbr;
        string sAdjType;
        DateTime dtPrdBegDt;
        DateTime dtPrdEndDt;


        public AdjRecordCntr(string sContid, string sEstNbr, string sPrjNbr, string sCatgNbr, string sLnItmNbr, string sAdjType,
            DateTime dtPrdBegDt, DateTime dtPrdEndDt)
        {
            this.sContid = sContid;
            this.sEstNbr = sEstNbr;
            this.sPrjNbr = sPrjNbr;
            this.sCatgNbr = sCatgNbr;
            this.sLnItmNbr = sLnItmNbr;
            this.sAdjType = sAdjType;
            this.dtPrdBegDt = dtPrdBegDt;
            this.dtPrdEndDt = dtPrdEndDt;
        }
        /// <summary>
        /// This leaves every string null and both dates at the current local time, the same state
        /// ClearValues produces.
        /// </summary>
        public AdjRecordCntr()
        {
            sContid = null;
            sEstNbr = null;
            sPrjNbr = null;
            sCatgNbr = null;
            sLnItmNbr = null;
            sAdjType = null;
            dtPrdBegDt = DateTime.Now;
            dtPrdEndDt = DateTime.Now;
        }

        public void SetValues(string sContid, string sEstNbr, string sPrjNbr, string sCatgNbr, string sLnItmNbr, string sAdjType,
            DateTime dtPrdBegDt, DateTime dtPrdEndDt)
        {
            ClearValues();
            this.sContid = sContid;
            this.sEstNbr = sEstNbr;
            this.sPrjNbr = sPrjNbr;
            this.sCatgNbr = sCatgNbr;
            this.sLnItmNbr = sLnItmNbr;
            this.sAdjType = sAdjType;
            this.dtPrdBegDt = dtPrdBegDt;
            this.dtPrdEndDt = dtPrdEndDt;
        }
        public void SetValues(string sContid, string sEstNbr, string sPrjNbr, string sCatgNbr, string sLnItmNbr, string sAdjType,
            string sPrdBegDt, string sPrdEndDt)
        {
            ClearValues();
            this.sContid = sContid;
            this.sEstNbr = sEstNbr;
            this.sPrjNbr = sPrjNbr;
            this.sCatgNbr = sCatgNbr;
            this.sLnItmNbr = sLnItmNbr;
            this.sAdjType = sAdjType;

            // If the text cannot be parsed, as with null or "abc", TryParse sets the date to
            // DateTime.MinValue instead of throwing, and the boolean result is not kept. Parsing
            // uses the current culture, so "03/04/2020" can mean March 4 or April 3.
            DateTime.TryParse(sPrdBegDt, out dtPrdBegDt);
            DateTime.TryParse(sPrdEndDt, out dtPrdEndDt);
        }
        public void ClearValues()
        {
            sContid = null;
            sEstNbr = null;
            sPrjNbr = null;
            sCatgNbr = null;
            sLnItmNbr = null;
            sAdjType = null;
            // Dates reset to the current local time, not a fixed value, so two records cleared at
            // different moments hold different dates.
            dtPrdBegDt = DateTime.Now;
            dtPrdEndDt = DateTime.Now;
        }

        //Returns a String field from the class based on the field name passed.
        public string GetValue(string sField)
        {
            // Matching is case-sensitive, so "scontid" or a null name falls to the default and
            // gives "", the same as a stored empty string.
            switch (sField)
            {
                case "sContid":
                    return sContid;
                case "sEstNbr":
                    return sEstNbr;
                case "sPrjNbr":
                    return sPrjNbr;
                case "sCatgNbr":
                    return sCatgNbr;
                case "sLnItmNbr":
                    return sLnItmNbr;
                case "sAdjType":
                    return sAdjType;
                default:
                    return "";
            }
        }
        //Returns a DateTime field from the class based on the field name passed.
        public DateTime GetValueD(string sField)
        {
            switch (sField)
            {
                case "dtPrdBegDt":
                    return dtPrdBegDt;
                case "dtPrdEndDt":
                    return dtPrdEndDt;
                default:
                    // Any other name, including a string field's name, returns the current time
                    // instead of throwing.
                    return DateTime.Now;
            }
        }
    }
}
