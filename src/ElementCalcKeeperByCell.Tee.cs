/*
 * Builds a calculation report for a main pipe with a hole, an optional branch and an optional pad,
 * in a new Excel workbook through COM interop, and saves it as a numbered file. One method writes
 * the sheet from top to bottom with a running row counter. Input rows come from the element and
 * result rows from the TeeCalc object. Each row holds a label in A, a symbol in B, a value rounded
 * to two decimals in C, a unit or warning mark in D and a norm clause reference in E. Branch and
 * pad rows appear only when their dimensions are positive, and the clause texts depend on
 * pipe.Norm. On a COM failure the save is retried in a fallback folder under the application start
 * path.
 */
using System;
using Microsoft.Office.Interop.Excel;
using System.Drawing;
using System.Windows.Forms;

namespace Elements
{
    partial class ElementCalcKeeperByCell
    {
        /// <summary>
        /// Записывает в exel отчет по результатам расчетов
        /// </summary>
        internal void SaveTeeInExcel(AbstrElement pipe, TeeCalc teec, string dir)
        {
            // An empty dir falls back to the default project directory. A null dir throws at
            // dir.Length before anything is created or opened.
            string currdir = dir;

            if (dir.Length == 0)
            {
                currdir = ElementCalcGetterFromTxt.DEfaultProjDir();
            }

            // The folder must exist before GetMaxResultNumberInDir scans it and before SaveAs
            // writes into it. CreateDirectory also creates any missing parent folders.
            if (!System.IO.Directory.Exists(currdir))
            {
                System.IO.Directory.CreateDirectory(currdir);
            }

            // Called before the workbook is built, so whatever it resets is cleared before this
            // report's values are written.
            CalcresClear();

            // Starts a separate Excel process. Workbooks.Add creates a blank workbook, and its
            // active sheet is the one that every later write targets. The Quit in the finally
            // block closes this process whether or not the save succeeds.
            var exl = new Microsoft.Office.Interop.Excel.Application();
            exl.Workbooks.Add();
            _Worksheet exlsSheet = exl.ActiveSheet;
            // Excel rows are 1-based. Most writes use ++linecounter, which moves to the next row
            // and then writes there. A bare linecounter++ before a section leaves one blank row.
            // For example, after a row written at 10, linecounter++ followed by ++linecounter
            // writes the header at row 12, and row 11 stays empty.
            int linecounter = 1;

            // Row 1 shows the overall verdict and its colour. The same pair is written again at
            // the bottom of the sheet, so the result can be seen without scrolling.
            exlsSheet.Cells[linecounter, "A"] = pipe.Labelresultwords;
            exlsSheet.Cells[linecounter,"B"] = pipe.Labelfinalcompare;
            exlsSheet.Cells[linecounter, "A"].Font.Color = pipe.LabelresultwordsColor;

            linecounter++;

            // Each helper starts writing at the row it receives and returns the row to continue
            // from. The order of these calls therefore fixes where their blocks land, and swapping
            // them would overlap or reorder the sections.
            linecounter = SetGeneralInfoIntoExcel(pipe, exlsSheet, linecounter);
            linecounter = SetNormsAndMatIntoExcel(pipe, exlsSheet, linecounter);

            linecounter++;

            // The colour is set on the whole of column E before any clause reference is written
            // there, so every later entry in E appears gray without being styled one by one.
            exlsSheet.Columns["E"].Font.Color = Color.LightSlateGray;

            //variablename and value
            exlsSheet.Cells[++linecounter, "A"] = ResReport.tgeom;
            exlsSheet.Cells[linecounter, "A"].Font.Bold = true;

            exlsSheet.Cells[++linecounter, "A"] = ResReport.Da;
            exlsSheet.Cells[linecounter, "B"] = "Dа, "+ResReport.lengthunit;
            exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
            // Math.Round(x, 2) uses the default midpoint-to-even rounding, so an exact midpoint
            // goes to the even last digit. The sheet shows the rounded number and not the full
            // double.
            exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.Main_Diameter, 2);

            exlsSheet.Cells[++linecounter, "A"] = ResReport.S;
            exlsSheet.Cells[linecounter,"B"] = "s, " + ResReport.lengthunit;
            exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
            exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.Main_Stoutness, 2);

            // The long label is wrapped and the row is auto-fitted at once, so the row grows to
            // the wrapped height. The column autofit at the end would not do this by itself.
            exlsSheet.Cells[++linecounter, "A"] = ResReport.jw;
            exlsSheet.Cells[linecounter, "A"].Wraptext = true;
            exlsSheet.Rows[linecounter].AutoFit();
            exlsSheet.Cells[linecounter, "B"] = "φw";
            exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
            exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.Long_weld_durability, 2);

            // The comparison row is written only when a manufacturing or a used thickness was
            // given. If both are zero or negative, the row is skipped and the next row moves up.
            if (pipe.Manuf_Stoutness > 0 || pipe.Used_Stoutness > 0)
            {
                exlsSheet.Cells[++linecounter, "A"] = ResReport.cond3313;
                exlsSheet.Cells[linecounter, "B"] = "";
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                exlsSheet.Cells[linecounter, "C"] = pipe.Label3313compare;
                exlsSheet.Cells[linecounter, "D"] = "";
            }//if manuf

            // The calculated thickness row appears only when a positive value was computed, so a
            // zero result leaves no row here.
            if (pipe.Main_Stoutness_Calced > 0)
            {
                exlsSheet.Cells[++linecounter, "A"] = ResReport.Scalc;
                exlsSheet.Cells[linecounter, "B"] = "Scalc, " + ResReport.lengthunit;
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.Main_Stoutness_Calced, 2);
            }

            // Corrosion and other allowances are written with the unit in D, unlike the rows
            // above, which carry the unit inside the B label.
            exlsSheet.Cells[++linecounter, "A"] = ResReport.c11;
            exlsSheet.Cells[linecounter, "B"] = "с11  =";
            exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
            exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.Main_CT, 2);
            exlsSheet.Cells[linecounter, "D"] = ResReport.lengthunit;

            exlsSheet.Cells[++linecounter, "A"] = ResReport.c2;
            exlsSheet.Cells[linecounter, "B"] = "c2  =";
            exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
            exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.CCOR, 2);
            exlsSheet.Cells[linecounter, "D"] = ResReport.lengthunit;

            // Branch geometry is listed only when both the branch diameter and the thickness are
            // positive. The same test gates the branch stress row and the whole branch results
            // block further down, so the branch rows appear together or not at all.
            if (pipe.Branch_diameter > 0 && pipe.Branch_stoutness > 0)
            {
                // Leaves one blank row before the branch header.
                linecounter++;
                exlsSheet.Cells[++linecounter, "A"] = ResReport.bgeomrep;
                exlsSheet.Cells[linecounter, "A"].Font.Bold = true;

                exlsSheet.Cells[++linecounter, "A"] = ResReport.dab;
                exlsSheet.Cells[linecounter, "B"] = "Ds =";
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.Branch_diameter, 2);
                exlsSheet.Cells[linecounter, "D"] = ResReport.lengthunit;

                exlsSheet.Cells[++linecounter, "A"] = ResReport.sb;
                exlsSheet.Cells[linecounter, "B"] = "ss =";
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.Branch_stoutness, 2);
                exlsSheet.Cells[linecounter, "D"] = ResReport.lengthunit;

                exlsSheet.Cells[++linecounter, "A"] = ResReport.hs;
                exlsSheet.Cells[linecounter, "B"] = "hs =";
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.Branch_heigh, 2);
                exlsSheet.Cells[linecounter, "D"] = ResReport.lengthunit;

                exlsSheet.Cells[++linecounter, "A"] = ResReport.fis;
                exlsSheet.Cells[linecounter, "A"].Wraptext = true;
                // Passing Type.Missing as the column index selects the whole row, the same as the
                // single-argument Rows[linecounter] used above.
                exlsSheet.Rows[linecounter, Type.Missing].AutoFit();
                exlsSheet.Cells[linecounter, "B"] = "φwS =";
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.Long_weld_branch, 2);
                exlsSheet.Cells[linecounter, "D"] = "";

                exlsSheet.Cells[++linecounter, "A"] = ResReport.c11s;
                exlsSheet.Cells[linecounter, "B"] = "c11s =";
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.Branch_CT, 2);
                exlsSheet.Cells[linecounter, "D"] = ResReport.lengthunit;

                exlsSheet.Cells[++linecounter, "A"] = ResReport.c2s;
                exlsSheet.Cells[linecounter, "B"] = "c2s =";
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.CCORS, 2);
                exlsSheet.Cells[linecounter, "D"] = ResReport.lengthunit;

                exlsSheet.Cells[++linecounter, "A"] = ResReport.ls1;
                exlsSheet.Cells[linecounter, "A"].Wraptext = true;
                exlsSheet.Rows[linecounter, Type.Missing].AutoFit();
                exlsSheet.Cells[linecounter, "B"] = "L1s =";
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.Branch_l1, 2);
                exlsSheet.Cells[linecounter, "D"] = ResReport.lengthunit;

                exlsSheet.Cells[++linecounter, "A"] = ResReport.ls2;
                exlsSheet.Cells[linecounter, "A"].Wraptext = true;
                exlsSheet.Rows[linecounter, Type.Missing].AutoFit();
                exlsSheet.Cells[linecounter, "B"] = "L2s =";
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.Branch_l2, 2);
                exlsSheet.Cells[linecounter, "D"] = ResReport.lengthunit;
            }

            // The hole diameter row is always written, with or without a branch or pad, after one
            // blank row.
            linecounter++;
            exlsSheet.Cells[++linecounter, "A"] = ResReport.hole;
            exlsSheet.Cells[linecounter, "A"].Wraptext = true;
            exlsSheet.Rows[linecounter, Type.Missing].AutoFit();
            exlsSheet.Cells[linecounter, "B"] = "d =";
            exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
            exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.Hole, 2);
            exlsSheet.Cells[linecounter, "D"] = ResReport.lengthunit;

            // The pad block needs both the pad diameter and the thickness to be positive. The
            // width row shows Pad_width, so the diameter only gates the block and is never printed
            // here.
            if(pipe.Pad_Diameter > 0 && pipe.Pad_stoutness > 0)
            {
                linecounter++;
                exlsSheet.Cells[++linecounter, "A"] = ResReport.ngeomrep;
                exlsSheet.Cells[linecounter, "A"].Font.Bold = true;

                exlsSheet.Cells[++linecounter, "A"] = ResReport.bn;
                exlsSheet.Cells[linecounter, "B"] = "bn =";
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.Pad_width, 2);
                exlsSheet.Cells[linecounter, "D"] = ResReport.lengthunit;

                exlsSheet.Cells[++linecounter, "A"] = ResReport.sn;
                exlsSheet.Cells[linecounter, "B"] = "sn =";
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.Pad_stoutness, 2);
                exlsSheet.Cells[linecounter, "D"] = ResReport.lengthunit;

                exlsSheet.Cells[++linecounter, "A"] = ResReport.ln1;
                exlsSheet.Cells[linecounter, "A"].Wraptext = true;
                exlsSheet.Rows[linecounter, Type.Missing].AutoFit();
                exlsSheet.Cells[linecounter, "B"] = "L1n =";
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.Pad_l1, 2);
                exlsSheet.Cells[linecounter, "D"] = ResReport.lengthunit;

                exlsSheet.Cells[++linecounter, "A"] = ResReport.ln2;
                exlsSheet.Cells[linecounter, "A"].Wraptext = true;
                exlsSheet.Rows[linecounter, Type.Missing].AutoFit();
                exlsSheet.Cells[linecounter, "B"] = "L2n =";
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.Pad_l2, 2);
                exlsSheet.Cells[linecounter, "D"] = ResReport.lengthunit;
            }

            // Operating parameters follow after a blank row: service time, temperature, pressure,
            // the allowable pressure when it is positive, and the stresses.
            linecounter++;
            exlsSheet.Cells[++linecounter, "A"] = ResReport.pty;
            exlsSheet.Cells[linecounter, "A"].Font.Bold = true;

            exlsSheet.Cells[++linecounter, "A"] = ResReport.Year;
            exlsSheet.Cells[linecounter, "B"] = "τ0 (TAU) =";
            exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
            exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.Year, 2);
            exlsSheet.Cells[linecounter, "D"] = ResReport.Yunit;

            exlsSheet.Cells[++linecounter, "A"] = ResReport.T;
            exlsSheet.Cells[linecounter, "B"] = "T  =";
            exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
            exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.Temperature, 2);
            exlsSheet.Cells[linecounter, "D"] = "°С";

            exlsSheet.Cells[++linecounter, "A"] = ResReport.P;
            exlsSheet.Cells[linecounter, "B"] = "p =";
            exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
            exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.Pressure, 2);
            exlsSheet.Cells[linecounter, "D"] = ResReport.Punit;

            // The allowable pressure row is skipped when it is zero or negative, for example when
            // no such value was computed.
            if (pipe.Pressure_Calced > 0)
            {
                exlsSheet.Cells[++linecounter, "A"] = ResReport.pc;
                exlsSheet.Cells[linecounter, "B"] = "[p] = ";
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.Pressure_Calced, 2);
                exlsSheet.Cells[linecounter, "D"] = ResReport.Punit;
            }

            exlsSheet.Cells[++linecounter, "A"] = ResReport.sigmap;
            exlsSheet.Cells[linecounter, "B"] = "σ =";
            exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
            exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.AlStress, 2);
            exlsSheet.Cells[linecounter, "D"] = ResReport.Punit;

            // The branch stress row uses the same gate as the branch geometry section, so it
            // appears exactly when that section does.
            if (pipe.Branch_diameter > 0 && pipe.Branch_stoutness > 0)
            {
                exlsSheet.Cells[++linecounter, "A"] = ResReport.sigmab;
                exlsSheet.Cells[linecounter, "B"] = "σs =";
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.Branch_AlStress, 2);
                exlsSheet.Cells[linecounter, "D"] = ResReport.Punit;
            }

            // The pad stress row uses the same two tests as the pad geometry section, written in
            // the other order, so it appears exactly when that section does.
            if (pipe.Pad_stoutness > 0 && pipe.Pad_Diameter > 0)
            {
                exlsSheet.Cells[++linecounter, "A"] = ResReport.sigman;
                exlsSheet.Cells[linecounter, "B"] = "σn =";
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.Pad_AlStress, 2);
                exlsSheet.Cells[linecounter, "D"] = ResReport.Punit;
            }

            linecounter++;

            // The results section starts after one blank row.
            exlsSheet.Cells[++linecounter, "A"] = ResReport.resultsHead;
            exlsSheet.Cells[linecounter, "A"].Font.Bold = true;

            exlsSheet.Cells[++linecounter, "A"] = ResReport.sdivDa;
            exlsSheet.Cells[linecounter, "B"] = "(S-C)/D =";
            exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
            // The main-pipe ratio (s-C)/Da. A zero diameter gives NaN or infinity: NaN gets no
            // colour, and a positive infinity exceeds 0.25 and is marked coral.
            double sdda = Math.Round((pipe.Main_Stoutness - teec.C) / pipe.Main_Diameter, 2);
            exlsSheet.Cells[linecounter, "C"] = sdda;
            // The test runs on the rounded value. For example, s=10, C=1 and Da=32 give
            // 9/32=0.28125, which rounds to 0.28 and is above 0.25, so the cell is coral and D
            // gets "!". A ratio of 0.254 rounds to 0.25 and is painted green.
            if (sdda > 0.25)
            {
                exlsSheet.Cells[linecounter, "C"].Interior.Color = Color.Coral;
                exlsSheet.Cells[linecounter, "D"] = "!";
            }
            else
            {
                if (!Double.IsNaN(sdda))//значит значение определено
                {
                    exlsSheet.Cells[linecounter, "C"].Interior.Color = Color.LightGreen;
                }
            }

            // Column E takes the clause reference for the selected norm. For any norm other than
            // pnae or rd, E stays empty on this row.
            if (pipe.Norm == Norms.pnae)
                exlsSheet.Cells[linecounter, "E"] = ResReport.pn4221;
            else if (pipe.Norm == Norms.rd)
                exlsSheet.Cells[linecounter, "E"] = ResReport.rd3311;

            exlsSheet.Cells[++linecounter, "A"] = ResReport.s0tee;
            exlsSheet.Cells[linecounter, "B"] = "S0 =";
            exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
            // The S0 value is taken from the calculation object, not from the element. It is the
            // same S0 that later scales the minimum area row.
            exlsSheet.Cells[linecounter, "C"] = Math.Round(teec.S0, 2);
            exlsSheet.Cells[linecounter, "D"] = ResReport.lengthunit;
            if (pipe.Norm == Norms.pnae)
                exlsSheet.Cells[linecounter, "E"] = ResReport.pn4221;
            else if (pipe.Norm == Norms.rd)
                exlsSheet.Cells[linecounter, "E"] = ResReport.rd3311;

            exlsSheet.Cells[++linecounter, "A"] = ResReport.srtee;
            exlsSheet.Cells[linecounter, "B"] = "sr =";
            exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
            // The value is derived here and not read from teec: Main_Stoutness_Calced minus C. For
            // example, 6.40 - 1.00 gives 5.40.
            exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.Main_Stoutness_Calced - teec.C, 2);
            exlsSheet.Cells[linecounter, "D"] = ResReport.lengthunit;
            // Only pnae gets a clause reference on this row. The rd branch writes nothing, so E
            // stays empty for rd.
            if (pipe.Norm == Norms.pnae)
                exlsSheet.Cells[linecounter, "E"] = ResReport.pn4221;
            else if (pipe.Norm == Norms.rd) { }

            exlsSheet.Cells[++linecounter, "A"] = ResReport.Ctee;
            exlsSheet.Cells[linecounter, "B"] = "С =";
            exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
            exlsSheet.Cells[linecounter, "C"] = Math.Round(teec.C, 2);
            exlsSheet.Cells[linecounter, "D"] = ResReport.lengthunit;
            if (pipe.Norm == Norms.pnae)
                exlsSheet.Cells[linecounter, "E"] = ResReport.pn413;
            else if (pipe.Norm == Norms.rd) { }

            // For rd, the comparison text is written on its own italic row, and the Scalc symbol
            // and value are placed on that row instead of the label row. For other norms, the
            // label, symbol and value share one row.
            exlsSheet.Cells[++linecounter, "A"] = ResReport.scalctee;
            if (pipe.Norm == Norms.rd)
            {
                exlsSheet.Cells[++linecounter, "A"] = pipe.Label3313compare;
                exlsSheet.Cells[linecounter, "A"].Font.Italic = true;
            }
            exlsSheet.Cells[linecounter, "B"] = "Sсalc =";
            exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
            exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.Main_Stoutness_Calced, 2);
            exlsSheet.Cells[linecounter, "D"] = ResReport.lengthunit;

            exlsSheet.Cells[++linecounter, "A"] = ResReport.stee;
            exlsSheet.Cells[linecounter, "B"] = "s =";
            exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
            exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.Main_Stoutness, 2);
            exlsSheet.Cells[linecounter, "D"] = ResReport.lengthunit;

            // The allowable pressure from the element is repeated among the results, with the pnae
            // clause reference in E.
            exlsSheet.Cells[++linecounter, "A"] = ResReport.pcalctee;
            exlsSheet.Cells[linecounter, "B"] = "[p] =";
            exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
            exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.Pressure_Calced, 2);
            exlsSheet.Cells[linecounter, "D"] = ResReport.lengthunit;
            if (pipe.Norm == Norms.pnae)
                exlsSheet.Cells[linecounter, "E"] = ResReport.pn4229;
            else if (pipe.Norm == Norms.rd) { }

            // The symbol in B depends on the norm. For a norm other than pnae or rd, B stays empty
            // and only the j0 value is shown.
            exlsSheet.Cells[++linecounter, "A"] = ResReport.jo;
            exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
            exlsSheet.Cells[linecounter, "C"] = Math.Round(teec.j0, 2);
            if (pipe.Norm == Norms.pnae)
            {
                exlsSheet.Cells[linecounter, "B"] = "ϕ0 =";
                exlsSheet.Cells[linecounter, "E"] = ResReport.pn4314;
            }
            else if (pipe.Norm == Norms.rd)
            {
                exlsSheet.Cells[linecounter, "B"] = "ϕd =";
                exlsSheet.Cells[linecounter, "E"] = ResReport.rd4351;

                // Under rd, a non-empty mes4387 message gets its own italic row right under the
                // coefficient row. A null or empty message adds no row.
                if(teec.mes4387 != null && teec.mes4387.Length>0)
                {
                    exlsSheet.Cells[++linecounter, "A"] = teec.mes4387;
                    exlsSheet.Cells[linecounter, "A"].Font.Italic = true;
                }
            }

            // d0max from the calculation object is shown here. It is also subtracted from the hole
            // diameter in the minimum area row near the end.
            exlsSheet.Cells[++linecounter, "A"] = ResReport.d0hole;
            exlsSheet.Cells[linecounter, "B"] = "d0 =";
            exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
            exlsSheet.Cells[linecounter, "C"] = Math.Round(teec.d0max, 2);
            exlsSheet.Cells[linecounter, "D"] = ResReport.lengthunit;
            if (pipe.Norm == Norms.pnae)
                exlsSheet.Cells[linecounter, "E"] = ResReport.pn4314;
            else if (pipe.Norm == Norms.rd)
                exlsSheet.Cells[linecounter, "E"] = ResReport.rd4351;

            // Leaves one blank row before the branch results.
            linecounter++;
            // Branch results need the same positive diameter and thickness as the branch geometry
            // section.
            if (pipe.Branch_diameter > 0 && pipe.Branch_stoutness > 0)
            {
                exlsSheet.Cells[++linecounter, "A"] = ResReport.Db;
                exlsSheet.Cells[linecounter, "B"] = "Db =";
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                // The branch inner diameter is computed as the outer diameter minus two
                // thicknesses. For example, 108 - 2*4 = 100.
                exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.Branch_diameter-2*pipe.Branch_stoutness, 2);
                exlsSheet.Cells[linecounter, "D"] = ResReport.lengthunit;

                exlsSheet.Cells[++linecounter, "A"] = ResReport.sbdivdab;
                exlsSheet.Cells[linecounter, "B"] = "(Ss-Cs)/Ds =";
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                // The gate above makes Branch_diameter positive, so this division cannot be by
                // zero. The rounded ratio is checked against 0.25 in the same way as the main pipe
                // ratio.
                double psdda = Math.Round((pipe.Branch_stoutness - teec.Cs) / pipe.Branch_diameter, 2);
                exlsSheet.Cells[linecounter, "C"] = psdda;

                if (psdda > 0.25)
                {
                    exlsSheet.Cells[linecounter, "C"].Interior.Color = Color.Coral;
                    exlsSheet.Cells[linecounter, "D"] = "!";
                }
                else
                { 
                    if (!Double.IsNaN(psdda))//значит значение определено
                    {
                        exlsSheet.Cells[linecounter, "C"].Interior.Color = Color.LightGreen;
                    }
                }

                if (pipe.Norm == Norms.pnae)
                    exlsSheet.Cells[linecounter, "E"] = ResReport.pn4221;
                else if (pipe.Norm == Norms.rd)
                    exlsSheet.Cells[linecounter, "E"] = ResReport.rd3311;

                // Under pnae, both ratios use the main pipe inner diameter Da - 2s as the
                // denominator. The limits are 1 for d/D and 0.1 for S/D, and the rows are coloured
                // but the element is not marked.
                if (pipe.Norm == Norms.pnae)
                {
                    exlsSheet.Cells[++linecounter, "A"] = ResReport.holedivDa;
                    exlsSheet.Cells[linecounter, "B"] = "d/D =";
                    exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                    // For example, a hole of 50 with Da=108 and s=4 gives 50/100=0.50, which is
                    // within the limit of 1 and is painted green.
                    double dda = Math.Round(pipe.Hole / (pipe.Main_Diameter - 2 * pipe.Main_Stoutness), 2);
                    exlsSheet.Cells[linecounter, "C"] = dda;

                    if (dda > 1)
                    {
                        exlsSheet.Cells[linecounter, "C"].Interior.Color = Color.Coral;
                        exlsSheet.Cells[linecounter, "D"] = "!";
                    }
                    else
                    { 
                        if (!Double.IsNaN(dda))//значит значение определено
                        {
                            exlsSheet.Cells[linecounter, "C"].Interior.Color = Color.LightGreen;
                        }
                    }

                    exlsSheet.Cells[linecounter, "E"] = ResReport.pn43115;

                    exlsSheet.Cells[++linecounter, "A"] = ResReport.sdivD;
                    exlsSheet.Cells[linecounter, "B"] = "S/D =";
                    exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                    // dda is reused for the second ratio. For example, s=10 and Da=108 give
                    // 10/88=0.1136, which rounds to 0.11, is above 0.1 and is painted coral with
                    // "!".
                    dda = Math.Round(pipe.Main_Stoutness / (pipe.Main_Diameter - 2 * pipe.Main_Stoutness), 2);
                    exlsSheet.Cells[linecounter, "C"] = dda;

                    if (dda > 0.1)
                    {
                        exlsSheet.Cells[linecounter, "C"].Interior.Color = Color.Coral;
                        exlsSheet.Cells[linecounter, "D"] = "!";
                    }
                    else
                    { 
                        if (!Double.IsNaN(dda))//значит значение определено
                        {
                            exlsSheet.Cells[linecounter, "C"].Interior.Color = Color.LightGreen;
                        }
                    }

                    exlsSheet.Cells[linecounter, "E"] = ResReport.pn43115;
                }//end Norms.pnae
                else if (pipe.Norm == Norms.rd)
                {
                    // Under rd, the d/D limit depends on mes4387. With a non-empty message the
                    // limit is 0.75, and without one it is 1.00. For example, a ratio of 0.80 is
                    // coral in the first case and green in the second.
                    exlsSheet.Cells[++linecounter, "A"] = ResReport.holedivDa;
                    exlsSheet.Cells[linecounter, "B"] = "d/D =";
                    exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                    double dda=0;
                    dda= Math.Round(pipe.Hole / (pipe.Main_Diameter - 2 * pipe.Main_Stoutness), 2);
                    exlsSheet.Cells[linecounter, "C"] = dda;
                    if(teec.mes4387 != null && teec.mes4387.Length>0)
                    {
                        if (dda > 0.75)
                        {
                            exlsSheet.Cells[linecounter, "C"].Interior.Color = Color.Coral;
                            exlsSheet.Cells[linecounter, "D"] = "!";
                            // Going over the limit also calls pipe.setBadCond(), so writing this
                            // report changes the element's state as well as the sheet. The pnae
                            // branch above makes no such call.
                            pipe.setBadCond();
                        }
                        else
                        {
                            if (!Double.IsNaN(dda))//значит значение определено
                            {
                                exlsSheet.Cells[linecounter, "C"].Interior.Color = Color.LightGreen;
                            }
                        }
                    }
                    else
                    {
                        if (dda > 1.00)
                        {
                            exlsSheet.Cells[linecounter, "C"].Interior.Color = Color.Coral;
                            exlsSheet.Cells[linecounter, "D"] = "!";
                            pipe.setBadCond();
                        }
                        else
                        {
                            if (!Double.IsNaN(dda))//значит значение определено
                            {
                                exlsSheet.Cells[linecounter, "C"].Interior.Color = Color.LightGreen;
                            }
                        }
                    }
                   
                    // The clause reference is written after the colouring, whichever limit was
                    // used.
                    exlsSheet.Cells[linecounter, "E"] = ResReport.rd4387;
                }//end Norms.rd


                exlsSheet.Cells[++linecounter, "A"] = ResReport.ss0;
                exlsSheet.Cells[linecounter, "B"] = "ss0 =";
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                exlsSheet.Cells[linecounter, "C"] = Math.Round(teec.Ss0, 2);
                exlsSheet.Cells[linecounter, "D"] = ResReport.lengthunit;
                if (pipe.Norm == Norms.pnae)
                    exlsSheet.Cells[linecounter, "E"] = ResReport.pn4221;
                else if (pipe.Norm == Norms.rd)
                    exlsSheet.Cells[linecounter, "E"] = ResReport.rd3311;

                exlsSheet.Cells[++linecounter, "A"] = ResReport.ssr;
                exlsSheet.Cells[linecounter, "B"] = "ss_r =";
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                exlsSheet.Cells[linecounter, "C"] = Math.Round(teec.Srs, 2);
                exlsSheet.Cells[linecounter, "D"] = ResReport.lengthunit;
                if (pipe.Norm == Norms.pnae)
                    exlsSheet.Cells[linecounter, "E"] = ResReport.pn4211;
                else if (pipe.Norm == Norms.rd)
                    exlsSheet.Cells[linecounter, "E"] = ResReport.rd3311;

                exlsSheet.Cells[++linecounter, "A"] = ResReport.cs;
                exlsSheet.Cells[linecounter, "B"] = "cs =";
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                exlsSheet.Cells[linecounter, "C"] = Math.Round(teec.Cs, 2);
                exlsSheet.Cells[linecounter, "D"] = ResReport.lengthunit;
                if (pipe.Norm == Norms.pnae)
                    exlsSheet.Cells[linecounter, "E"] = ResReport.pn413;
                else if (pipe.Norm == Norms.rd)
                    exlsSheet.Cells[linecounter, "E"] = ResReport.rd3311;

                exlsSheet.Cells[++linecounter, "A"] = ResReport.ssnom_c;
                exlsSheet.Cells[linecounter, "B"] = "ss_calc =";
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                // The required branch thickness is the sum Srs + Cs, computed here. For example,
                // 3.20 + 1.00 = 4.20.
                exlsSheet.Cells[linecounter, "C"] = Math.Round(teec.Srs + teec.Cs, 2);
                exlsSheet.Cells[linecounter, "D"] = ResReport.lengthunit;
                if(pipe.Norm==Norms.pnae)
                    exlsSheet.Cells[linecounter, "E"] = ResReport.pn4211;
                else if(pipe.Norm == Norms.rd)
                {
                    // For rd, the comparison text is added on a new italic row below ss_calc,
                    // which pushes every later row down by one.
                    exlsSheet.Cells[linecounter, "E"] = ResReport.rd3311;
                    exlsSheet.Cells[++linecounter, "A"] = pipe.Label3313compare;
                    exlsSheet.Cells[linecounter, "A"].Font.Italic = true;
                }

                exlsSheet.Cells[++linecounter, "A"] = ResReport.ss;
                exlsSheet.Cells[linecounter, "B"] = "ss =";
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.Branch_stoutness, 2);
                exlsSheet.Cells[linecounter, "D"] = ResReport.lengthunit;
                // The check uses the unrounded sum. For example, Srs=3.2, Cs=1 and a branch
                // thickness of 4 give 4.2 > 4, so the cell is coral with "!". An equal or smaller
                // sum is painted green, with no NaN check here.
                if (teec.Srs + teec.Cs > pipe.Branch_stoutness)
                {
                    exlsSheet.Cells[linecounter, "C"].Interior.Color = Color.Coral;
                    exlsSheet.Cells[linecounter, "D"] = "!";
                }
                else
                    exlsSheet.Cells[linecounter, "C"].Interior.Color = Color.LightGreen;

                // Header for the branch height comparison. The rows below list the computed height
                // next to the design height without colouring either one.
                exlsSheet.Cells[++linecounter, "A"] = ResReport.hsfinal;

                exlsSheet.Cells[++linecounter, "A"] = ResReport.calced;
                exlsSheet.Cells[linecounter, "B"] = "Hc =";
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                exlsSheet.Cells[linecounter, "C"] = Math.Round(teec.hsr, 2);
                exlsSheet.Cells[linecounter, "D"] = ResReport.lengthunit;
                if (pipe.Norm == Norms.pnae)
                    exlsSheet.Cells[linecounter, "E"] = ResReport.pn43111;
                else if (pipe.Norm == Norms.rd) { }


                exlsSheet.Cells[++linecounter, "A"] = ResReport.constr;
                exlsSheet.Cells[linecounter, "B"] = "Hs =";
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                exlsSheet.Cells[linecounter, "C"] = Math.Round(pipe.Branch_heigh, 2);
                exlsSheet.Cells[linecounter, "D"] = ResReport.lengthunit;

                exlsSheet.Cells[++linecounter, "A"] = ResReport.As;
                exlsSheet.Cells[linecounter, "B"] = "As =";
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                // The As row shows teec.Fs1, in square millimetres.
                exlsSheet.Cells[linecounter, "C"] = Math.Round(teec.Fs1, 2);
                exlsSheet.Cells[linecounter, "D"] = ResReport.sqmm;
                if (pipe.Norm == Norms.pnae)
                    exlsSheet.Cells[linecounter, "E"] = ResReport.pn43110;
                else if (pipe.Norm == Norms.rd) { }
            }//if branch

            // The pad results use the same positive-diameter and positive-thickness gate as the
            // pad geometry section, after one blank row.
            if (pipe.Pad_stoutness > 0 && pipe.Pad_Diameter > 0)
            {
                linecounter++;
                exlsSheet.Cells[++linecounter, "A"] = ResReport.bn;

                exlsSheet.Cells[++linecounter, "A"] = ResReport.calced;
                exlsSheet.Cells[linecounter, "B"] = "bc =";
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                exlsSheet.Cells[linecounter, "C"] = Math.Round(teec.bnr, 2);
                exlsSheet.Cells[linecounter, "D"] = ResReport.lengthunit;
                if (pipe.Norm == Norms.pnae)
                    exlsSheet.Cells[linecounter, "E"] = ResReport.pn43113;
                else if (pipe.Norm == Norms.rd) { }


                exlsSheet.Cells[++linecounter, "A"] = ResReport.constr;
                exlsSheet.Cells[linecounter, "B"] = "bn =";
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                // The design width shown here comes from teec.Bn, not from pipe.Pad_width as in
                // the geometry section.
                exlsSheet.Cells[linecounter, "C"] = Math.Round(teec.Bn, 2);
                exlsSheet.Cells[linecounter, "D"] = ResReport.lengthunit;

                exlsSheet.Cells[++linecounter, "A"] = ResReport.An;
                exlsSheet.Cells[linecounter, "B"] = "An =";
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                exlsSheet.Cells[linecounter, "C"] = Math.Round(teec.An1, 2);
                exlsSheet.Cells[linecounter, "D"] = ResReport.sqmm;
                if (pipe.Norm == Norms.pnae)
                    exlsSheet.Cells[linecounter, "E"] = ResReport.pn43113;
                else if (pipe.Norm == Norms.rd) { }
            }//if pad

            // Aws is written only when both branch lengths are also positive, which is a stricter
            // test than the branch section itself. A branch with a zero length shows no Aws row.
            if (pipe.Branch_diameter > 0 && pipe.Branch_stoutness > 0 && pipe.Branch_l1 > 0 && pipe.Branch_l2 > 0)
            {
                exlsSheet.Cells[++linecounter, "A"] = ResReport.Aws;
                exlsSheet.Cells[linecounter, "B"] = "Aws =";
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                exlsSheet.Cells[linecounter, "C"] = Math.Round(teec.Aws, 2);
                exlsSheet.Cells[linecounter, "D"] = ResReport.sqmm;
            }
            // Awn has the same stricter rule for the pad: both pad lengths must be positive as
            // well.
            if (pipe.Pad_Diameter > 0 && pipe.Pad_stoutness > 0 && pipe.Pad_l1 > 0 && pipe.Pad_l2 > 0)
            {
                exlsSheet.Cells[++linecounter, "A"] = ResReport.Awn;
                exlsSheet.Cells[linecounter, "B"] = "Awn =";
                exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
                exlsSheet.Cells[linecounter, "C"] = Math.Round(teec.Awn, 2);
                exlsSheet.Cells[linecounter, "D"] = ResReport.sqmm;
            }

            // The area sum is written after one blank row, whether or not a branch or pad exists.
            linecounter++;
            exlsSheet.Cells[++linecounter, "A"] = ResReport.SumA;
            exlsSheet.Cells[linecounter, "B"] = "∑A =";
            exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
            exlsSheet.Cells[linecounter, "C"] = Math.Round(teec.SumF, 2);
            exlsSheet.Cells[linecounter, "D"] = ResReport.sqmm;
            if (pipe.Norm == Norms.pnae)
                exlsSheet.Cells[linecounter, "E"] = ResReport.pn4315;
            else if (pipe.Norm == Norms.rd) { }

            // The minimum area is computed here as (hole - d0max) * S0. For example, (60 - 40) * 5
            // = 100. B is left empty on this row.
            exlsSheet.Cells[++linecounter, "A"] = ResReport.minA;
            exlsSheet.Cells[linecounter, "B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
            exlsSheet.Cells[linecounter, "C"] = Math.Round((pipe.Hole - teec.d0max) * teec.S0, 2);
            exlsSheet.Cells[linecounter, "D"] = ResReport.sqmm;
            if (pipe.Norm == Norms.pnae)
                exlsSheet.Cells[linecounter, "E"] = ResReport.pn4316;
            else if (pipe.Norm == Norms.rd) { }

            // The closing verdict repeats the first row, after one blank row.
            linecounter++;
            exlsSheet.Cells[++linecounter, "A"] = pipe.Labelresultwords;
            exlsSheet.Cells[linecounter, "B"] = pipe.Labelfinalcompare;
            exlsSheet.Cells[linecounter, "A"].Font.Color = pipe.LabelresultwordsColor;

            // The extra condition text gets a coral row only when it is non-empty. A null value
            // would throw at .Length.
            if (pipe.Labelcondparam.Length > 0)
            {
                exlsSheet.Cells[++linecounter, "A"] = pipe.Labelcondparam;
                exlsSheet.Cells[linecounter, "A"].Font.Color = Color.Coral;
            }
            // The columns are fitted after all content is written, so each one sizes to its widest
            // entry. The rows are then fitted again for the wrapped labels.
            exlsSheet.Columns[1].AutoFit();
            exlsSheet.Columns[2].AutoFit();
            exlsSheet.Columns[3].AutoFit();
            exlsSheet.Columns[4].AutoFit();
            exlsSheet.Columns[5].AutoFit();
            exlsSheet.Columns[6].AutoFit();
            exlsSheet.Rows.AutoFit();

            int lastnumber;

            // The next file number is one more than the value returned for "CalcResult*" files in
            // the folder. For example, a return of 7 gives CalcResult8 followed by Modif.
            lastnumber = GetMaxResultNumberInDir(currdir, "CalcResult*");

            try
            {
                lastnumber++;
                string namefile = "CalcResult" + lastnumber.ToString() + Modif;

                // Appends a trailing backslash when it is missing. For example, C:\res becomes
                // C:\res\, so the file name is not glued onto the folder name.
                if (currdir.LastIndexOf("\\") != currdir.Length - 1)
                {
                    currdir += "\\";
                }

                // Lastreport is set before SaveAs, so it holds the attempted path even if the save
                // throws.
                Lastreport = currdir + namefile;

                exlsSheet.SaveAs(Lastreport,
                    Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing);
            }
            catch (System.Runtime.InteropServices.COMException exc)
            {
                // On a COM error, the report is saved in wrong_path_results under the application
                // start folder, with numbering taken from that folder, and the user is told the
                // file name. An exception from this second SaveAs is not caught by the next catch.
                // It leaves the method after the finally block has run.
                Logger.writeException(exc);

                string newdir = System.Windows.Forms.Application.StartupPath + "\\wrong_path_results";

                if (!System.IO.Directory.Exists(newdir))
                {
                    System.IO.Directory.CreateDirectory(newdir);
                }

                int lastnumber2 = GetMaxResultNumberInDir(newdir, "CalcResult*");

                lastnumber2++;
                string namefile2 = "CalcResult" + lastnumber2.ToString() + Modif;

                Lastreport = newdir + "\\" + namefile2;

                System.Windows.Forms.MessageBox.Show(ResReport.saveerr+namefile2+ ResReport.saveerr1);

                exlsSheet.SaveAs(Lastreport, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            catch (Exception ex)
            {
                // Any other exception only shows a message and logs it. No retry is made, and
                // Lastreport keeps the path that failed.
                System.Windows.Forms.MessageBox.Show(ResReport.saveerr2);
                Logger.writeException(ex);
            }
            finally
            {
                // Quit runs on success and on every handled or unhandled failure, so the Excel
                // process started above is closed in each case.
                exl.Quit();
            }
            exl.Quit();
        }//save in excell
    }
}
