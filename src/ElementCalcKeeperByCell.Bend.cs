/*
 * Writes the calculation results for a bend element into a new Excel workbook through COM interop
 * and saves it as a numbered file in the project folder. SaveBendInExcel fills the sheet top to
 * bottom with a running row counter: a title, then two helpers that take the current row and
 * return the next free one, then sections for geometry, allowances, weld factors, loads, the
 * condition check and the results. Column widths and row heights are fitted, and the next free
 * "CalcResult" number in the folder gives the file name. The saved path is kept in Lastreport. If
 * Excel raises a COMException while saving, the report goes to a folder under the application's
 * startup path instead, and Excel is quit in a finally block.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Drawing;

namespace Elements
{
    /// <summary>
    /// Сохранитель расчета в ексель
    /// </summary>
    internal partial class ElementCalcKeeperByCell
    {
        /// <summary>
        /// Сохранит информацию по расчету в ексель
        /// </summary>
        internal void SaveBendInExcel(AbstrElement pipe, string projdir)
        {
            // A local copy of the folder path, so that a trailing backslash can be added before
            // saving; projdir itself is a string and stays unchanged.
            string dir = projdir;
            CalcresClear();
            // Each call starts its own Excel application instance, which the finally block around
            // the save later quits.
            Microsoft.Office.Interop.Excel.Application excel =
                new Microsoft.Office.Interop.Excel.Application();
            // Type.Missing adds a workbook with default settings, and its active sheet is the one
            // the whole report is written to.
            excel.Workbooks.Add(Type.Missing);
            Microsoft.Office.Interop.Excel._Worksheet worksheet = excel.ActiveSheet;
            // itt is the 1-based Excel row cursor. Cells[++itt, ...] moves to a new row, and the
            // lines after it format that same row. A bare itt++ leaves one blank row between
            // groups.
            int itt = 1;
            // The title row holds the element's final wording, coloured with the element's
            // GridColor.
            worksheet.Cells[itt, "A"] = pipe.pipefinalwords();
            worksheet.Cells[itt, "A"].Font.Color = pipe.GridColor;
            itt++;
            //обозначения
            itt = SetGeneralInfoIntoExcel(pipe, worksheet, itt);
            itt = SetNormsAndMatIntoExcel(pipe, worksheet, itt);
            // Together with the ++itt on the next line this leaves one blank row: if the helper
            // returned 10, row 11 stays empty and the heading lands on row 12.
            itt++;
            // Each section heading is bold and 16 pt. Each item row below it puts a bold label in
            // A, a right-aligned symbol with its unit in B and the value in C.
            worksheet.Cells[++itt, "A"] = ResReport.geom;
            worksheet.Cells[itt, "A"].Font.Size = 16;
            worksheet.Cells[itt, "A"].Font.Bold = true;
            worksheet.Cells[++itt, "A"] = ResReport.Da;
            worksheet.Cells[itt, "A"].Font.Bold = true;
            worksheet.Cells[itt, "B"] = "Da, " + ResReport.lengthunit;
            worksheet.Cells[itt, "B"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
            // Values are rounded to two decimals before writing, e.g. a diameter of 159.0049 is
            // written as 159.
            worksheet.Cells[itt, "C"] = Math.Round(pipe.Main_Diameter, 2);
            worksheet.Cells[++itt, "A"] = ResReport.S;
            worksheet.Cells[itt, "A"].Font.Bold = true;
            worksheet.Cells[itt, "B"] = "S, " + ResReport.lengthunit;
            worksheet.Cells[itt, "B"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
            worksheet.Cells[itt, "C"] = Math.Round(pipe.Main_Stoutness, 2);
            worksheet.Cells[++itt, "A"] = ResReport.oval;
            // Long labels get wrapped text and a fitted row height so the whole wrapped text stays
            // visible in column A.
            worksheet.Cells[itt, "A"].Wraptext = true;
            worksheet.Rows[itt].AutoFit();
            worksheet.Cells[itt, "A"].Font.Bold = true;
            worksheet.Cells[itt, "B"] = "а, %";
            worksheet.Cells[itt, "B"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
            worksheet.Cells[itt, "C"] = Math.Round(pipe.Oval, 2);
            worksheet.Cells[++itt, "A"] = ResReport.R;
            worksheet.Cells[itt, "A"].Wraptext = true;
            worksheet.Rows[itt].AutoFit();
            worksheet.Cells[itt, "A"].Font.Bold = true;
            worksheet.Cells[itt, "B"] = "R, " + ResReport.lengthunit;
            worksheet.Cells[itt, "B"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
            worksheet.Cells[itt, "C"] = Math.Round(pipe.Radius, 2);
            worksheet.Cells[itt, "D"] = "";
            worksheet.Cells[++itt, "A"] = ResReport.Sk;
            worksheet.Cells[itt, "A"].Wraptext = true;
            worksheet.Rows[itt].AutoFit();
            worksheet.Cells[itt, "A"].Font.Bold = true;
            worksheet.Cells[itt, "B"] = "sk, " + ResReport.lengthunit;
            worksheet.Cells[itt, "B"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
            worksheet.Cells[itt, "C"] = Math.Round(pipe.Sk, 2);
            worksheet.Cells[itt, "D"] = "";
            worksheet.Cells[++itt, "A"] = ResReport.Soutmin;
            worksheet.Cells[itt, "A"].Wraptext = true;
            worksheet.Rows[itt].AutoFit();
            worksheet.Cells[itt, "A"].Font.Bold = true;
            worksheet.Cells[itt, "B"] = "s1min, " + ResReport.lengthunit;
            worksheet.Cells[itt, "B"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
            worksheet.Cells[itt, "C"] = Math.Round(pipe.Outer_Stoutness, 2);
            worksheet.Cells[++itt, "A"] = ResReport.Sinnmin;
            worksheet.Cells[itt, "A"].Wraptext = true;
            worksheet.Rows[itt].AutoFit();
            worksheet.Cells[itt, "A"].Font.Bold = true;
            worksheet.Cells[itt, "B"] = "s2min, " + ResReport.lengthunit;
            worksheet.Cells[itt, "B"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
            worksheet.Cells[itt, "C"] = Math.Round(pipe.Inner_Stoutness, 2);
            worksheet.Cells[++itt, "A"] = ResReport.Sneumin;
            worksheet.Cells[itt, "A"].Wraptext = true;
            worksheet.Rows[itt].AutoFit();
            worksheet.Cells[itt, "A"].Font.Bold = true;
            worksheet.Cells[itt, "B"] = "s3min, " + ResReport.lengthunit;
            worksheet.Cells[itt, "B"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
            worksheet.Cells[itt, "C"] = Math.Round(pipe.Neutral_Stoutness, 2);
            itt++;
            // Allowances section: the general allowances first, then after a blank row the
            // per-zone values c12(1) to c12(3).
            worksheet.Cells[++itt, "A"] = ResReport.C;
            worksheet.Cells[itt, "A"].Font.Size = 16;
            worksheet.Cells[itt, "A"].Font.Bold = true;
            worksheet.Cells[++itt, "A"] = ResReport.c11;
            worksheet.Cells[itt, "A"].Font.Bold = true;
            worksheet.Cells[itt, "B"] = "c11, " + ResReport.lengthunit;
            worksheet.Cells[itt, "B"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
            worksheet.Cells[itt, "C"] = Math.Round(pipe.Main_CT, 2);
            worksheet.Cells[++itt, "A"] = ResReport.c2;
            worksheet.Cells[itt, "A"].Font.Bold = true;
            worksheet.Cells[itt, "B"] = "c2, " + ResReport.lengthunit;
            worksheet.Cells[itt, "B"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
            worksheet.Cells[itt, "C"] = Math.Round(pipe.CCOR, 2);
            itt++;
            worksheet.Cells[++itt, "A"] = ResReport.c12out;
            worksheet.Cells[itt, "A"].Font.Bold = true;
            worksheet.Cells[itt, "B"] = "c12(1), " + ResReport.lengthunit;
            worksheet.Cells[itt, "B"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
            worksheet.Cells[itt, "C"] = Math.Round(pipe.Outer_C_Tech, 2);
            worksheet.Cells[++itt, "A"] = ResReport.c12inn;
            worksheet.Cells[itt, "A"].Font.Bold = true;
            worksheet.Cells[itt, "B"] = "c12(2), " + ResReport.lengthunit;
            worksheet.Cells[itt, "B"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
            worksheet.Cells[itt, "C"] = Math.Round(pipe.Inner_C_Tech, 2);
            worksheet.Cells[++itt, "A"] = ResReport.c12neu;
            worksheet.Cells[itt, "A"].Font.Bold = true;
            worksheet.Cells[itt, "B"] = "c12(3), " + ResReport.lengthunit;
            worksheet.Cells[itt, "B"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
            worksheet.Cells[itt, "C"] = Math.Round(pipe.Neutral_C_Tech, 2);
            itt++;
            // Weld strength factors for the three zones; they have no unit, so column B holds only
            // the symbol.
            worksheet.Cells[++itt, "A"] = ResReport.jwout;
            worksheet.Cells[itt, "A"].Wraptext = true;
            worksheet.Rows[itt].AutoFit();
            worksheet.Cells[itt, "A"].Font.Bold = true;
            worksheet.Cells[itt, "B"] = "φ1";
            worksheet.Cells[itt, "B"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
            worksheet.Cells[itt, "C"] = Math.Round(pipe.Long_weld_durability_Out, 2);
            worksheet.Cells[++itt, "A"] = ResReport.jwinn;
            worksheet.Cells[itt, "A"].Wraptext = true;
            worksheet.Rows[itt].AutoFit();
            worksheet.Cells[itt, "A"].Font.Bold = true;
            worksheet.Cells[itt, "B"] = "φ2";
            worksheet.Cells[itt, "B"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
            worksheet.Cells[itt, "C"] = Math.Round(pipe.Long_weld_durability_Inn, 2);
            worksheet.Cells[++itt, "A"] = ResReport.jwneu;
            worksheet.Cells[itt, "A"].Wraptext = true;
            worksheet.Rows[itt].AutoFit();
            worksheet.Cells[itt, "A"].Font.Bold = true;
            worksheet.Cells[itt, "B"] = "φ3";
            worksheet.Cells[itt, "B"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
            worksheet.Cells[itt, "C"] = Math.Round(pipe.Long_weld_durability, 2);
            itt++;
            // Load section: design life in years, temperature, pressure and the allowable stress
            // σ, each with its unit string from the resources.
            worksheet.Cells[++itt, "A"] = ResReport.pty;
            worksheet.Cells[itt, "A"].Font.Size = 16;
            worksheet.Cells[itt, "A"].Font.Bold = true;
            worksheet.Cells[++itt, "A"] = ResReport.Year;
            worksheet.Cells[itt, "A"].Font.Bold = true;
            worksheet.Cells[itt, "B"] = "τ0 (TAU), " + ResReport.Yunit;
            worksheet.Cells[itt, "B"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
            worksheet.Cells[itt, "C"] = Math.Round(pipe.Year, 2);
            worksheet.Cells[++itt, "A"] = ResReport.T;
            worksheet.Cells[itt, "A"].Font.Bold = true;
            worksheet.Cells[itt, "B"] = "T, " + ResReport.Tunit;
            worksheet.Cells[itt, "B"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
            worksheet.Cells[itt, "C"] = Math.Round((pipe.Temperature), 2);
            worksheet.Cells[++itt, "A"] = ResReport.P;
            worksheet.Cells[itt, "A"].Font.Bold = true;
            worksheet.Cells[itt, "B"] = "P, " + ResReport.Punit;
            worksheet.Cells[itt, "B"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
            worksheet.Cells[itt, "C"] = Math.Round(pipe.Pressure, 2);
            worksheet.Cells[++itt, "A"] = ResReport.Asrt;
            worksheet.Cells[itt, "A"].Font.Bold = true;
            worksheet.Cells[itt, "B"] = "σ, " + ResReport.Punit;
            worksheet.Cells[itt, "B"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
            worksheet.Cells[itt, "C"] = Math.Round(pipe.AlStress, 2);
            itt++;
            // Condition block: a bold heading, then the element's condition label in A and its
            // condition value in B.
            worksheet.Cells[++itt, "A"] = ResReport.condres;
            worksheet.Cells[itt, "A"].Font.Bold = true;
            worksheet.Cells[++itt, "A"] = pipe.Labelcondparam;
            worksheet.Cells[itt, "B"] = pipe.Condition;
            // The extra rows are written only when Sk is positive. A blank row comes first, then a
            // row with label, symbols, parameter and unit, then a comparison row whose wording in
            // B is coloured by skwordscolor. For Sk of zero or less nothing is added and the
            // results section follows right after.
            if (pipe.Sk > 0.0)
            {
                itt++;
                worksheet.Cells[++itt, "A"] = pipe.sklabel;
                worksheet.Cells[itt, "A"].Wraptext = true;
                worksheet.Rows[itt].AutoFit();
                worksheet.Cells[itt, "B"] = pipe.sksymbols;
                worksheet.Cells[itt, "B"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[itt, "C"] = pipe.skparam;
                worksheet.Cells[itt, "D"] = pipe.skunit;
                itt++;
                worksheet.Cells[itt, "B"] = pipe.skwords;
                worksheet.Cells[itt, "B"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[itt, "C"] = pipe.skcompare;
                worksheet.Cells[itt, "B"].Font.Color = pipe.skwordscolor;
            }
            itt++;
            // Results section. It starts with the sk parameter, symbols and comparison again, then
            // the cond3313 label and the element's comparison text in italics.
            worksheet.Cells[++itt, "A"] = ResReport.resultsHead;
            worksheet.Cells[itt, "A"].Font.Size = 16;
            worksheet.Cells[itt, "A"].Font.Bold = true;
            worksheet.Cells[++itt, "A"] = pipe.skparam;
            worksheet.Cells[itt, "A"].Font.Bold = true;
            worksheet.Cells[itt, "B"] = pipe.sksymbols;
            worksheet.Cells[itt, "B"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
            worksheet.Cells[itt, "C"] = pipe.skcompare;
            worksheet.Cells[++itt, "A"] = ResReport.cond3313;
            worksheet.Cells[++itt, "A"] = pipe.Label3313compare;
            worksheet.Cells[itt, "A"].Font.Italic = true;
            worksheet.Cells[++itt, "A"] = ResReport.Sr;
            worksheet.Cells[itt, "A"].Font.Bold = true;
            worksheet.Cells[itt, "B"] = "sr, " + ResReport.lengthunit;
            worksheet.Cells[itt, "B"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
            worksheet.Cells[itt, "C"] = Math.Round(pipe.Main_Stoutness_Calced, 2);
            // Each of the sr1 to sr3 rows appears only when that zone's calculated thickness is
            // positive. The value shown has CCOR (c2) subtracted, e.g. 8.4 calculated with CCOR
            // 1.0 is written as 7.4.
            if (pipe.Outer_Stoutness_Calced > 0.0)
            {
                worksheet.Cells[++itt, "A"] = ResReport.Sr1;
                worksheet.Cells[itt, "A"].Wraptext = true;
                worksheet.Rows[itt].AutoFit();
                worksheet.Cells[itt, "A"].Font.Bold = true;
                worksheet.Cells[itt, "B"] = "sr1, " + ResReport.lengthunit;
                worksheet.Cells[itt, "B"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[itt, "C"] = Math.Round(pipe.Outer_Stoutness_Calced - pipe.CCOR, 2);
            }
            if (pipe.Inner_Stoutness_Calced > 0.0)
            {
                worksheet.Cells[++itt, "A"] = ResReport.Sr2;
                worksheet.Cells[itt, "A"].Wraptext = true;
                worksheet.Rows[itt].AutoFit();
                worksheet.Cells[itt, "A"].Font.Bold = true;
                worksheet.Cells[itt, "B"] = "sr2, " + ResReport.lengthunit;
                worksheet.Cells[itt, "B"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[itt, "C"] = Math.Round(pipe.Inner_Stoutness_Calced - pipe.CCOR, 2);
            }
            if (pipe.Neutral_Stoutness_Calced > 0.0)
            {
                worksheet.Cells[++itt, "A"] = ResReport.Sr3;
                worksheet.Cells[itt, "A"].Wraptext = true;
                worksheet.Rows[itt].AutoFit();
                worksheet.Cells[itt, "A"].Font.Bold = true;
                worksheet.Cells[itt, "B"] = "sr3, мм";
                worksheet.Cells[itt, "B"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[itt, "C"] = Math.Round(pipe.Neutral_Stoutness_Calced - pipe.CCOR, 2);
            }
            // The same three zone checks are repeated here, so every zone listed above also gets a
            // row with its calculated thickness including c2. All rows without c2 come first, then
            // all rows with c2.
            if (pipe.Outer_Stoutness_Calced > 0.0)
            {
                worksheet.Cells[++itt, "A"] = ResReport.Sr1c2;
                worksheet.Cells[itt, "A"].Wraptext = true;
                worksheet.Rows[itt].AutoFit();
                worksheet.Cells[itt, "A"].Font.Bold = true;
                worksheet.Cells[itt, "B"] = "sr1+c2, мм";
                worksheet.Cells[itt, "B"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[itt, "C"] = Math.Round(pipe.Outer_Stoutness_Calced, 2);
            }
            if (pipe.Inner_Stoutness_Calced > 0.0)
            {
                worksheet.Cells[++itt, "A"] = ResReport.Sr2c2;
                worksheet.Cells[itt, "A"].Wraptext = true;
                worksheet.Rows[itt].AutoFit();
                worksheet.Cells[itt, "A"].Font.Bold = true;
                worksheet.Cells[itt, "B"] = "sr2+c2, мм";
                worksheet.Cells[itt, "B"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[itt, "C"] = Math.Round(pipe.Inner_Stoutness_Calced, 2);
            }
            if (pipe.Neutral_Stoutness_Calced > 0.0)
            {
                worksheet.Cells[++itt, "A"] = ResReport.Sr3c2;
                worksheet.Cells[itt, "A"].Wraptext = true;
                worksheet.Rows[itt].AutoFit();
                worksheet.Cells[itt, "A"].Font.Bold = true;
                worksheet.Cells[itt, "B"] = "sr3+c2, мм";
                worksheet.Cells[itt, "B"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[itt, "C"] = Math.Round(pipe.Neutral_Stoutness_Calced, 2);
            }
            // The sk parameter row is written once more just before the final verdict rows.
            worksheet.Cells[++itt, "A"] = pipe.skparam;
            worksheet.Cells[itt, "A"].Wraptext = true;
            worksheet.Rows[itt].AutoFit();
            worksheet.Cells[itt, "A"].Font.Bold = true;
            worksheet.Cells[itt, "B"] = pipe.sksymbols;
            worksheet.Cells[itt, "B"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
            worksheet.Cells[itt, "C"] = pipe.skcompare;
            // Three verdict rows for the outer, inner and neutral zones. The colour is set on the
            // whole row, so the wording in A and the comparison in B share it.
            worksheet.Cells[++itt, "A"] = pipe.LabelresultwordsOut;
            worksheet.Rows[itt].Font.Color = pipe.LabelresultwordsColorOut;
            worksheet.Cells[itt, "B"] = pipe.LabelfinalcompareOut;
            worksheet.Cells[++itt, "A"] = pipe.LabelresultwordsInn;
            worksheet.Rows[itt].Font.Color = pipe.LabelresultwordsColorInn;
            worksheet.Cells[itt, "B"] = pipe.LabelfinalcompareInn;
            worksheet.Cells[++itt, "A"] = pipe.Labelresultwords;
            worksheet.Rows[itt].Font.Color = pipe.LabelresultwordsColor;
            worksheet.Cells[itt, "B"] = pipe.Labelfinalcompare;
            // Fitting columns A to F and then all rows runs after every cell is written, so sizes
            // match the final content.
            worksheet.Columns[1].AutoFit();
            worksheet.Columns[2].AutoFit();
            worksheet.Columns[3].AutoFit();
            worksheet.Columns[4].AutoFit();
            worksheet.Columns[5].AutoFit();
            worksheet.Columns[6].AutoFit();
            worksheet.Rows.AutoFit();
            // The search runs on the folder before a backslash is added. Its result is raised by
            // one for the new file name, e.g. a result of 4 gives "CalcResult5" followed by Modif.
            int intresult = GetMaxResultNumberInDir(dir, "CalcResult*");
            try
            {
                try
                {
                    intresult++;
                    string who = "CalcResult" + intresult + Modif;
                    // A backslash is added only when the path does not already end with one, e.g.
                    // "C:\proj" becomes "C:\proj\" while "C:\proj\" stays as it is.
                    if (dir.LastIndexOf("\\") != (dir.Length - 1))
                    {
                        dir += "\\";
                    }
                    // Lastreport is set to the full path before the save, so it names the file the
                    // save is trying to write.
                    Lastreport = dir + who;
                    // Only the file name is given; every other SaveAs argument is Type.Missing, so
                    // Excel uses its own defaults for format and options.
                    worksheet.SaveAs(Lastreport, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                }
                catch (System.Runtime.InteropServices.COMException ex)//значит много файлов
                {
                    // Fallback: the exception is logged, and the report is saved under
                    // "wrong_path_results" beside the executable with its own numbering. The user
                    // is shown the new file name, and Lastreport is changed to that path.
                    Logger.writeException(ex);
                    string addpath = Application.StartupPath + @"\wrong_path_results";
                    // The fallback folder is created on first use and reused on later calls.
                    if (!Directory.Exists(addpath))
                    {
                        Directory.CreateDirectory(addpath);
                    }
                    int inres = GetMaxResultNumberInDir(addpath, "CalcResult*");
                    inres++;
                    string wht = "CalcResult" + inres + Modif;
                    Lastreport = addpath + "\\" + wht;
                    MessageBox.Show(ResReport.saveerr + wht + ResReport.saveerr1);
                    // An exception from this second SaveAs is not handled by the sibling catch
                    // below, because catch clauses of one try do not cover each other. It passes
                    // out of the method after the finally block has run.
                    worksheet.SaveAs(Lastreport, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                }
                catch (Exception ex)
                {
                    // Any other failure is shown to the user and logged without a retry, so in
                    // that case no file is saved.
                    MessageBox.Show(ResReport.saveerr2);
                    Logger.writeException(ex);
                }
            }
            finally
            {
                // Runs whether the save worked, fell back or failed, so the Excel instance started
                // above is quit once saving has been attempted.
                excel.Quit();
            }
            excel.Quit();
        }
    }
}
