/*
 * Drives the main calculation window the way a user does, through reflection and the control
 * events a user would raise, and then checks the element's fields and the boxes' texts. Open
 * builds the form, gives it a detail menu and chooses the detail. Type commits a box the way
 * leaving it does, and Pick commits a combo box choice the way the mouse does. Quick turns on the
 * static AbstrElement.QuickLoad for one job and turns it off in a finally block. Run adds the
 * calculation conditions, PerformCalc and a check for an "ok" Result before each test's own check.
 * Because this state is static, the assembly turns off parallel test runs.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Elements.Tests
{
    /// <summary>
    /// The main window driven as a user drives it: the element is chosen in the detail menu, the
    /// values are typed into the boxes and committed as leaving a box does, the material is picked
    /// from the base, then Calc. QuickLoad keeps message boxes away.
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// These flags reach the form's private menu field and the protected On* handlers of
        /// Control and ComboBox.
        /// </summary>
        const BindingFlags NP = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// The form with its detail menu attached as button4_Click attaches it (so Load does not
        /// open it modally); the element is chosen as a menu button chooses it.
        /// </summary>
        static FormElemPanels Open(string detail)
        {
            Logger.Create();
            var form = new FormElemPanels();
            var menu = new FormDetailMenu();
            menu.DetailChanged += form.ChangePanels;
            // The menu goes into the private field before Show, so Load finds it already set.
            typeof(FormElemPanels).GetField("menu", NP).SetValue(form, menu);
            form.Show();
            // The norm is committed before the detail is chosen; tests that need EN pick it again
            // later.
            Pick(Find<ComboBox>(form, "NormcomboBox"), "РД 10-249-98");
            // The choice reaches the form only through the ChangePanels subscription made above.
            menu.Detailchoice = detail;
            return form;
        }

        /// <summary>
        /// Controls.Find searches every descendant. Single throws when the name matches no control
        /// or more than one, so a renamed or duplicated control fails the test at this lookup.
        /// </summary>
        static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Finds a box by its data key with a depth-first search. A box matches when it is an
        /// enabled TextBox whose Tag is a string[] with the key as its first element. Disabled
        /// boxes are skipped, so a key that appears on several panels resolves to the enabled one.
        /// When nothing matches the result is null, and Type then fails with a
        /// NullReferenceException.
        /// </summary>
        static TextBox Box(Control root, string key)
        {
            foreach (Control c in root.Controls)
            {
                if (c is TextBox && c.Enabled && c.Tag is string[] && ((string[])c.Tag)[0] == key) return (TextBox)c;
                var inner = Box(c, key);
                if (inner != null) return inner;
            }
            return null;
        }

        /// <summary>
        /// Modified is set after Text because assigning Text in code clears that flag. Without it,
        /// a leave handler that looks at Modified would see no user edit. OnLeave is protected, so
        /// it is invoked through reflection to raise Leave.
        /// </summary>
        static void Type(TextBox box, string text)
        {
            box.Text = text;
            box.Modified = true;
            typeof(Control).GetMethod("OnLeave", NP).Invoke(box, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Takes key/value pairs, applied in order. A key may repeat, and each pair looks its box
        /// up again. An odd number of arguments throws at keyvalues[i + 1].
        /// </summary>
        static void Type(Control root, params string[] keyvalues)
        {
            for (int i = 0; i < keyvalues.Length; i += 2) Type(Box(root, keyvalues[i]), keyvalues[i + 1]);
        }

        static void Pick(ComboBox box, string item)
        {
            // SelectionChangeCommitted is not raised by a change made in code, so the handler is
            // invoked directly after the item is set.
            box.SelectedItem = item;
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", NP).Invoke(box, new object[] { EventArgs.Empty });
        }

        /// <summary> Steel 20 at 250 °C and 100 thousand h ([σ] = 132 MPa in the RD base), p = 10 MPa. </summary>
        static void Conditions(FormElemPanels f)
        {
            // Life and temperature come before the material, so the material's stress lookup
            // already has both values.
            Type(Find<TextBox>(f, "textBoxYear"), "100");
            Type(Find<TextBox>(f, "textBoxTemp"), "250");
            Type(Find<TextBox>(f, "textBoxPres"), "10");
            Pick(Find<ComboBox>(f, "MatcomboBox"), "20");
        }

        /// <summary>
        /// Result is checked as "ok" before the test's own check, so a failed calculation shows up
        /// here and not as a later mismatch.
        /// </summary>
        static void Run(string detail, Action<FormElemPanels> input, Action<FormElemPanels> check)
        {
            Quick(detail, f =>
            {
                Conditions(f);
                input(f);
                f.PerformCalc();
                Assert.Equal("ok", f.currentelem.Result);
                check(f);
            });
        }

        /// <summary> The window in quick mode (no message boxes), the element chosen. </summary>
        static void Quick(string detail, Action<FormElemPanels> job)
        {
            // The finally block restores QuickLoad even when the job throws, and using disposes
            // the form before that.
            AbstrElement.QuickLoad = true;
            try
            {
                using (var f = Open(detail)) job(f);
            }
            finally { AbstrElement.QuickLoad = false; }
        }

        /// <summary> Calc stops with "missed data"; the condition check's message ends with the names. </summary>
        static void Missing(FormElemPanels f, string names)
        {
            // PerformCalc only records the error. CalcCondition(true) is called directly to get
            // the exception whose message lists the missing names. The callers pass the names with
            // newlines on both sides, so EndsWith matches a whole last line and not the tail of a
            // longer name.
            f.PerformCalc();
            Assert.Equal("missed data", f.currentelem.Error);
            Assert.NotEqual("ok", f.currentelem.Result);
            var ex = Assert.Throws<BadCondExeptionException>(() => f.currentelem.CalcCondition(true));
            Assert.EndsWith(names, ex.Message);
        }

        [Fact]
        public void Pipe_CalculatedAndShown()
        {
            // With the inputs typed here, the shown value is 3250/274 = 11.861. It appears with
            // two decimals and a comma separator.
            Run(ResDetType.pipe, f => Type(f, "DA", "325", "T", "12", "FI", "1"), f =>
            {
                Assert.Equal(132, f.currentelem.AlStress);
                // sr = 10·325/(2·1·132 + 10) = 11.86 ≤ 12, shown in the results
                Assert.Equal("11,86", Find<Control>(f, "textBoxSP").Text);
            });
        }

        [Fact]
        public void Bend_CalculatedThroughItsPanel()
        {
            Run(ResDetType.elbow, f => Type(f, "DA", "325", "T", "16", "R", "1000", "A", "0", "C11", "0", "CORR", "0",
                "C12OUT", "0", "C12INN", "0", "C12NEU", "0", "FI1", "1", "FI2", "1", "FI", "1"), f =>
            {
                // The bend panel is identified by the type of the control named panelGeom.
                Assert.IsType<PanelBendGeom>(f.Controls.Find("panelGeom", true).Single());
                Assert.True(f.currentelem.Outer_Stoutness_Calced > 0);
            });
        }

        [Fact]
        public void Reducer_Calculated()
        {
            Run(ResDetType.reducer, f => Type(f, "DA", "325", "DA0", "219", "T", "16", "ALPHA", "15", "FI", "1",
                "C11", "0", "C12", "0", "CORR", "0"),
                f => Assert.True(f.currentelem.Main_Stoutness_Calced > 0));
        }

        [Fact]
        public void Reducer_AllowablePressureInWallModeAsInPressureMode()
        {
            // The captured variable carries the wall-mode [p] out of the input step. Run then
            // calculates again with the pressure set to 0.
            double wallmode = 0;
            // p and s given: the wall is calculated, then [p] of the entered wall
            Run(ResDetType.reducer, f =>
            {
                Type(f, "DA", "219", "DA0", "159", "T", "8", "ALPHA", "15", "FI", "1", "C11", "0,5", "C12", "0", "CORR", "1");
                // The first calculation runs with p = 10 from Conditions, so the wall is
                // calculated and then [p].
                f.PerformCalc();
                wallmode = f.currentelem.Pressure_Calced;
                // p = 0: [p] alone
                Type(Find<TextBox>(f, "textBoxPres"), "0");
            }, f =>
            {
                // 2·6.5·132·cos 15° / (203 + 6.5)
                Assert.Equal(7.91, f.currentelem.Pressure_Calced);
                // 2·6.5·132·0.96593 = 1657.5, and 1657.5/209.5 = 7.912. An exact Equal with 7.91
                // therefore means the element stores [p] rounded to two decimals.
                Assert.Equal(f.currentelem.Pressure_Calced, wallmode);
            });
        }

        [Fact]
        public void ReducerEN_MissingConeWallIsNamed()
        {
            Quick(ResDetType.reducer, f =>
            {
                // EN is picked after Open has already set RD, and SIGMA is typed by hand instead
                // of coming from the base.
                Pick(Find<ComboBox>(f, "NormcomboBox"), "EN 13480-3");
                Type(f, "SIGMA", "130", "DA", "219", "DA0", "159", "T", "8", "ALPHA", "15", "FI", "1");
                Type(Find<TextBox>(f, "textBoxPres"), "4");
                // Only the pressure of the conditions is entered here. The named missing value is
                // e2.
                Missing(f, "\ne2\n");
            });
        }

        [Fact]
        public void Tee_Calculated()
        {
            Run(ResDetType.tee, f =>
            {
                // The branch gets its own material, and its stress from the base matches the main
                // pipe's 132.
                Pick(Find<ComboBox>(f, "BranchMatcomboBox"), "20");
                Type(f, "DA", "325", "T", "20", "DH", "80", "DS", "108", "SS", "16", "HS", "150", "FI", "1", "FIS", "1");
            }, f => Assert.Equal(132, f.currentelem.Branch_AlStress));
        }

        [Fact]
        public void BoundBoxes_ShowWhatTheElementHolds()
        {
            Run(ResDetType.pipe, f => Type(f, "DA", "219", "T", "8", "FI", "1"), f =>
            {
                // after the calculation: the hydro-test stress 1.5·[σ]20/1.1
                Assert.True(f.currentelem.AlStress_HTest > 0);
                // The box text equals the element's value rounded to 3 decimals and formatted in
                // the current culture.
                Assert.Equal(Math.Round(f.currentelem.AlStress_HTest, 3).ToString(), Find<TextBox>(f, "textBoxAlstressH").Text);
                // a temperature past the base's table: the stress from the base is gone
                Type(Find<TextBox>(f, "textBoxTemp"), "500");
                // A temperature of 500 lies beyond the RD table, so the lookup gives 0. The
                // matbase tests expect the same result.
                Assert.Equal(0, f.currentelem.AlStress);
                Assert.Equal("0", Find<TextBox>(f, "textBoxAlstress").Text);
                // Clear empties the element and its boxes
                ((Button)f.Controls.Find("Clearbutton", true).Single()).PerformClick();
                Assert.Equal("0", Box(f, "DA").Text);
                Assert.Equal("0", Find<TextBox>(f, "textBoxPres").Text);
            });
        }

        [Fact]
        public void Pipe_RefusedDiameterCountsAsMissing()
        {
            // Conditions are set, so the only missing value reported is the diameter.
            Quick(ResDetType.pipe, f =>
            {
                Conditions(f);
                // the box emptied (NaN), then a negative diameter refused: the element keeps NaN
                Type(f, "DA", "", "DA", "-219", "T", "8", "FI", "1");
                Assert.True(double.IsNaN(f.currentelem.Main_Diameter));
                Missing(f, "\nDa\n");
            });
        }

        [Fact]
        public void EndEN_NoHydroTestStress_NoHydroTestLine()
        {
            Quick(ResDetType.end, f =>
            {
                // Under EN the stresses are typed as SIGMA and SIGMAE, and no material is picked.
                Pick(Find<ComboBox>(f, "NormcomboBox"), "EN 13480-3");
                Type(Find<TextBox>(f, "textBoxYear"), "100");
                Type(Find<TextBox>(f, "textBoxTemp"), "250");
                Type(Find<TextBox>(f, "textBoxPres"), "4");
                Type(f, "SIGMA", "130", "SIGMAE", "140", "DA", "219,1", "S1", "14", "EQS", "10", "FI", "1", "C11", "0", "CORR", "0");
                f.PerformCalc();
                Assert.Equal("ok", f.currentelem.Result);
                Assert.Equal("e=", f.currentelem.LabelSP);
                // The empty LabelSPOut is what shows that no hydro-test line appears.
                Assert.Equal(string.Empty, f.currentelem.LabelSPOut);
            });
        }

        [Fact]
        public void End_CalculatedWithPlateMaterial()
        {
            Run(ResDetType.end, f =>
            {
                // The end's plate material is picked in BranchMatcomboBox, and its stress lands in
                // End_AlStress.
                Pick(Find<ComboBox>(f, "BranchMatcomboBox"), "20");
                Type(f, "DA", "325", "S1", "40", "T", "12", "FI", "1", "C11", "0", "CORR", "0");
            }, f => Assert.Equal(132, f.currentelem.End_AlStress));
        }

        [Fact]
        public void MaterialSetByTheProgram_TakesItsStressFromTheBase()
        {
            Quick(ResDetType.pipe, f =>
            {
                Type(Find<TextBox>(f, "textBoxYear"), "100");
                Type(Find<TextBox>(f, "textBoxTemp"), "250");
                // the materials window: Enter on the row of steel 20 hands it on and closes
                f.BaseButton_Click(null, EventArgs.Empty);
                // The window is found in OpenForms after the call returns, so it is open but not
                // blocking. Single fails if no materials window is open or if more than one is.
                var window = Application.OpenForms.OfType<CsvParser>().Single();
                var rows = Find<DataGridView>(window, "dataGridView1");
                // Delete with no current row does nothing
                rows.CurrentCell = null;
                typeof(Control).GetMethod("OnKeyDown", NP).Invoke(rows, new object[] { new KeyEventArgs(Keys.Delete) });
                // Comparing with "20".Equals(...) avoids a failure on rows whose cell value is
                // null.
                rows.CurrentCell = rows.Rows.Cast<DataGridViewRow>().Single(r => "20".Equals(r.Cells[1].Value)).Cells[1];
                typeof(Control).GetMethod("OnKeyDown", NP).Invoke(rows, new object[] { new KeyEventArgs(Keys.Return) });
                // DoEvents processes the pending messages, so the window's closing finishes before
                // IsDisposed is checked.
                Application.DoEvents();
                Assert.True(window.IsDisposed);
                Assert.Equal("20", f.currentelem.Mat);
                Assert.Equal(132, f.currentelem.AlStress);
                Assert.Equal("132", Find<TextBox>(f, "textBoxAlstress").Text);
            });
        }

        [Fact]
        public void MaterialPickedBeforeTheConditions_IsLookedUpOnceTheyAreEntered()
        {
            Quick(ResDetType.pipe, f =>
            {
                // a lookup that finds its stress leaves no error behind
                FormElemPanels.matbaseSql.getAlstress(f.currentelem.Norm.ToString(), "20", 250, 100);
                Pick(Find<ComboBox>(f, "MatcomboBox"), "20");
                // T = 0 and τ0 = 0 are not asked of the base (out of its range: the message)
                Assert.Equal(string.Empty, MatbaseDBuser.getSterssError());
                Type(Find<TextBox>(f, "textBoxYear"), "100");
                Type(Find<TextBox>(f, "textBoxTemp"), "250");
                // Typing the second condition is what triggers the lookup for the material picked
                // earlier.
                Assert.Equal(132, f.currentelem.AlStress);
                Assert.Equal("132", Find<TextBox>(f, "textBoxAlstress").Text);
            });
        }

        [Fact]
        public void SwitchToBendAndBack_PipeShowsItsOwnMaterial()
        {
            Quick(ResDetType.pipe, f =>
            {
                Conditions(f);
                Type(f, "DA", "219", "T", "8");
                var menu = (FormDetailMenu)typeof(FormElemPanels).GetField("menu", NP).GetValue(f);
                // as button4_Click before its menu, which then switches the element
                f.SavePanelsForLastElem();
                menu.Detailchoice = ResDetType.elbow;
                f.SavePanelsForLastElem();
                menu.Detailchoice = ResDetType.pipe;
                Assert.Equal(219, f.currentelem.Main_Diameter);
                Assert.Equal("20", Find<ComboBox>(f, "MatcomboBox").SelectedItem);
                Assert.Equal("132", Find<TextBox>(f, "textBoxAlstress").Text);
            });
        }

        [Fact]
        public void InputChecks_EmptyAndNegativeBox()
        {
            // This is the same pattern as Quick, written inline. Open is inside the try, so
            // QuickLoad is reset even if Open throws.
            AbstrElement.QuickLoad = true;
            try
            {
                using (var f = Open(ResDetType.pipe))
                {
                    TextBox da = Box(f, "DA");
                    Type(da, "325");
                    // An empty box sets the element's value to NaN and turns the box Aquamarine.
                    Type(da, "");
                    Assert.True(double.IsNaN(f.currentelem.Main_Diameter));
                    Assert.Equal(System.Drawing.Color.Aquamarine, da.BackColor);
                    // A negative value turns the box IndianRed and is not taken: the element keeps
                    // its NaN.
                    Type(da, "-325");
                    Assert.Equal(System.Drawing.Color.IndianRed, da.BackColor);
                    Assert.True(double.IsNaN(f.currentelem.Main_Diameter));
                }
            }
            finally { AbstrElement.QuickLoad = false; }
        }
    }
}
