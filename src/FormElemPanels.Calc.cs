/*
 * Runs the strength calculation for the element being edited when the calculate button is pressed,
 * and writes the verdict and display texts back onto that element. It first resets the shared
 * static stop flag and the calculated thickness and pressure, rejects a missing norm, highlights
 * empty enabled input boxes and runs the element's applicability check. Control then splits by
 * element type: pipes and non-EN reducers, EN reducers, elbows, tees and ends each call
 * CalculateForFED or Calculate and compare entered values with calculated ones. Most failure paths
 * log, show a message, record a result code through SetResult, set AbstrElement.stop and return.
 * Branches that finish without returning copy linemum into the element and save the panels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elements.Errors;

namespace Elements
{
    public partial class FormElemPanels : Form
    {
        /// <summary>
        /// Each failure and several success paths leave through a return inside their branch, so a
        /// step added after the type dispatch runs only for branches that fall through. The
        /// thickness and pressure modes for pipes and reducers, and the two single-result displays
        /// of the general case, return early and skip the line-number and panel-saving steps at the
        /// end. currentelem, optform and panelofpanels are dereferenced without null checks, so all
        /// three must be set before the button can be clicked.
        /// </summary>
        internal void Calcbutton_Click(object sender, EventArgs e)
        {
            // The stop flag is static and shared, so it is cleared first so that a failure from
            // the previous run does not carry over; most failure paths below set it back to true.
            AbstrElement.stop = false;
            // The calculated thickness and pressure are zeroed before any calculation because
            // later branches read a zero as "missing data". Without this reset, a value from the
            // previous run could pass that test even when the new calculation produced nothing.
            currentelem.Main_Stoutness_Calced = 0;
            currentelem.Pressure_Calced = 0;
            ClearResults();
            // In WinForms a SelectedIndex of -1 means nothing is chosen. This branch does not
            // return, but everything else in the method sits in the else block, so the handler
            // ends after recording "bad norm".
            if (this.NormcomboBox.SelectedIndex < 0)//если не выбрана норма
            {
                MesgShowOnlySlow(ResErrors.empnormcom);
                currentelem.SetResult("bad norm");
                AbstrElement.stop = true;
            }
            else
            {
                //устанавливаем все введенные параметры трубы
                if (!AbstrElement.QuickLoad)
                {
                    // The flag only records that at least one empty box was found. The loop keeps
                    // going after the first hit, so every empty enabled box gets highlighted in
                    // one pass instead of one box per click.
                    bool con = false;
                    // Only direct Panel children of panelofpanels are inspected, and only their
                    // direct TextBox children, so boxes nested deeper are not checked. Every Panel
                    // child needs a non-null Tag, because Tag.Equals is called on it; panels
                    // tagged "error", "projectinfo" or "buttons" are skipped. The `is Panel` test
                    // comes first, so other controls short-circuit before their Tag is read.
                    foreach (Control panel in panelofpanels.Controls)
                    {
                        if (((Control)panel) is Panel && !panel.Tag.Equals("error") && !panel.Tag.Equals("projectinfo") && !panel.Tag.Equals("buttons"))
                        {
                            foreach (var item in ((Panel)panel).Controls)
                            {
                                // Disabled boxes are ignored, so fields switched off for the
                                // current element do not count as missing. A box that was
                                // highlighted earlier is not reset to its normal colour here.
                                if (((Control)item) is TextBox && ((TextBox)item).Text.Length == 0 && ((TextBox)item).Enabled)
                                {
                                    ((TextBox)item).BackColor = Color.Aquamarine;
                                    con = true;    //флаг, что есть хоть одно пустое поле
                                }
                            }
                        }
                    }
                    // This returns before the applicability check, so CalcCondition never runs on
                    // incomplete input.
                    if (con)
                    {
                        MesgShowOnlySlow(ResErrors.empf);
                        currentelem.SetResult("missed data");
                        AbstrElement.stop = true;
                        return;
                    }
                }
                //подготовка элемента, проверка условий применимости
                try
                {
                    // The applicability check runs for every element except a tee under a non-EN
                    // norm. Catching BadCondExeptionException yields "missed data"; an
                    // ArgumentException is also logged and recorded as "cond err". Any other
                    // exception type from CalcCondition is not caught here and leaves the handler.
                    if (!(currentelem is Tee) || currentelem.isEN())
                    {
                        currentelem.CalcCondition(true);
                    }
                }
                catch (BadCondExeptionException ex)
                {
                    MesgShowOnlySlow(ex.Message);
                    currentelem.SetResult("missed data");
                    AbstrElement.stop = true;
                    return;
                }
                catch (ArgumentException ex)
                {
                    Logger.writeException(ex);
                    MesgShowOnlySlow(ex.Message);
                    currentelem.SetResult("cond err");
                    AbstrElement.stop = true;
                    return;
                }
              


            // Because && binds tighter than ||, this reads as "any Pipe, or a Reducer whose norm
            // is not EN". A pipe under EN therefore enters here too, while an EN reducer falls to
            // the next else-if.
            if (currentelem is Pipe || currentelem is Reducer && !currentelem.isEN())
            {

                // The option-driven thickness and pressure modes apply only when both the wall
                // thickness and the pressure were entered as positive values. If either is zero or
                // negative, the code goes straight to the general case further down.
                if (currentelem.Main_Stoutness>0 && currentelem.Pressure>0)//если заполнены и толщина и давление
                {
                    // Thickness mode keeps the entered thickness in sr. For non-EN norms it runs
                    // CalculateForFED with the thickness set to zero and then puts the entered
                    // value back. The finally block restores it once more, so the user's input
                    // survives even when the calculation throws.
                    if (optform.HaveToCalcSt())//выбрана опция расчета тощины
                    {
                        double sr = currentelem.Main_Stoutness;
                        try
                        {
                            if(currentelem.Norm != Norms.en)
                            {
                                currentelem.Main_Stoutness = 0;
                            }
                            currentelem.CalculateForFED();
                            currentelem.Main_Stoutness = sr;
                            // CalcPdop runs after the entered thickness has been restored, so it
                            // works on the user's value rather than on the zero used during
                            // CalculateForFED.
                            if (currentelem is Pipe)(currentelem as Pipe).CalcPdop();
                            else if (currentelem is Reducer)(currentelem as Reducer).CalcPdop();
                            // A calculated thickness still at zero after the calculation is
                            // treated as missing input: the results are cleared and the handler
                            // stops here.
                            if (currentelem.Main_Stoutness_Calced == 0)
                            {
                                AbstrElement.stop = true;
                                ClearResults();
                                currentelem.SetResult("missed data");
                                return;
                            } 
                            else  if (currentelem is Pipe && currentelem.IsSkchecked() && currentelem.Norm != Norms.en)//проверка отклонения размеров
                            {
                                currentelem.checkSk();
                            }
                        }
                        catch (ArgumentException argex)
                        {
                            Logger.writeException(argex);
                            ClearResults();
                            MesgShowOnlySlow(ResErrors.calcer + argex.Message);
                            currentelem.SetResult("bad data");
                            AbstrElement.stop = true;
                            return;
                        }
                        catch (Exception ex)
                        {
                            Logger.writeException(ex);
                            ClearResults();
                            MesgShowOnlySlow(ResErrors.calcer + ex.Message);
                            AbstrElement.stop = true;
                            return;
                        }
                        finally {
                                currentelem.Main_Stoutness = sr;
                        }
                        // Non-EN verdict compares the entered thickness with the required one. For
                        // example, entered 8.0 against calculated 8.456 fails and shows "8<8.46".
                        // Entered 9.0 passes and shows "9≥8.46". The numbers are joined through
                        // double-to-string conversion, so the decimal separator follows the
                        // current culture.
                        if (currentelem.Norm != Norms.en)
                        {
                            if (currentelem.Main_Stoutness < currentelem.Main_Stoutness_Calced)
                            {
                                currentelem.LabelresultwordsColor = Color.Red;
                                currentelem.Result = "fail";
                                currentelem.Labelresultwords = ResourceResults.wordsFail;
                                currentelem.Labelfinalcompare = Math.Round(currentelem.Main_Stoutness, 2) + "<" + Math.Round(currentelem.Main_Stoutness_Calced, 2);
                                currentelem.Labelcalcedparam = ResourceResults.labelS;
                                currentelem.LabelSP = "Sc=";
                                currentelem.SP = Math.Round(currentelem.Main_Stoutness_Calced, 2).ToString();
                                currentelem.LabelSPunit = ResourceResults.labelSunit;
                            }
                            else
                            {
                                currentelem.LabelresultwordsColor = Color.DarkGreen;
                                currentelem.Labelresultwords = ResourceResults.wordsOk;
                                // An existing "fail" in Result is kept rather than overwritten
                                // with "ok", so a failure set earlier in the run (for example by
                                // checkSk) survives a passing thickness comparison.
                                if (!currentelem.Result.Equals("fail"))
                                {
                                    currentelem.Result = "ok";
                                }
                                currentelem.Labelfinalcompare = Math.Round(currentelem.Main_Stoutness, 2) + "≥" + Math.Round(currentelem.Main_Stoutness_Calced, 2);
                                currentelem.Labelcalcedparam = ResourceResults.labelS;
                                currentelem.LabelSP = "Sc=";
                                currentelem.SP = Math.Round(currentelem.Main_Stoutness_Calced, 2).ToString();
                                currentelem.LabelSPunit = ResourceResults.labelSunit;
                            }
                        }
                        else
                        {
                            // The EN display depends on which values are zero. With no calculated
                            // thickness, only the minimum allowed thickness Sr is shown as "e =".
                            // With Sr zero, the calculated pressure "pc =" and the analysed
                            // thickness "ea =" are shown. When both are positive, all three are
                            // shown and ea is compared with e. Only the last case sets a verdict.
                            if (currentelem.Main_Stoutness_Calced == 0)
                            {
                                currentelem.Labelcalcedparam = "Мин. допустимая толщина";
                                currentelem.LabelSP = "e =";
                                currentelem.SP = Math.Round(currentelem.Sr, 2).ToString();
                                currentelem.LabelSPunit = ResourceResults.labelSunit;
                            }
                            else if (currentelem.Sr == 0)
                            {
                                currentelem.Labelcalcedparam = ResourceResults.labelP;
                                currentelem.LabelSP = "pc =";
                                currentelem.SP = string.Format("{0:f2}",
                                    Math.Round(currentelem.Pressure_Calced, 2));
                                currentelem.LabelSPunit = ResourceResults.labelPunit;
                                currentelem.LabelcalcedparamOut = "Анализируемая толщина";
                                currentelem.LabelSPOut = "ea =";
                                currentelem.SPOut = Math.Round(currentelem.Main_Stoutness_Calced, 2).ToString();
                                currentelem.LabelSPOutunit = ResourceResults.labelSunit;
                            }
                            else if (currentelem.Main_Stoutness_Calced > 0 && currentelem.Sr > 0)
                            {
                                currentelem.Labelcalcedparam = "Мин. допустимая толщина";
                                currentelem.LabelSP = "e =";
                                currentelem.SP = Math.Round(currentelem.Sr, 2).ToString();
                                currentelem.LabelSPunit = ResourceResults.labelSunit;
                                currentelem.LabelcalcedparamInn = ResourceResults.labelP;
                                currentelem.LabelSPInn = "pc =";
                                currentelem.SPInn = string.Format("{0:f2}",
                                    Math.Round(currentelem.Pressure_Calced, 2));
                                currentelem.LabelSPInnunit = ResourceResults.labelPunit;
                                currentelem.LabelcalcedparamOut = "Анализируемая толщина";
                                currentelem.LabelSPOut = "ea =";
                                currentelem.SPOut = Math.Round(currentelem.Main_Stoutness_Calced, 2).ToString();
                                currentelem.LabelSPOutunit = ResourceResults.labelSunit;
                                // Example: ea 5.2 against e 5.6 fails and shows "5.2<5.6"; ea 5.6
                                // against e 5.6 passes, since equality uses "≥".
                                if (currentelem.Main_Stoutness_Calced < currentelem.Sr)
                                {
                                    currentelem.LabelresultwordsColor = Color.Red;
                                    currentelem.Result = "fail";
                                    currentelem.Labelresultwords = ResourceResults.wordsFail;
                                    currentelem.Labelfinalcompare = Math.Round(currentelem.Main_Stoutness_Calced, 2) +
                                                                    "<" + Math.Round(currentelem.Sr, 2);
                                }
                                else
                                {
                                    currentelem.LabelresultwordsColor = Color.DarkGreen;
                                    currentelem.Labelresultwords = ResourceResults.wordsOk;
                                    currentelem.Result = "ok";
                                    currentelem.Labelfinalcompare = Math.Round(currentelem.Main_Stoutness_Calced, 2) +
                                                                    "≥" + Math.Round(currentelem.Sr, 2);
                                }
                            }
                        }
                        // Thickness mode ends the handler here, so the pressure mode and the
                        // general case are not run. The line-number and panel-saving steps at the
                        // end are skipped as well.
                        return;
                    }
                    // Pressure mode is reached only when the thickness option is not selected. It
                    // mirrors thickness mode: for non-EN norms the entered pressure is zeroed for
                    // CalculateForFED and restored afterwards, with the finally block restoring it
                    // again on exceptions.
                    if (optform.HaveToCalcPres())//выбрана опция расчета давления
                    {
                        double pr = currentelem.Pressure;
                        try
                        {
                            if (currentelem.Norm != Norms.en)
                            {
                                currentelem.Pressure = 0;
                            }
                            currentelem.CalculateForFED();
                            currentelem.Pressure = pr;
                            // A calculated allowable pressure of zero counts as missing data, in
                            // the same way a zero thickness does in thickness mode.
                            if (currentelem.Pressure_Calced == 0)
                            {
                                AbstrElement.stop = true;
                                ClearResults();
                                currentelem.SetResult("missed data");
                                return;
                            }
                            else if (currentelem is Pipe && currentelem.IsSkchecked() && currentelem.Norm != Norms.en)//проверка отклонения размеров
                            {
                                currentelem.checkSk();
                            }
                        }
                        catch (ArgumentException argex)
                        {
                            Logger.writeException(argex);
                            ClearResults();
                            MesgShowOnlySlow(ResErrors.calcer + argex.Message);
                            currentelem.SetResult("bad data");
                            AbstrElement.stop = true;
                            return;
                        }
                        catch (Exception ex)
                        {
                            Logger.writeException(ex);
                            ClearResults();
                            MesgShowOnlySlow(ResErrors.calcer + ex.Message);
                            AbstrElement.stop = true;
                            return;
                        }
                        finally {
                            currentelem.Pressure = pr;
                        }
                        if (currentelem.Norm != Norms.en)
                        {
                            // The element fails when the working pressure exceeds the allowable
                            // one. For example, P 10 against [p] 9.876 shows "10>9.88"; P 9.88
                            // against the same [p] passes, since equality is allowed. The
                            // allowable value is formatted with f2, so it always shows two
                            // decimals (9.80), while the entered pressure is only rounded (10).
                            if (currentelem.Pressure > currentelem.Pressure_Calced)
                            {
                                //установка свойств сообщения о результатах
                                currentelem.LabelresultwordsColor = Color.Red;
                                currentelem.Result = "fail";
                                currentelem.Labelresultwords = ResourceResults.wordsFail;

                                currentelem.Labelfinalcompare = Math.Round(currentelem.Pressure, 2) + ">" +
                                                                string.Format("{0:f2}",
                                                                    Math.Round(currentelem.Pressure_Calced, 2));

                                currentelem.Labelcalcedparam = ResourceResults.labelP;
                                currentelem.LabelSP = "[p]=";
                                currentelem.SP = string.Format("{0:f2}",
                                    Math.Round(currentelem.Pressure_Calced, 2));
                                currentelem.LabelSPunit = ResourceResults.labelPunit;
                            }
                            else
                            {
                                //установка свойств сообщения о результатах
                                currentelem.LabelresultwordsColor = Color.DarkGreen;
                                currentelem.Labelresultwords = ResourceResults.wordsOk;
                                if (!currentelem.Result.Equals("fail"))
                                {
                                    currentelem.Result = "ok";
                                }
                                currentelem.Labelfinalcompare = Math.Round(currentelem.Pressure, 2) + "<=" +
                                                                string.Format("{0:f2}",
                                                                    Math.Round(currentelem.Pressure_Calced, 2));
                                currentelem.Labelcalcedparam = ResourceResults.labelP;
                                currentelem.LabelSP = "[p]=";
                                currentelem.SP = string.Format("{0:f2}",
                                    Math.Round(currentelem.Pressure_Calced, 2));
                                currentelem.LabelSPunit = ResourceResults.labelPunit;
                            }
                        }
                        else
                        {
                            // The EN display here is the same three-case layout as in thickness
                            // mode, except that the comparison operators are written with spaces
                            // around them.
                            if (currentelem.Main_Stoutness_Calced == 0)
                            {
                                currentelem.Labelcalcedparam = "Мин. допустимая толщина";
                                currentelem.LabelSP = "e =";
                                currentelem.SP = Math.Round(currentelem.Sr, 2).ToString();
                                currentelem.LabelSPunit = ResourceResults.labelSunit;
                            }
                            else if (currentelem.Sr == 0)
                            {
                                currentelem.Labelcalcedparam = ResourceResults.labelP;
                                currentelem.LabelSP = "pc =";
                                currentelem.SP = string.Format("{0:f2}",
                                    Math.Round(currentelem.Pressure_Calced, 2));
                                currentelem.LabelSPunit = ResourceResults.labelPunit;
                                currentelem.LabelcalcedparamOut = "Анализируемая толщина";
                                currentelem.LabelSPOut = "ea =";
                                currentelem.SPOut = Math.Round(currentelem.Main_Stoutness_Calced, 2).ToString();
                                currentelem.LabelSPOutunit = ResourceResults.labelSunit;
                            }
                            else if (currentelem.Main_Stoutness_Calced > 0 && currentelem.Sr > 0)
                            {
                                currentelem.Labelcalcedparam = "Мин. допустимая толщина";
                                currentelem.LabelSP = "e =";
                                currentelem.SP = Math.Round(currentelem.Sr, 2).ToString();
                                currentelem.LabelSPunit = ResourceResults.labelSunit;
                                currentelem.LabelcalcedparamInn = ResourceResults.labelP;
                                currentelem.LabelSPInn = "pc =";
                                currentelem.SPInn = string.Format("{0:f2}",
                                    Math.Round(currentelem.Pressure_Calced, 2));
                                currentelem.LabelSPInnunit = ResourceResults.labelPunit;
                                currentelem.LabelcalcedparamOut = "Анализируемая толщина";
                                currentelem.LabelSPOut = "ea =";
                                currentelem.SPOut = Math.Round(currentelem.Main_Stoutness_Calced, 2).ToString();
                                currentelem.LabelSPOutunit = ResourceResults.labelSunit;
                                if (currentelem.Main_Stoutness_Calced < currentelem.Sr)
                                {
                                    currentelem.LabelresultwordsColor = Color.Red;
                                    currentelem.Result = "fail";
                                    currentelem.Labelresultwords = ResourceResults.wordsFail;
                                    currentelem.Labelfinalcompare = Math.Round(currentelem.Main_Stoutness_Calced, 2) +
                                                                    " < " + Math.Round(currentelem.Sr, 2);
                                }
                                else
                                {
                                    currentelem.LabelresultwordsColor = Color.DarkGreen;
                                    currentelem.Labelresultwords = ResourceResults.wordsOk;
                                    currentelem.Result = "ok";
                                    currentelem.Labelfinalcompare = Math.Round(currentelem.Main_Stoutness_Calced, 2) +
                                                                    " ≥ " + Math.Round(currentelem.Sr, 2);
                                }
                            }
                        }
                        // Pressure mode also ends the handler here and skips the trailing
                        // line-number and panel-saving steps.
                        return;
                    }
                }

                //общий случай
                try
                {
                    // The general case is reached when thickness or pressure was not entered as
                    // positive, or when neither calculation option is selected. It runs the full
                    // calculation without zeroing any input.
                    currentelem.CalculateForFED();
                    if (currentelem is Pipe && currentelem.IsSkchecked() && currentelem.Norm != Norms.en)//проверка отклонения размеров
                    {
                        currentelem.checkSk();
                    }
                }
                catch (ArgumentException argex)
                {
                    Logger.writeException(argex);
                    ClearResults();
                    MesgShowOnlySlow(ResErrors.calcer + argex.Message);
                    currentelem.SetResult("bad data");
                    AbstrElement.stop = true;
                    return;
                }
                catch (Exception ex)
                {
                    Logger.writeException(ex);
                    ClearResults();
                    MesgShowOnlySlow(ResErrors.calcer + ex.Message);
                    AbstrElement.stop = true;
                    return;
                }

                // For non-EN norms a display is produced only when exactly one result is positive:
                // thickness alone shows "sr=", pressure alone shows "[p]=". Both of these return
                // early. If both results or neither are positive, no label is set here and control
                // falls through to the line-number step.
                if (currentelem.Norm != Norms.en)
                {
                    if (currentelem.Main_Stoutness_Calced > 0 && currentelem.Pressure_Calced == 0)
                    {
                        currentelem.Labelcalcedparam = ResourceResults.labelS;
                        currentelem.LabelSP = "sr=";
                        currentelem.SP = Math.Round(currentelem.Main_Stoutness_Calced, 2).ToString();
                        currentelem.LabelSPunit = ResourceResults.labelSunit;
                        if (!currentelem.Result.Equals("fail"))
                        {
                            currentelem.Result = "ok";
                        }
                        return;
                    }
                    if (currentelem.Main_Stoutness_Calced == 0 && currentelem.Pressure_Calced > 0)
                    {
                        currentelem.Labelcalcedparam = ResourceResults.labelP;
                        currentelem.LabelSP = "[p]=";
                        currentelem.SP = string.Format("{0:f2}",
                            Math.Round(currentelem.Pressure_Calced, 2));
                        currentelem.LabelSPunit = ResourceResults.labelPunit;
                        if (!currentelem.Result.Equals("fail"))
                        {
                            currentelem.Result = "ok";
                        }
                        return;
                    }
                }
                else
                {
                    // The EN display uses the same three-way choice on Main_Stoutness_Calced and
                    // Sr as the option-driven modes. It does not return, so control reaches the
                    // line-number and panel-saving steps.
                    if (currentelem.Main_Stoutness_Calced == 0)
                    {
                        currentelem.Labelcalcedparam = "Мин. допустимая толщина";
                        currentelem.LabelSP = "e =";
                        currentelem.SP = Math.Round(currentelem.Sr, 2).ToString();
                        currentelem.LabelSPunit = ResourceResults.labelSunit;
                    }
                    else if (currentelem.Sr == 0)
                    {
                        currentelem.Labelcalcedparam = ResourceResults.labelP;
                        currentelem.LabelSP = "pc =";
                        currentelem.SP = string.Format("{0:f2}",
                            Math.Round(currentelem.Pressure_Calced, 2));
                        currentelem.LabelSPunit = ResourceResults.labelPunit;
                        currentelem.LabelcalcedparamOut = "Анализируемая толщина";
                        currentelem.LabelSPOut = "ea =";
                        currentelem.SPOut = Math.Round(currentelem.Main_Stoutness_Calced, 2).ToString();
                        currentelem.LabelSPOutunit = ResourceResults.labelSunit;
                    }
                    else if (currentelem.Main_Stoutness_Calced > 0 && currentelem.Sr > 0)
                    {
                        currentelem.Labelcalcedparam = "Мин. допустимая толщина";
                        currentelem.LabelSP = "e =";
                        currentelem.SP = Math.Round(currentelem.Sr, 2).ToString();
                        currentelem.LabelSPunit = ResourceResults.labelSunit;
                        currentelem.LabelcalcedparamInn = ResourceResults.labelP;
                        currentelem.LabelSPInn = "pc =";
                        currentelem.SPInn = string.Format("{0:f2}",
                            Math.Round(currentelem.Pressure_Calced, 2));
                        currentelem.LabelSPInnunit = ResourceResults.labelPunit;
                        currentelem.LabelcalcedparamOut = "Анализируемая толщина";
                        currentelem.LabelSPOut = "ea =";
                        currentelem.SPOut = Math.Round(currentelem.Main_Stoutness_Calced, 2).ToString();
                        currentelem.LabelSPOutunit = ResourceResults.labelSunit;
                        if (currentelem.Main_Stoutness_Calced < currentelem.Sr)
                        {
                            currentelem.LabelresultwordsColor = Color.Red;
                            currentelem.Result = "fail";
                            currentelem.Labelresultwords = ResourceResults.wordsFail;
                            currentelem.Labelfinalcompare = Math.Round(currentelem.Main_Stoutness_Calced, 2) + " < " +
                                                            Math.Round(currentelem.Sr, 2);
                        }
                        else
                        {
                            currentelem.LabelresultwordsColor = Color.DarkGreen;
                            currentelem.Labelresultwords = ResourceResults.wordsOk;
                            currentelem.Result = "ok";
                            currentelem.Labelfinalcompare = Math.Round(currentelem.Main_Stoutness_Calced, 2) + " ≥ " +
                                                            Math.Round(currentelem.Sr, 2);
                        }
                    }
                }
            }
            else if (currentelem is Reducer && currentelem.isEN())
            {
                //общий случай
                try
                {
                    // An EN reducer skips the Sk check. It treats a zero calculated thickness as
                    // missing data and then lets CreateReduserENResultWords build the labels.
                    currentelem.CalculateForFED();
                    if (currentelem.Main_Stoutness_Calced == 0)
                    {
                        AbstrElement.stop = true;
                        ClearResults();
                        currentelem.SetResult("missed data");
                        return;
                    }
                }
                catch (ArgumentException argex)
                {
                    Logger.writeException(argex);
                    ClearResults();
                    MesgShowOnlySlow(ResErrors.calcer + argex.Message);
                    currentelem.SetResult("bad data");
                    AbstrElement.stop = true;
                    return;
                }
                catch (Exception ex)
                {
                    Logger.writeException(ex);
                    ClearResults();
                    MesgShowOnlySlow(ResErrors.calcer + ex.Message);
                    AbstrElement.stop = true;
                    return;
                }

                currentelem.CreateReduserENResultWords();
            }
                else if (currentelem is Elbow)
                {
                // An EN elbow uses Calculate directly instead of CalculateForFED. Any exception is
                // recorded as "excp".
                if (currentelem.isEN())
                {
                    try
                    {
                        currentelem.Calculate();
                    }
                    catch (Exception ex)
                    {
                        Logger.writeException(ex);
                        ClearResults();
                        MesgShowOnlySlow(ResErrors.calcer + ex.Message);
                        AbstrElement.stop = true;
                        currentelem.SetResult("excp");
                        return;
                    }

                    // Both the outer and the inner calculated thicknesses must be nonzero. This
                    // missed-data path shows a message but does not set AbstrElement.stop.
                    if (currentelem.Outer_Stoutness_Calced == 0 || currentelem.Inner_Stoutness_Calced == 0)
                    {
                        MesgShowOnlySlow(ResErrors.misseddata);
                        currentelem.SetResult("missed data");
                        ClearResults();
                        return;
                    }

                    currentelem.CreateElbowENResultWords();

                }
                else
                {
                    try
                    {
                        // The catch order matters: ArgumentException first, then SkExeption, then
                        // the general Exception. An SkExeption from checkSk is shown as a
                        // size-deviation failure instead of a generic calculation error.
                        currentelem.CalculateForFED();
                        //если все параметры на месте и выбрана проверка отклонения размеров
                        if (currentelem.IsSkchecked() && currentelem.Norm != Norms.en)//проверка отклонения размеров
                        {
                            currentelem.checkSk();
                         }
                    }
                    catch (ArgumentException argex)
                    {
                        Logger.writeException(argex);
                        ClearResults();
                        MesgShowOnlySlow(ResErrors.calcer + argex.Message);
                        currentelem.SetResult("bad data");
                        AbstrElement.stop = true;
                        return;
                    }
                    catch (SkExeption skex)
                    {
                        currentelem.LabelresultwordsColor = Color.Red;
                        currentelem.Labelresultwords = ResourceResults.wordsFail;
                        currentelem.Labelfinalcompare = currentelem.skcompare;
                        currentelem.Labelcalcedparam = ResourceResults.labelSk;

                        // The label depends on the norm: "0.95*S0=" for rd and "0.9Sr=" for pnae
                        // and pnae2021. Under any other norm, LabelSP is left unchanged.
                        if (currentelem.Norm == Norms.rd)
                        {
                            currentelem.LabelSP = "0.95*S0=";
                        }
                        else if (currentelem.Norm == Norms.pnae || currentelem.Norm == Norms.pnae2021)
                        {
                            currentelem.LabelSP = "0.9Sr=";
                        }
                        // SP takes the text after the last "<" in skcompare. For example,
                        // "7.6<8.1" gives "8.1". If there is no "<", LastIndexOf returns -1, the
                        // start becomes 0, and the whole string is used.
                        currentelem.SP = currentelem.skcompare.Substring(currentelem.skcompare.LastIndexOf("<") + 1);
                        currentelem.LabelSPunit = ResourceResults.labelSunit;
                        currentelem.SetResult("bad sk");
                        MesgShowOnlySlow(skex.Message);
                        AbstrElement.stop = true;
                        return;
                    }
                    catch (Exception ex)
                    {
                        Logger.writeException(ex);
                        ClearResults();
                        MesgShowOnlySlow(ResErrors.calcer + ex.Message);
                        AbstrElement.stop = true;
                        currentelem.SetResult("excp");
                        return;
                    }
                    // A zero calculated wall thickness stops the elbow before the per-layer work.
                    // Like the EN missed-data path, it does not set AbstrElement.stop.
                    if (currentelem.Main_Stoutness_Calced == 0)
                    {
                        MesgShowOnlySlow(ResErrors.misseddata);
                        currentelem.SetResult("missed data");
                        ClearResults();
                        return;
                    }
                    //подсчет толщин по слоям
                    try
                    {
                        // Layer thicknesses are derived from the wall only for bend types other
                        // than MSR and OST; those two keep the values the user entered.
                        if (currentelem.Bend_type != BendType.MSR && currentelem.Bend_type != BendType.OST)
                        {
                            if (currentelem.Main_Stoutness > 0)
                            {
                                // Each layer's thickness is the entered wall minus Main_CT and
                                // that layer's own technological allowance. For example, a wall of
                                // 10, Main_CT 0.5 and Inner_C_Tech 1.2 give an inner thickness of
                                // 8.3.
                                currentelem.Inner_Stoutness = currentelem.Main_Stoutness - currentelem.Main_CT -
                                                              currentelem.Inner_C_Tech;
                                currentelem.Outer_Stoutness = currentelem.Main_Stoutness - currentelem.Main_CT -
                                                              currentelem.Outer_C_Tech;
                                currentelem.Neutral_Stoutness = currentelem.Main_Stoutness - currentelem.Main_CT -
                                                                currentelem.Neutral_C_Tech;
                            }
                            else
                            {
                                // With no wall thickness entered, all three layers become zero.
                                // This leads Calculate's results into the display-only branch
                                // below, which shows no pass or fail.
                                currentelem.Inner_Stoutness = currentelem.Outer_Stoutness = currentelem.Neutral_Stoutness = 0;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.writeException(ex);
                        ClearResults();
                        MesgShowOnlySlow(ResErrors.errSmin + ex.Message);
                        currentelem.SetResult("excp");
                        AbstrElement.stop = true;
                        return;
                    }
                    try
                    {
                        // Calculate fills the required outer, neutral and inner thicknesses. When
                        // noInnerAls is true, the inner value is excluded from the NaN test, so a
                        // NaN there does not count as missing data.
                        currentelem.Calculate();

                        if ((Double.IsNaN(currentelem.Outer_Stoutness_Calced) || Double.IsNaN(currentelem.Neutral_Stoutness_Calced)) || (!AbstrElement.noInnerAls && Double.IsNaN(currentelem.Inner_Stoutness_Calced)))                                   
                        {
                            MesgShowOnlySlow(ResErrors.misseddata);
                            ClearResults();
                            currentelem.SetResult("missed data");
                            return;
                        }

                        // Display-only mode applies when every considered entered layer thickness
                        // is zero (inner counts only when noInnerAls is false) or any considered
                        // one is NaN. Required values are appended to the existing label texts
                        // with +=, all colours are black, the verdict and comparison texts are
                        // blanked, and Result becomes "ok" unless it already says "fail".
                        if ((currentelem.Neutral_Stoutness == 0 && currentelem.Outer_Stoutness == 0 && (currentelem.Inner_Stoutness == 0 && !AbstrElement.noInnerAls || AbstrElement.noInnerAls)) || ((Double.IsNaN(currentelem.Neutral_Stoutness) || Double.IsNaN(currentelem.Outer_Stoutness)) || (Double.IsNaN(currentelem.Inner_Stoutness) && !AbstrElement.noInnerAls)))
                        {
                            if (!currentelem.Result.Equals("fail"))
                            {
                                currentelem.Result = "ok";
                            }
                            currentelem.LabelresultwordsColorOut = Color.Black;
                            currentelem.LabelresultwordsColor = Color.Black;
                            currentelem.LabelresultwordsColorInn = Color.Black;
                            currentelem.LabelcalcedparamOut += ResourceResults.labelSO;
                            currentelem.LabelSPOut += "sr1+c2=";
                            currentelem.SPOut += Math.Round(currentelem.Outer_Stoutness_Calced, 2);
                            currentelem.LabelSPOutunit += ResourceResults.labelSunit;
                            currentelem.LabelcalcedparamInn += ResourceResults.labelSN;
                            currentelem.LabelSPInn += "sr3+c2=";
                            currentelem.SPInn += Math.Round(currentelem.Neutral_Stoutness_Calced, 2);
                            currentelem.LabelSPInnunit = ResourceResults.labelSunit;
                            currentelem.Labelcalcedparam += ResourceResults.labelSI;
                            currentelem.LabelSP += "sr2+c2=";
                            currentelem.SP += Math.Round(currentelem.Inner_Stoutness_Calced, 2);
                            currentelem.LabelSPunit += ResourceResults.labelSunit;
                            currentelem.Labelresultwords = string.Empty;
                            currentelem.LabelresultwordsOut = string.Empty;
                            currentelem.LabelresultwordsInn = string.Empty;
                            currentelem.Labelfinalcompare = string.Empty;
                            currentelem.LabelfinalcompareOut = string.Empty;
                            currentelem.LabelfinalcompareInn = string.Empty;
                        }
                        else
                        {
                            // Result starts as "ok" unless already "fail". Each layer that fails
                            // sets "fail", and later passing layers do not reset it. The inner
                            // verdict text is preset to ok only when the inner layer is assessed,
                            // that is, when noInnerAls is false and the bend is not OST.
                            if (!currentelem.Result.Equals("fail"))
                            {
                                currentelem.Result = "ok";
                            }
                            currentelem.LabelresultwordsColor = Color.DarkGreen;
                            currentelem.LabelresultwordsColorOut = Color.DarkGreen;
                            currentelem.LabelresultwordsColorInn = Color.DarkGreen;
                            currentelem.LabelresultwordsInn = ResourceResults.wordsOk;
                            currentelem.LabelresultwordsOut = ResourceResults.wordsOk;
                            if (!(AbstrElement.noInnerAls) && !currentelem.Bend_type.Equals(BendType.OST))
                            {
                                currentelem.Labelresultwords = ResourceResults.wordsOk;
                            }
                            currentelem.LabelcalcedparamOut = ResourceResults.labelSO;
                            currentelem.LabelSPOut = "sr1+c2=";
                            currentelem.SPOut = Math.Round(currentelem.Outer_Stoutness_Calced, 2).ToString();
                            currentelem.LabelSPOutunit = ResourceResults.labelSunit;
                            // An outer layer fails when its required thickness exceeds the entered
                            // one. For example, entered 6.0 against required 6.35 shows "6<6.35"
                            // in red. When the entered layer is 0, the verdict and comparison are
                            // blanked instead of failing.
                            if (currentelem.Outer_Stoutness_Calced > currentelem.Outer_Stoutness)
                            {
                                if (currentelem.Outer_Stoutness == 0)
                                {
                                    currentelem.LabelresultwordsOut = currentelem.LabelfinalcompareOut = string.Empty;

                                }
                                else
                                {
                                    currentelem.Result = "fail";
                                    currentelem.LabelresultwordsOut = ResourceResults.wordsFail;
                                    currentelem.LabelresultwordsColorOut = Color.Red;
                                    currentelem.LabelfinalcompareOut =
                                        Math.Round(currentelem.Outer_Stoutness, 2) + "<" +
                                        Math.Round(currentelem.Outer_Stoutness_Calced, 2);
                                }
                            }
                            else
                            {
                                currentelem.LabelfinalcompareOut =
                                    Math.Round(currentelem.Outer_Stoutness, 2) + "≥" +
                                    Math.Round(currentelem.Outer_Stoutness_Calced, 2);
                            }
                            currentelem.LabelcalcedparamInn = ResourceResults.labelSN;
                            currentelem.LabelSPInn = "sr3+c2=";
                            currentelem.SPInn = Math.Round(currentelem.Neutral_Stoutness_Calced, 2).ToString();
                            currentelem.LabelSPInnunit = ResourceResults.labelSunit;
                            // The neutral layer follows the same rule as the outer layer, but
                            // writes to the "Inn" labels: a zero entered value blanks them, and
                            // otherwise a required value above the entered one fails.
                            if (currentelem.Neutral_Stoutness_Calced > currentelem.Neutral_Stoutness)
                            {
                                if (currentelem.Neutral_Stoutness == 0)
                                {
                                    currentelem.LabelresultwordsInn = currentelem.LabelfinalcompareInn = string.Empty;
                                }
                                else
                                {
                                    currentelem.Result = "fail";
                                    currentelem.LabelresultwordsInn = ResourceResults.wordsFail;
                                    currentelem.LabelresultwordsColorInn = Color.Red;
                                    currentelem.LabelfinalcompareInn =
                                        Math.Round(currentelem.Neutral_Stoutness, 2) + "<" +
                                        Math.Round(currentelem.Neutral_Stoutness_Calced, 2);
                                }
                            }
                            else
                            {
                                currentelem.LabelfinalcompareInn =
                                    Math.Round(currentelem.Neutral_Stoutness, 2) + "≥" +
                                    Math.Round(currentelem.Neutral_Stoutness_Calced, 2);
                            }
                            // The inner layer is shown only when its required value is positive.
                            // It is judged only when noInnerAls is false and the bend is not OST;
                            // otherwise its comparison shows "-".
                            if (currentelem.Inner_Stoutness_Calced > 0)
                            {
                                currentelem.Labelcalcedparam = ResourceResults.labelSI;
                                currentelem.LabelSP = "sr2+c2=";
                                currentelem.SP = Math.Round(currentelem.Inner_Stoutness_Calced, 2).ToString();
                                currentelem.LabelSPunit = ResourceResults.labelSunit;
                                if (!(AbstrElement.noInnerAls) && !currentelem.Bend_type.Equals(BendType.OST))
                                {
                                    if (currentelem.Inner_Stoutness_Calced > currentelem.Inner_Stoutness)
                                    {
                                        if (currentelem.Inner_Stoutness == 0)
                                        {
                                            currentelem.Labelresultwords = currentelem.Labelfinalcompare = string.Empty;
                                        }
                                        else
                                        {
                                            currentelem.Result = "fail";
                                            currentelem.LabelresultwordsColor = Color.Red;
                                            currentelem.Labelresultwords = ResourceResults.wordsFail;
                                            currentelem.Labelfinalcompare = Math.Round(currentelem.Inner_Stoutness, 2) +
                                                                            "<" +
                                                                            Math.Round(
                                                                                currentelem.Inner_Stoutness_Calced, 2);
                                        }
                                    }
                                    else
                                    {
                                        currentelem.Labelfinalcompare = Math.Round(currentelem.Inner_Stoutness, 2) + "≥" +
                                                                        Math.Round(currentelem.Inner_Stoutness_Calced, 2);
                                    }
                                }
                                else
                                {
                                    currentelem.Labelfinalcompare = "-";
                                }
                            }
                            // The text-changed handler is called directly with null sender and
                            // arguments once every label has been filled.
                            labelSP_TextChanged(null, null);
                        }
                    }
                    catch (ArgumentNullException argex)
                    {
                        MesgShowOnlySlow(argex.Message);
                        ClearResults();
                        currentelem.SetResult("bad data");
                        return;
                    }
                    catch (ArgumentException argex)
                    {
                        ClearResults();
                        // Here the exception message itself becomes the result code, instead of
                        // one of the fixed codes used elsewhere.
                        currentelem.SetResult(argex.Message);
                        return;
                    }
                }
                
            }
            else if (currentelem is Tee)//если тройник
            {
                try
                {
                    // The applicability check was skipped for non-EN tees, so this calculation is
                    // their first validation. For EN tees nothing runs after it in this method.
                    currentelem.CalculateForFED();
                }
                catch (ArgumentException argex)
                {
                    Logger.writeException(argex);
                    ClearResults();
                    MesgShowOnlySlow(ResErrors.calcer + argex.Message);
                    currentelem.SetResult("bad data");
                    AbstrElement.stop = true;
                    return;
                }
                catch (Exception ex)
                {
                    Logger.writeException(ex);
                    ClearResults();
                    MesgShowOnlySlow(ResErrors.calcer + ex.Message);
                    AbstrElement.stop = true;
                    return;
                }
                if (!currentelem.isEN())
                {
                    if (currentelem.Main_Stoutness_Calced == 0)
                    {
                        AbstrElement.stop = true;
                        ClearResults();
                        currentelem.SetResult("missed data");
                        return;
                    }
                    // The main wall is checked first. The branch is compared only when the main
                    // wall passes, so at most one failure is displayed. When both pass, no verdict
                    // label is set here.
                    if (currentelem.Main_Stoutness < currentelem.Main_Stoutness_Calced)
                    {
                        currentelem.LabelresultwordsColor = Color.Red;
                        currentelem.Result = "fail";
                        currentelem.Labelresultwords = ResourceResults.wordsFail;
                        currentelem.Labelfinalcompare = Math.Round(currentelem.Main_Stoutness, 2) + "<" +
                                                        Math.Round(currentelem.Main_Stoutness_Calced, 2);
                        currentelem.Labelcalcedparam = ResourceResults.labelteeS;
                        currentelem.LabelSP = "Sc=";
                        currentelem.SP = Math.Round(currentelem.Main_Stoutness_Calced, 2).ToString();
                        currentelem.LabelSPunit = ResourceResults.labelSunit;
                    }
                    else if (currentelem.Branch_stoutness < currentelem.Branch_stoutness_Calced)
                    {
                        currentelem.LabelresultwordsColor = Color.Red;
                        currentelem.Result = "fail";
                        currentelem.Labelresultwords = ResourceResults.wordsFail;
                        currentelem.Labelfinalcompare = Math.Round(currentelem.Branch_stoutness, 2) + "<" +
                                                        Math.Round(currentelem.Branch_stoutness_Calced, 2);
                        currentelem.Labelcalcedparam = ResourceResults.labelteeSs;
                        currentelem.LabelSP = "ss_calc=";
                        currentelem.SP = Math.Round(currentelem.Branch_stoutness_Calced, 2).ToString();
                        currentelem.LabelSPunit = ResourceResults.labelSunit;
                    }
                    //для расчета Pj по ВНИИ
                    currentelem.teec = new TeeCalc(currentelem as Tee);
                    // A TeeCalc is built from the tee, its Calc result is loaded back through
                    // ConvertFrom, and only then is CalcPdop called. CalcPdop therefore sees the
                    // values brought back by ConvertFrom.
                    currentelem.ConvertFrom(currentelem.teec.Calc());
                    (currentelem as Tee).CalcPdop();
                }
            }
            else if (currentelem is End)//если заглушка
            {
                //общий случай
                try
                {
                    currentelem.CalculateForFED();
                }
                catch (ArgumentException argex)
                {
                    Logger.writeException(argex);
                    ClearResults();
                    MesgShowOnlySlow(ResErrors.calcer + argex.Message);
                    currentelem.SetResult("bad data");
                    AbstrElement.stop = true;
                    return;
                }
                catch (Exception ex)
                {
                    Logger.writeException(ex);
                    ClearResults();
                    MesgShowOnlySlow(ResErrors.calcer + ex.Message);
                    AbstrElement.stop = true;
                    return;
                }
                // An end cap with zero calculated thickness is treated as missing data; otherwise
                // CreateEndResultWords builds its labels.
                if (currentelem.End_Stoutness_Calced == 0)
                {
                    AbstrElement.stop = true;
                    ClearResults();
                    currentelem.SetResult("missed data");
                    return;
                }

                currentelem.CreateEndResultWords();
            }

            //отображение номера отсечки
            if (linemum > 0)
            {
                // Zero or negative linemum values are stored as 0. After this, the panels are
                // saved for the last element; only branches that did not return earlier reach
                // these two steps.
                currentelem.Linenum = linemum;
            }
            else currentelem.Linenum = 0;
            //получение массива панелей в вакууме
            SavePanelsForLastElem();
            }
        }

        

    }
}
