/*
 * Writes a general-information header block for a piping element into an Excel worksheet. It adds
 * a bold heading row, then label/value rows for element kind, title, project, client, user, date
 * and additional info. Each label is bold in column A, and each value goes into column B merged
 * across B to F. The caller supplies the starting row, the method advances it once per row, and it
 * returns the last row written so the caller can continue below. Values are filled only when the
 * element's CalcInfo exists; otherwise the value cells stay empty.
 */
using System;
using Microsoft.Office.Interop.Excel;
using EXCEL = Microsoft.Office.Interop.Excel;


namespace Elements
{
    internal partial class ElementCalcKeeperByCell
    {
        /// <summary>
        /// lastrow is the heading row, and the method returns lastrow + 7. For example, starting at
        /// 5 gives heading 5, kind 6, title 7, project 8, client 9, user 10, date 11 and additional
        /// info 12, and the method returns 12.
        /// </summary>
        private static int SetGeneralInfoIntoExcel(AbstrElement pipe, Microsoft.Office.Interop.Excel._Worksheet workSheet, int lastrow)
        {
            workSheet.Cells[lastrow, "A"] = ResReport.geninf;
            workSheet.Cells[lastrow, "A"].Font.Size = 14;
            workSheet.Cells[lastrow, "A"].Font.Bold = true;

            workSheet.Cells[++lastrow, "A"] = ResReport.detail;
            workSheet.Rows[lastrow].AutoFit();
            workSheet.Cells[lastrow, "A"].Font.Bold = true;
            // Only these four element types get a kind label; any other AbstrElement subtype
            // leaves column B of this row blank.
            if (pipe is Pipe)
            {
                workSheet.Cells[lastrow, "B"] = ResReport.pipe;
            }
            else if (pipe is Elbow)
            {
                workSheet.Cells[lastrow, "B"] = ResReport.elb;
            }
            else if (pipe is Reducer)
            {
                workSheet.Cells[lastrow, "B"] = ResReport.red;
            }
            else if (pipe is Tee)
            {
                workSheet.Cells[lastrow, "B"] = ResReport.tee;
            }

            workSheet.Cells[++lastrow, "A"] = ResReport.projnm;
            workSheet.Rows[lastrow].AutoFit();
            workSheet.Cells[lastrow, "A"].Font.Bold = true;
            // Merge(false) joins B through F into one cell, so the value written to B shows across
            // the whole merged width.
            workSheet.Range[$"B{lastrow.ToString()}", $"F{lastrow.ToString()}"]
                .Merge(false);
            workSheet.Cells[lastrow, "B"].HorizontalAlignment = 
                Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            if (pipe.CalcInfo!=null)
            {
                string val = "";
                // CalcInfo is looked up by fixed upper-case keys, and each row reads its own key.
                pipe.CalcInfo.TryGetValue("TITLE", out val);
                workSheet.Cells[lastrow, "B"] = val;
            }
            workSheet.Cells[++lastrow, "A"] = ResReport.abproj;
            workSheet.Rows[lastrow].AutoFit();
            workSheet.Cells[lastrow, "A"].Font.Bold = true;
            workSheet.Range[$"B{lastrow.ToString()}", $"F{lastrow.ToString()}"]
                .Merge(false);
            workSheet.Cells[lastrow, "B"].HorizontalAlignment =
                Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            if (pipe.CalcInfo != null)
            {
                string val = "";
                pipe.CalcInfo.TryGetValue("PROJECT", out val);
                workSheet.Cells[lastrow, "B"] = val;
            }

            workSheet.Cells[++lastrow, "A"] = ResReport.client;
            workSheet.Rows[lastrow].AutoFit();
            workSheet.Cells[lastrow, "A"].Font.Bold = true;
            workSheet.Range[$"B{lastrow.ToString()}", $"F{lastrow.ToString()}"]
                .Merge(false);
            if (pipe.CalcInfo != null)
            {
                string val = "";
                pipe.CalcInfo.TryGetValue("CLIENT", out val);
                workSheet.Cells[lastrow, "B"] = val;
            }

            workSheet.Cells[++lastrow, "A"] = ResReport.user;
            workSheet.Rows[lastrow].AutoFit();
            workSheet.Cells[lastrow, "A"].Font.Bold = true;
            workSheet.Range[$"B{lastrow.ToString()}", $"F{lastrow.ToString()}"]
                .Merge(false);
            if (pipe.CalcInfo != null)
            {
                string val = "";
                pipe.CalcInfo.TryGetValue("USER", out val);
                workSheet.Cells[lastrow, "B"] = val;
            }

            workSheet.Cells[++lastrow, "A"] = ResReport.date;
            workSheet.Cells[lastrow, "A"].Font.Bold = true;
            workSheet.Range[$"B{lastrow.ToString()}", $"F{lastrow.ToString()}"]
                .Merge(false);
            if (pipe.CalcInfo != null)
            {
                // The date is the day the report is written, not a value taken from CalcInfo. Left
                // alignment is set here explicitly because Excel right-aligns date values.
                workSheet.Cells[lastrow, "B"] = DateTime.Today;
                workSheet.Cells[lastrow, "B"].HorizontalAlignment =
                     Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            }

            workSheet.Cells[++lastrow, "A"] = ResReport.addinf;
            workSheet.Rows[lastrow].AutoFit();
            workSheet.Cells[lastrow, "A"].Font.Bold = true;
            workSheet.Rows[lastrow].AutoFit();
            // Wrapping is turned on for every cell of B to F before they are merged, so long
            // additional text wraps inside the merged cell.
            workSheet.Cells[lastrow, "B"].WrapText = true;
            workSheet.Cells[lastrow, "C"].WrapText = true;
            workSheet.Cells[lastrow, "D"].WrapText = true;
            workSheet.Cells[lastrow, "E"].WrapText = true;
            workSheet.Cells[lastrow, "F"].WrapText = true;
            EXCEL.Range rng = workSheet.Range[$"B{lastrow.ToString()}", $"F{lastrow.ToString()}"];
            rng.Merge(false);
            if (pipe.CalcInfo != null)
            {
                string val = "";
                pipe.CalcInfo.TryGetValue("ADDINFO", out val);
                workSheet.Cells[lastrow, "B"] = val;
            }
            
            // This is the row of the last line written, not the next free row, so the caller must
            // add one before writing more.
            return lastrow;
        }
    }
}
