/*
 * Leave and text-change handlers for the element editing boxes, each applying the typed value to
 * the selected element `currentelem`. Each Leave handler does nothing unless the box's text was
 * modified, hands parsing or applying to a shared helper, then colours the box: Aquamarine when
 * empty, IndianRed when rejected, PeachPuff when accepted. The stoutness handlers write the parsed
 * value into an element property and catch `ArgumentException` from it. Length changes on single
 * pipes and cones also reset the element's derived values through `ResetC11` and `ResetC2`.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elements
{
    public partial class FormElemPanels : Form
    {
        #region [Свойства]

        /// <summary> Выбранный элемент </summary>
        #endregion
        #region [Обработка изменений в панели Стержня]

        /// <summary> Событие изменение длины выделенного стержня </summary>
        internal void pipeS_Leave(object sender, EventArgs e)
        {
            var panel = sender as TextBox;
            // Leaving a box without editing it skips all work, so tabbing through fields never
            // resets the element.
            if (!panel.Modified) return;
            pipeS_tb(sender, e, panel);
            if (panel.TextLength == 0) panel.BackColor = Color.Aquamarine;
            else if (panel.BackColor == Color.IndianRed) return; else panel.BackColor = Color.PeachPuff;
            // Elements of type `End` keep their derived values after a length change.
            if ((currentelem is End)) return;
            ResetC11();
            ResetC2();
        }

        #endregion

        #region [Обработка изменений в панели Конусов]

        /// <summary> Событие изменение длины выделенного Конуса </summary>
        internal void coneS_Leave(object sender, EventArgs e)
        {
            var panel = sender as TextBox;
            if (!panel.Modified) return;
            coneS_tb(sender, e, panel);
            if (panel.TextLength == 0) panel.BackColor = Color.Aquamarine;
            else if (panel.BackColor == Color.IndianRed) return; else panel.BackColor = Color.PeachPuff;
            if ((currentelem is End)) return;
            // Same order as the pipe handler: parse first, colour second, reset last.
            ResetC11(); ResetC2();
        }
        #endregion
        #region [Выделение области стержней]

        /// <summary> Метод изменения длины для нескольких элементов</summary>
        internal void pipeS2_Leave(object sender, EventArgs e)
        {
            var panel = sender as TextBox;
            if (!panel.Modified) return;
            pipeS2_tb(sender, e, panel);
            // Several-element edits only recolour the box; they do no element reset here.
            if (panel.TextLength == 0) panel.BackColor = Color.Aquamarine;
            else if (panel.BackColor == Color.IndianRed) return;
            else panel.BackColor = Color.PeachPuff;
        }
        #endregion
        #region [Начало расчета для вводимой длины]

        /// <summary> метод изменения начальной длины кабеля </summary>
        internal void Cleng_Leave(object sender, EventArgs e)
        {
            var panel = (sender as TextBox);
            if (!panel.Modified) return;
            CLeng_tb(sender, e, panel);
            // The starting cable length follows the same colouring rule and triggers no reset.
            if (panel.TextLength == 0) panel.BackColor = Color.Aquamarine;
            else if (panel.BackColor == Color.IndianRed) return; else panel.BackColor = Color.PeachPuff;
        }
        #endregion
        #region [Сброс всех записанных значений для начального кабеля, значения ГЕОМЕТРИИ изменены]
        /// <summary>
        /// Flips a positive `percentCCOR` into a negative `CCOR`: for example, `percentCCOR` 15
        /// sets `CCOR` to -15, while 0 or less leaves `CCOR` as it was.
        /// </summary>
        private void ResetC2()
        {
            if (currentelem.percentCCOR > 0)
                currentelem.CCOR = -currentelem.percentCCOR;
        }

        #endregion

        #region [Обработка изменений в Панели Стержня Туба-БендСтоутнесс]

        /// <summary> Событие изменение значения изгибной жесткости</summary>
        internal void bendS_Leave(object sender, EventArgs e)
        {
            // Starts as NaN, so if the helper assigns nothing, NaN is what gets compared and
            // possibly stored.
            double v1 = double.NaN;
            var panel = sender as TextBox;
            if (!panel.Modified) return;
            General_Leave(ref v1, sender, e);
            try
            {
                // The setter runs only when the value differs.
                if (currentelem.Main_Stoutness != v1) currentelem.Main_Stoutness = v1;
                currentelem.ResetAllBendC12andSt();
            }
            catch (ArgumentException ex)
            {
                // The reset also runs on failure, so derived bend values are recomputed whether or
                // not the new stoutness was accepted.
                currentelem.ResetAllBendC12andSt();
                string msg = Errors.ResErrors.incorval + ex.Message;
                MesgShowOnlySlow(msg);
                // Keeps focus in the rejected box so the user corrects it before moving on.
                panel.Focus();
                panel.BackColor = Color.IndianRed;
            }
        }
        /// <summary> Событие изменение значения стоутнесса </summary>
        internal void bends_tch(object s, EventArgs e)
        {
            // Every text change, not only leaving the box, resets the bend values.
            General_Tch(s, e);
            currentelem.ResetAllBendC12andSt();
        }
        #endregion
        #region [Обработка изменения Бизн-Жесткости]

        /// <summary> Событие изменение значения бизнес жесткости для внешнего Стоутнесса</summary>
        internal void Sout_Leave(object sender, EventArgs e)
        {
            double v1 = double.NaN;
            var panel = sender as TextBox;
            // The empty check comes before the `Modified` check, so an empty box turns Aquamarine
            // even if it was never edited.
            if (panel.TextLength == 0) { panel.BackColor = Color.Aquamarine; return; }
            if (!panel.Modified) return;
            General_Leave(ref v1, sender, e);
            try
            {
                // Returning here skips the assignment, so a red box never reaches the element.
                if (panel.BackColor == Color.IndianRed) return;
                else panel.BackColor = Color.PeachPuff;

                currentelem.Outer_Stoutness = v1;

                // Shows the value read back from the element rounded to two places, e.g. 3.14159
                // displays as 3.14.
                panel.Text = Math.Round(currentelem.Outer_Stoutness, 2).ToString();
            }
            catch (ArgumentException ex)
            {
                string msg = Errors.ResErrors.incorval + ex.Message;
                MesgShowOnlySlow(msg);
                panel.Focus();
                panel.BackColor = Color.IndianRed;
            }
        }
        /// <summary> Событие изменение значения внутреннего стоутнесса </summary>
        internal void Sinn_Leave(object sender, EventArgs e)
        {
            // Starts at 0 rather than NaN, and unlike the neutral handler there is no NaN guard,
            // so this value can be applied directly.
            double v1 = 0;
            var panel = sender as TextBox;
            if (panel.TextLength == 0) { panel.BackColor = Color.Aquamarine; return; }
            if (!panel.Modified) return;
            General_Leave(ref v1, sender, e);
            try
            {
                if (panel.BackColor == Color.IndianRed) return;
                else panel.BackColor = Color.PeachPuff;

                currentelem.Inner_Stoutness = v1;

                panel.Text = Math.Round(currentelem.Inner_Stoutness, 2).ToString();
            }
            catch (ArgumentException ex)
            {
                string msg = Errors.ResErrors.incorval + ex.Message;
                MesgShowOnlySlow(msg);
                panel.Focus();
                panel.BackColor = Color.IndianRed;
            }
        }
        /// <summary> Событие изменение значения нейтрального стоутнесса  </summary>
        internal void Snet_Leave(object sender, EventArgs e)
        {
            double v1 = double.NaN;
            var panel = sender as TextBox;
            if (!panel.Modified) return;
            General_Leave(ref v1, sender, e);
            // Nothing is applied or redisplayed if parsing left the value as NaN.
            if (!double.IsNaN(v1))
                try
                {
                    // Skips the setter when the value is unchanged or the box is already red, yet
                    // still refreshes the text with the element's current rounded value.
                    if (currentelem.Neutral_Stoutness != v1 && panel.BackColor != Color.IndianRed)
                        currentelem.Neutral_Stoutness = v1;
                    panel.Text = Math.Round(currentelem.Neutral_Stoutness, 2).ToString();
                }
                catch (ArgumentException e1)
                {
                    string msg = Errors.ResErrors.incorval + e1.Message;
                    MesgShowOnlySlow(msg);
                    panel.Focus();
                    panel.BackColor = Color.IndianRed;
                }
        }
        #endregion
    }




}
