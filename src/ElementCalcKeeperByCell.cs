/*
 * Holds the text pieces of a calculation result (parameter, word, values, units, symbol, result,
 * grid text) plus a display color, each read and written through paired same-name methods.
 * CalcresClear resets them all together, and SetModif sets a "_modified" marker.
 * SetNormsAndMatIntoExcel writes norm and material rows into an Excel worksheet and returns the
 * last row it filled.
 */
using System.Data.SQLite;
using Microsoft.Office.Interop.Excel;


namespace Elements
{
    internal partial class ElementCalcKeeperByCell 
    {
        string lastreport;

        public string Lastreport { get => lastreport; set => lastreport = value; }
        public string Modif { get => modif; set => modif = value; }


        public string CalaresParam() { return calcresparam; }

        public void SetCalaresParam(string val)
        {
            calcresparam = val;
        }

        public string CalcresWord()
        {
            return calcresword;
        }
        public void CalcresWord(string val)
        {
            calcresword = val;
        }

        public string CalcresValues()
        {
            return calcresvalues;
        }
        public void CalcresValues(string val)
        {
            calcresvalues = val;
        }

        public string CalcresUnits()
        {
            return calcresunits;
        }
        public void CalcresUnits(string val)
        {
            calcresunits = val;
        }

        public string CalcresSimbol()
        {
            return calcressimbol;
        }
        public void CalcresSimbol(string val)
        {
            calcressimbol = val;
        }

        public string Calcresult()
        {
            return calcresult;
        }
        public void Calcresult(string val)
        {
            calcresult = val;
        }

        public System.Drawing.Color Calcrescolor()
        {
            return calcrescolor;
        }

        public void Calcrescolor(System.Drawing.Color val)
        {
            calcrescolor = val;
        }

        public string Calcresforgrid()
        {
            return calcresforgrid;
        }
        public void Calcresforgrid(string val)
        {
            calcresforgrid = val;
        }

        /// <summary>
        /// Each text field is reset to a single space rather than an empty string, and the color
        /// goes back to black.
        /// </summary>
        internal void CalcresClear()
        {
            calcresparam = " ";
            calcresword = " ";
            calcresvalues = " ";
            calcresunits = " ";
            calcressimbol = " ";
            calcresult = " ";
            calcrescolor = System.Drawing.Color.Black;
            calcresforgrid = " ";
        }
        /// <summary>
        /// True stores the suffix "_modified" in Modif, and false stores an empty string.
        /// </summary>
        public void SetModif(bool val)
        {
            if (val)
            {
                Modif = "_modified";
            }
            else
            {
                Modif = "";
            }


        }

        /// <summary>
        /// The base body does nothing, so a subclass must override it for anything to be saved.
        /// </summary>
        public virtual void SavePipeInExcel(AbstrElement pipe, string dir)
        {

        }

        /// <summary>
        /// Writes bold labels in column A and their values in column B, then returns the last row
        /// written so the caller can continue below it.
        /// </summary>
        private static int SetNormsAndMatIntoExcel(AbstrElement pipe, _Worksheet workSheet, int lastrow)
        {
            // The increment here and the one in the next line's index leave one blank row: from
            // lastrow 10, row 11 stays empty and the norm goes on row 12.
            lastrow++;
            workSheet.Cells[lastrow = lastrow + 1, "A"] = ResReport.norms;

            workSheet.Cells[lastrow, "A"].Font.Bold = true;
            workSheet.Cells[lastrow, "B"] = pipe.NormName;

           
            workSheet.Cells[lastrow = lastrow + 1, "A"] = ResReport.mat;

            workSheet.Cells[lastrow, "A"].Font.Bold = true;
            workSheet.Cells[lastrow, "B"] = pipe.Mat;
            // The "@" format makes Excel keep the material as text instead of converting it.
            workSheet.Cells[lastrow, "B"].NumberFormat = "@";

            // A Tee gets two extra rows for branch and pad materials, so a start of 10 returns 15
            // instead of 13.
            if (pipe is Tee)
            {
                workSheet.Cells[lastrow = lastrow + 1, "A"] = ResReport.matb;
                workSheet.Cells[lastrow, "A"].Font.Bold = true;
                workSheet.Cells[lastrow, "B"] = pipe.Mat_Branch;
                workSheet.Cells[lastrow, "B"].NumberFormat = "@";

                workSheet.Cells[lastrow = lastrow + 1, "A"] = ResReport.matp;
                workSheet.Cells[lastrow, "A"].Font.Bold = true;
                workSheet.Cells[lastrow, "B"] = pipe.Mat_Pad;
                workSheet.Cells[lastrow, "B"].NumberFormat = "@";
            }

            return lastrow;
        }
    }
}
