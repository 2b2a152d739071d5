/*
 * Handles focus loss, Enter and text changes for the numeric boxes on the element geometry form:
 * stresses, pressure, C coefficients, diameters, wall thicknesses, lengths and the taper angle. A
 * Leave handler returns unless the user edited the box, then calls a per-field helper. The helpers
 * shown call General_Leave to turn the text into a double (NaN for an erased or unparsable box)
 * and store it on currentelem; a setter that throws ArgumentException turns the box IndianRed. The
 * handler then colours the box: Aquamarine when empty, IndianRed kept after a rejection, PeachPuff
 * otherwise. For reducers, the taper length and angle are derived from each other and the
 * diameters, and ReadOnly marks whichever one was computed.
 */
using Elements.Errors;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elements
{
    /// <summary>
    /// Конфигурирует форму для введения геометрии в зависимости от типа выбранного элемента
    /// </summary>
    public partial class FormElemPanels : Form
    {
        #region Действия по введению параметров
        #region Общие действия
        /// <summary>
        /// Реакция на потерю фокуса для напряжений в основной трубе
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        internal void alstress_Leave(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;
            // Modified is true only after the user edits the box, so tabbing through an untouched
            // box stores nothing and keeps its colour.
            if (!box.Modified)
            {
                return;
            }
            // The helper must run before the checks below because it can change the box:
            // General_Leave empties it on unparsable text, and a rejected setter paints it
            // IndianRed. The colour checks that follow read that outcome.
            strs_tb(sender, e, box);
            // Empty at this point means the user erased the value or typed text that could not be
            // parsed and was cleared. Either way the field is shown Aquamarine as not filled.
            if (box.TextLength == 0)
            {
                box.BackColor = Color.Aquamarine;
                return;
            }
            // Round runs only on a non-empty box. In this file only the stress handlers call it;
            // pressure and the C coefficient handlers do not.
            Round(box);
            // IndianRed is left by a helper whose setter threw ArgumentException. Returning keeps
            // the rejected value visibly marked while focus goes back to the box.
            if (box.BackColor == Color.IndianRed)
            {
                return;
            }
            // Reached only for a non-empty box that was not rejected, so PeachPuff marks an
            // accepted value.
            box.BackColor = Color.PeachPuff;
        }
        /// <summary>
        /// Реакция на потерю фокуса для напряжений в основной трубе (горячее)
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        internal void alstressH_Leave(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;
            // Same guard as alstress_Leave: an unedited box is left exactly as it is.
            if (!box.Modified)
            {
                return;
            }
            // Same order as alstress_Leave, with strsH_tb as the field helper. Keep the helper
            // call ahead of the empty, Round and colour steps, because they depend on what the
            // helper left in the box.
            strsH_tb(sender, e, box);

            if (box.TextLength == 0)
            {
                box.BackColor = Color.Aquamarine;
                return;
            }
            Round(box);
            if (box.BackColor == Color.IndianRed)
            {
                return;
            }
            box.BackColor = Color.PeachPuff;
        }
        /// <summary>
        /// Реакция на потерю фокуса для напряжений в основной ветви тройника
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        internal void Branch_alstress_Leave(object sender, EventArgs e)
        {
            // Same sequence as alstress_Leave, applied to the branch stress box.
            TextBox box = sender as TextBox;
            if (!box.Modified)
            {
                return;
            }
            // strsbr_tb handles the value before the empty, Round and IndianRed checks read the
            // box state it leaves.
            strsbr_tb(sender, e, box);
            if (box.TextLength == 0)
            {
                box.BackColor = Color.Aquamarine;
                return;
            }
            Round(box);
            if (box.BackColor == Color.IndianRed)
            {
                return;
            }
            box.BackColor = Color.PeachPuff;
        }
        /// <summary>
        /// Реакция на потерю фокуса для напряжений в основной ветви тройника (горячее)
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        internal void Branch_alstressH_Leave(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;
            if (!box.Modified)
            {
                return;
            }
            // strsbrH_tb plays the helper role here; the colouring after it is identical to the
            // other stress boxes.
            strsbrH_tb(sender, e, box);
            if (box.TextLength == 0)
            {
                box.BackColor = Color.Aquamarine;
                return;
            }
            Round(box);
            if (box.BackColor == Color.IndianRed)
            {
                return;
            }
            box.BackColor = Color.PeachPuff;
        }
        /// <summary>
        /// Реакция на потерю фокуса для напряжений в накладке
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        internal void Pad_alstress_Leave(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;

            // Untouched pad stress boxes are skipped, as in the other stress handlers.
            if (!box.Modified)
            {
                return;
            }
            // strspd_tb handles the value first; an erased or cleared box then turns Aquamarine.
            strspd_tb(sender, e, box);
            if (box.TextLength == 0)
            {
                box.BackColor = Color.Aquamarine;
                return;
            }
            Round(box);
            if (box.BackColor == Color.IndianRed)
            {
                return;
            }
            box.BackColor = Color.PeachPuff;
        }
        /// <summary>
        /// Реакция на потерю фокуса для напряжений в накладке (горячее)
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        internal void Pad_alstressH_Leave(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;

            if (!box.Modified)
            {
                return;
            }
            // strspdH_tb handles the value; an IndianRed box left by a rejection keeps that colour
            // below.
            strspdH_tb(sender, e, box);
            if (box.TextLength == 0)
            {
                box.BackColor = Color.Aquamarine;
                return;
            }
            Round(box);
            if (box.BackColor == Color.IndianRed)
            {
                return;
            }
            box.BackColor = Color.PeachPuff;
        }
        /// <summary>
        /// Реакция на потерю фокуса для давления
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        internal void textBoxPres_Leave(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;
            if (!box.Modified)
            {
                return;
            }
            // pres_tb handles the value. Unlike the stress handlers, no Round call follows, so the
            // box keeps whatever text pres_tb leaves in it.
            pres_tb(sender, e, box);
            if (box.TextLength == 0)
            {
                box.BackColor = Color.Aquamarine;
                return;
            }
            if (box.BackColor == Color.IndianRed)
            {
                return;
            }
            box.BackColor = Color.PeachPuff;
        }
        /// <summary>
        /// Устанавливает коэффициент C основной трубы
        /// </summary>
        /// <param name="v">Даваемое значение</param>
        internal void SetC11(double v)
        {
            // The element keeps the full value; only the text is rounded to one decimal. For
            // example, 2.46 is stored as 2.46 but shown as 2.5, so the element and the box can
            // differ.
            currentelem.Main_CT = v;
            // Assigning Text raises C11box_TextChanged, which runs General_Tch on the new text.
            C11box.Text = Math.Round(currentelem.Main_CT, 1).ToString();
        }
        /// <summary>
        /// Отдает коэффициент C1 основной трубы
        /// </summary>
        /// <param name="v">Отдаваемое значение</param>
        internal void GetC11(ref double v)
        {
            // The result goes out through ref, and v is always overwritten with Main_CT.
            v = currentelem.Main_CT;
        }
        /// <summary>
        /// Отдает коэффициент C1 ветви трубы
        /// </summary>
        /// <param name="v">Отдаваемое значение</param>
        internal void GetC12(ref double v)
        {
            // Only the pipe and elbow detail types are handled. For any other menu.Detailchoice, v
            // keeps the value the caller passed in, so the caller's initial value acts as the
            // fallback.
            if (menu.Detailchoice.Equals(ResDetType.pipe))
            {
                v = pipe.Main_C_Tech;
            }
            else if (menu.Detailchoice.Equals(ResDetType.elbow))
            {
                v = bend.Main_C_Tech;
            }
        }

        /// <summary>
        /// Реакция на потерю фокуса для коэффициента С в одиночной трубе
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        internal void textBoxC11_Leave(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;

            // These coefficient handlers return early for a sender that is not a TextBox, before
            // reading Modified.
            if (box == null)
            {
                return;
            }
            if (!box.Modified)
            {
                return;
            }
            // c11_tb handles the value first. The colouring after it follows the same empty,
            // rejected and accepted scheme as the stress boxes, without a Round step.
            c11_tb(sender, e, box);
            if (box.TextLength == 0)
            {
                box.BackColor = Color.Aquamarine;
                return;
            }
            if (box.BackColor == Color.IndianRed)
            {
                return;
            }
            box.BackColor = Color.PeachPuff;
        }
        /// <summary>
        /// Реакция на потерю фокуса для коэффициента С в отводе
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        internal void textBoxC12_Leave(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;
            if (box == null)
            {
                return;
            }
            if (!box.Modified)
            {
                return;
            }
            // c12_tb handles the value; the box then becomes Aquamarine if empty, stays IndianRed
            // if rejected, or turns PeachPuff.
            c12_tb(sender, e, box);

            if (box.TextLength == 0)
            {
                box.BackColor = Color.Aquamarine;
                return;
            }
            if (box.BackColor == Color.IndianRed)
            {
                return;
            }
            box.BackColor = Color.PeachPuff;
        }
        /// <summary>
        /// Реакция на потерю фокуса для коэффициента С в основной ветви тройника
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        internal void textBoxCS12_Leave(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;
            if (box == null)
            {
                return;
            }
            if (!box.Modified)
            {
                return;
            }
            // cs12_tb handles the value before the shared colouring steps.
            cs12_tb(sender, e, box);

            if (box.TextLength == 0)
            {
                box.BackColor = Color.Aquamarine;
                return;
            }
            if (box.BackColor == Color.IndianRed)
            {
                return;
            }
            box.BackColor = Color.PeachPuff;
        }
        /// <summary>
        /// Реакция на потерю фокуса для C основной трубы редуцирующей вставки
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        internal void C11box_Leave(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;
            if (!box.Modified)
            {
                return;
            }
            // NaN is the starting value. General_Leave replaces it with the parsed number, or with
            // NaN again for an erased or unparsable box.
            double param = double.NaN;
            // Unlike its neighbours, this handler parses and stores the value inline instead of
            // through a *_tb helper. It changes the colour only when the setter rejects the value.
            General_Leave(ref param, sender, e);
            try
            {
                // The setter is skipped when the value is unchanged. Because NaN never equals NaN,
                // an erased box always reaches the setter and stores NaN.
                if (currentelem.Main_CT != param)
                    currentelem.Main_CT = param;
            }
            catch (ArgumentException exc)
            {
                // A setter rejects a value by throwing ArgumentException. The exception is logged,
                // its message is shown after ResErrors.incorval, focus returns to the box and the
                // box is painted IndianRed.
                Logger.writeException(exc);
                string str = ResErrors.incorval + exc.Message;
                this.MesgShowOnlySlow(str);
                box.Focus();
                box.BackColor = Color.IndianRed;
            }
        }
        /// <summary>
        /// Реакция на потерю фокуса для коэффициента C диафрагма дроссельной шайбы 
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        internal void C11Brbox_Leave(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;
            if (box == null)
            {
                return;
            }
            if (!box.Modified)
            {
                return;
            }
            // c11br_tb handles the value; then the usual empty, rejected and accepted colouring
            // follows.
            c11br_tb(sender, e, box);

            if (box.TextLength == 0)
            {
                box.BackColor = Color.Aquamarine;
                return;
            }
            if (box.BackColor == Color.IndianRed)
            {
                return;
            }
            box.BackColor = Color.PeachPuff;

        }
        /// <summary>
        /// Устанавливает единицы измерения для коэффициента С основной трубы редуцирующих вставок
        /// </summary>
        private void ResetC11units()
        {
            // Any percentage above zero is appended, rounded to two decimals: percentC11 = 3.456
            // gives lengthunit + " 3.46 %". Zero, negative and NaN show the unit alone, since NaN
            // > 0 is false. The number is formatted with the current culture's decimal separator.
            if (currentelem.percentC11 > 0)
            {
                c11un.Text = ResReport.lengthunit + " " + Math.Round(currentelem.percentC11, 2) + " %";
            }
            else
            {
                c11un.Text = ResReport.lengthunit;
            }
        }
        /// <summary>
        /// Устанавливает единицы измерения для коэффициента С отводов
        /// </summary>
        private void ResetC12units()
        {
            // Same format as ResetC11units, built from percentC12 and shown in c12un.
            if (currentelem.percentC12 > 0)
            {
                c12un.Text = ResReport.lengthunit + " " + Math.Round(currentelem.percentC12, 2)+" %";
            }
            else
            {
                c12un.Text = ResReport.lengthunit;
            }
        }
        /// <summary>
        /// Устанавливает единицы измерения для коэффициента С основной трубы тройника
        /// </summary>
        private void ResetCs12units()
        {
            // Same format, built from percentC12Br and shown in cs12un.
            if (currentelem.percentC12Br > 0)
            {
                cs12un.Text = ResReport.lengthunit + " " + Math.Round(currentelem.percentC12Br, 2) + " %";
            }
            else
            {
                cs12un.Text = ResReport.lengthunit;
            }
        }
        /// <summary>
        /// Устанавливает единицы измерения для коэффициента C диафрагмы
        /// </summary>
        private void ResetC11Brunits()
        {
            // Same format, built from percentC11Br and shown in c11brun.
            if (currentelem.percentC11Br > 0)
            {
                c11brun.Text = ResReport.lengthunit + " " + Math.Round(currentelem.percentC11Br, 2) + " %";
            }
            else
            {
                c11brun.Text = ResReport.lengthunit;
            }
        }
        /// <summary>
        /// Устанавливает единицы измерения для перехода
        /// </summary>
        private void ResetCCORunits()
        {
            // Same format, built from percentCCOR and shown in ccorun.
            if (currentelem.percentCCOR > 0)
            {
                ccorun.Text = ResReport.lengthunit + " " + Math.Round(currentelem.percentCCOR, 2) + " %";
            }
            else
            {
                ccorun.Text = ResReport.lengthunit;
            }
        }

        /// <summary>
        /// Устанавливает единицы измерения для неравнопроходного перехода
        /// </summary>
        private void ResetCCORSunits()
        {
            // Same format, built from percentCCORS and shown in ccorsun.
            if (currentelem.percentCCORS > 0)
            {
                ccorsun.Text = ResReport.lengthunit + " " + Math.Round(currentelem.percentCCORS, 2) + " %";
            }
            else
            {
                ccorsun.Text = ResReport.lengthunit;
            }
        }
        // Text set from code in the stress and allowance boxes is formatted by General_Tch; the
        // allowance boxes also refresh their units.
        internal void alstress_TextChanged(object sender, EventArgs e) { General_Tch(sender, e); }
        internal void alstressH_TextChanged(object sender, EventArgs e) { General_Tch(sender, e); }
        internal void alstressbr_TextChanged(object sender, EventArgs e) { General_Tch(sender, e); }
        internal void alstressbrH_TextChanged(object sender, EventArgs e) { General_Tch(sender, e); }
        internal void alstresspd_TextChanged(object sender, EventArgs e) { General_Tch(sender, e); }
        internal void alstresspdH_TextChanged(object sender, EventArgs e) { General_Tch(sender, e); }
        /// <summary>
        /// C11box and CCORbox only go through General_Tch here; their unit labels are not rebuilt
        /// by these handlers.
        /// </summary>
        internal void C11box_TextChanged(object sender, EventArgs e) { General_Tch(sender, e); }
        internal void CCORbox_TextChanged(object sender, EventArgs e) { General_Tch(sender, e); }
        /// <summary>
        /// For these four boxes the unit label is rebuilt after General_Tch on every text change.
        /// It uses the percentage stored on currentelem, not the text in the box.
        /// </summary>
        internal void C11Brbox_TextChanged(object sender, EventArgs e) { General_Tch(sender, e); ResetC11Brunits(); }
        internal void CS12box_TextChanged(object sender, EventArgs e) { General_Tch(sender, e); ResetCs12units(); }
        internal void C12box_TextChanged(object sender, EventArgs e) { General_Tch(sender, e); ResetC12units(); }
        internal void CCORSbox_TextChanged(object sender, EventArgs e) { General_Tch(sender, e); ResetCCORSunits(); }
        /// <summary>
        /// Реакция на потерю фокуса для коэффициента C наружной крышки сужающего устройства 
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        internal void C12out_Leave(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;
            if (box == null)
            {
                return;
            }
            if (!box.Modified)
            {
                return;
            }
            // c12out_tb handles the value, then the box is coloured by the usual scheme.
            c12out_tb(sender, e, box);
            if (box.TextLength == 0)
            {
                box.BackColor = Color.Aquamarine;
                return;
            }
            if (box.BackColor == Color.IndianRed)
            {
                return;
            }
            box.BackColor = Color.PeachPuff;
        }
        /// <summary>
        /// Реакция на потерю фокуса для коэффициента C внутренней крышки 
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        internal void C12inn_Leave(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;
            if (box == null)
            {
                return;
            }
            if (!box.Modified)
            {
                return;
            }
            // c12inn_tb handles the value, then the box is coloured by the usual scheme.
            c12inn_tb(sender, e, box);
            if (box.TextLength == 0)
            {
                box.BackColor = Color.Aquamarine;
                return;
            }
            if (box.BackColor == Color.IndianRed)
            {
                return;
            }
            box.BackColor = Color.PeachPuff;
        }
        /// <summary>
        /// Реакция на потерю фокуса для коэффициента C новой крышки 
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        internal void C12neu_Leave(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;
            if (box == null)
            {
                return;
            }
            if (!box.Modified)
            {
                return;
            }
            // c12neu_tb handles the value, then the box is coloured by the usual scheme.
            c12neu_tb(sender, e, box);
            if (box.TextLength == 0)
            {
                box.BackColor = Color.Aquamarine;
                return;
            }
            if (box.BackColor == Color.IndianRed)
            {
                return;
            }
            box.BackColor = Color.PeachPuff;
        }

        /// <summary>
        /// Реакция на потерю фокуса для коэффициента C входного диаметра
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        internal void CCORbox_Leave(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;
            if (box == null)
            {
                return;
            }
            if (!box.Modified)
            {
                return;
            }
            // c2_tb handles the value for this box; an erased box ends Aquamarine and a rejected
            // one stays IndianRed.
            c2_tb(sender, e, box);
            if (box.TextLength == 0)
            {
                box.BackColor = Color.Aquamarine;
                return;
            }
            if (box.BackColor == Color.IndianRed)
            {
                return;
            }
            box.BackColor = Color.PeachPuff;

        }
        /// <summary>
        /// Реакция на потерю фокуса для коэффициента C выходного диаметра
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        internal void CCORSbox_Leave(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;
            if (box == null)
            {
                return;
            }
            if (!box.Modified)
            {
                return;
            }
            // c2s_tb handles the value for this box before the shared colouring.
            c2s_tb(sender, e, box);
            if (box.TextLength == 0)
            {
                box.BackColor = Color.Aquamarine;
                return;
            }
            if (box.BackColor == Color.IndianRed)
            {
                return;
            }
            box.BackColor = Color.PeachPuff;
        }
        /// <summary>
        /// Enter commits the box as leaving it does: focus moves to the next control, which runs the
        /// box's Leave handler.
        /// </summary>
        internal void Enter_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key other than Enter passes through to the box unchanged.
            if (e.KeyCode != Keys.Enter) return;
            // Suppressing the key press keeps the Enter character from reaching the box itself.
            e.SuppressKeyPress = true;
            // The arguments mean: move forward, consider tab stops only, include nested
            // containers, and wrap from the last control to the first. Moving focus raises Leave
            // on the sender, which runs its commit path.
            SelectNextControl(sender as Control, true, true, true, true);
        }
        /// <summary>
        /// Общая реакция на потерю фокуса
        /// </summary>
        /// <param name="param">параметр, в который помещается введенное значение</param>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        internal void General_Leave(ref double param, object sender, EventArgs e)
        {
            // For a sender that is not a TextBox, param keeps whatever the caller set.
            TextBox box = sender as TextBox;
            if (box == null)
            {
                return;
            }
            // Empty text: if the user erased it, param becomes NaN and the results are cleared. If
            // the box was empty and untouched, nothing changes and param stays as passed.
            if (box.TextLength == 0)
            {
                if (box.Modified)
                {
                    param = double.NaN;
                    ClearResults();
                }
                else
                {
                    return;
                }
                return;
            }
            double l;
            // Culture.TryParse does the conversion. On failure the user is told, AbstrElement.stop
            // is raised, focus goes back to the box, param becomes NaN and the text is erased.
            if (!Culture.TryParse(box.Text,out l))
            {
                System.Windows.Forms.MessageBox.Show(ResErrors.invform);
                AbstrElement.stop = true;
                box.Focus();
                param = double.NaN;
                // Erasing the text makes the caller's TextLength check see an empty box, so an
                // unparsable entry ends up Aquamarine rather than IndianRed. Clear also raises the
                // box's TextChanged handler.
                box.Clear();
            }
            else
                param = l;
            // Runs after both the parsed and the unparsable branch. Any entry that gets this far
            // invalidates the shown results, even when the value equals the stored one.
            ClearResults();
        }
        /// <summary>
        /// Реакция на потерю фокуса для диаметра основной трубы
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        internal void pipeDa_Leave(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;
            // Only user edits reach pipeDa_tb.
            if (!box.Modified)
            {
                return;
            }
            // pipeDa_tb stores the diameter and may also recompute the reducer taper through
            // ResetAlphaOrL.
            pipeDa_tb(sender, e, box);
            if (box.TextLength == 0)
            {
                box.BackColor = Color.Aquamarine;
                return;
            }

            if (box.BackColor == Color.IndianRed)
            {
                return;
            }
            box.BackColor = Color.PeachPuff;
        }
        /// <summary>
        /// Реакция на потерю фокуса для аркального радиуса
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        internal void rc_Leave(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;
            if (!box.Modified)
            {
                return;
            }
            // rc_tb stores the value, then the usual colouring is applied.
            rc_tb(sender, e, box);
            if (box.TextLength == 0)
            {
                box.BackColor = Color.Aquamarine;
                return;
            }
            if (box.BackColor == Color.IndianRed)
            {
                return;
            }
            box.BackColor = Color.PeachPuff;

            return;
        }

        /// <summary>
        /// Реакция на потерю фокуса для диаметра на входе сужающего устройства
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        internal void dcon_Leave(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;
            if (!box.Modified)
            {
                return;
            }
            // dcon_tb stores the value, then the usual colouring is applied.
            dcon_tb(sender, e, box);

            if (box.TextLength == 0)
            {
                box.BackColor = Color.Aquamarine;
                return;
            }
            if (box.BackColor == Color.IndianRed)
            {
                return;
            }
            box.BackColor = Color.PeachPuff;
        }
        /// <summary>
        /// Реакция на потерю фокуса для диаметра отвода тройника
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        internal void d1con_Leave(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;
            if (!box.Modified)
            {
                return;
            }
            // d1con_tb stores the value, then the usual colouring is applied.
            d1con_tb(sender, e, box);
            if (box.TextLength == 0)
            {
                box.BackColor = Color.Aquamarine;
                return;
            }
            if (box.BackColor == Color.IndianRed)
            {
                return;
            }
            box.BackColor = Color.PeachPuff;

        }
        #endregion

        #region Действия по введению параметров
        /// <summary>
        /// Реакция на потерю фокуса для диаметра основной трубы
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        /// <param name="box">Окно</param>
        private void pipeDa_tb(object sender, EventArgs e, TextBox box)
        {
            // Starts as NaN so a box that General_Leave leaves unassigned stores NaN rather than a
            // stale number.
            double param = double.NaN;
            General_Leave(ref param, sender, e);

            //диаметр может быть введен много раз, но если он не поменялся, то незачем обновлять его повторно
            try
            {
                // The IndianRed test forces the setter to be retried after a rejection. As a
                // result, a value equal to the stored one still reaches the code that repaints the
                // box PeachPuff.
                if (currentelem.Main_Diameter == param && box.BackColor != Color.IndianRed)
                {
                    return;
                }
                currentelem.Main_Diameter = param;
                // An erased or unparsable entry stores NaN and stops here. The colour is left to
                // the Leave handler, which turns an empty box Aquamarine.
                if (double.IsNaN(currentelem.Main_Diameter))
                {
                    return;
                }
                // Only a real diameter triggers ResetAlphaOrL. That call may derive the reducer's
                // taper length or angle from it.
                ResetAlphaOrL();
                //Отображается усеченный до сотых вывод
                box.Text = Math.Round(currentelem.Main_Diameter, 2).ToString();
                // Setting PeachPuff here clears an earlier IndianRed, so the Leave handler's
                // IndianRed check no longer stops it.
                box.BackColor = Color.PeachPuff;
            }
            catch (ArgumentException exc)
            {
                Logger.writeException(exc);
                string str = ResErrors.incorval + exc.Message;
                this.MesgShowOnlySlow(str);
                box.Focus();
                box.BackColor = Color.IndianRed;
            }
        }

        /// <summary>
        /// Реакция на потерю фокуса для аркального радиуса
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        /// <param name="box">Поле ввода</param>
        private void rc_tb(object sender, EventArgs e, TextBox box)
        {
            double param = double.NaN;
            General_Leave(ref param, sender, e);

            try
            {
                // Same pattern as pipeDa_tb for Neck_radius, without any dependent recalculation.
                if (currentelem.Neck_radius == param && box.BackColor != Color.IndianRed)
                {
                    return;
                }
                currentelem.Neck_radius = param;
                if (double.IsNaN(currentelem.Neck_radius))
                {
                    return;
                }
                // The box is rewritten with the value rounded to two decimals: 25.678 is stored as
                // typed but shown as 25.68.
                box.Text = Math.Round(currentelem.Neck_radius, 2).ToString();
                box.BackColor = Color.PeachPuff;
            }
            catch (ArgumentException exc)
            {
                Logger.writeException(exc);
                string str = ResErrors.incorval + exc.Message;
                this.MesgShowOnlySlow(str);
                box.Focus();
                box.BackColor = Color.IndianRed;
            }
        }
        /// <summary>
        /// Реакция на потерю фокуса для диаметра на входе сужающего устройства
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        /// <param name="box">Поле ввода</param>
        private void dcon_tb(object sender, EventArgs e, TextBox box)
        {
            double param = double.NaN;
            General_Leave(ref param, sender, e);
            try
            {
                // Same unchanged-value shortcut, applied to Main_Diameter_Connection.
                if (currentelem.Main_Diameter_Connection == param && box.BackColor != Color.IndianRed)
                {
                    return;
                }
                currentelem.Main_Diameter_Connection = param;
                if (double.IsNaN(currentelem.Main_Diameter_Connection))
                {
                    return;
                }
                // Shows the stored value rounded to two decimals, then marks the box accepted.
                box.Text = Math.Round(currentelem.Main_Diameter_Connection, 2).ToString();
                box.BackColor = Color.PeachPuff;
            }
            catch (ArgumentException exc)
            {
                Logger.writeException(exc);
                string str = ResErrors.incorval + exc.Message;
                this.MesgShowOnlySlow(str);
                box.Focus();
                box.BackColor = Color.IndianRed;
            }
        }
        /// <summary>
        /// Реакция на потерю фокуса для диаметра отвода тройника
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        /// <param name="box">Поле ввода</param>
        private void d1con_tb(object sender, EventArgs e, TextBox box)
        {
            double param = double.NaN;
            General_Leave(ref param, sender, e);
            try
            {
                // Same unchanged-value shortcut, applied to Branch_Diameter_Connection.
                if (currentelem.Branch_Diameter_Connection == param && box.BackColor != Color.IndianRed)
                {
                    return;
                }
                currentelem.Branch_Diameter_Connection = param;
                if (double.IsNaN(currentelem.Branch_Diameter_Connection))
                {
                    return;
                }
                // Shows the stored value rounded to two decimals, then marks the box accepted.
                box.Text = Math.Round(currentelem.Branch_Diameter_Connection, 2).ToString();
                box.BackColor = Color.PeachPuff;
            }
            catch (ArgumentException exc)
            {
                Logger.writeException(exc);
                string str = ResErrors.incorval + exc.Message;
                this.MesgShowOnlySlow(str);
                box.Focus();
                box.BackColor = Color.IndianRed;
            }
        }
        /// <summary>
        /// Реакция на потерю фокуса для входного диаметра конуса
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        /// <param name="box">Поле ввода</param>
        private void taperD_tb(object sender, EventArgs e, TextBox box)
        {
            double param = double.NaN;
            General_Leave(ref param, sender, e);
            try
            {
                if (currentelem.Inner_Diameter == param && box.BackColor != Color.IndianRed)
                {
                    return;
                }
                // The value is stored before the NaN check, so erasing the box puts NaN into
                // Inner_Diameter.
                currentelem.Inner_Diameter = param;
                // ResetAlphaOrL runs before the NaN check. With Dinchecked set, an erased inner
                // diameter fails every "> 0" test, so the derived length or angle is unlocked and
                // set to NaN.
                ResetAlphaOrL();
                if (double.IsNaN(currentelem.Inner_Diameter))
                {
                    return;
                }
                box.Text = Math.Round(currentelem.Inner_Diameter, 2).ToString();
                box.BackColor = Color.PeachPuff;
            }
            catch (ArgumentException exc)
            {
                Logger.writeException(exc);
                string str = ResErrors.incorval + exc.Message;
                this.MesgShowOnlySlow(str);
                box.Focus();
                box.BackColor = Color.IndianRed;
            }
        }
        /// <summary>
        /// Реакция на потерю фокуса для выходного диаметра конуса
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        /// <param name="box">Поле ввода</param>
        private void taperminD_tb(object sender, EventArgs e, TextBox box)
        {
            double param = double.NaN;
            General_Leave(ref param, sender, e);
            try
            {
                if (currentelem.MinTaperDiameter == param && box.BackColor != Color.IndianRed)
                {
                    return;
                }
                // The value is stored before the NaN check, so erasing the box puts NaN into
                // MinTaperDiameter.
                currentelem.MinTaperDiameter = param;
                // As in taperD_tb, the recalculation runs even for NaN, which can clear the
                // derived taper value.
                ResetAlphaOrL();

                if (double.IsNaN(currentelem.MinTaperDiameter))
                {
                    return;
                }
                box.Text = Math.Round(currentelem.MinTaperDiameter, 2).ToString();
                box.BackColor = Color.PeachPuff;
            }
            catch (ArgumentException exc)
            {
                Logger.writeException(exc);
                string str = ResErrors.incorval + exc.Message;
                this.MesgShowOnlySlow(str);
                box.Focus();
                box.BackColor = Color.IndianRed;
            }
        }
        /// <summary>
        /// Очищает поле альфа и устанавливает значение длины, если диаметры введены
        /// </summary>
        private void ResetAlphaOrL()
        {
            // EN elements are skipped entirely; calcTLength is what locks their length through the
            // panel.
            if (currentelem.isEN())
            {
                return;
            }
            // Only Reducer elements have their taper length or angle derived here.
            if (!(currentelem is Reducer))
            {
                return;
            }
            
            // A read-only or empty length box means the length is to be derived. Otherwise, a
            // read-only or empty angle box means the angle is derived. When both boxes hold user
            // text and are editable, nothing is recalculated.
            if (taperL.ReadOnly || taperL.TextLength == 0)
            {
                // Dinchecked selects the diameter pair: Inner_Diameter with MinTaperDiameter, or
                // Main_Diameter with MainTaperDiameter. Each "> 0" test also rejects NaN.
                if (currentelem.Dinchecked && currentelem.Inner_Diameter >0 && currentelem.MinTaperDiameter > 0
                    && currentelem.Alpha > 0)
                {
                    // L = (D1 − D2) / (2·tan α) with α in degrees. For example, D1 = 200, D2 = 100
                    // and α = 45 give about 50.
                    currentelem.TLength = (currentelem.Inner_Diameter - currentelem.MinTaperDiameter) /
                               (2 * Math.Tan(currentelem.Alpha * Math.PI / 180));
                    // ReadOnly marks the length as computed, so later calls recompute it instead
                    // of treating it as user input.
                    taperL.ReadOnly = true;
                }
                    
                else if (!currentelem.Dinchecked && currentelem.Main_Diameter > 0 && currentelem.MainTaperDiameter > 0
                    && currentelem.Alpha > 0)
                {
                    currentelem.TLength = (currentelem.Main_Diameter - currentelem.MainTaperDiameter) /
                               (2 * Math.Tan(currentelem.Alpha * Math.PI / 180));
                    taperL.ReadOnly = true;
                }
                else
                {
                    // With missing inputs, the box is unlocked for typing and the stored length is
                    // cleared.
                    taperL.ReadOnly = false;
                    currentelem.TLength = double.NaN;
                }
                    
            }
            else if (taperalpha.ReadOnly || taperalpha.TextLength == 0)
            {
                if (currentelem.Dinchecked && currentelem.Inner_Diameter > 0 && currentelem.MinTaperDiameter > 0
                    && currentelem.TLength > 0)
                {
                    // α = atan((D1 − D2) / (2·L)) converted to degrees. For example, D1 = 200, D2
                    // = 100 and L = 50 give 45.
                    currentelem.Alpha = 180 / Math.PI * Math.Atan((currentelem.Inner_Diameter - currentelem.MinTaperDiameter) / (2 * currentelem.TLength));
                    // Locking the angle box marks it as derived for the next call.
                    taperalpha.ReadOnly = true;
                }
                    
                else if (!currentelem.Dinchecked && currentelem.Main_Diameter > 0 && currentelem.MainTaperDiameter > 0
                    && currentelem.TLength > 0)
                {
                    currentelem.Alpha = 180 / Math.PI * Math.Atan((currentelem.Main_Diameter - currentelem.MainTaperDiameter) / (2 * currentelem.TLength));
                    taperalpha.ReadOnly = true;
                }
                else
                {
                    // With missing inputs, the angle box is unlocked and the stored angle is
                    // cleared.
                    taperalpha.ReadOnly = false;
                    currentelem.Alpha = double.NaN;
                }
                

            }
        }
        /// <summary>
        /// Реакция на потерю фокуса для толщины стенки основной трубы
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        /// <param name="box">Поле ввода</param>
        private void pipeS_tb(object sender, EventArgs e, TextBox box)
        {
            double param = double.NaN;
            General_Leave(ref param, sender, e);
            try
            {
                // For an End element in EN mode this box edits Eq_Stoutness; in every other case
                // it edits Main_Stoutness.
                if (currentelem is End && currentelem.isEN())
                {
                    if (currentelem.Eq_Stoutness == param && box.BackColor != Color.IndianRed)
                    {
                        return;
                    }
                    currentelem.Eq_Stoutness = param;
                    if (double.IsNaN(currentelem.Eq_Stoutness))
                    {
                        return;
                    }
                    box.Text = Math.Round(currentelem.Eq_Stoutness, 2).ToString();
                }
                else
                {
                    if (currentelem.Main_Stoutness == param && box.BackColor != Color.IndianRed)
                    {
                        return;
                    }
                    currentelem.Main_Stoutness = param;
                    if (double.IsNaN(currentelem.Main_Stoutness))
                    {
                        return;
                    }
                    box.Text = Math.Round(currentelem.Main_Stoutness, 2).ToString();
                }
                // Shared by both branches and reached only after a non-NaN value was stored.
                box.BackColor = Color.PeachPuff;
            }
            catch (ArgumentException exc)
            {
                Logger.writeException(exc);
                string str = ResErrors.incorval + exc.Message;
                this.MesgShowOnlySlow(str);
                box.Focus();
                box.BackColor = Color.IndianRed;
            }
        }
        /// <summary>
        /// Реакция на потерю фокуса для толщины стенки конуса
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        /// <param name="box">Поле ввода</param>
        private void coneS_tb(object sender, EventArgs e, TextBox box)
        {
            double param = double.NaN;
            General_Leave(ref param, sender, e);
            try
            {
                // For an End element in EN mode this box edits Eq_Stoutness; otherwise it edits
                // Cone_Stoutness.
                if (currentelem is End && currentelem.isEN())
                {
                    if (currentelem.Eq_Stoutness == param && box.BackColor != Color.IndianRed)
                    {
                        return;
                    }
                    currentelem.Eq_Stoutness = param;
                    if (double.IsNaN(currentelem.Eq_Stoutness))
                    {
                        return;
                    }
                    box.Text = Math.Round(currentelem.Eq_Stoutness, 2).ToString();
                }
                else
                {
                    if (currentelem.Cone_Stoutness == param && box.BackColor != Color.IndianRed)
                    {
                        return;
                    }
                    currentelem.Cone_Stoutness = param;
                    if (double.IsNaN(currentelem.Cone_Stoutness))
                    {
                        return;
                    }
                    box.Text = Math.Round(currentelem.Cone_Stoutness, 2).ToString();
                }
                // Reached only after a non-NaN thickness was stored in the selected property.
                box.BackColor = Color.PeachPuff;
            }
            catch (ArgumentException exc)
            {
                Logger.writeException(exc);
                string str = ResErrors.incorval + exc.Message;
                this.MesgShowOnlySlow(str);
                box.Focus();
                box.BackColor = Color.IndianRed;
            }
        }
        /// <summary>
        /// Реакция на потерю фокуса для толщины стенки заглушки
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        /// <param name="box">Поле ввода</param>
        private void pipeS2_tb(object sender, EventArgs e, TextBox box)
        {
            double param = double.NaN;
            General_Leave(ref param, sender, e);
            try
            {
                // Same unchanged-value shortcut, applied to Counterbore_Stoutness.
                if (currentelem.Counterbore_Stoutness == param && box.BackColor != Color.IndianRed)
                {
                    return;
                }
                currentelem.Counterbore_Stoutness = param;
                if (double.IsNaN(currentelem.Counterbore_Stoutness))
                {
                    return;
                }
                box.Text = Math.Round(currentelem.Counterbore_Stoutness, 2).ToString();
                box.BackColor = Color.PeachPuff;
            }
            catch (ArgumentException exc)
            {
                Logger.writeException(exc);
                string str = ResErrors.incorval + exc.Message;
                this.MesgShowOnlySlow(str);
                box.Focus();
                box.BackColor = Color.IndianRed;
            }
        }
        /// <summary>
        /// Реакция на потерю фокуса для длины цилиндрической части заглушки
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        /// <param name="box">Поле ввода</param>
        private void CLeng_tb(object sender, EventArgs e, TextBox box)
        {
            double param = double.NaN;
            General_Leave(ref param, sender, e);
            try
            {
                // Same unchanged-value shortcut, applied to Cylinder_Length.
                if (currentelem.Cylinder_Length == param && box.BackColor != Color.IndianRed)
                {
                    return;
                }
                currentelem.Cylinder_Length = param;
                if (double.IsNaN(currentelem.Cylinder_Length))
                {
                    return;
                }
                box.Text = Math.Round(currentelem.Cylinder_Length, 2).ToString();
                box.BackColor = Color.PeachPuff;
            }
            catch (ArgumentException exc)
            {
                Logger.writeException(exc);
                string str = ResErrors.incorval + exc.Message;
                this.MesgShowOnlySlow(str);
                box.Focus();
                box.BackColor = Color.IndianRed;
            }
        }
        /// <summary>
        /// Реакция на потерю фокуса для толщины стенки донной части заглушки
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        /// <param name="box">Поле ввода</param>
        private void pipeS1_tb(object sender, EventArgs e, TextBox box)
        {
            double param = double.NaN;
            General_Leave(ref param, sender, e);
            try
            {
                // Same unchanged-value shortcut, applied to End_Stoutness.
                if (currentelem.End_Stoutness == param && box.BackColor != Color.IndianRed)
                {
                    return;
                }
                currentelem.End_Stoutness = param;
                if (double.IsNaN(currentelem.End_Stoutness))
                {
                    return;
                }
                box.Text = Math.Round(currentelem.End_Stoutness, 2).ToString();
                box.BackColor = Color.PeachPuff;
            }
            catch (ArgumentException exc)
            {
                Logger.writeException(exc);
                string str = ResErrors.incorval + exc.Message;
                this.MesgShowOnlySlow(str);
                box.Focus();
                box.BackColor = Color.IndianRed;
            }
        }
        /// <summary>
        /// Реакция на потерю фокуса для поля альфа нечетных панелей
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        /// <param name="box">Поле ввода</param>
        private void taperalpha_tb(object sender, EventArgs e, TextBox box)
        {
            double param = double.NaN;
            General_Leave(ref param, sender, e);
            try
            {
                if (currentelem.Alpha == param && box.BackColor != Color.IndianRed)
                {
                    return;
                }
                currentelem.Alpha = param;
                // calcTLength runs before the NaN check, so erasing the angle also clears the
                // length. NaN fails both "Alpha > 0" tests, and the last branch sets TLength to
                // NaN and unlocks it.
                calcTLength();
                if (double.IsNaN(currentelem.Alpha))
                {
                    return;
                }
                box.Text = Math.Round(currentelem.Alpha, 2).ToString();
                box.BackColor = Color.PeachPuff;
            }
            catch (ArgumentException exc)
            {
                // Unlike the other helpers, this catch shows the message without logging the
                // exception.
                string str = ResErrors.incorval + exc.Message;
                this.MesgShowOnlySlow(str);
                box.Focus();
                box.BackColor = Color.IndianRed;
            }
        }
        /// <summary>
        /// Реакция на потерю фокуса для поля длины большого основания для нечетных панелей
        /// </summary>
        /// <param name="sender">Точка вызова</param>
        /// <param name="e">args</param>
        /// <param name="box">Поле ввода</param>
        private void taperl_tb(object sender, EventArgs e, TextBox box)
        {
            double param = double.NaN;
            General_Leave(ref param, sender, e);
            try
            {
                if (currentelem.TLength == param && box.BackColor != Color.IndianRed)
                {
                    return;
                }
                currentelem.TLength = param;
                // calcAlpha runs before the NaN check, so it also runs when the length was erased.
                calcAlpha();
                if (double.IsNaN(currentelem.TLength))
                {
                    return;
                }
                box.Text = Math.Round(currentelem.TLength, 2).ToString();
                box.BackColor = Color.PeachPuff;
            }
            catch (ArgumentException exc)
            {
                // As in taperalpha_tb, the rejection is shown and marked without a log entry.
                string str = ResErrors.incorval + exc.Message;
                this.MesgShowOnlySlow(str);
                box.Focus();
                box.BackColor = Color.IndianRed;
            }
        }
        /// <summary>
        /// Пересчитывает длину по имеющимся данным
        /// </summary>
        internal void calcTLength()
        {
            // The inner/minimum diameter pair is tried first. Outside EN mode it is used whenever
            // both values are positive, whatever Dinchecked says. In EN mode it also requires
            // Dinchecked.
            if (currentelem.Inner_Diameter>0 && currentelem.MinTaperDiameter > 0 && currentelem.Alpha>0 && (!currentelem.isEN() || currentelem.Dinchecked))
            {
                // The result is rounded to two decimals. For example, D1 = 200, D2 = 150 and α =
                // 30 give 50 / 1.1547 ≈ 43.301, stored as 43.3.
                currentelem.TLength = Math.Round((currentelem.Inner_Diameter - currentelem.MinTaperDiameter) /
                                                 (2 * Math.Tan(currentelem.Alpha * Math.PI / 180)), 2);
                // Outside EN mode the length box is locked directly. In EN mode the reducer panel
                // does the locking through BlockLength.
                if(!currentelem.isEN())
                    taperL.ReadOnly = true;
                else
                {
                    PanelRedGeom panel = panelGeom as PanelRedGeom;
                    panel.BlockLength();
                }
            }
            else if (currentelem.MainTaperDiameter>0 && currentelem.Main_Diameter > 0 && currentelem.Alpha>0 && !currentelem.Dinchecked)
            {
                // The main diameter pair is used only when Dinchecked is false. The result is
                // rounded to two decimals the same way.
                currentelem.TLength = Math.Round((currentelem.Main_Diameter - currentelem.MainTaperDiameter)/
                                    (2 * Math.Tan(currentelem.Alpha * Math.PI / 180)),2);
                // Locks the length the same way as the first branch, depending on EN mode.
                if (!currentelem.isEN())
                taperL.ReadOnly = true;
                else
                {
                    PanelRedGeom panel = panelGeom as PanelRedGeom;
                    panel.BlockLength();
                }
            }
            else
            {
                // With no usable diameter pair and angle, the length is cleared so it can be
                // typed.
                currentelem.TLength = Double.NaN;
                if (!currentelem.isEN())
                    taperL.ReadOnly = false;
                else
                {
                    PanelRedGeom panel = panelGeom as PanelRedGeom;
                    // In EN mode the panel's UnblockLength stands in for clearing taperL.ReadOnly.
                    panel.UnblockLength();
                }
            }
        }
        #endregion
        #endregion
    }
}
