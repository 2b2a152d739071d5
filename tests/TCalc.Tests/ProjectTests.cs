/*
 * Drives the main window FormElemPanels without a user. WithForm builds the window, puts a
 * FormDetailMenu into its private menu field by reflection, shows it and runs a job, while a timer
 * closes any modal dialog every 300 ms. AddProject passes five elements of different types through
 * the window's own add path and recalculates the grid. The tests compare Describe strings taken
 * before saving and after loading, for the XML and the text formats, check a .tca import through
 * dPipeAdapter, and check that the key-value loaders raise the static stop flag when a required
 * key is missing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace Elements.Tests
{
    /// <summary>
    /// Projects: elements added to the project grid, saved and loaded again (xml and text), the
    /// import of a pipeline-analysis project (.tca) and the loaders' checks. The jobs are
    /// licensed, so the tests call the code behind the disabled buttons.
    /// </summary>
    public class ProjectTests
    {
        /// <summary>Runs a job on the main window shown with its detail menu, as at start-up
        /// (without the modal menu), closing any modal window (nobody clicks in a test).</summary>
        static void WithForm(Action<FormElemPanels> job)
        {
            // QuickLoad is static; the finally block clears it even when an assert inside the job
            // throws.
            AbstrElement.QuickLoad = true;
            try
            {
                using (var form = new FormElemPanels())
                using (var timer = new Timer { Interval = 300 })
                {
                    // The WinForms timer ticks on the UI message loop, which a modal dialog keeps
                    // running, so dialogs the job opens get closed. The list copy keeps Close from
                    // changing OpenForms while it is enumerated.
                    timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.Close(); };
                    timer.Start();
                    // The menu is wired as at start-up: it gets the load button, detail changes
                    // switch the panels, and SetPipe makes the pipe the chosen detail before the
                    // form is shown.
                    var menu = new FormDetailMenu();
                    menu.Parentload = form.GetLoadButton();
                    menu.DetailChanged += form.ChangePanels;
                    // The field is private, so it is set by name; renaming it breaks these tests
                    // at run time, not at build time.
                    typeof(FormElemPanels).GetField("menu", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, menu);
                    menu.SetPipe();
                    form.Show();
                    job(form);
                }
            }
            finally { AbstrElement.QuickLoad = false; }
        }

        static ProjectDataGrid Grid(FormElemPanels form)
        {
            // Reads the private grid field the same way, by name.
            return (ProjectDataGrid)typeof(FormElemPanels).GetField("grid", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static string TempFile(string ext)
        {
            // A GUID in the name keeps repeated or parallel runs from sharing a file.
            return Path.Combine(Path.GetTempPath(), "tcalc_proj_" + Guid.NewGuid().ToString("N") + ext);
        }

        /// <summary>One element of each type, each picked into the window and added to the
        /// project, then the project recalculated from the grid.</summary>
        static void AddProject(FormElemPanels form)
        {
            // Every element has material ST1 with its stress given directly, so no materials base
            // is needed. The XML test expects each one to come out "ok".
            var elements = new AbstrElement[]
            {
                new Pipe { Norm = Norms.pnae2021, Mat = "ST1", AlStress = 130, Temperature = 250, Year = 100, Pressure = 4,
                    Main_Diameter = 219, Main_Stoutness = 8, Main_CT = 0.8, CCOR = 1, Long_weld_durability = 1 },
                new Elbow { Norm = Norms.rd, Bend_type = BendType.GNR, Mat = "ST1", Mat_Type = "CS", AlStress = 130, Temperature = 250,
                    Year = 100, Pressure = 4, Main_Diameter = 219, Main_Stoutness = 8, Radius = 900, Oval = 6, Main_CT = 0.8, CCOR = 1,
                    Long_weld_durability = 1, Long_weld_durability_Out = 1, Long_weld_durability_Inn = 1 },
                new Reducer { Norm = Norms.rd, Mat = "ST1", AlStress = 130, Temperature = 250, Year = 100, Pressure = 4,
                    Main_Diameter = 219, MainTaperDiameter = 159, Inner_Diameter = 203, Main_Stoutness = 8, Long_weld_durability = 1, Alpha = 15 },
                new Tee { Norm = Norms.rd, Mat = "ST1", Mat_Branch = "ST1", AlStress = 130, Branch_AlStress = 130, Temperature = 250,
                    Year = 100, Pressure = 4, Main_Diameter = 219, Main_Stoutness = 10, Long_weld_durability = 1,
                    Branch_diameter = 108, Branch_stoutness = 6, CCORS = 1, Branch_heigh = 100, Long_weld_branch = 1, Hole = 96 },
                new End { Norm = Norms.pnae, End_type = EndType.type3, Mat = "ST1", Mat_End = "ST1", AlStress = 130, End_AlStress = 120,
                    Temperature = 250, Year = 100, Pressure = 4, Main_Diameter = 219, Main_Stoutness = 10, End_Stoutness = 30,
                    Counterbore_Stoutness = 20, Radius_Counterbore = 8, Main_CT = 0.5, CCOR = 1, Long_weld_durability = 1 },
            };
            foreach (var el in elements)
            {
                // Each element is first loaded into the window's panels as if picked from the
                // grid, and the add button then appends the window's current element. This pair
                // must run in this order for every element.
                form.GetCurrentelemFromProjectGrid(el);
                form.Addbutton_Click(null, EventArgs.Empty);
            }
            // The project is recalculated so Result and the calculated values are filled before
            // Describe reads them.
            Grid(form).CalcWithStop();
        }

        static string Describe(AbstrElement e)
        {
            // Joins the type, inputs and results into one string, so one Equal compares a whole
            // element. Fields a type does not use are included too, and results are rounded to six
            // decimals.
            return string.Join(" ", e.GetType().Name, e.NormName, e.Mat, e.Mat_Branch, e.Mat_End, e.End_type, e.AlStress, e.Pressure,
                e.Temperature, e.Year, e.Main_Diameter, e.Main_Stoutness, e.Radius, e.Outer_Stoutness, e.Inner_Stoutness,
                e.Branch_diameter, e.CCORS, e.End_Stoutness, e.Result, Math.Round(e.Main_Stoutness_Calced, 6), Math.Round(e.Pressure_Calced, 6));
        }

        [Fact]
        public void XmlProject_SavedAndLoaded_SameValuesAndResults()
        {
            WithForm(form =>
            {
                AddProject(form);
                var saved = form.projelems.Select(Describe).ToList();
                Assert.Equal(5, saved.Count);
                Assert.All(form.projelems, e => Assert.Equal("ok", e.Result));
                // The pipe was given only Norm, so its description must start with the NormName a
                // fresh pipe derives from that norm.
                Assert.StartsWith("Pipe " + new Pipe { Norm = Norms.pnae2021 }.NormName, saved[0]);

                string path = TempFile(".tclc");
                // False writes the XML format here; the text test passes true.
                form.SaveProject(path, false);
                AbstrElement.QuickLoad = true;
                // The path is handed to the load button, so the click loads that file instead of
                // asking for one.
                form.Loadbutton_SetTag(path);
                form.Loadbutton_Click_LoadAdnCalcOneByOne(null, EventArgs.Empty);

                Assert.Equal(saved, form.projelems.Select(Describe).ToList());
                // Loaded rows are expected to be numbered 1 to 5 in order.
                Assert.Equal(Enumerable.Range(1, 5), form.projelems.Select(e => e.Linenum));

                // an edit, then the open dialog closed with no file: the project stays unsaved
                form.projelems.RemoveAt(4);
                // The timer closes the open dialog this second click brings up, so no file is read
                // and the removal stays.
                form.Loadbutton_Click_LoadAdnCalcOneByOne(null, EventArgs.Empty);
                Assert.EndsWith(" *", Grid(form).Text);
                File.Delete(path);
            });
        }

        [Fact]
        public void TextProject_SavedLoadedAndReloaded_SameValues()
        {
            WithForm(form =>
            {
                AddProject(form);
                // the text format has no small diameter of a reducer (Da0), so it is left out
                form.projelems.RemoveAt(2);
                // an EN bend, saved while the pipe is the chosen detail, keeps its extrados and intrados walls
                form.GetCurrentelemFromProjectGrid(new Elbow { Norm = Norms.en, Bend_type = BendType.GNR, Mat = "ST1", AlStress = 140,
                    Temperature = 250, Year = 100, Pressure = 4, Main_Diameter = 219.1, Main_Stoutness = 8, Radius = 500, Oval = 3,
                    Outer_Stoutness = 7, Inner_Stoutness = 9, Main_CT = 0.5, CCOR = 0.5, Long_weld_durability_Out = 1 });
                form.Addbutton_Click(null, EventArgs.Empty);
                Grid(form).CalcWithStop();
                ((FormDetailMenu)typeof(FormElemPanels).GetField("menu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Detailchoice = ResDetType.pipe;
                var saved = form.projelems.Select(Describe).ToList();

                string path = TempFile(".txt");
                // True selects the text format.
                form.SaveProject(path, true);
                AbstrElement.QuickLoad = true;
                form.Loadbutton_SetTag(path);
                form.GridLoadFromTFile();
                // The grid is recalculated explicitly after the text load, so results are present
                // when the descriptions are compared.
                Grid(form).CalcWithoutStop();
                Assert.Equal(saved, form.projelems.Select(Describe).ToList());

                // reload of the text project through SetloaddataToCurrentelem, which reads no EN bend walls
                form.GridReloadFromTclc();
                // Only the first four rows are compared, because the fifth is the EN bend whose
                // walls this reload does not read.
                Assert.Equal(saved.Take(4), form.projelems.Take(4).Select(Describe));
                File.Delete(path);
            });
        }

        [Fact]
        public void TcaImport_NamedFileArrivesInTheProject()
        {
            // The working directory is moved into a fresh folder, so files written by relative
            // path land there and are deleted with it.
            string dir = Path.Combine(Path.GetTempPath(), "tcalc_tca_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string tca = Path.Combine(dir, "line1.tca");
            // The .tca sets the norm, one section with geometry, allowances, weld factor and
            // material, and one load group with one mode. Both components point to S1 and LG1, and
            // the elbow adds its own radius, ovality and extrados wall.
            File.WriteAllText(tca, @"<?xml version=""1.0"" encoding=""utf-8""?>
<root>
  <code>rd</code>
  <sections>
    <section name=""S1""><main_diameter>219</main_diameter><main_stoutness>8</main_stoutness><main_ct>0.8</main_ct>
      <ccor>1</ccor><long_weld_durability>1</long_weld_durability><mat>20</mat></section>
  </sections>
  <load_groups>
    <group name=""LG1""><mode name=""1""><pressure>4</pressure><temperature>250</temperature><tau>100</tau></mode></group>
  </load_groups>
  <components>
    <pipe cs=""S1"" lg=""LG1""/>
    <elbow cs=""S1"" lg=""LG1""><radius>900</radius><oval>6</oval><outer_stoutness>7.5</outer_stoutness></elbow>
  </components>
</root>");
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
            try
            {
                WithForm(form =>
                {
                    // as the start with a .tca argument: the adapter writes tc.xml, the load button reads it
                    var adapter = new dPipeAdapter();
                    adapter.setDocName(tca);
                    // The adapter returns the path of the XML it wrote, which goes to the load
                    // button as if the user had picked it.
                    form.Loadbutton_SetTag(adapter.createTcXmlxsi());
                    form.Loadbutton_Click_LoadAdnCalcOneByOne(null, EventArgs.Empty);

                    Assert.Equal(new[] { "Pipe", "Elbow" }, form.projelems.Select(e => e.GetType().Name));
                    foreach (var e in form.projelems)
                    {
                        Assert.Equal(Norms.rd, e.Norm);
                        Assert.Equal("20", e.Mat);
                        // Each component is expected to take all seven section and mode values,
                        // with tau arriving as Year.
                        Assert.Equal(new[] { 219, 8, 0.8, 1, 4, 250, 100 },
                            new[] { e.Main_Diameter, e.Main_Stoutness, e.Main_CT, e.CCOR, e.Pressure, e.Temperature, e.Year });
                    }
                    Assert.Equal(new[] { 900.0, 6 }, new[] { form.projelems[1].Radius, form.projelems[1].Oval });
                    // the bend takes the section's weld factor for its sides and is calculated
                    Assert.Equal(new[] { "ok", "ok" }, form.projelems.Select(e => e.Result));
                });

                // a materials section and two load modes: each mode's element holds only its own values and the
                // section material's stress at that mode's temperature: min(σy/1.5, σu/2.6) = 320/2.6 at 250 °C and 380/2.6 at 100 °C
                File.WriteAllText(tca, @"<?xml version=""1.0"" encoding=""utf-8""?>
<root>
  <code>rd</code>
  <materials><mat name=""20"" type=""CS""><t_su_sy><t>20 100 300</t><su>400 380 300</su><sy>250 230 190</sy></t_su_sy></mat></materials>
  <sections><section name=""S1""><main_diameter>219</main_diameter><main_stoutness>8</main_stoutness><main_ct>0.8</main_ct><ccor>1</ccor>
    <long_weld_durability>1</long_weld_durability><mat>20</mat></section></sections>
  <load_groups>
    <group name=""LG1""><mode name=""1""><pressure>4</pressure><temperature>250</temperature><tau>100</tau></mode>
      <mode name=""2""><pressure>5</pressure><temperature>100</temperature><tau>100</tau></mode></group>
  </load_groups>
  <components><pipe cs=""S1"" lg=""LG1""/></components>
</root>");
                var modes = new dPipeAdapter();
                modes.setDocName(tca);
                // The written XML is read directly, without the window, and holds one AbstrElement
                // node for each mode, in mode order.
                var elems = XDocument.Load(modes.createTcXmlxsi()).Descendants("AbstrElement").ToList();
                Assert.Equal(new[] { "4", "5" }, elems.Select(e => e.Elements("Pressure").Single().Value));
                // Interpolating between 100 and 300 °C gives, at 250 °C, σu = 380 − 80·150/200 =
                // 320 and σy = 230 − 40·0.75 = 200, so 320/2.6 = 123.0769 is below 200/1.5 =
                // 133.3. At 100 °C, 380/2.6 = 146.1538 is below 230/1.5 = 153.3.
                Assert.Equal(new[] { 123.0769, 146.1538 }, elems.Select(e => Math.Round((double)e.Element("loadAlStress"), 4)));
            }
            finally
            {
                // The working directory is restored first, so the folder being deleted is no
                // longer current.
                Environment.CurrentDirectory = cwd;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void Loaders_MissingRequiredKey_RaiseStop()
        {
            WithForm(form =>
            {
                // A factory rather than one shared dictionary, because the loaders may change the
                // dictionary they receive, as the last assert shows; each case starts from fresh
                // data.
                Func<Dictionary<string, string>> end = () => new Dictionary<string, string>
                {
                    { "$", "END" }, { "CODE", "rd" }, { "MAT", "ST1" }, { "SIGMA", "130" }, { "PRES", "4" }, { "TEMP", "250" }, { "TAU", "100" },
                    { "DA", "219" }, { "T", "10" }, { "FI", "1" }, { "MATE", "ST1" }, { "SIGMAE", "120" }, { "ENDTYP", "type2" }, { "SE", "30" }
                };
                // the window's loader: an RD end cap needs no EQS ...
                AbstrElement.stop = false;
                // stop is static and may be left set by an earlier load, so it is reset before
                // each case.
                form.SetloaddataToCurrentelem(end());
                Assert.False(AbstrElement.stop);
                Assert.IsType<End>(form.currentelem);
                Assert.Equal(new object[] { "ST1", EndType.type2, 30.0 }, new object[] { form.currentelem.Mat_End, form.currentelem.End_type, form.currentelem.End_Stoutness });
                // ... an EN one has its wall only as EQS
                var en = end();
                en["CODE"] = "en";
                // Without T and with no EQS, the EN end has no wall at all: Eq_Stoutness stays NaN
                // and stop is raised.
                en.Remove("T");
                form.SetloaddataToCurrentelem(en);
                Assert.Equal(Norms.en, form.currentelem.Norm);
                Assert.True(AbstrElement.stop);
                Assert.True(double.IsNaN(form.currentelem.Eq_Stoutness));

                // the project loader: DA is required
                var nodiam = end();
                nodiam.Remove("DA");
                AbstrElement.stop = false;
                // This loader returns a new element instead of filling the window's. A missing DA
                // raises stop and leaves Main_Diameter NaN, while the other keys still load.
                AbstrElement el = form.SetloaddataToElem(nodiam);
                Assert.True(AbstrElement.stop);
                Assert.True(double.IsNaN(el.Main_Diameter));
                Assert.Equal("ST1", el.Mat_End);
                // ENDTYP is expected to be taken out of the passed dictionary once it has been
                // read.
                Assert.DoesNotContain("ENDTYP", nodiam.Keys);
            });
        }
    }
}
