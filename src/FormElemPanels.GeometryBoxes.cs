/*
 * Carries the geometry and stress input boxes of the element form into currentelem. The Leave
 * handlers first skip boxes the user did not edit. They then pass the box to a field's _tb method,
 * which reads a number through General_Leave, stores it in one property of currentelem, rewrites
 * the box with the rounded stored value and colours it. A setter that throws ArgumentException
 * turns the box IndianRed and takes focus back to it, and later passes keep that mark until a
 * value is accepted. TextChanged events go through General_Tch, which formats only text set from
 * code. calcAlpha derives the taper angle from two diameters and the taper length, then locks or
 * frees the angle box on this form or on the PanelRedGeom panel.
 */
using System;
using System.Windows.Forms;
using Elements.Errors;

namespace Elements
{
    public partial class FormElemPanels : Form
    {


        /// <summary>
        /// Gets the taper half-angle in degrees as atan of half the diameter difference over
        /// TLength, rounded to two places. For example, diameters 100 and 80 with TLength 50 give
        /// atan(10 / 50) = atan(0.2) = 0.1974 rad, so Alpha = 11.31. While the angle is derived,
        /// its box is locked so it cannot be typed against the geometry. When the inputs are
        /// incomplete, Alpha becomes NaN and the box is freed for direct entry.
        /// </summary>
        internal void calcAlpha()
        {
            // The inner-diameter pair is used for a non-EN element, or for an EN element with
            // Dinchecked set. Any comparison with NaN is false, so an empty input fails its > 0
            // test and the next branch is tried.
            if (currentelem.Inner_Diameter > 0 && currentelem.MinTaperDiameter > 0 && currentelem.TLength > 0 && (!currentelem.isEN() || currentelem.Dinchecked))
            {
                // 180 / Math.PI turns radians into degrees, and dividing by 2 turns the diameter
                // difference into a radial drop. Only the sign of each input is checked, so a
                // MinTaperDiameter above Inner_Diameter gives a negative angle.
                currentelem.Alpha = 180 / Math.PI * Math.Atan((currentelem.Inner_Diameter - currentelem.MinTaperDiameter) / 2 / currentelem.TLength);
                // Two decimal places match the rounding the input boxes use for display.
                currentelem.Alpha = Math.Round(currentelem.Alpha, 2);
                // A non-EN element keeps its angle box on this form. An EN element keeps it on
                // panelGeom, which the code casts to PanelRedGeom and uses without a null check.
                if (!currentelem.isEN())
                {
                    taperalpha.ReadOnly = true;
                }
                else
                {
                    PanelRedGeom pf = panelGeom as PanelRedGeom;
                    pf.BlockAlpha();
                }
            }
            else if (currentelem.MainTaperDiameter > 0 && currentelem.Main_Diameter > 0 && currentelem.TLength > 0 && !currentelem.Dinchecked)
            {
                // Same formula with Main_Diameter as the wide end. For example, 200 and 180 over a
                // length of 100 give atan(0.1) = 5.71 degrees.
                currentelem.Alpha = 180 / Math.PI * Math.Atan((currentelem.Main_Diameter - currentelem.MainTaperDiameter) / 2 /
        currentelem.TLength);
                currentelem.Alpha = Math.Round(currentelem.Alpha, 2);
                if (!currentelem.isEN())
                {
                    taperalpha.ReadOnly = true;
                }
                else
                {
                    PanelRedGeom pf = panelGeom as PanelRedGeom;
                    pf.BlockAlpha();
                }
            }
            else
            {
                // NaN marks the angle as not derived. Unlocking the box lets the user supply the
                // angle instead.
                currentelem.Alpha = Double.NaN;
                if (!currentelem.isEN())
                {
                    taperalpha.ReadOnly = false;
                }
                else
                {
                    PanelRedGeom pf = panelGeom as PanelRedGeom;
                    pf.Unblockalpha();
                }
            }
        }

        /// <summary>
        /// val starts as NaN and General_Leave fills it from the sender; the result goes to
        /// Long_weld_durability. The early return skips all work when the value is unchanged and
        /// the box is not marked rejected. A red box always goes on to the setter, so a retry that
        /// is accepted clears the mark. NaN never equals NaN, so a cleared box also always reaches
        /// the setter.
        /// </summary>
        private void pipejw_tb(object sender, EventArgs e, TextBox box)
        {
            double val = Double.NaN;
            General_Leave(ref val, sender, e);
            try
            {
                if (currentelem.Long_weld_durability == val && box.BackColor != System.Drawing.Color.IndianRed)
                    return;
                currentelem.Long_weld_durability = val;
                // For NaN the text is left alone, so a Leave handler that finds the box empty can
                // colour it Aquamarine.
                if (Double.IsNaN(currentelem.Long_weld_durability)) return;
                // The text is rebuilt from the property as read back, not from val, rounded to two
                // places: 3.14159 shows as 3.14. ToString uses the current culture.
                box.Text = Math.Round(currentelem.Long_weld_durability, 2).ToString();
                box.BackColor = System.Drawing.Color.PeachPuff;
            }
            catch (ArgumentException ex)
            {
                // The setter signals a bad value with ArgumentException. Its message follows the
                // incorval prefix. Focus returns to the box, and IndianRed marks it so the calling
                // Leave handler keeps that colour.
                string mes = ResErrors.incorval + ex.Message;
                MesgShowOnlySlow(mes);
                box.Focus();
                box.BackColor = System.Drawing.Color.IndianRed;
            }
        }

        /// <summary>
        /// Same flow as pipejw_tb, for Long_weld_durability_Out. No dependent field is reset after
        /// the store.
        /// </summary>
        private void jwout_tb(object sender, EventArgs e, TextBox box)
        {
            double val = Double.NaN;
            General_Leave(ref val, sender, e);
            try
            {
                if (currentelem.Long_weld_durability_Out == val && box.BackColor != System.Drawing.Color.IndianRed) return;
                currentelem.Long_weld_durability_Out = val;
                if (Double.IsNaN(currentelem.Long_weld_durability_Out)) return;
                box.Text = Math.Round(currentelem.Long_weld_durability_Out, 2).ToString();
                box.BackColor = System.Drawing.Color.PeachPuff;
            }
            catch (ArgumentException ex)
            {
                string mes = ResErrors.incorval + ex.Message;
                MesgShowOnlySlow(mes);
                box.Focus();
                box.BackColor = System.Drawing.Color.IndianRed;
            }
        }

        /// <summary>
        /// Same flow as pipejw_tb, for Long_weld_durability_Inn.
        /// </summary>
        private void jwinn_tb(object sender, EventArgs e, TextBox box)
        {
            double val = Double.NaN;
            General_Leave(ref val, sender, e);
            try
            {
                if (currentelem.Long_weld_durability_Inn == val && box.BackColor != System.Drawing.Color.IndianRed) return;
                currentelem.Long_weld_durability_Inn = val;
                if (Double.IsNaN(currentelem.Long_weld_durability_Inn)) return;
                box.Text = Math.Round(currentelem.Long_weld_durability_Inn, 2).ToString();
                box.BackColor = System.Drawing.Color.PeachPuff;
            }
            catch (ArgumentException ex)
            {
                string mes = ResErrors.incorval + ex.Message;
                MesgShowOnlySlow(mes);
                box.Focus();
                box.BackColor = System.Drawing.Color.IndianRed;
            }
        }

        /// <summary>
        /// Stores AlStress. Unlike the weld handlers, PeachPuff is applied before the NaN check, so
        /// a cleared box is also coloured PeachPuff here. A caller that recolours empty boxes
        /// afterwards would override that with Aquamarine.
        /// </summary>
        private void strs_tb(object sender, EventArgs e, TextBox box)
        {
            double val = Double.NaN;
            General_Leave(ref val, sender, e);
            try
            {
                if (currentelem.AlStress == val && box.BackColor != System.Drawing.Color.IndianRed) return;
                currentelem.AlStress = val;
                box.BackColor = System.Drawing.Color.PeachPuff;
                if (Double.IsNaN(currentelem.AlStress)) return;
                box.Text = Math.Round(currentelem.AlStress, 2).ToString();
                // The colour is set again after Text is replaced, so PeachPuff is the final state
                // for any accepted number.
                box.BackColor = System.Drawing.Color.PeachPuff;
            }
            catch (ArgumentException ex)
            {
                string mes = ResErrors.incorval + ex.Message;
                MesgShowOnlySlow(mes);
                box.Focus();
                box.BackColor = System.Drawing.Color.IndianRed;
            }
        }

        /// <summary>
        /// Same flow as strs_tb, for AlStress_HTest, including PeachPuff on a cleared box.
        /// </summary>
        private void strsH_tb(object sender, EventArgs e, TextBox box)
        {
            double val = Double.NaN;
            General_Leave(ref val, sender, e);
            try
            {
                if (currentelem.AlStress_HTest == val && box.BackColor != System.Drawing.Color.IndianRed) return;
                currentelem.AlStress_HTest = val;
                box.BackColor = System.Drawing.Color.PeachPuff;
                if (Double.IsNaN(currentelem.AlStress_HTest)) return;
                box.Text = Math.Round(currentelem.AlStress_HTest, 2).ToString();
                box.BackColor = System.Drawing.Color.PeachPuff;
            }
            catch (ArgumentException ex)
            {
                string mes = ResErrors.incorval + ex.Message;
                MesgShowOnlySlow(mes);
                box.Focus();
                box.BackColor = System.Drawing.Color.IndianRed;
            }
        }

        /// <summary>
        /// One box serves two element kinds: Branch_AlStress for a Tee, End_AlStress for an End.
        /// For any other element type General_Leave still runs, but nothing is stored, rewritten or
        /// recoloured.
        /// </summary>
        private void strsbr_tb(object sender, EventArgs e, TextBox box)
        {
            double val = Double.NaN;
            General_Leave(ref val, sender, e);
            try
            {
                if (currentelem is Tee)
                {
                    // Each branch compares and stores its own property, so switching the element
                    // type changes which stored value the early-return test uses.
                    if (currentelem.Branch_AlStress == val && box.BackColor != System.Drawing.Color.IndianRed) return;
                    currentelem.Branch_AlStress = val;
                    box.BackColor = System.Drawing.Color.PeachPuff;
                    if (Double.IsNaN(currentelem.Branch_AlStress))
                        return;
                    box.Text = Math.Round(currentelem.Branch_AlStress, 2).ToString();
                    box.BackColor = System.Drawing.Color.PeachPuff;
                }
                else if (currentelem is End)
                {
                    if (currentelem.End_AlStress == val && box.BackColor != System.Drawing.Color.IndianRed) return;
                    currentelem.End_AlStress = val;
                    box.BackColor = System.Drawing.Color.PeachPuff;
                    if (Double.IsNaN(currentelem.End_AlStress))
                        return;
                    box.Text = Math.Round(currentelem.End_AlStress, 2).ToString();
                    box.BackColor = System.Drawing.Color.PeachPuff;
                }
            }
            catch (ArgumentException ex)
            {
                string mes = ResErrors.incorval + ex.Message;
                MesgShowOnlySlow(mes);
                box.Focus();
                box.BackColor = System.Drawing.Color.IndianRed;
            }
        }

        /// <summary>
        /// Counterpart of strsbr_tb for BR_AlStress_HTest on a Tee and End_AlStress_HTest on an
        /// End. Other element types are left untouched here as well.
        /// </summary>
        private void strsbrH_tb(object sender, EventArgs e, TextBox box)
        {
            double val = Double.NaN;
            General_Leave(ref val, sender, e);
            try
            {
                if (currentelem is Tee)
                {
                    if (currentelem.BR_AlStress_HTest == val && box.BackColor != System.Drawing.Color.IndianRed) return;
                    currentelem.BR_AlStress_HTest = val;
                    box.BackColor = System.Drawing.Color.PeachPuff;
                    if (Double.IsNaN(currentelem.BR_AlStress_HTest)) return;
                    box.Text = Math.Round(currentelem.BR_AlStress_HTest, 2).ToString();
                    box.BackColor = System.Drawing.Color.PeachPuff;
                }
                else if (currentelem is End)
                {
                    if (currentelem.End_AlStress_HTest == val && box.BackColor != System.Drawing.Color.IndianRed) return;
                    currentelem.End_AlStress_HTest = val;
                    box.BackColor = System.Drawing.Color.PeachPuff;
                    if (Double.IsNaN(currentelem.End_AlStress_HTest)) return;
                    box.Text = Math.Round(currentelem.End_AlStress_HTest, 2).ToString();
                    box.BackColor = System.Drawing.Color.PeachPuff;
                }
            }
            catch (ArgumentException ex)
            {
                string mes = ResErrors.incorval + ex.Message;
                MesgShowOnlySlow(mes);
                box.Focus();
                box.BackColor = System.Drawing.Color.IndianRed;
            }
        }

        /// <summary>
        /// Same flow as strs_tb, for Pad_AlStress.
        /// </summary>
        private void strspd_tb(object sender, EventArgs e, TextBox box)
        {
            double val = Double.NaN;
            General_Leave(ref val, sender, e);
            try
            {
                if (currentelem.Pad_AlStress == val && box.BackColor != System.Drawing.Color.IndianRed) return;
                currentelem.Pad_AlStress = val;
                box.BackColor = System.Drawing.Color.PeachPuff;
                if (Double.IsNaN(currentelem.Pad_AlStress)) return;
                box.Text = Math.Round(currentelem.Pad_AlStress, 2).ToString();
                box.BackColor = System.Drawing.Color.PeachPuff;
            }
            catch (ArgumentException ex)
            {
                string mes = ResErrors.incorval + ex.Message;
                MesgShowOnlySlow(mes);
                box.Focus();
                box.BackColor = System.Drawing.Color.IndianRed;
            }
        }

        /// <summary>
        /// Same flow as strs_tb, for Pad_AlStress_HTest.
        /// </summary>
        private void strspdH_tb(object sender, EventArgs e, TextBox box)
        {
            double val = Double.NaN;
            General_Leave(ref val, sender, e);
            try
            {
                if (currentelem.Pad_AlStress_HTest == val && box.BackColor != System.Drawing.Color.IndianRed) return;
                currentelem.Pad_AlStress_HTest = val;
                box.BackColor = System.Drawing.Color.PeachPuff;
                if (Double.IsNaN(currentelem.Pad_AlStress_HTest)) return;
                // The f2 format always shows two decimals, so 2.5 displays as 2.50, where plain
                // ToString in the other handlers gives 2.5.
                box.Text = $@"{Math.Round(currentelem.Pad_AlStress_HTest, 2):f2}";
                box.BackColor = System.Drawing.Color.PeachPuff;
            }
            catch (ArgumentException ex)
            {
                string mes = ResErrors.incorval + ex.Message;
                MesgShowOnlySlow(mes);
                box.Focus();
                box.BackColor = System.Drawing.Color.IndianRed;
            }
        }

        /// <summary>
        /// tempval is seeded with the stored Main_CT rather than NaN. If General_Leave leaves it
        /// unassigned, it equals the stored value, and the handler returns at once unless the box
        /// is red.
        /// </summary>
        private void c11_tb(object sender, EventArgs e, TextBox box)
        {
            double tempval = currentelem.Main_CT;
            General_Leave(ref tempval, sender, e);
            try
            {
                if (currentelem.Main_CT == tempval && box.BackColor != System.Drawing.Color.IndianRed) return;
                currentelem.Main_CT = tempval;
                // ResetC11units runs right after the store and before the NaN check, so it runs
                // for a cleared box too. It does not run when the early return is taken.
                ResetC11units();
                if (Double.IsNaN(currentelem.Main_CT)) return;
                box.Text = Math.Round(currentelem.Main_CT, 2).ToString();
                box.BackColor = System.Drawing.Color.PeachPuff;
            }
            catch (ArgumentException ex)
            {
                string mes = ResErrors.incorval + ex.Message;
                MesgShowOnlySlow(mes);
                box.Focus();
                box.BackColor = System.Drawing.Color.IndianRed;
            }
        }

        /// <summary>
        /// Same seeded flow as c11_tb, for Branch_C_Tech. ResetCs12units follows every store that
        /// gets past the early return.
        /// </summary>
        private void cs12_tb(object sender, EventArgs e, TextBox box)
        {
            double tempval = currentelem.Branch_C_Tech;
            General_Leave(ref tempval, sender, e);
            try
            {
                if (currentelem.Branch_C_Tech == tempval && box.BackColor != System.Drawing.Color.IndianRed) return;
                currentelem.Branch_C_Tech = tempval;
                ResetCs12units();
                if (Double.IsNaN(currentelem.Branch_C_Tech)) return;
                box.Text = Math.Round(currentelem.Branch_C_Tech, 2).ToString();
                box.BackColor = System.Drawing.Color.PeachPuff;
            }
            catch (ArgumentException ex)
            {
                string mes = ResErrors.incorval + ex.Message;
                MesgShowOnlySlow(mes);
                box.Focus();
                box.BackColor = System.Drawing.Color.IndianRed;
            }
        }

        /// <summary>
        /// Same seeded flow as c11_tb, for Main_C_Tech, followed by ResetC12units.
        /// </summary>
        private void c12_tb(object sender, EventArgs e, TextBox box)
        {
            double tempval = currentelem.Main_C_Tech;

            General_Leave(ref tempval, sender, e);
            try
            {
                if (currentelem.Main_C_Tech == tempval && box.BackColor != System.Drawing.Color.IndianRed) return;
                currentelem.Main_C_Tech = tempval;
                ResetC12units();
                if (Double.IsNaN(currentelem.Main_C_Tech)) return;
                box.Text = Math.Round(currentelem.Main_C_Tech, 2).ToString();
                box.BackColor = System.Drawing.Color.PeachPuff;
            }
            catch (ArgumentException ex)
            {
                string mes = ResErrors.incorval + ex.Message;
                MesgShowOnlySlow(mes);
                box.Focus();
                box.BackColor = System.Drawing.Color.IndianRed;
            }
        }

        /// <summary>
        /// Same seeded flow as c11_tb, for Branch_CT, followed by ResetC11Brunits.
        /// </summary>
        private void c11br_tb(object sender, EventArgs e, TextBox box)
        {
            double tempval = currentelem.Branch_CT;
            General_Leave(ref tempval, sender, e);
            try
            {
                if (currentelem.Branch_CT == tempval && box.BackColor != System.Drawing.Color.IndianRed) return;
                currentelem.Branch_CT = tempval;
                ResetC11Brunits();
                if (Double.IsNaN(currentelem.Branch_CT)) return;
                box.Text = Math.Round(currentelem.Branch_CT, 2).ToString();
                box.BackColor = System.Drawing.Color.PeachPuff;
            }
            catch (ArgumentException ex)
            {
                string mes = ResErrors.incorval + ex.Message;
                MesgShowOnlySlow(mes);
                box.Focus();
                box.BackColor = System.Drawing.Color.IndianRed;
            }
        }

        /// <summary>
        /// Seeded with the stored Outer_C_Tech like c11_tb. No reset call follows the store.
        /// </summary>
        private void c12out_tb(object sender, EventArgs e, TextBox box)
        {
            double tempval = currentelem.Outer_C_Tech;

            General_Leave(ref tempval, sender, e);
            try
            {
                if (currentelem.Outer_C_Tech == tempval && box.BackColor != System.Drawing.Color.IndianRed) return;
                currentelem.Outer_C_Tech = tempval;
                if (Double.IsNaN(currentelem.Outer_C_Tech)) return;
                box.Text = Math.Round(currentelem.Outer_C_Tech, 2).ToString();
                box.BackColor = System.Drawing.Color.PeachPuff;
            }
            catch (ArgumentException ex)
            {
                string mes = ResErrors.incorval + ex.Message;
                MesgShowOnlySlow(mes);
                box.Focus();
                box.BackColor = System.Drawing.Color.IndianRed;
            }
        }

        /// <summary>
        /// Seeded flow for Inner_C_Tech, with no reset call.
        /// </summary>
        private void c12inn_tb(object sender, EventArgs e, TextBox box)
        {
            double tempval = currentelem.Inner_C_Tech;

            General_Leave(ref tempval, sender, e);
            try
            {
                if (currentelem.Inner_C_Tech == tempval && box.BackColor != System.Drawing.Color.IndianRed) return;
                currentelem.Inner_C_Tech = tempval;
                if (Double.IsNaN(currentelem.Inner_C_Tech)) return;
                box.Text = Math.Round(currentelem.Inner_C_Tech, 2).ToString();
                box.BackColor = System.Drawing.Color.PeachPuff;
            }
            catch (ArgumentException ex)
            {
                string mes = ResErrors.incorval + ex.Message;
                MesgShowOnlySlow(mes);
                box.Focus();
                box.BackColor = System.Drawing.Color.IndianRed;
            }
        }

        /// <summary>
        /// Seeded flow for Neutral_C_Tech, with no reset call.
        /// </summary>
        private void c12neu_tb(object sender, EventArgs e, TextBox box)
        {
            double tempval = currentelem.Neutral_C_Tech;

            General_Leave(ref tempval, sender, e);
            try
            {
                if (currentelem.Neutral_C_Tech == tempval && box.BackColor != System.Drawing.Color.IndianRed) return;
                currentelem.Neutral_C_Tech = tempval;
                if (Double.IsNaN(currentelem.Neutral_C_Tech)) return;
                box.Text = Math.Round(currentelem.Neutral_C_Tech, 2).ToString();
                box.BackColor = System.Drawing.Color.PeachPuff;
            }
            catch (ArgumentException ex)
            {
                string mes = ResErrors.incorval + ex.Message;
                MesgShowOnlySlow(mes);
                box.Focus();
                box.BackColor = System.Drawing.Color.IndianRed;
            }
        }

        /// <summary>
        /// Seeded with the stored CCOR. ResetCCORunits runs after each accepted store, including a
        /// cleared value.
        /// </summary>
        private void c2_tb(object sender, EventArgs e, TextBox box)
        {
            double tempval = currentelem.CCOR;
            General_Leave(ref tempval, sender, e);
            try
            {

                if (currentelem.CCOR == tempval && box.BackColor != System.Drawing.Color.IndianRed) return;
                currentelem.CCOR = tempval;
                ResetCCORunits();
                if (Double.IsNaN(currentelem.CCOR)) return;
                box.Text = Math.Round(currentelem.CCOR, 2).ToString();
                box.BackColor = System.Drawing.Color.PeachPuff;
            }
            catch (ArgumentException ex)
            {
                string mes = ResErrors.incorval + ex.Message;
                MesgShowOnlySlow(mes);
                box.Focus();
                box.BackColor = System.Drawing.Color.IndianRed;
            }
        }

        /// <summary>
        /// Unlike c2_tb, val starts as NaN rather than the stored CCORS. An unassigned read
        /// therefore becomes NaN and clears the property. ResetCCORSunits follows the store.
        /// </summary>
        private void c2s_tb(object sender, EventArgs e, TextBox box)
        {
            double val = Double.NaN;
            General_Leave(ref val, sender, e);
            try
            {
                if (currentelem.CCORS == val && box.BackColor != System.Drawing.Color.IndianRed) return;
                currentelem.CCORS = val;
                ResetCCORSunits();
                if (Double.IsNaN(currentelem.CCORS)) return;
                box.Text = Math.Round(currentelem.CCORS, 2).ToString();
                box.BackColor = System.Drawing.Color.PeachPuff;
            }
            catch (ArgumentException ex)
            {
                string mes = ResErrors.incorval + ex.Message;
                MesgShowOnlySlow(mes);
                box.Focus();
                box.BackColor = System.Drawing.Color.IndianRed;
            }
        }


        /// <summary>
        /// Stores Pressure with the common flow.
        /// </summary>
        private void pres_tb(object sender, EventArgs e, TextBox box)
        {
            double val = Double.NaN;
            General_Leave(ref val, sender, e);
            try
            {
                if (currentelem.Pressure == val && box.BackColor != System.Drawing.Color.IndianRed) return;
                currentelem.Pressure = val;
                if (Double.IsNaN(currentelem.Pressure)) return;
                box.Text = Math.Round(currentelem.Pressure, 2).ToString();
                box.BackColor = System.Drawing.Color.PeachPuff;
            }
            catch (ArgumentException ex)
            {
                // This is the one handler in this file that logs the exception before showing the
                // message.
                Logger.writeException(ex);
                string mes = ResErrors.incorval + ex.Message;
                MesgShowOnlySlow(mes);
                box.Focus();
                box.BackColor = System.Drawing.Color.IndianRed;
            }
        }

        /// <summary>
        /// Stores Sk with the common flow and no dependent reset.
        /// </summary>
        private void pipeSk_tb(object sender, EventArgs e, TextBox box)
        {
            double val = Double.NaN;

            General_Leave(ref val, sender, e);
            try
            {
                if (currentelem.Sk == val && box.BackColor != System.Drawing.Color.IndianRed) return;
                currentelem.Sk = val;
                if (Double.IsNaN(currentelem.Sk)) return;
                box.Text = Math.Round(currentelem.Sk, 2).ToString();
                box.BackColor = System.Drawing.Color.PeachPuff;
            }
            catch (ArgumentException ex)
            {
                string mes = ResErrors.incorval + ex.Message;
                MesgShowOnlySlow(mes);
                box.Focus();
                box.BackColor = System.Drawing.Color.IndianRed;
            }
        }

        /// <summary>
        /// Stores Sk0 with the common flow and no dependent reset.
        /// </summary>
        private void pipeSk0_tb(object sender, EventArgs e, TextBox box)
        {
            double val = Double.NaN;

            General_Leave(ref val, sender, e);
            try
            {
                if (currentelem.Sk0 == val && box.BackColor != System.Drawing.Color.IndianRed) return;
                currentelem.Sk0 = val;
                if (Double.IsNaN(currentelem.Sk0)) return;
                box.Text = Math.Round(currentelem.Sk0, 2).ToString();
                box.BackColor = System.Drawing.Color.PeachPuff;
            }
            catch (ArgumentException ex)
            {
                string mes = ResErrors.incorval + ex.Message;
                MesgShowOnlySlow(mes);
                box.Focus();
                box.BackColor = System.Drawing.Color.IndianRed;
            }
        }

        /// <summary>
        /// Stores Radius. R_Leave calls it only after a user edit.
        /// </summary>
        private void bendR_tb(object sender, EventArgs e, TextBox box)
        {
            double val = Double.NaN;
            General_Leave(ref val, sender, e);
            try
            {
                if (currentelem.Radius == val && box.BackColor != System.Drawing.Color.IndianRed) return;
                currentelem.Radius = val;
                if (Double.IsNaN(currentelem.Radius)) return;
                box.Text = Math.Round(currentelem.Radius, 2).ToString();
                box.BackColor = System.Drawing.Color.PeachPuff;
            }
            catch (ArgumentException ex)
            {
                string mes = ResErrors.incorval + ex.Message;
                MesgShowOnlySlow(mes);
                box.Focus();
                box.BackColor = System.Drawing.Color.IndianRed;
            }
        }

        /// <summary>
        /// Stores Radius_Counterbore. RC_Leave calls it.
        /// </summary>
        private void RC_tb(object sender, EventArgs e, TextBox box)
        {
            double val = Double.NaN;
            General_Leave(ref val, sender, e);
            try
            {
                if (currentelem.Radius_Counterbore == val && box.BackColor != System.Drawing.Color.IndianRed) return;
                currentelem.Radius_Counterbore = val;
                if (Double.IsNaN(currentelem.Radius_Counterbore)) return;
                box.Text = Math.Round(currentelem.Radius_Counterbore, 2).ToString();
                box.BackColor = System.Drawing.Color.PeachPuff;
            }
            catch (ArgumentException ex)
            {
                string mes = ResErrors.incorval + ex.Message;
                MesgShowOnlySlow(mes);
                box.Focus();
                box.BackColor = System.Drawing.Color.IndianRed;
            }
        }

        /// <summary>
        /// Stores Oval. a_Leave calls it.
        /// </summary>
        private void benda_tb(object sender, EventArgs e, TextBox box)
        {
            double val = Double.NaN;
            General_Leave(ref val, sender, e);
            try
            {
                if (currentelem.Oval == val && box.BackColor != System.Drawing.Color.IndianRed) return;
                currentelem.Oval = val;
                if (Double.IsNaN(currentelem.Oval)) return;
                box.Text = Math.Round(currentelem.Oval, 2).ToString();
                box.BackColor = System.Drawing.Color.PeachPuff;
            }
            catch (ArgumentException ex)
            {
                string mes = ResErrors.incorval + ex.Message;
                MesgShowOnlySlow(mes);
                box.Focus();
                box.BackColor = System.Drawing.Color.IndianRed;
            }
        }

        /// <summary>
        /// TextChanged of the input boxes, as PanelRedGeom.pipeD_TCH: text typed by the user is left
        /// alone; text set from code (binding, results) is rounded, NaN is cleared and the box is
        /// coloured by its state.
        /// </summary>
        internal void General_Tch(object sender, EventArgs e)
        {
            // The handler may be attached only to TextBox controls, because the cast result is
            // used without a check.
            TextBox tb = sender as TextBox;
            // Modified is true while the user types, so rounding never rewrites text under the
            // cursor. An empty box has nothing to format.
            if (tb.Modified || tb.TextLength == 0) return;
            // Rounding and NaN clearing run before colouring, so ReadOnlyChanged reads the final
            // text. A box emptied by those steps ends Aquamarine.
            Round(tb);
            Clearnan(tb);
            ReadOnlyChanged(tb, e);
        }
        /// <summary>
        /// A read-only box (a value from the base or a computed one) takes its parent's colour, an
        /// empty box Aquamarine; IndianRed marks a rejected value and is kept.
        /// </summary>
        internal void ReadOnlyChanged(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            // The read-only test comes first, so a locked box drops IndianRed and takes its panel
            // colour. An empty editable box goes Aquamarine even when it was red; only a non-empty
            // red box keeps its mark.
            if (tb.ReadOnly) tb.BackColor = tb.Parent.BackColor;
            else if (tb.TextLength == 0) tb.BackColor = System.Drawing.Color.Aquamarine;
            else if (tb.BackColor != System.Drawing.Color.IndianRed) tb.BackColor = System.Drawing.Color.PeachPuff;
        }
        /// <summary>
        /// Each of these wrappers only forwards to General_Tch, so a change to General_Tch alters
        /// every box wired to them.
        /// </summary>
        internal void pipeD_TCH(object sender, EventArgs e) { General_Tch(sender, e); }
        internal void pipeS_TCH(object sender, EventArgs e) { General_Tch(sender, e); }
        internal void pipejw_TCH(object sender, EventArgs e) { General_Tch(sender, e); }
        internal void pipesk_TCH(object sender, EventArgs e) { General_Tch(sender, e); }
        internal void pipeminD_TCH(object sender, EventArgs e) { General_Tch(sender, e); }
        internal void taperD_TCH(object sender, EventArgs e) { General_Tch(sender, e); }
        internal void taperalpha_TCH(object sender, EventArgs e) { General_Tch(sender, e); }
        internal void taperl_TCH(object sender, EventArgs e) { General_Tch(sender, e); }
        internal void tee_general_TCH(object sender, EventArgs e) { General_Tch(sender, e); }

        /// <summary>
        /// The Leave wrappers share one shape. They skip boxes the user did not edit, store the
        /// value through the field's _tb method, then colour the box: Aquamarine when empty,
        /// IndianRed left in place after a rejection, PeachPuff otherwise. This one forwards to
        /// taperD_tb.
        /// </summary>
        internal void taperD_Leave(object sender, EventArgs e)
        {
            TextBox temp = sender as TextBox;
            // Focus that passes through an untouched box never reaches General_Leave or the
            // setter, so the stored full-precision value is not replaced.
            if (!temp.Modified)
                return;
            taperD_tb(sender, e, temp);
            // Emptiness is tested after the _tb call, so a box cleared by the user ends Aquamarine
            // whatever colour the _tb method left.
            if (temp.TextLength == 0)
            {
                temp.BackColor = System.Drawing.Color.Aquamarine;
            }
            else
            {

                // The _tb catch sets IndianRed, and returning here keeps that mark instead of
                // painting over it.
                if (temp.BackColor == System.Drawing.Color.IndianRed)
                    return;
                temp.BackColor = System.Drawing.Color.PeachPuff;

            }
        }

        /// <summary>
        /// Forwards to taperD0_tb, which stores MinTaperDiameter, one input of calcAlpha's first
        /// branch.
        /// </summary>
        internal void pipeminD_Leave(object sender, EventArgs e)
        {
            TextBox temp = sender as TextBox;
            if (!temp.Modified)
                return;
            taperD0_tb(sender, e, temp);
            if (temp.TextLength == 0)
            {
                temp.BackColor = System.Drawing.Color.Aquamarine;
            }
            else
            {

                if (temp.BackColor == System.Drawing.Color.IndianRed)
                    return;
                temp.BackColor = System.Drawing.Color.PeachPuff;

            }
        }

        /// <summary>
        /// Forwards to taperDA0_tb, which stores MainTaperDiameter, one input of calcAlpha's second
        /// branch.
        /// </summary>
        internal void pipeminDA_Leave(object sender, EventArgs e)
        {
            TextBox temp = sender as TextBox;
            if (!temp.Modified)
                return;
            taperDA0_tb(sender, e, temp);
            if (temp.TextLength == 0)
            {
                temp.BackColor = System.Drawing.Color.Aquamarine;
            }
            else
            {

                if (temp.BackColor == System.Drawing.Color.IndianRed)
                    return;
                temp.BackColor = System.Drawing.Color.PeachPuff;

            }
        }

        /// <summary>
        /// Stores MinTaperDiameter. ResetAlphaOrL runs right after the store and before the NaN
        /// check, so clearing this box still triggers it. An unchanged value on a box that is not
        /// red triggers nothing.
        /// </summary>
        private void taperD0_tb(object sender, EventArgs e, TextBox box)
        {
            double val = Double.NaN;
            General_Leave(ref val, sender, e);
            try
            {
                if (currentelem.MinTaperDiameter == val && box.BackColor != System.Drawing.Color.IndianRed) return;
                currentelem.MinTaperDiameter = val;
                ResetAlphaOrL();
                if (Double.IsNaN(currentelem.MinTaperDiameter)) return;
                box.Text = Math.Round(currentelem.MinTaperDiameter, 2).ToString();
                box.BackColor = System.Drawing.Color.PeachPuff;
            }
            catch (ArgumentException ex)
            {
                string mes = ResErrors.incorval + ex.Message;
                MesgShowOnlySlow(mes);
                box.Focus();
                box.BackColor = System.Drawing.Color.IndianRed;
            }
        }

        /// <summary>
        /// Same flow as taperD0_tb, for MainTaperDiameter, with the same ResetAlphaOrL call after
        /// every store past the early return.
        /// </summary>
        private void taperDA0_tb(object sender, EventArgs e, TextBox box)
        {
            double val = Double.NaN;
            General_Leave(ref val, sender, e);
            try
            {
                if (currentelem.MainTaperDiameter == val && box.BackColor != System.Drawing.Color.IndianRed) return;
                currentelem.MainTaperDiameter = val;
                ResetAlphaOrL();
                if (Double.IsNaN(currentelem.MainTaperDiameter)) return;
                box.Text = Math.Round(currentelem.MainTaperDiameter, 2).ToString();
                box.BackColor = System.Drawing.Color.PeachPuff;
            }
            catch (ArgumentException ex)
            {
                string mes = ResErrors.incorval + ex.Message;
                MesgShowOnlySlow(mes);
                box.Focus();
                box.BackColor = System.Drawing.Color.IndianRed;
            }
        }

        /// <summary>
        /// Leave wrapper for the radius box; it forwards to bendR_tb.
        /// </summary>
        internal void R_Leave(object sender, EventArgs e)
        {
            TextBox temp = sender as TextBox;
            if (!temp.Modified)
                return;
            bendR_tb(sender, e, temp);
            if (temp.TextLength == 0)
            {
                temp.BackColor = System.Drawing.Color.Aquamarine;
            }
            else
            {

                if (temp.BackColor == System.Drawing.Color.IndianRed)
                    return;
                temp.BackColor = System.Drawing.Color.PeachPuff;

            }
        }

        /// <summary>
        /// Leave wrapper that forwards to RC_tb for Radius_Counterbore.
        /// </summary>
        internal void RC_Leave(object sender, EventArgs e)
        {
            TextBox temp = sender as TextBox;
            if (!temp.Modified)
                return;
            RC_tb(sender, e, temp);
            if (temp.TextLength == 0)
            {
                temp.BackColor = System.Drawing.Color.Aquamarine;
            }
            else
            {

                if (temp.BackColor == System.Drawing.Color.IndianRed)
                    return;
                temp.BackColor = System.Drawing.Color.PeachPuff;

            }
        }

        /// <summary>
        /// Leave wrapper that forwards to benda_tb, which stores Oval.
        /// </summary>
        internal void a_Leave(object sender, EventArgs e)
        {
            TextBox temp = sender as TextBox;
            if (!temp.Modified)
                return;
            benda_tb(sender, e, temp);
            if (temp.TextLength == 0)
            {
                temp.BackColor = System.Drawing.Color.Aquamarine;
            }
            else
            {

                if (temp.BackColor == System.Drawing.Color.IndianRed)
                    return;
                temp.BackColor = System.Drawing.Color.PeachPuff;

            }
        }

        /// <summary>
        /// Leave wrapper that forwards to pipejw_tb for Long_weld_durability.
        /// </summary>
        internal void pipejw_Leave(object sender, EventArgs e)
        {
            TextBox temp = sender as TextBox;
            if (!temp.Modified)
                return;
            pipejw_tb(sender, e, temp);
            if (temp.TextLength == 0)
            {
                temp.BackColor = System.Drawing.Color.Aquamarine;
            }
            else
            {

                if (temp.BackColor == System.Drawing.Color.IndianRed)
                    return;
                temp.BackColor = System.Drawing.Color.PeachPuff;

            }
        }



        /// <summary>
        /// Leave wrapper that forwards to pipeSk_tb for Sk.
        /// </summary>
        internal void pipesk_Leave(object sender, EventArgs e)
        {
            TextBox temp = sender as TextBox;
            if (!temp.Modified)
                return;
            pipeSk_tb(sender, e, temp);

            if (temp.TextLength == 0)
            {
                temp.BackColor = System.Drawing.Color.Aquamarine;
            }
            else
            {

                if (temp.BackColor == System.Drawing.Color.IndianRed)
                    return;
                temp.BackColor = System.Drawing.Color.PeachPuff;

            }

        }

        /// <summary>
        /// Leave wrapper that forwards to pipeSk0_tb for Sk0.
        /// </summary>
        internal void pipesk0_Leave(object sender, EventArgs e)
        {
            TextBox temp = sender as TextBox;
            if (!temp.Modified)
                return;
            pipeSk0_tb(sender, e, temp);

            if (temp.TextLength == 0)
            {
                temp.BackColor = System.Drawing.Color.Aquamarine;
            }
            else
            {

                if (temp.BackColor == System.Drawing.Color.IndianRed)
                    return;
                temp.BackColor = System.Drawing.Color.PeachPuff;

            }
        }

        /// <summary>
        /// Leave wrapper that forwards to jwout_tb for Long_weld_durability_Out.
        /// </summary>
        internal void jwout_Leave(object sender, EventArgs e)
        {
            TextBox temp = sender as TextBox;
            if (!temp.Modified)
                return;
            jwout_tb(sender, e, temp);
            if (temp.TextLength == 0)
            {
                temp.BackColor = System.Drawing.Color.Aquamarine;
            }
            else
            {

                if (temp.BackColor == System.Drawing.Color.IndianRed)
                    return;
                temp.BackColor = System.Drawing.Color.PeachPuff;

            }
        }

        /// <summary>
        /// Leave wrapper that forwards to jwinn_tb for Long_weld_durability_Inn.
        /// </summary>
        internal void jwinn_Leave(object sender, EventArgs e)
        {
            TextBox temp = sender as TextBox;
            if (!temp.Modified)
                return;
            jwinn_tb(sender, e, temp);
            if (temp.TextLength == 0)
            {
                temp.BackColor = System.Drawing.Color.Aquamarine;
            }
            else
            {

                if (temp.BackColor == System.Drawing.Color.IndianRed)
                    return;
                temp.BackColor = System.Drawing.Color.PeachPuff;

            }
        }

        /// <summary>
        /// Leave wrapper for the angle box, which calcAlpha makes read-only when it derives the
        /// angle. It forwards to taperalpha_tb.
        /// </summary>
        internal void taperalpha_Leave(object sender, EventArgs e)
        {
            TextBox temp = sender as TextBox;
            if (!temp.Modified)
                return;
            taperalpha_tb(sender, e, temp);
            if (temp.TextLength == 0)
            {
                temp.BackColor = System.Drawing.Color.Aquamarine;
            }
            else
            {

                if (temp.BackColor == System.Drawing.Color.IndianRed)
                    return;
                temp.BackColor = System.Drawing.Color.PeachPuff;

            }
        }

        /// <summary>
        /// Leave wrapper that forwards to taperl_tb, with the same colour rules as the other
        /// wrappers.
        /// </summary>
        internal void taperl_Leave(object sender, EventArgs e)
        {
            TextBox temp = sender as TextBox;
            if (!temp.Modified)
                return;
            taperl_tb(sender, e, temp);
            if (temp.TextLength == 0)
            {
                temp.BackColor = System.Drawing.Color.Aquamarine;
            }
            else
            {

                if (temp.BackColor == System.Drawing.Color.IndianRed)
                    return;
                temp.BackColor = System.Drawing.Color.PeachPuff;

            }
        }
    }
}
