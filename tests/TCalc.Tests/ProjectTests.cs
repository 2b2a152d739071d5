using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Elements.Tests
{
    public class ProjectTests
    {
        static T Field<T>(object o, string name)
        {
            return (T)typeof(FormElemPanels).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void Explore()
        {
            AbstrElement.QuickLoad = true;
            try
            {
                using (var form = new FormElemPanels())
                {
                    var menu = new FormDetailMenu();
                    menu.Parentload = form.GetLoadButton();
                    menu.DetailChanged += form.ChangePanels;
                    typeof(FormElemPanels).GetField("menu", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, menu);
                    menu.SetPipe();
                    form.Show();
                    Application.DoEvents();
                    var p = form.currentelem;
                    Console.WriteLine("cur " + p.GetType() + " norm " + p.NormName);
                    p.Main_Diameter = 219; p.Main_Stoutness = 8; p.Pressure = 4; p.AlStress = 130; p.Temperature = 250; p.Main_CT = 0.8; p.CCOR = 1; p.Long_weld_durability = 1;
                    form.Addbutton_Click(null, EventArgs.Empty);
                    var grid = Field<ProjectDataGrid>(form, "grid");
                    grid.CalcWithStop();
                    Console.WriteLine("calc " + form.projelems[0].Main_Stoutness_Calced + " " + form.projelems[0].Pressure_Calced + " stop " + AbstrElement.stop);
                    string path = Path.Combine(Path.GetTempPath(), "proj_" + Guid.NewGuid().ToString("N") + ".tclc");
                    form.SaveProject(path, false);
                    Console.WriteLine(File.ReadAllText(path).Substring(0, 2000));
                    string tpath = Path.ChangeExtension(path, ".txt");
                    form.SaveProject(tpath, true);
                    Console.WriteLine(File.ReadAllText(tpath));
                }
            }
            finally { AbstrElement.QuickLoad = false; }
        }
    }
}
