using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace Elements.Tests
{
    /// <summary>
    /// The report jobs: the PDF of the current element (through MRTool) and the project's Excel
    /// workbooks, each read back from the files they write.
    /// </summary>
    public class ReportTests
    {
        /// <summary>The report job starts mrtool/MRTool.exe beside the running program; under the
        /// test host that is the host's folder, so the built stand-ins are put there too.</summary>
        static ReportTests()
        {
            Logger.Create();
            string from = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mrtool"), to = Path.Combine(Application.StartupPath, "mrtool");
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)), true);
        }

        static Pipe CalcedPipe()
        {
            var pipe = new Pipe { Norm = Norms.rd, Main_Diameter = 219, Main_Stoutness = 8, Pressure = 4, AlStress = 130, Temperature = 250,
                Main_CT = 0.8, CCOR = 1, Long_weld_durability = 1 };
            pipe.QuickCalculate(pipe, true);
            return pipe;
        }

        static Elbow CalcedBend()
        {
            var bend = new Elbow { Norm = Norms.rd, Bend_type = BendType.GNR, Mat_Type = "CS", AlStress = 130, Temperature = 250, Pressure = 4,
                Main_Diameter = 219, Main_Stoutness = 8, Radius = 900, Oval = 6, Main_CT = 0.8, CCOR = 1,
                Long_weld_durability = 1, Long_weld_durability_Out = 1, Long_weld_durability_Inn = 1 };
            bend.QuickCalculate(bend, true);
            return bend;
        }

        /// <summary>Runs a job on a form whose report folder is dir, closing each message box it
        /// shows (nobody clicks in a test).</summary>
        static void WithForm(string dir, Action<FormElemPanels> job)
        {
            AbstrElement.QuickLoad = true;
            try
            {
                using (var form = new FormElemPanels())
                using (var timer = new Timer { Interval = 300 })
                {
                    typeof(FormElemPanels).GetField("calcinfo", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new FormInfo());
                    ((Button)typeof(FormElemPanels).GetField("button2", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Tag = dir;
                    form.optform.SetDataByTag(new List<object[]> { new object[] { "SHOWREP", "False" } });
                    timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.Close(); };
                    timer.Start();
                    job(form);
                }
            }
            finally { AbstrElement.QuickLoad = false; }
        }

        static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "tcalc_rep_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        static string PdfText(string path)
        {
            using (var pdf = UglyToad.PdfPig.PdfDocument.Open(path))
                return string.Join("\n", pdf.GetPages().Select(p => p.Text));
        }

        [Fact]
        public void ReportOfCurrentElement_PdfHoldsItsFigures()
        {
            string dir = NewDir();
            var pipe = CalcedPipe();
            var bend = CalcedBend();
            WithForm(dir, form =>
            {
                form.currentelem = pipe;
                form.MakeReport();
                form.currentelem = bend;
                form.MakeReport();
            });

            // named marker_Rep_n.pdf; the pipe table gives sR and sR + c, the bend table s_ri + c2
            string text = PdfText(Path.Combine(dir, "Pipe219x8_Rep_1.pdf"));
            Assert.Contains("219", text);
            Assert.Contains(Math.Round(pipe.Sr, 2).ToString(), text);
            Assert.Contains(Math.Round(pipe.Sr + pipe.C, 2).ToString(), text);
            text = PdfText(Path.Combine(dir, "Elbow219x8R900_Rep_1.pdf"));
            Assert.Contains(Math.Round(bend.Outer_Stoutness_Calced, 2).ToString(), text);
            Assert.Contains(Math.Round(bend.Neutral_Stoutness_Calced, 2).ToString(), text);

            // the project report from the grid: one PDF named after the project, both elements in it
            WithForm(dir, form =>
            {
                form.projelems = new SortSearchibleBindlist<AbstrElement> { pipe, bend };
                form.SetCurrentProjName(Path.Combine(dir, "proj.tclc"));
                form.ShowGrid();
                form.makeProjReport(form.projelems);
            });
            text = PdfText(Path.Combine(dir, "proj_Rep_1.pdf"));
            Assert.Contains(Math.Round(pipe.Sr + pipe.C, 2).ToString(), text);
            Assert.Contains(Math.Round(bend.Outer_Stoutness_Calced, 2).ToString(), text);

            // a project with no element to report still gets the project's next name
            WithForm(dir, form =>
            {
                form.SetCurrentProjName(Path.Combine(dir, "proj.tclc"));
                form.ShowGrid();
                form.makeProjReport(new SortSearchibleBindlist<AbstrElement>());
            });
            Assert.True(File.Exists(Path.Combine(dir, "proj_Rep_2.pdf")));

            // the report settings take the variables of the list handed in
            string xml = ElementCalcKeeperForMRTool.SetDefaultXLM(null, new System.Data.DataTable(), new SortSearchibleBindlist<variable> { new variable("$UserText1", "участок 7", "1") });
            Assert.Equal("участок 7", System.Xml.Linq.XDocument.Load(xml).Descendants("variable").Single(v => v.Element("name").Value == "$UserText1").Element("value").Value);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ProjectExcelExport_OneWorkbookPerElementWithItsValues()
        {
            string dir = NewDir();
            var pipe = CalcedPipe();
            var bend = CalcedBend();
            Clipboard.SetText("скопировано");
            WithForm(dir, form => form.MakeReportsForProject(dir, new SortSearchibleBindlist<AbstrElement> { pipe, bend }));
            // the PDF step leaves what the user copied alone
            Assert.Equal("скопировано", Clipboard.GetText());

            Assert.Equal(new[] { "CalcResult1.xlsx", "CalcResult2.xlsx" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n));
            using (var book = new XLWorkbook(Path.Combine(dir, "CalcResult1.xlsx")))
            {
                var values = book.Worksheet(1).CellsUsed().Select(c => c.GetFormattedString()).ToList();
                Assert.Contains(pipe.pipefinalwords(), values);
                Assert.Contains(Math.Round(pipe.Main_Diameter, 2).ToString(), values);
                Assert.Contains(pipe.SP, values);
            }
            using (var book = new XLWorkbook(Path.Combine(dir, "CalcResult2.xlsx")))
            {
                var values = book.Worksheet(1).CellsUsed().Select(c => c.GetFormattedString()).ToList();
                Assert.Contains(bend.pipefinalwords(), values);
                Assert.Contains(Math.Round(bend.Outer_Stoutness_Calced, 2).ToString(), values);
                Assert.Contains(Math.Round(bend.Neutral_Stoutness_Calced, 2).ToString(), values);
            }
            Directory.Delete(dir, true);
        }
    }
}
