using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Elements;
using Elements.HelpClasses;
using Xunit;

namespace Elements.Tests
{
    public class DialogTests
    {
        [Fact]
        public void Options_ModeAndRoundTripThroughRegistryStrings()
        {
            using (var opt = new FormCalcOptions())
            {
                Assert.True(opt.HaveToCalcSt());
                Assert.False(opt.HaveToCalcPres());
                // the registry gives every value back as a string
                opt.SetDataByTag(new List<object[]> { new object[] { "CALCPRES", "True" }, new object[] { "PRTSCR", "True" } });
                Assert.True(opt.HaveToCalcPres());
                Assert.False(opt.HaveToCalcSt());
                Assert.True(opt.getPrtScrCh());

                using (var copy = new FormCalcOptions())
                {
                    copy.SetDataByTag(opt.GetData().Select(p => new object[] { p[0], p[1].ToString() }).ToList());
                    Assert.Equal(opt.GetData().Select(p => p[0] + "=" + p[1]), copy.GetData().Select(p => p[0] + "=" + p[1]));
                }
                Assert.NotNull(opt.getvarbindlist());
            }
        }

        [Fact]
        public void WeldFactor_ChoiceSetsJwset_NoChoiceKeepsZero()
        {
            using (var f = new FormjwEN())
            {
                f.Choose(-1);
                Assert.Equal(0, f.jwset);
                f.Choose(1);
                Assert.Equal(0.85, f.jwset);
            }
        }

        [Fact]
        public void TeePanel_BoxWritesToTheTee()
        {
            AbstrElement.QuickLoad = true;
            try
            {
                using (var form = new FormElemPanels())
                {
                    typeof(FormElemPanels).GetField("calcinfo", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new FormInfo());
                    var tee = new Tee { Main_Diameter = 219 };
                    form.currentelem = tee;
                    var res = new FormResults(form);
                    Panel panel = res.GetTeePanel();
                    form.Controls.Add(panel);
                    TextBox da = panel.Controls.OfType<TextBox>().Single(b => b.Name == "Main_Diameter");
                    Assert.Equal(219, double.Parse(da.Text));

                    TextBox hole = panel.Controls.OfType<TextBox>().Single(b => b.Name == "Hole");
                    hole.Text = "50,5";
                    hole.Modified = true;
                    typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(hole, new object[] { EventArgs.Empty });
                    Assert.Equal(50.5, tee.Hole);
                }
            }
            finally { AbstrElement.QuickLoad = false; }
        }
    }
}
