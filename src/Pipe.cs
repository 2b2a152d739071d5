/*
 * Checks and computes a straight pipe under internal pressure for several norms, with Norms.en
 * using its own symbols and formulas. CalcCondition validates the inputs and throws with a list of
 * missing symbols. For non-EN norms with st true, it also rebuilds RepConds with the
 * thickness-to-diameter row and the table 3.3 row from CheckFor3313RD. CalculateForFED picks its
 * path from which of pressure and thickness are positive: required thickness, allowable pressure
 * via CalcPdop, or both, then hydrotest pressure. It divides by AlStress, Main_Diameter and
 * Long_weld_durability, the same values CalcCondition rejects when not positive.
 */
using System;
using System.Collections.Generic;

namespace Elements
{
    /// <summary>
    /// класс "труба"
    /// </summary>
    [Serializable]
    public class Pipe: AbstrElement
    {




        #region конструкторы

        internal Pipe()
            : base()
        {
        }

        #endregion
        #region методы

        /// <summary>
        /// Stores a short status code such as "missed data" or "outof 3313" in Error; the checks
        /// below call it just before throwing or flagging.
        /// </summary>
        internal override void SetResult(string res)
        {
            this.Error = res;
        }


        internal override void setAlstress(double value)
        {
            this.AlStress = value;
        }


        /// <summary>
        /// val must be a Pipe, or the as-cast yields null and MemberwiseClone throws
        /// NullReferenceException; the clone is shallow, so reference-type fields other than
        /// CalcInfo stay shared with val.
        /// </summary>
        internal override AbstrElement DeepCopy(AbstrElement val)
        {
            Pipe k = new Pipe();
            Pipe v = val as Pipe;
            k = (Pipe)v.MemberwiseClone();
            // CalcInfo is rebuilt entry by entry so edits to the copy's dictionary do not reach
            // val; a null CalcInfo stays as cloned.
            if (v.CalcInfo != null)
            {
                XmlSerializableDictionary<string, string> map = new XmlSerializableDictionary<string, string>();
                foreach(KeyValuePair<string, string> node in v.CalcInfo)
                {
                     map.Add(node.Key, node.Value);
                }
                k.CalcInfo = map;
            }

            return k;
        }



        /// <summary>
        /// Always returns 0; a pipe's numeric results are set by CalculateForFED and CalcPdop
        /// instead.
        /// </summary>
        internal override double Calculate()
        {

            return 0;
        }

        /// <summary>
        /// Этот метод устанавливает адекватность всех параметров для расчета
        /// </summary>
        /// <param name="st">если нужен выбор главнейшего условия, то ставим в качестве аргумента true</param>
        internal override void CalcCondition(bool st)
        {
            // Zero stress, diameter or weld factor would divide by zero later, and a zero pressure
            // together with a zero thickness leaves nothing to solve for.
            // NaN (a refused entry) counts as missing, as 0 does.
            if ((!(AlStress > 0) || !(Main_Diameter > 0) || !(Long_weld_durability > 0)) || (Main_Stoutness == 0 && Pressure == 0))
            {
                // Parm collects one symbol per line for each missing input, in EN notation when
                // Norm is en, and ends up after the undefParam text in the exception message.
                string Parm = string.Empty;
                if (!(AlStress > 0))
                {
                    if (Norm != Norms.en)
                        Parm += "σ\n";
                    else
                        Parm += "f\n";
                }
                if (!(Main_Diameter > 0))
                {
                    if (Norm != Norms.en)
                        Parm += "Da\n";
                    else
                        Parm += "Do\n";
                }
                if (!(Long_weld_durability > 0))
                {
                    if (Norm != Norms.en)
                        Parm += "φw\n";
                    else
                        Parm += "z\n";
                }
                // sk and sk0 only add to the list when their flags are set; they never trigger the
                // throw alone, since this block is entered only after the outer test failed.
                if (Sk <= 0 && skchecked)
                    Parm += "sk\n";
                if (Sk0 <= 0 && sk0checked)
                    Parm += "sk0\n";
                if (Main_Stoutness == 0 && Pressure == 0)
                {
                    if (Norm != Norms.en)
                        Parm += "p=0 и s=0\n";
                    else
                        Parm += "p0=0 и eord=0\n";
                }
                // Error is set before the throw so the element keeps its "missed data" status
                // after the exception leaves.
                SetResult("missed data");
                throw new BadCondExeptionException(Errors.ResErrors.undefParam + "\n" + Parm);
            }

            // EN elements get only the input check; no report rows are built for them.
            if(this.Norm == Norms.en)
            {
                return;
            }

            // With st false only the input check runs and RepConds is left as it was.
            if (!st)
            {
                return;
            }

          // RepConds is replaced on each call, dropping earlier rows; CheckFor3313RD below appends
          // to it, so it must exist first.
          RepConds = new List<string[]>();
          

                //проверка отношения S/D
                SdivD = (Main_Stoutness - this.Main_CT - this.Main_C_Tech - this.CCOR) / Main_Diameter;
                string compareless = string.Empty, proofpoint = string.Empty;
                // Thickness minus all three additions over Da: S = 10, additions 1 + 0.5 + 0.5, Da
                // = 100 gives 8 / 100 = 0.08, which passes; the row is recorded either way.
                if (SdivD <= 0.25)
                {
                    Condition = "(S-C)/Da <= 0.25";
                    SdivDresult = PdfReport.strcondok;
                    Labelcondcompare = "";
                    LabelcondwordsColor = System.Drawing.Color.Black;
                    compareless = "<=0.25";
                }
                else
                {
                    Condition = "(S-C)/Da > 0.25";
                    compareless = "> 0.25";
                    SdivDresult = PdfReport.strcondfail;
                    string temTxt = string.Empty;
                    if (Norm == Norms.rd)
                        temTxt = ResCond.pipe3311;
                    else if (Norm == Norms.pnae2021)
                        temTxt = ResCond.pipe521;
                    else
                        temTxt = ResCond.pipe4221;
                    LabelcondwordsColor = System.Drawing.Color.Red;
                    Labelcondcompare = Condition;
                    if (this.Labelcondparam.Length > 0)
                        this.Labelcondparam += ", ";
                    this.AddBadCond(temTxt);
                }
                if (Norm == Norms.rd)
                    proofpoint = "п.3.3.1.1";
                else if (Norm == Norms.pnae2021)
                    proofpoint = "п.5.2.1";
                else
                    proofpoint = "п.4.2.2.1";

                // The middle cell is the unrounded ratio in the current culture plus the
                // comparison, e.g. "0.08<=0.25".
                RepConds.Add(new string[3] { PdfReport.condSdivD, SdivD.ToString() + compareless, proofpoint });

                //проверка номинальной толщины для РД трубы
                CheckFor3313RD(true);
        }




        internal override void CalculateForFED()
        {
                // Outputs are zeroed first so a branch that sets only some of them leaves no
                // values from an earlier run.
                Main_Stoutness_Calced = 0;
                Pressure_Calced = 0;
                Sr = 0;
                C = 0;

                C = Main_CT + Main_C_Tech + CCOR;
                if (Pressure > 0 && Main_Stoutness == 0)
                {
                    if (Norm != Norms.en)
                    {
                        // Sr = p·D / (2·φ·σ + p) rounded to 2 places: p = 2, D = 100, φ = 1, σ =
                        // 150 gives 0.66; with C = 1 the thickness is 1.66, and Sdop adds only
                        // CCOR, e.g. 0.5 gives 1.16.
                        Main_Stoutness_Calced = Math.Round(Pressure * Main_Diameter / (2 * Long_weld_durability * AlStress + Pressure), 2) + C;
                        
                        Sr = Math.Round(Pressure * Main_Diameter / (2 * Long_weld_durability * AlStress + Pressure), 2);
                        Sdop = Math.Round(Pressure * Main_Diameter / (2 * Long_weld_durability * AlStress + Pressure), 2) + CCOR;
                    }
                    else
                    {
                        // fz = 100, p = 50 gives sqrt(3) ≈ 1.73 > 1.7, so the thick-wall formula
                        // runs; if p exceeds fz the root is NaN, the test is false and the
                        // thin-wall formula runs. Both EN formulas include C in Sr and leave
                        // Main_Stoutness_Calced at 0.
                        double i = Math.Sqrt((AlStress * Long_weld_durability + Pressure) / (AlStress * Long_weld_durability - Pressure));
                        if(i > 1.7)
                        {
                        Sr = Main_Diameter / 2 * (1 - Math.Sqrt((AlStress * Long_weld_durability - Pressure) / (AlStress * Long_weld_durability + Pressure))) + C;
                        }
                        else
                        {
                          Sr = Pressure * Main_Diameter / (2 * AlStress * Long_weld_durability + Pressure) + C;
                        }
                    }                       

                }

                else if (Pressure == 0 && Main_Stoutness > 0)
                {
                    // CalcPdop also runs the hydrotest step, so on this path it runs twice.
                    CalcPdop();

                }
                else if (Pressure > 0 && Main_Stoutness > 0)
                {
                   
                   
                    
                    // The formula is picked by D / (D - 2S) with nominal thickness and no norm
                    // distinction: D = 100, S = 10 gives 1.25, thin-wall. With C = 1 and σφ = 150
                    // the allowable pressure is 2·9·150 / 91 ≈ 29.67.
                    Sr = (Main_Diameter / (Main_Diameter - 2 * Main_Stoutness)) > 1.7 ? Main_Diameter / 2 * (1 - Math.Sqrt((AlStress * Long_weld_durability - Pressure) / (AlStress * Long_weld_durability + Pressure))) : Pressure * Main_Diameter / (2 * AlStress * Long_weld_durability + Pressure);
                    Main_Stoutness_Calced = Main_Stoutness - C;
                    Pressure_Calced = 2 * Main_Stoutness_Calced * AlStress * Long_weld_durability / (Main_Diameter - Main_Stoutness_Calced);
                   
                    
                }

            // When only pressure was given Pressure_Calced is 0, so the hydrotest pressure comes
            // out 0.
            CalculateHtestPres();

            // Both results stay 0 only when no branch above applied, e.g. a negative pressure or
            // thickness.
            if (Norm != Norms.en && Main_Stoutness_Calced == 0 && Pressure_Calced == 0)
            {
                 SetResult("p=0 && s=0");
                 throw new System.ArgumentException("Scalc = 0 and Pcalc = 0.");
            }
            if(Norm == Norms.en && Sr == 0 && Pressure_Calced == 0)
            {
                SetResult("p=0 && s=0");
                throw new System.ArgumentException("ea = 0 and pc = 0.");
            }


              
        }

        /// <summary>
        /// подсчитывает допустимое давление
        /// </summary>
        internal void CalcPdop()
        {
            // Allowable pressure 2·s·φ·σ / (D - s), with s = thickness minus additions: S = 10,
            // additions 1, φ = 1, σ = 150, D = 100 gives ≈ 29.67; only the EN branch stores s.
            double sumC = Main_CT + Main_C_Tech + CCOR;
            if (Norm != Norms.en)
            {
                Pressure_Calced = 2 * (Main_Stoutness - (sumC)) * this.Long_weld_durability * AlStress / (this.Main_Diameter - (Main_Stoutness - sumC));
            }
            else
            {
                Main_Stoutness_Calced = Main_Stoutness - sumC;
                Pressure_Calced = 2 * Main_Stoutness_Calced * AlStress * Long_weld_durability / (this.Main_Diameter - Main_Stoutness_Calced);
            }
            setPdop_results();

            // Reads the Pressure_Calced set above.
            CalculateHtestPres();
        }


        internal override void CheckFor3313RD(bool ch)
        {
            // Cleared first so other norms, or elements without thickness, show no message from an
            // earlier call.
            Label3313compare = string.Empty;
            if (Norm != Norms.rd)
            {
                return;
            }

            if (!(Main_Stoutness > 0))
            {
                return;
            }

            

            // A positive Main_CT selects the project table, shown against Manuf_Stoutness;
            // otherwise the used-pipe table, shown against Used_Stoutness.
            if (Main_CT > 0)
                {
                    if (Main_Stoutness < ProjectStoutnessRD3313(Main_Diameter))
                    {
                        LabelcalcedparamInn = Math.Round(Main_Stoutness, 2).ToString() + "<" + this.Manuf_Stoutness.ToString();
                        Label3313compare = Mes3313 + LabelcalcedparamInn;
                        AddBadCond(ResCond.Mes3313nom);
                        SetResult("outof 3313");
                    }
                    else
                        Label3313compare = Mes3313ok;
                }
                else
                {
                    if (Main_Stoutness < UsedStoutnessRD3313(Main_Diameter))
                    {
                        LabelcalcedparamInn = Math.Round(Main_Stoutness, 2).ToString() + "<" + this.Used_Stoutness.ToString();
                        Label3313compare = Mes3313usd + LabelcalcedparamInn;
                        AddBadCond(ResCond.Mes3313usd);
                        SetResult("outof 3313");
                    }
                    else
                        Label3313compare = Mes3313ok;
                }
            // Added on pass and fail; on a pass the middle cell is whatever LabelcalcedparamInn
            // held, which this method's previous call cleared.
            RepConds.Add(new string[3] { "Проверка толщины по табл. 3.3", LabelcalcedparamInn, "п.3.3.1.3" });
            LabelcalcedparamInn = string.Empty;
            
        }

        
        internal override void SetCalcInfo(XmlSerializableDictionary<string, string> arr)
        {
            // Keeps the caller's dictionary itself; DeepCopy gives a copy its own.
            CalcInfo = arr;
        }

        public override void CalcCTech(double val)
        {

        }

        internal override void CalculateHtestPres()
        {
            // Without a material name the hydrotest stress and pressure keep their previous
            // values.
            if(Mat.Equals(string.Empty))
            {

            }
            else
            {
            if(Norm.Equals(Norms.rd))
            {
                this.AlStress_HTest = 1.5 * FormElemPanels.matbaseSql.getAlstress(Norm.ToString(), Mat, this.HTest_Temperature, Year) / 1.1;
            }
            else
            {
                this.AlStress_HTest = 1.35 * FormElemPanels.matbaseSql.getAlstress(Norm.ToString(), Mat, HTest_Temperature, Year);
            }
            // Allowable pressure scaled by test-to-design stress: 29.67 with σ_test = 1.5·200/1.1
            // ≈ 272.7 and σ = 150 gives about 53.9.
            Pressure_HTest =  Pressure_Calced * AlStress_HTest / AlStress;
            setHIresults();
            }
        }
        #endregion
    }
}
