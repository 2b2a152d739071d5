/*
 * Builds a four-column calculation report for one pipeline element as lists of object rows and
 * writes them into a new Excel workbook through COM interop. The blocks are general data, norms
 * and material, geometry, the c11/c12/c2 block, operating parameters, the applicability check and
 * the result. SavePipeInExcel writes all blocks as one contiguous range, while SavePipeInExcelpdf
 * places each block separately with borders, fixed widths and a picture; both share the row
 * builders and the single excelApp instance. Both call CalcresClear first and stop when the
 * element's SP text is empty. Each then saves the sheet as the next numbered CalcResult file in
 * the chosen or default directory, falling back to a wrong_path_results folder beside the
 * executable on a COM error. In a finally block each exports a PDF and closes the workbook.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace Elements
{
	/// <summary>
	/// Overrides SavePipeInExcel from ElementCalcKeeperByCell and uses the base members
	/// CalcresClear, GetMaxResultNumberInDir, Modif and Lastreport; after either save method runs,
	/// Lastreport holds the extension-less path chosen for the report.
	/// </summary>
	class ElementCalcKeeperByRange : ElementCalcKeeperByCell
	{
		/// <summary>
		/// Set once in the constructor; every workbook both methods create is added to and closed
		/// in this instance, and nothing in this class quits it.
		/// </summary>
		private readonly Microsoft.Office.Interop.Excel.Application excelApp;

		/// <summary>
		/// Because app is passed by ref, a null argument is replaced by a newly started Excel
		/// instance that is written back to the caller's variable, so the caller and this keeper
		/// share one Excel process.
		/// </summary>
		internal ElementCalcKeeperByRange (ref Microsoft.Office.Interop.Excel.Application app)
		{
			if (app == null)
				app = new Microsoft.Office.Interop.Excel.Application ();
			excelApp = app;
		}


		/// <summary>
		/// Returns nine rows of four cells each and advances lastrow by the row count plus one
		/// separator; for example lastrow 1 becomes 11. The four-cell width matches the A:D block
		/// every caller writes.
		/// </summary>
		static List<Object[]> SetGeneralInfoIntoExcel (AbstrElement pipe, ref int lastrow)
		{
			List<Object[]> generalInfo = new List<object[]> ();
			// In SavePipeInExcel the block starts at A2, so this blank row occupies sheet row 2,
			// and A2 is later overwritten with the final verdict from pipefinalwords.
			generalInfo.Add (new Object[] { string.Empty, string.Empty, string.Empty, string.Empty });
			generalInfo.Add (new Object[] { ResReport.geninf, string.Empty, string.Empty, string.Empty });
			// Type tests run in the order Pipe, Elbow, Reducer, Tee and the first match wins; any
			// other element keeps the unknown-type label.
			string ProjectType = ResDetType.unkn;
			if (pipe is Pipe)
				ProjectType = ResReport.pipe;
			else if (pipe is Elbow)
				ProjectType = ResReport.elb;
			else if (pipe is Reducer)
				ProjectType = ResReport.red;
			else if (pipe is Tee)
				ProjectType = ResReport.tee;

			generalInfo.Add (new object[] { ResReport.detail, ProjectType, string.Empty, string.Empty });
			// Each CalcInfo field follows this pattern: when CalcInfo is null the value cell is
			// empty, otherwise the key's value is used and the bool from TryGetValue is ignored,
			// so for a standard dictionary a missing key yields null, which Excel shows as an
			// empty cell.
			if (pipe.CalcInfo != null)
			{
				String name;
				pipe.CalcInfo.TryGetValue ("TITLE", out name);
				generalInfo.Add (new object[] { ResReport.projnm, name, string.Empty, string.Empty });
			}
			else
				generalInfo.Add (new object[] { ResReport.projnm, string.Empty, string.Empty, string.Empty });


			string project = ResReport.abproj;
			if (pipe.CalcInfo != null)
			{
				String Item;
				pipe.CalcInfo.TryGetValue ("PROJECT", out Item);
				generalInfo.Add (new object[] { project, Item, string.Empty, string.Empty });
			}
			else
				generalInfo.Add (new object[] { project, string.Empty, string.Empty, string.Empty });

			string client = ResReport.client;
			if (pipe.CalcInfo != null)
			{
				String Customer;
				pipe.CalcInfo.TryGetValue ("CLIENT", out Customer);
				generalInfo.Add (new object[] { client, Customer, string.Empty, string.Empty });
			}
			else
				generalInfo.Add (new object[] { client, string.Empty, string.Empty, string.Empty });

			string user = ResReport.user;
			if (pipe.CalcInfo != null)
			{
				String Company;
				pipe.CalcInfo.TryGetValue ("USER", out Company);
				generalInfo.Add (new object[] { user, Company, string.Empty, string.Empty });
			}
			else
				generalInfo.Add (new object[] { user, string.Empty, string.Empty, string.Empty });

			string date = ResReport.date;
			// The date is not read from CalcInfo; it is today's date in the current culture's
			// short date pattern, so it reflects when the report is written.
			generalInfo.Add (new Object[] { date, DateTime.Today.ToString ("d"), string.Empty, string.Empty });

			string addinfo = ResReport.addinf;
			if (pipe.CalcInfo != null)
			{
				String Notes;
				pipe.CalcInfo.TryGetValue ("ADDINFO", out Notes);
				generalInfo.Add (new Object[] { addinfo, Notes, string.Empty, string.Empty });
			}
			else
				generalInfo.Add (new Object[] { addinfo, string.Empty, string.Empty, string.Empty });

			// With 9 rows this adds 10; the extra one accounts for the blank separator row callers
			// insert after the block.
			lastrow += generalInfo.Count + 1;
			return generalInfo;
		}


		/// <summary>
		/// Two rows, norm name and material; lastrow grows by 3, two rows plus the separator.
		/// </summary>
		static List<Object[]> SetNormsAndMatIntoExcel (AbstrElement pipe, ref int lastrow)
		{
			List<Object[]> normsInfo = new List<object[]> ();
			normsInfo.Add (new Object[] { ResReport.norms, pipe.NormName, string.Empty, string.Empty });
			normsInfo.Add (new Object[] { ResReport.mat, pipe.Mat, string.Empty, string.Empty });
			lastrow += normsInfo.Count + 1;
			return normsInfo;
		}


		/// <summary>
		/// Lays all blocks out as one contiguous range from A2 with a blank row between blocks,
		/// autofits the sheet, saves it and exports it.
		/// </summary>
		public override void SavePipeInExcel (AbstrElement pipe, string dir)
		{
			// Clearing comes before the empty-SP check, so an element without a result still
			// resets the previous results.
			CalcresClear ();
			// When SP is empty there is no calculated value to report and no workbook is created.
			if (pipe.SP.Equals (string.Empty))
				return;
			// startrow is a running count of rows consumed by blocks and separators; the sheet
			// write further down sizes its range from ProjectInfo.Count instead.
			int startrow = 1;

			List<Object[]> generalInfo = SetGeneralInfoIntoExcel (pipe, ref startrow);


			List<object[]> NormAndMaterial = SetNormsAndMatIntoExcel (pipe, ref startrow);

			List<Object[]> GeometryList = new List<Object[]> ();
			// Geometry rows depend on the element type: a Pipe gets a heading plus 4 rows, a
			// Reducer a heading plus 6, and any other type gets none here, leaving only the
			// comparison row appended further down.
			if (pipe is Pipe)
			{
				GeometryList.Add (new object[] { ResReport.geom, string.Empty, string.Empty, string.Empty });
				// Each value row holds label, symbol with unit, the value rounded to two decimals
				// as a string, and an empty fourth cell. Math.Round defaults to rounding half to
				// even, so 0.125 becomes 0.12, and ToString uses the current culture's decimal
				// separator.
				GeometryList.Add (new object[] { ResReport.Da, "Dа, " + ResReport.lengthunit, (Math.Round (pipe.Main_Diameter, 2)).ToString (), string.Empty });
				GeometryList.Add (new object[] { ResReport.jw, "φw", (Math.Round (pipe.Long_weld_durability, 2)).ToString (), string.Empty });
				GeometryList.Add (new object[] { ResReport.S, "s, " + ResReport.lengthunit, (Math.Round (pipe.Main_Stoutness, 2)).ToString (), string.Empty });
				GeometryList.Add (new object[] { ResReport.Sk, "sk, " + ResReport.lengthunit, (Math.Round (pipe.Sk, 2)).ToString (), string.Empty });

			}
			else if (pipe is Reducer)
			{
				GeometryList.Add (new object[] { ResReport.geom, string.Empty, string.Empty, string.Empty });
				GeometryList.Add (new object[] { ResReport.D, "D, " + ResReport.lengthunit, (Math.Round (pipe.Inner_Diameter, 2)).ToString (), string.Empty });
				GeometryList.Add (new object[] { ResReport.D0, "D0, " + ResReport.lengthunit, (Math.Round (pipe.MinTaperDiameter, 2)).ToString (), string.Empty });
				GeometryList.Add (new object[] { ResReport.S, "s, " + ResReport.lengthunit, (Math.Round (pipe.Main_Stoutness, 2)).ToString (), string.Empty });
				GeometryList.Add (new object[] { ResReport.alpha, "alpha, " + ResReport.angleunit, (Math.Round (pipe.Alpha, 2)).ToString (), string.Empty });
				GeometryList.Add (new object[] { ResReport.L, "L, " + ResReport.lengthunit, (Math.Round (pipe.TLength, 2)).ToString (), string.Empty });
				GeometryList.Add (new object[] { ResReport.jw, "φw", (Math.Round (pipe.Long_weld_durability, 2)).ToString (), string.Empty });
			}
			startrow += GeometryList.Count + 1;


			List<Object[]> StrenghtList = new List<Object[]> ();
			StrenghtList.Add (new object[] { ResReport.C, string.Empty, string.Empty, string.Empty });
			StrenghtList.Add (new object[] { ResReport.c11, "c11, " + ResReport.lengthunit, (Math.Round (pipe.Main_CT, 2)).ToString (), string.Empty });
			// Only reducers get the c12 row here, so this block has 3 rows for other types and 4
			// for a Reducer.
			if (pipe is Reducer)
				StrenghtList.Add (new object[] { ResReport.c12, "c12, " + ResReport.lengthunit, (Math.Round (pipe.Main_C_Tech, 2)).ToString (), string.Empty });
			StrenghtList.Add (new object[] { ResReport.c2, "c2, " + ResReport.lengthunit, (Math.Round (pipe.CCOR, 2)).ToString (), string.Empty });
			Object[][] Strenght = StrenghtList.ToArray ();
			startrow += StrenghtList.Count + 1;

			List<Object[]> ParametrsList = new List<Object[]> ();
			ParametrsList.Add (new object[] { ResReport.pty, string.Empty, string.Empty, string.Empty });
			ParametrsList.Add (new object[] { ResReport.Year, "τ0 (TAU), " + ResReport.Yunit, (Math.Round (pipe.Year, 2)).ToString (), string.Empty });
			ParametrsList.Add (new object[] { ResReport.T, "T, " + ResReport.Tunit, (Math.Round (pipe.Temperature, 2)).ToString (), string.Empty });
			ParametrsList.Add (new object[] { ResReport.P, "p, " + ResReport.Punit, (Math.Round (pipe.Pressure, 2)).ToString (), string.Empty });
			ParametrsList.Add (new object[] { ResReport.Asrt, "σ, " + ResReport.Punit, (Math.Round (pipe.AlStress, 2)).ToString (), string.Empty });
			Object[][] Parametrs = ParametrsList.ToArray ();
			startrow += ParametrsList.Count + 1;


			List<Object[]> Condition = new List<Object[]> ();
			Condition.Add (new object[] { "Результаты проверки условия\n применимости формулы расчета\n толщины стенки", string.Empty, string.Empty, string.Empty });
			Condition.Add (new object[] { pipe.Labelcondparam, pipe.Condition, string.Empty, string.Empty });
			startrow += Condition.Count + 1;


			List<Object[]> ResultsSk = new List<Object[]> ();
			ResultsSk.Add (new object[] { ResReport.resultsHead, string.Empty, string.Empty, string.Empty });
			// For every type except Reducer the safety-factor rows are appended to Condition
			// rather than ResultsSk, so in this layout they print directly under the applicability
			// check; reducers get no safety-factor rows in this method.
			if (!(pipe is Reducer))
			{
				Condition.Add (new object[] { pipe.sklabel, pipe.sksymbols, pipe.skparam, pipe.skunit });
				Condition.Add (new object[] { string.Empty, pipe.skwords, pipe.skcompare, string.Empty });
			}


			// Appended after GeometryList's count was added to startrow; it still prints as the
			// last row of the geometry block because ProjectInfo is built from the lists
			// themselves.
			GeometryList.Add (new object[] { pipe.Label3313compare, string.Empty, string.Empty, string.Empty });
			// A calculated thickness takes precedence: the pressure result is used only when no
			// positive thickness was calculated, and with neither positive the results block is
			// just its heading. The comparison row appears only when the matching input value,
			// wall thickness or pressure, is positive.
			if (pipe.Main_Stoutness_Calced > 0)
			{
				ResultsSk.Add (new object[] { pipe.Labelcalcedparam, pipe.LabelSP, pipe.SP, pipe.LabelSPunit });
				if (pipe.Main_Stoutness > 0)
					ResultsSk.Add (new object[] { string.Empty, pipe.Labelresultwords, pipe.Labelfinalcompare, string.Empty });
			}
			else if (pipe.Pressure_Calced > 0)
			{
				ResultsSk.Add (new object[] { pipe.Labelcalcedparam, pipe.LabelSP, pipe.SP, pipe.LabelSPunit });
				if (pipe.Pressure > 0)
					ResultsSk.Add (new object[] { string.Empty, pipe.Labelresultwords, pipe.Labelfinalcompare, string.Empty });
			}


			// Создаём список, соединяющий предыдущие

			List<Object[]> ProjectInfo = new List<Object[]> ();
			// Blocks are joined with one blank row between each, six separators in all. For a Pipe
			// with calculated and given thickness: 9 + 2 + 6 + 3 + 5 + 4 + 3 = 32 rows plus 6
			// blanks gives 38 rows.
			ProjectInfo.AddRange (generalInfo);
			ProjectInfo.Add (new Object[] { string.Empty, string.Empty, string.Empty, string.Empty });
			ProjectInfo.AddRange (NormAndMaterial);
			ProjectInfo.Add (new Object[] { string.Empty, string.Empty, string.Empty, string.Empty });
			ProjectInfo.AddRange (GeometryList);
			ProjectInfo.Add (new Object[] { string.Empty, string.Empty, string.Empty, string.Empty });
			ProjectInfo.AddRange (StrenghtList);
			ProjectInfo.Add (new Object[] { string.Empty, string.Empty, string.Empty, string.Empty });
			ProjectInfo.AddRange (ParametrsList);
			ProjectInfo.Add (new Object[] { string.Empty, string.Empty, string.Empty, string.Empty });
			ProjectInfo.AddRange (Condition);
			ProjectInfo.Add (new Object[] { string.Empty, string.Empty, string.Empty, string.Empty });
			ProjectInfo.AddRange (ResultsSk);

			// An empty dir falls back to the default project directory, which is not created here;
			// a non-empty dir that does not exist is created before saving.
			string DirToSaveReport = dir;
			if (dir.Length == 0)
				DirToSaveReport = ElementCalcGetterFromTxt.DEfaultProjDir ();
			else if (!Directory.Exists (DirToSaveReport))
				Directory.CreateDirectory (DirToSaveReport);

			// Adding a workbook makes it the active one, so ActiveSheet below is the first sheet
			// of this new workbook and all later writes go there.
			excelApp.Workbooks.Add (Type.Missing);
			Worksheet worksheet = excelApp.ActiveSheet;
			// Only the top-left cell A2 matters: Resize keeps that anchor and sets the size, so 38
			// rows by 4 columns give A2:D39.
			Range cell1 = worksheet.Range["A2", "D31"];

			int RowSize = ProjectInfo.Count;
			// Every row is built with four cells, so the last row's length gives the column count
			// of the whole block.
			int ColumnSize = ProjectInfo[RowSize - 1].Count ();
			cell1 = cell1.Resize (RowSize, ColumnSize);

			// Создаём двумерный массив для заполнения блока данных
			object[,] cells = new object[RowSize, ColumnSize];

			// Заполняем массив
			for (int i = 0; i < RowSize; i++)
				for (int j = 0; j < ColumnSize; j++)
					cells[i, j] = ProjectInfo[i] [j];


			// Передаём заполненный массив в блок данных
			cell1.Value = cells;

			// Row 2, column 1 is A2, the blank first row of the general block; it receives the
			// overall verdict text, and the whole row takes the element's GridColor as font
			// colour.
			worksheet.Rows[2].Cells[1] = pipe.pipefinalwords ();
			worksheet.Rows[2].Font.Color = pipe.GridColor;
			worksheet.Columns["B"].NumberFormat = "@";
			worksheet.Columns.AutoFit ();
			worksheet.Rows.AutoFit ();

			// Set after Rows.AutoFit so the autofit does not override this height.
			worksheet.Rows[1].RowHeight = 50;
			worksheet.Columns["A"].Font.Bold = true;
			worksheet.Columns["B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
			worksheet.Columns["C"].HorizontalAlignment = XlHAlign.xlHAlignLeft;

			// The returned number is incremented before use, so a return of 7 names the file
			// CalcResult8 followed by Modif; no extension is added here.
			int nr = GetMaxResultNumberInDir (DirToSaveReport, "CalcResult*");
			try
			{
				nr++;
				string filename = "CalcResult" + nr.ToString () + Modif;
				// A backslash is appended unless the path already ends with one; a path without
				// any backslash gives -1, which differs from Length - 1, so it also gets one.
				if (DirToSaveReport.LastIndexOf ("\\") != DirToSaveReport.Length - 1)
					DirToSaveReport = DirToSaveReport + '\\';
				// Lastreport is set before SaveAs, so it holds the intended path even if the save
				// then fails.
				Lastreport = DirToSaveReport + filename;
				worksheet.SaveAs (Lastreport);
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				// A COM error from SaveAs is logged and the report is saved instead in
				// wrong_path_results under the application's startup folder, numbered
				// independently of the original directory. An exception from this second SaveAs is
				// not handled by the catch below; it leaves the method after the finally block
				// runs.
				Logger.writeException(e);
				string newDir = System.Windows.Forms.Application.StartupPath + "\\wrong_path_results";
                if (!Directory.Exists(newDir))
                {
                    Directory.CreateDirectory(newDir);
                }
				int nr2 = GetMaxResultNumberInDir (newDir, "CalcResult*");
				nr2++;
				var filename = "CalcResult" + nr2.ToString () + Modif;
				Lastreport = newDir + "\\" + filename;
				MessageBox.Show (ResReport.saveerr + filename + ResReport.saveerr1);
				worksheet.SaveAs (Lastreport);
			}
			catch (Exception e)
			{
				// Any other failure is only reported and logged; the workbook stays unsaved, yet
				// the finally block still exports and closes it.
				MessageBox.Show (ResReport.saveerr2);
				Logger.writeException(e);
			}
			finally
			{
				
				// Writes the active workbook as a PDF named activebook, with print areas respected
				// (IgnorePrintAreas false) and OpenAfterPublish true, so the PDF is opened once it
				// is published.
				excelApp.ActiveWorkbook.ExportAsFixedFormat (XlFixedFormatType.xlTypePDF, "activebook", Type.Missing, Type.Missing, false, Type.Missing, Type.Missing, true, Type.Missing);
                // Closing releases the workbook from excelApp; setting worksheet to null only
                // drops this method's reference.
                excelApp.ActiveWorkbook.Close(Type.Missing, Type.Missing, Type.Missing);
				worksheet = null;

                // The check adds .xlsx to the extension-less Lastreport; only when that file
                // exists is a second PDF built from it with PDFCreator, and only an
                // ArgumentException from that call is handled.
                if (File.Exists(Lastreport+".xlsx"))
                {
                    try
                    {
                        PDFCreator.createPDF(Lastreport + ".xlsx", System.Windows.Forms.Application.StartupPath + "\\Resources\\pipe3.jpg","rep");
                    }
                    catch (ArgumentException)
                    {
                        MessageBox.Show("не могу создать пдф.");
                    }
                }

			}

		}

        /// <summary>
        /// Lays out each block as its own bordered range starting at row 3, with fixed column
        /// widths and a picture across the top, then saves the workbook and exports it to PDF like
        /// SavePipeInExcel.
        /// </summary>
        public void SavePipeInExcelpdf(AbstrElement pipe, string dir)
        {
            // Same prelude as SavePipeInExcel: results are cleared first, and an empty SP ends the
            // method before any workbook is made. The row lists are built as there, except for the
            // c12, safety-factor and result rows noted below.
            CalcresClear();

            if (pipe.SP.Equals(string.Empty))
                return;
            int startrow = 1;

            //1.Данные
            List<Object[]> generalInfo = SetGeneralInfoIntoExcel(pipe, ref startrow);


            List<object[]> NormAndMaterial = SetNormsAndMatIntoExcel(pipe, ref startrow);

            //2. Геометрия
            List<Object[]> GeometryList = new List<Object[]>();
            if (pipe is Pipe) //если это труба
            {
                GeometryList.Add(new object[] { ResReport.geom, string.Empty, string.Empty, string.Empty });
                GeometryList.Add(new object[] { ResReport.Da, ("Dа, " + ResReport.lengthunit), (System.Math.Round(pipe.Main_Diameter, 2)).ToString(), string.Empty });
                GeometryList.Add(new object[] { ResReport.jw, "φw", (System.Math.Round(pipe.Long_weld_durability, 2)).ToString(), string.Empty });
                GeometryList.Add(new object[] { ResReport.S, ("s, " + ResReport.lengthunit), (System.Math.Round(pipe.Main_Stoutness, 2)).ToString(), string.Empty });
                GeometryList.Add(new object[] { ResReport.Sk, ("sk, " + ResReport.lengthunit), (System.Math.Round(pipe.Sk, 2)).ToString(), string.Empty });

            }
            else if (pipe is Reducer)
            {
                GeometryList.Add(new object[] { ResReport.geom, string.Empty, string.Empty, string.Empty});
                GeometryList.Add(new object[] { ResReport.D, ("D, " + ResReport.lengthunit), (System.Math.Round(pipe.Inner_Diameter, 2)).ToString(), string.Empty });
                GeometryList.Add(new object[] { ResReport.D0, ("D0, " + ResReport.lengthunit), (System.Math.Round(pipe.MinTaperDiameter, 2)).ToString(), string.Empty });
                GeometryList.Add(new object[] { ResReport.S, ("s, " + ResReport.lengthunit), (System.Math.Round(pipe.Main_Stoutness, 2)).ToString(), string.Empty });
                GeometryList.Add(new object[] { ResReport.alpha, ("alpha, " + ResReport.angleunit), (System.Math.Round(pipe.Alpha, 2)).ToString(), string.Empty });
                GeometryList.Add(new object[] { ResReport.L, ("L, " + ResReport.lengthunit), (System.Math.Round(pipe.TLength, 2)).ToString(), string.Empty });
                GeometryList.Add(new object[] { ResReport.jw, "φw", (System.Math.Round(pipe.Long_weld_durability, 2)).ToString(), string.Empty });
            }
            startrow += GeometryList.Count + 1;


            //3. Прочностные характеристики
            List<Object[]> StrenghtList = new List<Object[]>();
            StrenghtList.Add(new object[] { ResReport.C, string.Empty, string.Empty, string.Empty });
            StrenghtList.Add(new object[] { ResReport.c11, ("c11, " + ResReport.lengthunit), (System.Math.Round(pipe.Main_CT, 2)).ToString(), string.Empty });
            
            // Unlike SavePipeInExcel, the c12 row is written for every element type, so this block
            // always has 4 rows.
            StrenghtList.Add(new object[] { ResReport.c12, ("c12, " + ResReport.lengthunit), (System.Math.Round(pipe.Main_C_Tech, 2)).ToString(), string.Empty });
            
            StrenghtList.Add(new object[] { ResReport.c2, ("c2, " + ResReport.lengthunit), (System.Math.Round(pipe.CCOR, 2)).ToString(), string.Empty });
            Object[][] Strenght = StrenghtList.ToArray();
            startrow += StrenghtList.Count + 1;

            //4. Параметры работы трубопровода
            List<Object[]> ParametrsList = new List<Object[]>();
            ParametrsList.Add(new object[] { ResReport.pty, string.Empty, string.Empty, string.Empty });
            ParametrsList.Add(new object[] { ResReport.Year, ("τ0 (TAU), " + ResReport.Yunit), (System.Math.Round(pipe.Year, 2)).ToString(), string.Empty });
            ParametrsList.Add(new object[] { ResReport.T, ("T, " + ResReport.Tunit), (System.Math.Round(pipe.Temperature, 2)).ToString(), string.Empty });
            ParametrsList.Add(new object[] { ResReport.P, ("p, " + ResReport.Punit), (System.Math.Round(pipe.Pressure, 2)).ToString(), string.Empty });
            ParametrsList.Add(new object[] { ResReport.Asrt, ("σ, " + ResReport.Punit), (System.Math.Round(pipe.AlStress, 2)).ToString(), string.Empty });
            Object[][] Parametrs = ParametrsList.ToArray();
            startrow += ParametrsList.Count + 1;

            //7. Результаты проверок условий
            //7.1 Применимости расчетных формул
            List<Object[]> Condition = new List<Object[]>();
            Condition.Add(new object[] { "Результаты проверки условия применимости\n формулы расчета толщины стенки", string.Empty, string.Empty, string.Empty });
            Condition.Add(new object[] { pipe.Labelcondparam, pipe.Condition, string.Empty, string.Empty });
            startrow += Condition.Count + 1;


            //7.2 Значения запаса прочности
            List<Object[]> ResultsSk = new List<Object[]>();
            ResultsSk.Add(new object[] { ResReport.resultsHead, string.Empty, string.Empty, string.Empty });
            // Here the safety-factor rows go into ResultsSk for any element type, but only when
            // sklabel is non-empty; the words text sits in column A and the comparison in column
            // B.
            if(pipe.sklabel!=null && pipe.sklabel.Length>0)
            {
                ResultsSk.Add(new object[] { pipe.sklabel, pipe.sksymbols, pipe.skparam, pipe.skunit });
                ResultsSk.Add(new object[] { pipe.skwords, pipe.skcompare, string.Empty, string.Empty });
            }
                
            // Reducers also get the sk0 rows when sk0label is non-empty, so a Reducer can have up
            // to four rows here besides the heading.
            if ((pipe is Reducer) && pipe.sk0label != null && pipe.sk0label.Length>0)
            {
                ResultsSk.Add(new object[] { pipe.sk0label, pipe.sk0symbols, pipe.sk0param, string.Empty });
                ResultsSk.Add(new object[] { string.Empty, pipe.sk0words, pipe.sk0compare, string.Empty });
            }
            

            //7.3 Расчетная толщина стенки 
            GeometryList.Add(new object[] { pipe.Label3313compare, string.Empty, string.Empty, string.Empty });
            if (pipe.Main_Stoutness_Calced > 0)
            {
                
                // The symbol cell is built from a fixed prefix and LabelSPunit instead of LabelSP,
                // and the fourth cell stays empty; the comparison row below puts its words in
                // column A.
                ResultsSk.Add(new object[] { pipe.Labelcalcedparam, "Sc, " + pipe.LabelSPunit, pipe.SP, string.Empty });
                if (pipe.Main_Stoutness > 0)
                    ResultsSk.Add(new object[] { pipe.Labelresultwords, pipe.Labelfinalcompare, string.Empty, string.Empty });
            }
            //7.4 Расчетное давление
            else if (pipe.Pressure_Calced > 0)
            {
                ResultsSk.Add(new object[] { pipe.Labelcalcedparam, "[p], " + pipe.LabelSPunit, pipe.SP, string.Empty });
                if (pipe.Pressure > 0)
                    ResultsSk.Add(new object[] { pipe.Labelresultwords, pipe.Labelfinalcompare, string.Empty, string.Empty });
            }


            // Создаём список, соединяющий предыдущие
        List<Object[]> ProjectInfo = new List<Object[]>();
        ProjectInfo.AddRange(generalInfo);
        ProjectInfo.Add(new Object[] { string.Empty, string.Empty, string.Empty, string.Empty });
        ProjectInfo.AddRange(NormAndMaterial);
        ProjectInfo.Add(new Object[] { string.Empty, string.Empty, string.Empty, string.Empty });
        ProjectInfo.AddRange(GeometryList);
        ProjectInfo.Add(new Object[] { string.Empty, string.Empty, string.Empty, string.Empty });
        ProjectInfo.AddRange(StrenghtList);
        ProjectInfo.Add(new Object[] { string.Empty, string.Empty, string.Empty, string.Empty });
        ProjectInfo.AddRange(ParametrsList);
        ProjectInfo.Add(new Object[] { string.Empty, string.Empty, string.Empty, string.Empty });
        ProjectInfo.AddRange(Condition);
        ProjectInfo.Add(new Object[] { string.Empty, string.Empty, string.Empty, string.Empty });
        ProjectInfo.AddRange(ResultsSk);


        string DirToSaveReport = dir;
        if (dir.Length == 0)
            DirToSaveReport = ElementCalcGetterFromTxt.DEfaultProjDir();
        else if (!Directory.Exists(DirToSaveReport))
            Directory.CreateDirectory(DirToSaveReport);


        excelApp.Workbooks.Add(Type.Missing);
        Worksheet worksheet = excelApp.ActiveSheet;
        // Row 1 is left for the picture and row 2 for the verdict, so blocks start at row 3.
        int startR = 3;
        // With the 9-row general block this spans A3:D14; it is used first for merging and later
        // resized to the block itself.
        Range rToSPutPicture = worksheet.Range["A" + startR.ToString(), "D" + (startR + generalInfo.Count + 2).ToString()];
        // For 9 rows this is A5:D11, the seven data rows after the blank row and heading; a
        // hairline Coral border is drawn around it, the colour converted with
        // ColorTranslator.ToOle for COM.
        Range rCondBorder = worksheet.Range["A" + (startR + 2).ToString(), "D" + (startR - 1 + generalInfo.Count).ToString()];
        rCondBorder.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlHairline, XlColorIndex.xlColorIndexAutomatic, System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Coral));
        // Columns 2 to 4 of each row are merged, wrapped and left-aligned so long values in column
        // B can use the width of B through D.
        for (int rowIndex = 0; rowIndex < rToSPutPicture.Rows.Count; rowIndex++)
        {
            Range chaha = rToSPutPicture.Range[rToSPutPicture.Cells[rowIndex, 2], rToSPutPicture.Cells[rowIndex, 4]];
            chaha.Merge(Type.Missing);
            chaha.WrapText = true;
            chaha.HorizontalAlignment = XlHAlign.xlHAlignLeft;
        }


        // startR moves to the row after the general block (3 + 9 = 12), and the range shrinks to 9
        // by 4, A3:D11, before the values are written.
        startR = startR + generalInfo.Count;
        int RowSize = generalInfo.Count;
        int ColumnSize = generalInfo[RowSize - 1].Count();
        rToSPutPicture = rToSPutPicture.Resize(RowSize, ColumnSize);
        // Создаём двумерный массив для заполнения блока данных
        object[,] cells = new object[RowSize, ColumnSize];

        // Заполняем массив
        for (int i = 0; i < RowSize; i++)
            for (int j = 0; j < ColumnSize; j++)
                cells[i, j] = generalInfo[i][j];
        rToSPutPicture.Value = cells;

        // Adding one leaves a blank row; the norms then fill A13:D14 with a border around them,
        // and startR ends at 16.
        startR = startR + 1;
        Range rNorms = worksheet.Range["A" + startR.ToString(), "D" + (startR + NormAndMaterial.Count + 2).ToString()];
        startR = startR + NormAndMaterial.Count;
        RowSize = NormAndMaterial.Count;
        ColumnSize = NormAndMaterial[RowSize - 1].Count();
        rNorms = rNorms.Resize(RowSize, ColumnSize);
        object[,] cells1 = new object[RowSize, ColumnSize];

        // Заполняем массив
        for (int i = 0; i < RowSize; i++)
            for (int j = 0; j < ColumnSize; j++)
                cells1[i, j] = NormAndMaterial[i][j];
        rNorms.Value = cells1;
        rNorms.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlHairline, XlColorIndex.xlColorIndexAutomatic, System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Coral));
        startR = startR + 1;

        // Operating parameters come before geometry here: the five rows fill A16:D20, and the
        // gridlines cover only rows 17 to 20, leaving the heading row unbordered.
        Range rParams = worksheet.Range["A" + startR.ToString(), "D" + (startR + ParametrsList.Count + 2).ToString()];
        Range rParamsBorder = worksheet.Range["A" + (startR + 1).ToString(), "D" + (startR - 1 + ParametrsList.Count).ToString()];
        rParamsBorder.Cells.Borders.LineStyle = XlLineStyle.xlContinuous;
        rParamsBorder.Cells.Borders.Weight = XlBorderWeight.xlHairline;
        startR = startR + ParametrsList.Count;
        RowSize = ParametrsList.Count;
        ColumnSize = ParametrsList[RowSize - 1].Count();
        rParams = rParams.Resize(RowSize, ColumnSize);
        object[,] cells3 = new object[RowSize, ColumnSize];

        // Заполняем массив
        for (int i = 0; i < RowSize; i++)
            for (int j = 0; j < ColumnSize; j++)
                cells3[i, j] = ParametrsList[i][j];
        rParams.Value = cells3;
        startR = startR + 1;
        // Geometry for a Pipe has 6 rows, A22:D27; gridlines run from row 23 to row 26, so both
        // the heading and the final comparison row stay unbordered.
        Range rParams2 = worksheet.Range["A" + startR.ToString(), "D" + (startR + GeometryList.Count + 2).ToString()];
        Range rParamsBorder2 = worksheet.Range["A" + (startR + 1).ToString(), "D" + (startR - 2 + GeometryList.Count).ToString()];
        rParamsBorder2.Cells.Borders.LineStyle = XlLineStyle.xlContinuous;
        rParamsBorder2.Cells.Borders.Weight = XlBorderWeight.xlHairline;
        startR = startR + GeometryList.Count;
        RowSize = GeometryList.Count;
        ColumnSize = GeometryList[RowSize - 1].Count();
        rParams2 = rParams2.Resize(RowSize, ColumnSize);
        object[,] cells2 = new object[RowSize, ColumnSize];

        // Заполняем массив
        for (int i = 0; i < RowSize; i++)
            for (int j = 0; j < ColumnSize; j++)
                cells2[i, j] = GeometryList[i][j];
        rParams2.Value = cells2;

        // startR is not incremented after geometry, so the strength block starts on the very next
        // row: its four rows fill A28:D31 with gridlines on rows 29 to 31.
        Range rcsi = worksheet.Range["A" + startR.ToString(), "D" + (startR + StrenghtList.Count + 2).ToString()];
        Range rcsiBorder = worksheet.Range["A" + (startR + 1).ToString(), "D" + (startR - 1 + StrenghtList.Count).ToString()];
        rcsiBorder.Cells.Borders.LineStyle = XlLineStyle.xlContinuous;
        rcsiBorder.Cells.Borders.Weight = XlBorderWeight.xlHairline;
        startR = startR + StrenghtList.Count;
        RowSize = StrenghtList.Count;
        ColumnSize = StrenghtList[RowSize - 1].Count();
        rcsi = rcsi.Resize(RowSize, ColumnSize);
        object[,] cells4 = new object[RowSize, ColumnSize];

        // Заполняем массив
        for (int i = 0; i < RowSize; i++)
            for (int j = 0; j < ColumnSize; j++)
                cells4[i, j] = StrenghtList[i][j];
        rcsi.Value = cells4;

        startR = startR + 1;

        // Unlike the other bordered blocks, the condition border starts on the heading row: with
        // two rows it encloses A33:D34.
        Range rCond = worksheet.Range["A" + startR.ToString(), "D" + (startR + Condition.Count + 2).ToString()];
        Range rCondBorder2 = worksheet.Range["A" + startR.ToString(), "D" + (startR - 1 + Condition.Count).ToString()];
        rCondBorder2.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlHairline, XlColorIndex.xlColorIndexAutomatic, System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Coral));
        startR = startR + Condition.Count;
        RowSize = Condition.Count;
        ColumnSize = Condition[RowSize - 1].Count();
        rCond = rCond.Resize(RowSize, ColumnSize);
        object[,] cells5 = new object[RowSize, ColumnSize];

        // Заполняем массив
        for (int i = 0; i < RowSize; i++)
            for (int j = 0; j < ColumnSize; j++)
                cells5[i, j] = Condition[i][j];
        rCond.Value = cells5;
        startR = startR + 1;

        // Results fill the remaining rows, for example five rows A36:D40 for a Pipe with
        // safety-factor and thickness rows, gridlined from row 37.
        Range rRsults = worksheet.Range["A" + startR.ToString(), "D" + (startR + ResultsSk.Count + 2).ToString()];
        Range rRsultsBorder = worksheet.Range["A" + (startR + 1).ToString(), "D" + (startR - 1 + ResultsSk.Count).ToString()];
        rRsultsBorder.Cells.Borders.LineStyle = XlLineStyle.xlContinuous;
        rRsultsBorder.Cells.Borders.Weight = XlBorderWeight.xlHairline;
        startR = startR + ResultsSk.Count;
        RowSize = ResultsSk.Count;
        ColumnSize = ResultsSk[RowSize - 1].Count();
        rRsults = rRsults.Resize(RowSize, ColumnSize);
        object[,] cells6 = new object[RowSize, ColumnSize];

        for (int i = 0; i < RowSize; i++)
            for (int j = 0; j < ColumnSize; j++)
                cells6[i, j] = ResultsSk[i][j];
        rRsults.Value = cells6;


        // The picture is placed at the sheet's top-left corner, 450 by 50 points, linked to its
        // file and also stored in the workbook; row 1 is set to 50 points below to match its
        // height.
        worksheet.Shapes.AddPicture(System.Windows.Forms.Application.StartupPath + "\\logo_solmetor.bmp", Microsoft.Office.Core.MsoTriState.msoTrue, Microsoft.Office.Core.MsoTriState.msoTrue, 0, 0, 450, 50);
        
        worksheet.Rows[2].Cells[1] = pipe.pipefinalwords();
        worksheet.Rows[2].Font.Color = pipe.GridColor;
        worksheet.Columns["B"].NumberFormat = "@";
        worksheet.Rows.AutoFit();

        worksheet.Rows[1].RowHeight = 50;
        // Fixed widths, measured in characters of the standard font, replace the column AutoFit
        // used in SavePipeInExcel, so the merged B:D cells keep a set width.
        worksheet.Columns[1].ColumnWidth = (44);
        worksheet.Columns[2].ColumnWidth = (19);
        worksheet.Columns[3].ColumnWidth = (8);
        worksheet.Columns[4].ColumnWidth = (11.5);
        worksheet.Columns["A"].Font.Bold = true;
        worksheet.Columns["B"].HorizontalAlignment = XlHAlign.xlHAlignRight;
        worksheet.Columns["C"].HorizontalAlignment = XlHAlign.xlHAlignLeft;

        // Saving follows SavePipeInExcel, including the fallback folder, but the finally block
        // here does not build a second PDF through PDFCreator.
        int nr = GetMaxResultNumberInDir(DirToSaveReport, "CalcResult*");

        try
        {
            nr++;
            string filename = "CalcResult" + nr.ToString() + Modif;
            if (DirToSaveReport.LastIndexOf("\\") != DirToSaveReport.Length - 1)
                DirToSaveReport = DirToSaveReport + '\\';
            Lastreport = DirToSaveReport + filename;
            worksheet.SaveAs(Lastreport);
        }
        catch (System.Runtime.InteropServices.COMException e)
        {
            Logger.writeException(e);
            string newDir = System.Windows.Forms.Application.StartupPath + "\\wrong_path_results";
            if (!Directory.Exists(newDir))
            {
                Directory.CreateDirectory(newDir);
            }
            int nr2 = GetMaxResultNumberInDir(newDir, "CalcResult*");
            nr2++;
            var filename = "CalcResult" + nr2.ToString() + Modif;
            Lastreport = newDir + "\\" + filename;
            MessageBox.Show(ResReport.saveerr + filename + ResReport.saveerr1);
            worksheet.SaveAs(Lastreport);
        }
        catch (Exception e)
        {
            MessageBox.Show(ResReport.saveerr2);
            Logger.writeException(e);
        }
        finally
        {

            // As in SavePipeInExcel, the PDF export and closing of the workbook happen even when
            // both save attempts fail.
            excelApp.ActiveWorkbook.ExportAsFixedFormat(XlFixedFormatType.xlTypePDF, "activebook", Type.Missing, Type.Missing, false, Type.Missing, Type.Missing, true, Type.Missing);
                excelApp.ActiveWorkbook.Close(Type.Missing, Type.Missing, Type.Missing);
                worksheet = null;

        }
    }

    }
}
