/*
 * Builds the name-to-value table used for report substitution from two bindable lists: editable
 * report variables and constants derived from calculation info. CalcInfo is set by generateNewVars
 * or generateVars and read only by createconstbl. createbl rebuilds both lists, and getVarsbl and
 * getConstbl rebuild one list and return it. generateVars and generateVardic flatten both lists
 * into one dictionary keyed by name, adding variables first and then constants.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Microsoft.Win32;


namespace Elements
{
    class VariablesMRTool
    {
        Dictionary<string, string> vars;
        /// <summary>
        /// Calculation info looked up by the keys "USER", "CLIENT", "PROJECT" and "ADDINFO"; it may
        /// be null.
        /// </summary>
        Dictionary<string, string> CalcInfo;
        public SortSearchibleBindlist<variable> varsbl;
        public SortSearchibleBindlist<variable> constbl;

        internal VariablesMRTool()
        {

        }

        /// <summary>
        /// Replaces the calculation info and rebuilds both lists, which discards any values edited
        /// in them.
        /// </summary>
        internal void generateNewVars(Dictionary<string, string> val)
        {
                CalcInfo = val;
                createbl();
        }
        /// <summary>
        /// Adopts the given lists as the current state before flattening them. Dictionary.Add
        /// throws ArgumentException if a name repeats within a list or across the two lists.
        /// </summary>
        internal Dictionary<string, string> generateVardic(SortSearchibleBindlist<variable> vl, SortSearchibleBindlist<variable> cl)
        {
            varsbl = vl;
            constbl = cl;
            Dictionary<string, string> vardic = new Dictionary<string, string>();
            foreach (variable vl1 in varsbl)
            {
                vardic.Add(vl1.Nam, vl1.Value);
            }
            foreach (variable vl1 in constbl)
            {
                vardic.Add(vl1.Nam, vl1.Value);
            }
            return vardic;
        }

        internal Dictionary<string, string> generateVars(Dictionary<string, string> val, SortSearchibleBindlist<variable> varlist)
        {
                CalcInfo = val;
                createconstbl();
                // A null varlist keeps the existing varsbl, so createbl or getVarsbl must have run
                // earlier; otherwise the loop below throws NullReferenceException.
                if (varlist != null)
                {
                    varsbl = varlist; 
                }
            Dictionary<string, string> vardic = new Dictionary<string, string>();
            
            foreach (variable vl in varsbl)
            {
                vardic.Add(vl.Nam, vl.Value);
            }
            foreach (variable vl in constbl)
            {
                vardic.Add(vl.Nam, vl.Value);
            }
            return vardic;
        }
        
        internal SortSearchibleBindlist<variable> getVarsbl()
        {
            createbl();
            return varsbl;
        }

        internal SortSearchibleBindlist<variable> getConstbl()
        {
            createconstbl();
            return constbl;
        }

        internal void createbl()
        {
                createNEWvarbl();
                createconstbl();
        }

        internal void createconstbl()
        {
            string user = ResReport.user;
            string us = String.Empty;
            // TryGetValue writes null when the key is absent, so a CalcInfo without "USER" gives
            // $Company a null value. A null CalcInfo leaves it as an empty string.
            if (CalcInfo != null) { CalcInfo.TryGetValue("USER", out us); }
            string client = ResReport.client;
            string cl = String.Empty;
            if (CalcInfo != null) { CalcInfo.TryGetValue("CLIENT", out cl); }
            string date = ResReport.date;
            string abproj = ResReport.abproj;
            string pr = String.Empty;
            if (CalcInfo != null) { CalcInfo.TryGetValue("PROJECT", out pr); }
            string addinf = ResReport.addinf;
            string adinf = String.Empty;
            if (CalcInfo != null) { CalcInfo.TryGetValue("ADDINFO", out adinf); }

            // A fresh list is built on every call, so the constants follow the current CalcInfo
            // and today's date. $Date uses the current culture's short date pattern "d".
            constbl = new SortSearchibleBindlist<variable>();
            constbl.Add(new variable("$Company", us, "2"));
            constbl.Add(new variable("$AppVersion", ResReport.build + " " + FormElemPanels.daterow, "2"));
            constbl.Add(new variable("$AppTitle", "TCalc " + FormElemPanels.ver, "2"));
            constbl.Add(new variable("$Date", DateTime.Today.ToString("d"), "2"));
        }
        internal void createNEWvarbl()
        {
            // A fresh list with default values: Fig#, Tbl# and Page# start at "1", and $Revision
            // starts at "0".
            varsbl = new SortSearchibleBindlist<variable>();
            varsbl.Add(new variable("$Report", PdfReport.firstw, "1"));
            varsbl.Add(new variable("$Revision", "0", "1"));
            varsbl.Add(new variable("$APP_NAME", string.Empty, "1"));
            varsbl.Add(new variable("$APP_LETTER", string.Empty, "1"));
            varsbl.Add(new variable("$UserText1", string.Empty, "1"));
            varsbl.Add(new variable("$UserText2", string.Empty, "1"));
            varsbl.Add(new variable("$UserText3", string.Empty, "1"));
            varsbl.Add(new variable("Fig#", "1", "3"));
            varsbl.Add(new variable("Tbl#", "1", "3"));
            varsbl.Add(new variable("Page#", "1", "3"));
        }
    }
}
