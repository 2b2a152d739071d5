/*
 * Drives the program's dialogs without a user: the options form and its tag/value pairs, the
 * registry saver, the weld-factor picker, and the tee panel of the element form. Controls are
 * worked through reflection. The protected OnSelectionChangeCommitted and OnLeave are invoked
 * directly, because setting SelectedItem or Text in code does not raise the events the form
 * handles. The tee test sets the static AbstrElement.QuickLoad and resets it in finally; the
 * assembly-wide serial run keeps other tests from seeing it meanwhile.
 */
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
            // A fresh options form is expected to default to the stress calculation, with the
            // pressure calculation off.
            using (var opt = new FormCalcOptions())
            {
                Assert.True(opt.HaveToCalcSt());
                Assert.False(opt.HaveToCalcPres());
                // the registry gives every value back as a string
                opt.SetDataByTag(new List<object[]> { new object[] { "CALCPRES", "True" }, new object[] { "PRTSCR", "True" } });
                // The two modes are exclusive: after CALCPRES=True, pressure is on and stress is
                // off.
                Assert.True(opt.HaveToCalcPres());
                Assert.False(opt.HaveToCalcSt());
                Assert.True(opt.getPrtScrCh());

                using (var copy = new FormCalcOptions())
                {
                    // Round trip: each GetData value is turned into a string, as the registry
                    // would return it, and fed to a second form. Both forms must then list the
                    // same key=value lines in the same order.
                    copy.SetDataByTag(opt.GetData().Select(p => new object[] { p[0], p[1].ToString() }).ToList());
                    Assert.Equal(opt.GetData().Select(p => p[0] + "=" + p[1]), copy.GetData().Select(p => p[0] + "=" + p[1]));
                }
                Assert.NotNull(opt.getvarbindlist());
            }
        }

        [Fact]
        public void Setting_ComesBackFromTheRegistryInANewRun()
        {
            // Mono gives subkey names in lower case, the value keeps the name it was written with
            var saver = new RegisrtySaver();
            // Snapshot of the settings already stored, written back in finally so the test leaves
            // the stored settings as it found them.
            var before = saver.GetRegInfo();
            try
            {
                saver.SetRegiInfo(new List<string[]> { new[] { "TITLE", "round trip" } });
                // A second saver instance reads the value back, so the check goes through storage
                // rather than the first saver.
                Assert.Contains(new RegisrtySaver().GetRegInfo(), p => p[0] == "TITLE" && p[1] == "round trip");
            }
            finally { saver.SetRegiInfo(before); }
        }

        [Fact]
        public void WeldFactor_ChoiceSetsJwset_NoChoiceKeepsZero()
        {
            using (var f = new FormjwEN())
            {
                // -1 stands for no selection, and jwset is expected to stay 0; index 1 is expected
                // to give 0.85.
                f.Choose(-1);
                Assert.Equal(0, f.jwset);
                f.Choose(1);
                Assert.Equal(0.85, f.jwset);
            }
        }

        /// <summary>
        /// Reaches the forms' private fields and the controls' protected event raisers.
        /// </summary>
        static readonly BindingFlags NP = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Finds the TextBox on panelGeom whose Tag is a string array with key as its first
        /// element. It returns null when no box has that key. It throws if panelGeom is missing or
        /// found twice, or if two boxes share the key.
        /// </summary>
        static TextBox Box(Control root, string key)
        {
            return root.Controls.Find("panelGeom", true).Single().Controls.OfType<TextBox>()
                .SingleOrDefault(b => b.Tag is string[] && ((string[])b.Tag)[0] == key);
        }

        /// <summary>
        /// SelectionChangeCommitted is raised only by user action, so after setting the item the
        /// raiser is called by reflection to reach the form's handler.
        /// </summary>
        static void Pick(ComboBox box, string item)
        {
            box.SelectedItem = item;
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", NP).Invoke(box, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void TeePanelEN10253_TypeARowsAndBoxesWriteToTheTee()
        {
            // Static flag shared by every element; it is reset in finally.
            AbstrElement.QuickLoad = true;
            // an open base keeps the form from reading the base path from the registry
            if (FormElemPanels.matbaseSql == null) FormElemPanels.matbaseSql = new MatbaseDBuser();
            try
            {
                using (var form = new FormElemPanels())
                {
                    // The menu is wired to ChangePanels and put into the form's private field, so
                    // setting Detailchoice reaches the form as the real menu would.
                    var menu = new FormDetailMenu();
                    menu.DetailChanged += form.ChangePanels;
                    typeof(FormElemPanels).GetField("menu", NP).SetValue(form, menu);
                    // Showing the form runs FormElemPanels_Load, which other tests must mimic by
                    // hand.
                    form.Show();
                    menu.Detailchoice = ResDetType.tee;
                    // Picking EN 10253-2 is expected to make the tee type A and add the RC and
                    // DCON boxes.
                    Pick((ComboBox)form.Controls.Find("NormcomboBox", true).Single(), "EN 10253-2");
                    Assert.Equal(TeeType.A, form.currentelem.Tee_type);
                    Assert.NotNull(Box(form, "RC"));
                    Assert.NotNull(Box(form, "DCON"));

                    TextBox g = Box(form, "G");
                    g.Text = "300";
                    g.Modified = true;
                    // Modified is set first and Leave is then raised, as when a user edits and
                    // tabs away; the value is expected to reach Neck_height.
                    typeof(Control).GetMethod("OnLeave", NP).Invoke(g, new object[] { EventArgs.Empty });
                    Assert.Equal(300, form.currentelem.Neck_height);

                    // Switching to type B is expected to remove the RC and DCON boxes from the
                    // geometry panel.
                    Pick((ComboBox)form.Controls.Find("teetype", true).Single(), "B");
                    Assert.Equal(TeeType.B, form.currentelem.Tee_type);
                    Assert.Null(Box(form, "RC"));
                    Assert.Null(Box(form, "DCON"));
                    form.ldndtee(); // the panel is kept in res
                }
            }
            finally { AbstrElement.QuickLoad = false; }
        }
    }
}
