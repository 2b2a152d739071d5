/*
 * Assembles XML report-settings files from a set of named variables plus header and footer grids,
 * saves each file to disk and returns its path. Callers first store the header and footer tables
 * and the variable dictionary in static fields, through setVariables or the public SetDefaultXLM
 * overloads. The private SetDefaultXLM then writes a variables list, empty caption elements, the
 * header and footer grids and two fixed settings. SetVariablesIntoXLM builds a similar file from
 * one element's data instead. The class also saves a diagram bitmap chosen by element kind, opens
 * the last report, and waits on a native handle.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Elements
{
    /// <summary>
    /// Класс описывает работу менеджера калькуляций по ячейкам
    /// </summary>
    internal partial class ElementCalcKeeperForMRTool : ElementCalcKeeperByCell
    {
        private Microsoft.Office.Interop.Excel.Application excelApp;
        /// <summary>
        /// These fields are static, so every instance and the static SetDefaultXLM overloads share
        /// one copy; a setter called on any instance changes what all later documents contain.
        /// </summary>
        static Dictionary<string, string> vardic;
        static SortSearchibleBindlist<variable> varlist;

        // Mono has no kernel32: the same wait, on the process handle, through a WaitHandle.
        static uint WaitForSingleObject(IntPtr hHandle, uint dwMilliseconds)
        {
            // The handle goes into a SafeWaitHandle with ownsHandle false, so disposing the event
            // does not close the caller's handle. The unchecked cast turns uint.MaxValue into -1,
            // which WaitOne treats as an infinite wait. The result is 0 when the handle is
            // signalled and 0x102 when the timeout expires first.
            using (var wait = new System.Threading.ManualResetEvent(false) { SafeWaitHandle = new Microsoft.Win32.SafeHandles.SafeWaitHandle(hHandle, false) })
                return wait.WaitOne(unchecked((int)dwMilliseconds)) ? 0u : 0x102u;
        }

        private string pathtmp = Application.StartupPath + "\\tmp.txt";

        /// <summary>
        /// Header and footer grids that SetDefaultXLM serializes cell by cell; a null or empty
        /// header falls back to a built-in grid, but the footer is read with no such check.
        /// </summary>
        static DataTable header, footer;

        static Bitmap BM;

        /// <summary>
        /// Holds the variables element most recently built by VariablesXel; each call replaces it.
        /// </summary>
        static XElement vars;

        /// <summary>
        /// Весь круглый следующий блок трогать не нужно
        /// </summary>
        private string separator = ";";

        private string repname = "rep.pdf";

        private int repform = 0;
        #region Excel
        internal ElementCalcKeeperForMRTool()
        {
        }

        public string Repname { get => repname; set => repname = value; }

        /// <summary>
        /// The dictionary reference is stored as given, not copied, so the list overload of
        /// SetDefaultXLM later writes its entries into this same dictionary object.
        /// </summary>
        internal void setVariables(DataTable h, DataTable f, Dictionary<string, string> vars)
        {
            header = h; footer = f; vardic = vars;
        }

        /// <summary>
        /// Only varlist is set here; VariablesXel reads vardic, so this call alone does not change
        /// the variable values written to a file.
        /// </summary>
        internal void setVariablesfromopt(SortSearchibleBindlist<variable> vars)
        {
            varlist = vars;
        }

        internal void ShowLastReport()
        {
            // With no report path recorded, nothing is launched.
            if (Lastreport == null || Lastreport.Length == 0) return;
            // The path is quoted so that a path containing spaces reaches the shell as a single
            // argument.
            // Mono's Process.Start opens no document, so off Windows xdg-open is asked to.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + Lastreport + "\"");
            else
                Process.Start("\"" + Lastreport + "\"");
        }

        /// <summary>
        /// Builds 14 variable elements in a fixed order, each with a type attribute, a name and a
        /// value. The first eleven take their values from vardic by name; a missing key gives an
        /// empty value, except $Revision, which defaults to "0". Page#, Fig# and Tbl# always get
        /// "1". vardic must be set before this runs, because TryGetValue is called on it directly.
        /// </summary>
        private static XElement VariablesXel()
        {
            string s = string.Empty;

            // Example: if vardic holds only "$Revision" → "2", the output has $Revision = "2",
            // $Report and $Company empty, and Page# = "1". The shared out variable s is
            // overwritten by each lookup, so no value leaks from one entry into the next.
            vars = new XElement("variables",
               new XElement("variable",
              new XAttribute("type", "1"),
              new XElement("name", "$Report"),
              new XElement("value", vardic.TryGetValue("$Report", out s) ? s : string.Empty)),
              new XElement("variable",
              new XAttribute("type", "1"),
              new XElement("name", "$Revision"),
              new XElement("value", vardic.TryGetValue("$Revision", out s) ? s : "0")),
              new XElement("variable",
              new XAttribute("type", "2"),
              new XElement("name", "$Company"),
              new XElement("value", vardic.TryGetValue("$Company", out s) ? s : string.Empty)),
              new XElement("variable",
              new XAttribute("type", "2"),
              new XElement("name", "$AppVersion"),
              new XElement("value", vardic.TryGetValue("$AppVersion", out s) ? s : string.Empty)),
              new XElement("variable",
              new XAttribute("type", "2"),
              new XElement("name", "$AppTitle"),
              new XElement("value", vardic.TryGetValue("$AppTitle", out s) ? s : string.Empty)),
              new XElement("variable",
              new XAttribute("type", "2"),
              new XElement("name", "$Date"),
              new XElement("value", vardic.TryGetValue("$Date", out s) ? s : string.Empty)),
              new XElement("variable",
              new XAttribute("type", "1"),
              new XElement("name", "$APP_NAME"),
              new XElement("value", vardic.TryGetValue("$APP_NAME", out s) ? s : string.Empty)),
              new XElement("variable",
              new XAttribute("type", "1"),
              new XElement("name", "$APP_LETTER"),
              new XElement("value", vardic.TryGetValue("$APP_LETTER", out s) ? s : string.Empty)),
              new XElement("variable",
              new XAttribute("type", "1"),
              new XElement("name", "$UserText1"),
              new XElement("value", vardic.TryGetValue("$UserText1", out s) ? s : string.Empty)),
              new XElement("variable",
              new XAttribute("type", "1"),
              new XElement("name", "$UserText2"),
              new XElement("value", vardic.TryGetValue("$UserText2", out s) ? s : string.Empty)),
              new XElement("variable",
              new XAttribute("type", "1"),
              new XElement("name", "$UserText3"),
              new XElement("value", vardic.TryGetValue("$UserText3", out s) ? s : string.Empty)),
              new XElement("variable",
              new XAttribute("type", "3"),
              new XElement("name", "Page#"),
              new XElement("value", "1")),
              new XElement("variable",
              new XAttribute("type", "3"),
              new XElement("name", "Fig#"),
              new XElement("value", "1")),
              new XElement("variable",
              new XAttribute("type", "3"),
              new XElement("name", "Tbl#"),
              new XElement("value", "1")));
            return vars;
        }

        private static XElement VariablesfromGrid()
        {
            // Passes straight through to VariablesXel, so the grid variables and the dictionary
            // variables come out the same.
            return VariablesXel();
        }

        internal static string SetDefaultXLM(DataTable h, DataTable f, SortSearchibleBindlist<variable> vari)
        {
            // Example: if vardic already maps "$Date" to "01" and the list holds $Date = "02", the
            // file gets "02"; keys that are not in the list keep their earlier values.
            header = h; footer = f; varlist = vari;
            // The list's values go over the constants already set, since VariablesXel reads vardic.
            if (vardic == null) vardic = new Dictionary<string, string>();
            // When the list holds the same name twice, the later item wins. A null Nam makes the
            // dictionary indexer throw.
            foreach (variable v in vari) vardic[v.Nam] = v.Value;
            return SetDefaultXLM();
        }

        internal static string SetDefaultXLM(DataTable h, DataTable f, Dictionary<string, string> vari)
        {
            header = h; footer = f; vardic = vari;
            return SetDefaultXLM();
        }

        private static string SetDefaultXLM()
        {
            // Child order under root: variables, image_caption, table_caption, header, footer,
            // page_text_description_position, enable.
            XDocument xdoc = new XDocument(new XElement("root"));

            xdoc.Root.Add(VariablesfromGrid());

            // workfilename must hold a writable path; Save overwrites any file already there, and
            // the same path is returned to the caller.
            var xlmfile = workfilename;

            var datatable2 = new DataTable();

            xdoc.Root.Add(new XElement("image_caption"));

            xdoc.Root.Add(new XElement("table_caption"));
            //хедер
            if (header != null && header.Rows.Count > 0 && header.Columns.Count > 0)
            {
                // This branch runs only when the header has at least one row and one column. The
                // row_count and column_count attributes copy the table's size, and each DataRow
                // becomes one row element holding one value per column, in column order.
                int row1 = header.Rows.Count; //количество строк
                int column1 = header.Columns.Count; //количество колонок
                XElement head = new XElement("header");
                head.Add(
                    new XAttribute("type", "1"),
                    new XAttribute("row_count", row1.ToString()),
                    new XAttribute("column_count", column1.ToString())

                    );

                foreach (DataRow irow in header.Rows)
                {
                    XElement rowhead = new XElement("row");
                    foreach (DataColumn icol in header.Columns)
                    {
                        var ix = new XElement("value", irow[icol] as object);
                        rowhead.Add(ix);
                    }
                    head.Add(rowhead);
                }

                xdoc.Root.Add(head);
            }
            else
            {
                // The fallback grid is 2×2. Its cells hold variable names from the variables
                // element rather than their values, and the last cell is empty.
                string[,] headert = {
                               { "$Company", "$AppTitle" },{"$Date",string.Empty}
                };

                int row1 = 2; //количество строк
                int column1 = 2; //количество колонок
                XElement head = new XElement("header");
                head.Add(
                    new XAttribute("type", "1"),
                    new XAttribute("row_count", row1.ToString()),
                    new XAttribute("column_count", column1.ToString()));
                for (int i = 0; i < 2; i++)
                {
                    XElement rowhead = new XElement("row");
                    for (int j = 0; j < 2; j++)
                    {
                        var ix = new XElement("value", headert[i, j]);
                        rowhead.Add(ix);
                    }
                    head.Add(rowhead);
                }

                xdoc.Root.Add(head);
            }

            // The footer is used without a null check, so it must be set before this call. A
            // footer with no rows gives row_count 0 and no row elements.
            int row2 = footer.Rows.Count; //количество строк
            int column2 = footer.Columns.Count; //количество колонок

            XElement foot = new XElement("footer");
            foot.Add(
                new XAttribute("type", "2"),
                new XAttribute("row_count", row2.ToString()),
                new XAttribute("column_count", column2.ToString())
                );
            foreach (DataRow irow in footer.Rows)
            {
                XElement rowfoot = new XElement("row");
                foreach (DataColumn icol in footer.Columns)
                {
                    var ix = new XElement("value", irow[icol] as object);
                    rowfoot.Add(ix);
                }
                foot.Add(rowfoot);
            }

            xdoc.Root.Add(foot);

            int position = 3;

            xdoc.Root.Add(
                new XElement("page_text_description_position", position.ToString()));

            xdoc.Root.Add(
                new XElement("enable", "false"));

            // XDocument.Save overwrites an existing file at this path.
            xdoc.Save(xlmfile);

            return xlmfile;
        }

        private static string SetVariablesIntoXLM(AbstrElement pipe)
        {
            // Builds its own document from resource strings, build constants and today's date,
            // without using the static header, footer or vardic. $Company takes the element's USER
            // entry from CalcInfo, and $Date is written with the "d" short-date pattern of the
            // current culture.
            string report = ResReport.repword;
            string type = ResDetType.unkn;
            if (pipe is Pipe)
                type = ResReport.pipe;
            else if (pipe is Elbow)
                type = ResReport.elb;
            else if (pipe is Reducer)
                type = ResReport.red;
            else if (pipe is Tee)
                type = ResReport.tee;

            string UE = ResReport.user;
            string user = string.Empty;
            // When CalcInfo is null, user keeps the empty string, so $Company is written empty.
            if (pipe.CalcInfo != null)
                pipe.CalcInfo.TryGetValue("USER", out user);
            string CLIENT = ResReport.client;
            string client = string.Empty;
            if (pipe.CalcInfo != null)
                pipe.CalcInfo.TryGetValue("CLIENT", out client);
            string d1 = ResReport.date;
            string abproj = ResReport.abproj;
            string project = string.Empty;
            if (pipe.CalcInfo != null)
                pipe.CalcInfo.TryGetValue("PROJECT", out project);

            string name = ResReport.addinf;
            string name2 = string.Empty;
            if (pipe.CalcInfo != null)
                pipe.CalcInfo.TryGetValue("ADDINFO", out name2);

            XDocument xdoc = new XDocument(new XElement("root",
                      new XElement("variables",
                    new XElement("variable",
                new XAttribute("type", "1"),
                new XElement("name", "$Report"),
                new XElement("value", PdfReport.firstw)),
                    new XElement("variable",
                new XAttribute("type", "1"),
                new XElement("name", "$Revision"),
                new XElement("value", "Revision 0")),
                    new XElement("variable",
                new XAttribute("type", "2"),
                new XElement("name", "$Company"),
                new XElement("value", user)),
                    new XElement("variable",
                new XAttribute("type", "2"),
                new XElement("name", "$AppVersion"),
                new XElement("value", ResReport.build + " " + FormElemPanels.daterow)),
                    new XElement("variable",
                new XAttribute("type", "2"),
                new XElement("name", "$AppTitle"),
                new XElement("value", "TCalc " + FormElemPanels.ver)),
                    new XElement("variable",
                new XAttribute("type", "2"),
                new XElement("name", "$Date"),
                new XElement("value", DateTime.Today.ToString("d"))),
                    new XElement("variable",
                new XAttribute("type", "1"),
                new XElement("name", "$APP_NAME"),
                new XElement("value", "")),
                    new XElement("variable",
                new XAttribute("type", "1"),
                new XElement("name", "$APP_LETTER"),
                new XElement("value", "")),
                    new XElement("variable",
                new XAttribute("type", "1"),
                new XElement("name", "$UserText1"),
                new XElement("value", PdfReport.pipe)),
                    new XElement("variable",
                new XAttribute("type", "1"),
                new XElement("name", "$UserText2"),
                new XElement("value", "")),
                    new XElement("variable",
                new XAttribute("type", "1"),
                new XElement("name", "$UserText3"),
                new XElement("value", "")),
                    new XElement("variable",
                new XAttribute("type", "3"),
                new XElement("name", "Page#"),
                new XElement("value", "1")),
                    new XElement("variable",
                new XAttribute("type", "3"),
                new XElement("name", "Fig#"),
                new XElement("value", "1")),
                    new XElement("variable",
                new XAttribute("type", "3"),
                new XElement("name", "Tbl#"),
                new XElement("value", "1"))
                    )));

            // The file name is fixed under the directory from getmyDocDir, so each call overwrites
            // the previous variables.xml and returns the same path.
            var xlmfile = AbstrElement.getmyDocDir() + "\\variables.xml";

            var datatable2 = new DataTable();

            string[,] headert = {
                { "$Company", "$AppTitle" },{"$Date",string.Empty}
            };

            // One row of three cells: the third cell joins "$APP_LETTER" and "Page#" into a single
            // string.
            string[,] footert = {
     { "$APP_NAME", String.Empty, "$APP_LETTERPage#" }
                };

            xdoc.Root.Add(new XElement("image_caption"));


            xdoc.Root.Add(new XElement("table_caption"));

            // Same 2×2 header that SetDefaultXLM writes when no header table is supplied.
            int row1 = 2; //количество строк
            int column1 = 2; //количество колонок
            XElement head = new XElement("header");
            head.Add(
                new XAttribute("type", "1"),
                new XAttribute("row_count", row1.ToString()),
                new XAttribute("column_count", column1.ToString())
                );
            for (int i = 0; i < 2; i++)
            {
                XElement rowhead = new XElement("row");
                for (int j = 0; j < 2; j++)
                {
                    var ix = new XElement("value", headert[i, j]);
                    rowhead.Add(ix);
                }
                head.Add(rowhead);
            }

            xdoc.Root.Add(head);

            // Row and column counts must agree with the footert array, since the loops below index
            // it directly.
            int row2 = 1; //количество строк
            int column2 = 3; //количество колонок
            XElement foot = new XElement("footer");
            foot.Add(
                new XAttribute("type", "2"),
                new XAttribute("row_count", row2.ToString()),
                new XAttribute("column_count", column2.ToString())
                );
            for (int i = 0; i < 1; i++)
            {
                XElement rowfoot = new XElement("row");
                for (int j = 0; j < 3; j++)
                {
                    var ix = new XElement("value", footert[i, j]);
                    rowfoot.Add(ix);
                }
                foot.Add(rowfoot);
            }

            xdoc.Root.Add(foot);

            int position = 3;

            xdoc.Root.Add(
                new XElement("page_text_description_position", position.ToString()));

            xdoc.Root.Add(
                new XElement("enable", "false"));

            xdoc.Save(xlmfile);

            return xlmfile;
        }

        private static string SetNormsIntoMRTool(AbstrElement pipe)
        {
            // The result is the resource prefix followed directly by the element's NormName, with
            // no separator added here.
            string tex = ResReport.norms + pipe.NormName;

            return tex;
        }

        private void getCurrentImg(bool im, ref string path, AbstrElement elem)
        {
            // With im false the caller's path variable is set to null, which tells the caller that
            // no image was written.
            if (!im)
            {
                path = null;
            }
            else
            {
                // The first matching branch saves its bitmap to path, and the rest are skipped, so
                // order matters. A non-EN Reducer always gets reptaper whatever Dinchecked is, and
                // a Tee gets reptee in either language. A non-EN End of type2 gets rependP2 under
                // pnae or pnae2021 and rependR2 under rd. If no branch matches, no file is written
                // and path keeps its value.
                if (elem is Pipe && !elem.isEN()) Elements.Properties.Resources.reppipe.Save(path);
                else if (elem is Pipe && elem.isEN()) Elements.Properties.Resources.reppipeEN.Save(path);
                else if (elem is Tee) Elements.Properties.Resources.reptee.Save(path);
                else if (elem is Elbow && !elem.isEN()) Elements.Properties.Resources.repelb.Save(path);
                else if (elem is Elbow && elem.isEN()) Elements.Properties.Resources.repelbEN.Save(path);
                else if (elem is Reducer && !elem.isEN()) Elements.Properties.Resources.reptaper.Save(path);
                else if (elem is Reducer && elem.isEN() && elem.Dinchecked) Elements.Properties.Resources.repredInnEN.Save(path);
                else if (elem is Reducer && elem.isEN() && !elem.Dinchecked) Elements.Properties.Resources.repreduserEN.Save(path);
                else if (elem is End && !elem.isEN() && elem.End_type.Equals(EndType.type1)) Elements.Properties.Resources.rependP1.Save(path);
                else if (elem is End && !elem.isEN() && (elem.Norm.Equals(Norms.pnae) || elem.Norm.Equals(Norms.pnae2021)) && elem.End_type.Equals(EndType.type2)) Elements.Properties.Resources.rependP2.Save(path);
                else if (elem is End && !elem.isEN() && (elem.Norm.Equals(Norms.rd) && elem.End_type.Equals(EndType.type2))) Elements.Properties.Resources.rependR2.Save(path);
                else if (elem is End && !elem.isEN() && elem.End_type.Equals(EndType.type3)) Elements.Properties.Resources.rependP3.Save(path);
                else if (elem is End && elem.isEN() && elem.End_type.Equals(EndType.type1)) Elements.Properties.Resources.rependN1.Save(path);
                else if (elem is End && elem.isEN() && elem.End_type.Equals(EndType.type2)) Elements.Properties.Resources.rependN2.Save(path);
                else if (elem is End && elem.isEN() && elem.End_type.Equals(EndType.type3)) Elements.Properties.Resources.rependN3.Save(path);
            }
        }
        #endregion Excel
    }
}
