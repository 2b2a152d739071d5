/*
 * Builds a four-column calculation report for one element, writes it into a new Excel workbook,
 * saves it under the next free CalcResult number and then exports a PDF. SavePipeInExcel first
 * assembles row blocks (geometry, allowances, operating data, conditions, results) as object
 * arrays. It then copies them into a 2-D array and writes that to the sheet in one assignment.
 * Saving falls back to a folder under the application directory on a COM error. The finally block
 * always exports, closes the workbook and, if the saved file exists, passes it to PDFCreator.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using Elements;
using System.IO;

namespace Elements
{
    internal partial class ElementCalcKeeperForMRTool:ElementCalcKeeperByCell
    {
        /// <summary>
        /// Path of variables.xml in the directory returned by AbstrElement.getmyDocDir(); the
        /// method below does not use it.
        /// </summary>
        private static string workfilename = AbstrElement.getmyDocDir() + @"\variables.xml";

        /// <summary>
        /// Uses the shared excelApp and sets Lastreport to the saved path without extension. When
        /// dir is empty, the default project directory is used instead.
        /// </summary>
        public override void SavePipeInExcel(AbstrElement pipe, string dir)
        {
            // Resets the stored calculation results before anything is written.
            CalcresClear();

            // When SP is empty, the method does nothing: no workbook is created and Lastreport is
            // left as it was after CalcresClear.
            if (pipe.SP.Equals(string.Empty))
            {
            }
            else 
            {
                #region создание экселя с коллекцией массивов объектов

                // Every row built here has exactly four cells (label, symbol with unit, value,
                // extra), because the column count for the sheet is taken from the last row only.
                List<object[]> CONSTINF = new List<object[]>();
                CONSTINF.Add(new object[] { ResReport.C, string.Empty, string.Empty, string.Empty });
                CONSTINF.Add(new object[] { ResReport.c11, "c11, " + ResReport.lengthunit, Math.Round(pipe.Main_CT, 2).ToString(), string.Empty });
                // The c12 allowance row is added only for reducers, so the block has three rows
                // for a reducer and two otherwise.
                if (pipe is Reducer)
                {
                    CONSTINF.Add(new object[] { ResReport.c12, "c12, " + ResReport.lengthunit, Math.Round(pipe.Main_C_Tech, 2).ToString(), string.Empty });
                }
                CONSTINF.Add(new object[] { ResReport.c2, "c2, " + ResReport.c2, Math.Round(pipe.CCOR, 2).ToString(), string.Empty });

                var userInfo = new List<object[]>
                {
                    new object[]{ ResReport.P, "p, " + ResReport.Punit, Math.Round(pipe.Pressure, 2).ToString(), string.Empty },
                    new object[]{ ResReport.T, "T, " + ResReport.Tunit, Math.Round(pipe.Temperature, 2).ToString(), string.Empty },
                    new object[]{ ResReport.Year, "τ0 (TAU), " + ResReport.Yunit, Math.Round(pipe.Year * 1000d, 2).ToString(), string.Empty },
                    new object[]{ ResReport.Asrt, "σ, " + ResReport.Punit, string.Format("{0:f1}", Math.Round(pipe.AlStress, 2)), string.Empty }
                };

                List<object[]> geomInfo = new List<object[]>();

                // Pipe and Reducer get different geometry rows; for any other element type
                // geomInfo stays empty and the sheet shows only the separating blank rows around
                // it.
                if (pipe is Pipe)
                {
                    geomInfo.Add(new object[] { ResReport.geom, string.Empty, string.Empty, string.Empty });
                    geomInfo.Add(new object[] { ResReport.Da, "Dа, " + ResReport.lengthunit, Math.Round(pipe.Main_Diameter, 2).ToString(), string.Empty });
                    geomInfo.Add(new object[] { ResReport.jw, "φw", Math.Round(pipe.Long_weld_durability, 2).ToString(), string.Empty });
                    geomInfo.Add(new object[] { ResReport.S, "s, " + ResReport.lengthunit, Math.Round(pipe.Main_Stoutness, 2).ToString(), string.Empty });
                    geomInfo.Add(new object[] { ResReport.Sk, "sk, " + ResReport.lengthunit, Math.Round(pipe.Sk, 2).ToString(), string.Empty });
                }
                else if (pipe is Reducer)
                {
                    geomInfo.Add(new object[] { ResReport.geom, string.Empty, string.Empty, string.Empty });
                    geomInfo.Add(new object[] { ResReport.D, "D, " + ResReport.lengthunit, Math.Round(pipe.Inner_Diameter, 2).ToString(), string.Empty });
                    geomInfo.Add(new object[] { ResReport.D0, "D0, " + ResReport.lengthunit, Math.Round(pipe.MinTaperDiameter, 2).ToString(), string.Empty });
                    geomInfo.Add(new object[] { ResReport.S, "s, " + ResReport.lengthunit, Math.Round(pipe.Main_Stoutness, 2).ToString(), string.Empty });
                    geomInfo.Add(new object[] { ResReport.alpha, "alpha, " + ResReport.angleunit, Math.Round(pipe.Alpha, 2).ToString(), string.Empty });
                    geomInfo.Add(new object[] { ResReport.L, "L, " + ResReport.lengthunit, Math.Round(pipe.TLength, 2).ToString(), string.Empty });
                    geomInfo.Add(new object[] { ResReport.jw, "φw", Math.Round(pipe.Long_weld_durability, 2).ToString(), string.Empty });
                }

                List<object[]> condTableHead = new List<object[]> { new object[] { pipe.Labelcondparam, pipe.Condition, string.Empty, string.Empty } };
                List<object[]> calcresTableHead = new List<object[]>();

                // The wall-thickness comparison rows are skipped for reducers; the extra 3313
                // comparison row appears only under the rd norm.
                if (!(pipe is Reducer))
                {
                    condTableHead.Add(new object[] { pipe.sklabel, pipe.sksymbols, pipe.skparam, pipe.skunit });
                    condTableHead.Add(new object[] { string.Empty, pipe.skwords, pipe.skcompare, string.Empty });
                    if (pipe.Norm == Norms.rd)
                    {
                        condTableHead.Add(new object[] { pipe.Label3313compare, string.Empty, string.Empty, string.Empty });
                    }
                }

                calcresTableHead.Add(new object[] { ResReport.resultsHead, string.Empty, string.Empty, string.Empty });
                // The condition rows are repeated inside the results block, so they appear twice
                // on the sheet.
                calcresTableHead.AddRange(condTableHead);

                // A calculated thickness takes precedence: the pressure branch is used only when
                // Main_Stoutness_Calced is not positive. The comparison row needs the matching
                // input value to be positive as well.
                if (pipe.Main_Stoutness_Calced > 0)
                {
                    calcresTableHead.Add(new object[] { pipe.Labelcalcedparam, pipe.LabelSP, pipe.SP, pipe.LabelSPunit });
                    if (pipe.Main_Stoutness > 0)
                    {
                        calcresTableHead.Add(new object[] { string.Empty, pipe.Labelresultwords, pipe.Labelfinalcompare, string.Empty });
                    }
                }
                else if (pipe.Pressure_Calced > 0)
                {
                    calcresTableHead.Add(new object[] { pipe.Labelcalcedparam, pipe.LabelSP, pipe.SP, pipe.LabelSPunit });
                    if (pipe.Pressure > 0)
                    {
                        calcresTableHead.Add(new object[] { string.Empty, pipe.Labelresultwords, pipe.Labelfinalcompare, string.Empty });
                    }
                }

                // Final row order: two blank rows, geometry, blank, allowances, blank, operating
                // data, blank, conditions, blank, results. Because the range starts at A2, the
                // first blank row lands on sheet row 2.
                List<object[]> resultobjallList = new List<object[]>();
                resultobjallList.Add(new object[] { string.Empty, string.Empty, string.Empty, string.Empty });
                resultobjallList.Add(new object[] { string.Empty, string.Empty, string.Empty, string.Empty });
                resultobjallList.AddRange(geomInfo);
                resultobjallList.Add(new object[] { string.Empty, string.Empty, string.Empty, string.Empty });
                resultobjallList.AddRange(CONSTINF);
                resultobjallList.Add(new object[] { string.Empty, string.Empty, string.Empty, string.Empty });
                resultobjallList.AddRange(userInfo);
                resultobjallList.Add(new object[] { string.Empty, string.Empty, string.Empty, string.Empty });
                resultobjallList.AddRange(condTableHead);
                resultobjallList.Add(new object[] { string.Empty, string.Empty, string.Empty, string.Empty });
                resultobjallList.AddRange(calcresTableHead);

                //Конец блока создания массива объектов дял эксельного отчета

                //Начало записи массива объектов в табличку

                string workdir = dir;
                // An empty dir falls back to the default project directory, which is created below
                // if it is missing.
                if (dir.Length == 0)
                {
                    workdir = ElementCalcGetterFromTxt.DEfaultProjDir();
                }
                {
                    if (!Directory.Exists(workdir))
                    {
                        Directory.CreateDirectory(workdir);
                    }

                    // Adds a new workbook, whose sheet then becomes excelApp.ActiveSheet.
                    excelApp.Workbooks.Add(Type.Missing);

                    _Worksheet workSheet_Inter = (Worksheet)excelApp.ActiveSheet;

                    // Only the anchor A2 matters: get_Resize below reshapes the range to the
                    // actual row count and four columns.
                    Range rng = workSheet_Inter["A2", "D31"];

                    var rowCountReadyWell = resultobjallList.Count;//результирующее количество строчек в листочке excel
                    // Relies on all rows having the same width as the last one; a longer earlier
                    // row would have its extra cells dropped.
                    var colCountReadyWell = resultobjallList.Last().Count(); //подпирающее количество колонок для записи в соответствии с количеством данных в последней заполненной строчке
                    rng = rng.get_Resize(rowCountReadyWell, colCountReadyWell);
                    var dat = new object[rowCountReadyWell, colCountReadyWell];//собственно заполняем массив для последующей записи


                    for (var count1 = 0; count1 < rowCountReadyWell; count1++)
                    {
                        for (int count2 = 0; count2 < colCountReadyWell; count2++)
                        {
                            dat[count1, count2] = resultobjallList[count1][count2];

                        }
                    }

                    // A single array assignment writes all cells in one interop call instead of
                    // one call per cell.
                    rng.Value = dat;

                    // Overwrites A2, the first of the two leading blank rows, with the element's
                    // verdict text and colours that row with GridColor.
                    workSheet_Inter.Rows[2].Cells[1] = pipe.pipefinalwords();
                    workSheet_Inter.Rows[2].Font.Color = pipe.GridColor;
                    // Column B is set to text format after the values have already been written.
                    workSheet_Inter.Columns["B"].NumberFormat = "@";
                    workSheet_Inter.Columns.AutoFit();
                    workSheet_Inter.Rows.AutoFit();
                    // Row 1 is left empty but given a fixed height of 50 after AutoFit.
                    workSheet_Inter.Rows[1].RowHeight = 50;

                    workSheet_Inter.Columns["A"].Font.Bold = true;
                    workSheet_Inter.Columns["B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                    workSheet_Inter.Columns["C"].HorizontalAlignment = XlHAlign.xlHAlignLeft;

                    // The new file number is the value returned for CalcResult* files in the
                    // directory plus one; for example 7 gives "CalcResult8" followed by Modif.
                    int kod = GetMaxResultNumberInDir(workdir, "CalcResult*");
                    try
                    {
                        kod += 1;
                        string filename = "CalcResult" + kod + Modif;

                        // Appends a backslash when the path does not already end with one, so
                        // "C:\rep" becomes "C:\rep\" before the file name is joined.
                        if (!workdir.LastIndexOf(@"\").Equals(workdir.Length - 1))
                        {
                            workdir += @"\";
                        }

                        Lastreport = workdir + filename;


                        workSheet_Inter.SaveAs(Lastreport);
                    }
                    catch (COMException ecx)
                    {
                        // On a COM failure, the report goes to wrong_path_results under the
                        // application directory, numbered the same way, and the user is told the
                        // new file name. This second SaveAs is not inside its own try.
                        Logger.writeException(ecx);
                        var path = System.Windows.Forms.Application.StartupPath + @"\wrong_path_results";

                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }

                        int num = GetMaxResultNumberInDir(path, "CalcResult*");
                        num += 1;

                        string filename2 = "CalcResult" + num + Modif;

                        Lastreport = path + @"\" + filename2;

                        MessageBox.Show(ResReport.saveerr + filename2 + ResReport.saveerr1);
                        workSheet_Inter.SaveAs(Lastreport);
                    }
                    catch (Exception excx)
                    {
                        // Any other failure only shows a message and logs; Lastreport keeps the
                        // path that was attempted.
                        MessageBox.Show(ResReport.saveerr2);
                        Logger.writeException(excx);
                    }
                    finally
                    {
                        // Runs even after a failed save: exports the active workbook to PDF under
                        // the name "activebook", opens it after publishing, then closes the
                        // workbook.
                        excelApp.ActiveWorkbook.ExportAsFixedFormat(XlFixedFormatType.xlTypePDF, "activebook", IgnorePrintAreas: false, OpenAfterPublish: true);
                        excelApp.ActiveWorkbook.Close();
                        workSheet_Inter = null;
                        // The second PDF step runs only if a .xlsx file exists at Lastreport. An
                        // ArgumentException from PDFCreator is reported to the user and not
                        // rethrown.
                        if (File.Exists(Lastreport + ".xlsx"))
                        {
                            try
                            {
                                PDFCreator.createPDF(Lastreport + ".xlsx", System.Windows.Forms.Application.StartupPath + @"\Resources\pipe3.jpg", "rep");
                            }
                            catch (ArgumentException)
                            {
                                MessageBox.Show("не удалось создать пдф.");
                            }

                        }

                    }
                }
            }
            #endregion создание экселя с коллекцией массивов объектов
        }
    }
}
