/*
 * Sizes a conical wall under internal pressure. It finds the cone half-angle from two diameters
 * and a length, then either the required wall thickness or the allowable pressure, and checks the
 * geometry against limits chosen by Norm. CalcCondition validates input and should run before
 * CalculateForFED, which throws when it has nothing to compute. Several methods briefly overwrite
 * Inner_Diameter or MinTaperDiameter with derived inner values and restore them before returning.
 * CalcPdop ends by filling the results and calling CalculateHtestPres, so the test pressure always
 * follows the newly computed allowable pressure.
 */
using System;

namespace Elements
{
    /// <summary>
    /// Marked serializable so a whole element, including its CalcInfo dictionary, can be saved and
    /// restored with its inputs and results.
    /// </summary>
    [Serializable]
    public class Reducer : AbstrElement
    {
        internal Reducer() : base() { }

        /// <summary>Запись результата вычислений в поле Error</summary>
        /// <param name="res">Текст с результатом успешного/неуспешного вычисления</param>
        internal override void SetResult(string res)
        {
            // The outcome text, both the error messages and "missed data", shares the Error member
            // rather than a separate result field.
            Error = res;
        }
        internal override void setAlstress(double value)
        {
            AlStress = value;
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so reference fields are shared with the source.
        /// Only CalcInfo is rebuilt, so changes to the copy's dictionary never reach the original.
        /// A val that is not a Reducer gives null from the as-cast and fails on the MemberwiseClone
        /// call.
        /// </summary>
        internal override AbstrElement DeepCopy(AbstrElement val)
        {
            Reducer copy = new Reducer();
            Reducer thing = (val as Reducer);
            copy = (Reducer)thing.MemberwiseClone();
            if (thing.CalcInfo != null)
            {
                XmlSerializableDictionary<string, string> arr = new XmlSerializableDictionary<string, string>();

                foreach (var kvp in thing.CalcInfo)
                {
                    arr.Add(kvp.Key, kvp.Value);
                }
                copy.CalcInfo = arr;
            }

            return copy;
        }

        internal override void CalculateForFED()
        {
            // Derives Alpha only when it is still zero, so an entered angle is kept. The else
            // belongs to the inner if, so it picks inner or outer diameters by Dinchecked. The
            // constant converts radians to degrees: D=200, D0=100, L=100 gives atan(0.5)=0.4636
            // rad, about 26.57°.
            if (QuickLoad && TLength > 0 && Alpha == 0)
                //α = 57,29577951308232 * arctg[(D-D0) / (2L)]
                if (Dinchecked && Inner_Diameter > 0 && MinTaperDiameter > 0 && TLength > 0)
                    Alpha = 57.29577951308232d * Math.Atan((Inner_Diameter - MinTaperDiameter) / (2d * TLength));
                else if (!Dinchecked && Main_Diameter > 0 && MainTaperDiameter > 0 && TLength > 0)
                    Alpha = 57.29577951308232d * Math.Atan((Main_Diameter - MainTaperDiameter) / (2d * TLength));

            if (!(isEN()))
            {
                // Both results are cleared first, so the check below sees only what this run
                // computed.
                Main_Stoutness_Calced = 0;
                Pressure_Calced = 0;
                double init_dz = Inner_Diameter;
                // For outer-diameter input the inner diameter is Da − 2s, stored in Inner_Diameter
                // just for this block and restored after the branches.
                if (!Dinchecked) Inner_Diameter = Main_Diameter - (2 * Main_Stoutness);
                if (Pressure > 0 && Main_Stoutness == 0)
                {
                    // s = p·D / ((2·φ·σ − p)·cos α) + C, rounded to 2 decimals. For p=1, D=500,
                    // φ=1, σ=150 and α=0 this gives 500/299 = 1.67 plus the allowances.
                    Main_Stoutness_Calced = Math.Round(Pressure * Inner_Diameter / ((2 * Long_weld_durability * AlStress - Pressure) * Math.Cos(Math.PI * Alpha / 180)) + Main_CT + Main_C_Tech + CCOR, 2); //==S расчетной формуле
                    C = Main_CT + Main_C_Tech + CCOR;
                    Sr = Math.Round(Pressure * Inner_Diameter / ((2 * Long_weld_durability * AlStress - Pressure) * Math.Cos(Math.PI * Alpha / 180)), 2);//Сr
                    Sdop = Sr + CCOR;
                }
                else if (Pressure == 0 && Main_Stoutness > 0)
                {
                    // With a thickness entered and no pressure, the allowable pressure is computed
                    // instead. CalcPdop derives its own inner diameter, so it gives the same
                    // result as with the temporary value above.
                    CalcPdop();
                    C = Main_CT + Main_C_Tech + CCOR;
                }
                Inner_Diameter = init_dz;
                // Reached with both zero when p and s are both zero, or both positive, because
                // neither branch above runs in those cases.
                if (Main_Stoutness_Calced == 0 && Pressure_Calced == 0)
                {
                    SetResult("p=0 and s=0");
                    throw new ArgumentException("Scalc = 0 and Pcalc=0.");
                }
            }
            else
            {
                // Thickness of the first cylinder, sized as a plain pipe. calcEcylAsPipe also
                // leaves that value in Sr.
                double Cylinder_1_Stoutness = calcEcylAsPipe();
                double Cylinder_2_Stoutness = 0;
                double Cone_Stoutness_previt = Main_Stoutness;
                double init_Din = Inner_Diameter;
                double Dncone = Dinchecked ? Inner_Diameter + Cylinder_1_Stoutness : Main_Diameter - Cylinder_1_Stoutness;
                // Thickness of the second cylinder, divided by cos α. With an inner diameter the
                // denominator uses −p; with an outer diameter it uses +p.
                Cylinder_2_Stoutness = Dinchecked ? Pressure * init_Din / ((2 * AlStress * Long_weld_durability - Pressure) * Math.Cos(Math.PI * Alpha / 180)) :
                                                    Pressure * Main_Diameter / ((2 * AlStress * Long_weld_durability + Pressure) * Math.Cos(Math.PI * Alpha / 180));
                // The seed is 0.5 below the entered thickness, so the loop runs at least once.
                double pred_dcone = Cone_Stoutness_previt - 0.5;
                // Fixed-point iteration for the cone thickness. Each pass takes the previous
                // estimate e, forms the mean diameter Dc = D + e or Da − e, and sets e' =
                // 0.5·p·Dc·|√(Dc/e)·tan α / (3(1 + 1/√cos α)) − 0.15| / σ. It stops once two
                // estimates differ by no more than 1e-5.
                while (Math.Abs(pred_dcone - Cone_Stoutness_previt) > 0.00001)
                {
                    Cone_Stoutness_previt = pred_dcone;
                    Dncone = Dinchecked ? Inner_Diameter + Cone_Stoutness_previt : Main_Diameter - Cone_Stoutness_previt;
                    double ffirstpart = Math.Sqrt(Dncone / Cone_Stoutness_previt);
                    double fsecondpart = Math.Tan(Math.PI * Alpha / 180);
                    double ftherthepart = Math.Sqrt(Math.Cos(Math.PI * Alpha / 180));
                    double formuldenomin = ffirstpart * fsecondpart / (3 * (1 + 1 / ftherthepart)) - 0.15;
                    pred_dcone = 0.5 * Pressure * Dncone * Math.Abs(formuldenomin) / AlStress;
                }
                // On exit Cone_Stoutness_previt holds the estimate before the last one, which is
                // within 1e-5 of it.
                Neutral_C_Tech = Cone_Stoutness_previt;
                Outer_C_Tech = Cylinder_2_Stoutness;
                Inner_C_Tech = Cylinder_1_Stoutness;//основные цилиндры
                // At each junction the thicker of the cylinder and the cone governs. These maxima
                // become Main_Stoutness_Calced and Cone_Stoutness_Calced below.
                double cyls_maxs = Math.Max(Cylinder_1_Stoutness, Cone_Stoutness_previt);
                double otcs_maxs = Math.Max(Cylinder_2_Stoutness, Cone_Stoutness_previt);
                Dncone = Dinchecked ? Inner_Diameter + cyls_maxs : Main_Diameter - cyls_maxs;
                // Reinforcement lengths of the form 1.4·√(Dc·e) at each junction; the outer one
                // also divides by cos α.
                double DnOpIn = 1.4 * Math.Sqrt(Dncone * cyls_maxs);
                Dncone = Dinchecked ? Inner_Diameter + otcs_maxs : Main_Diameter - otcs_maxs;
                double DnOpOut = 1.4 * Math.Sqrt(Dncone * otcs_maxs / Math.Cos(Math.PI * Alpha / 180));

                Main_Stoutness_Calced = cyls_maxs;
                Cone_Stoutness_Calced = otcs_maxs;
                // The allowable pressure uses the entered Cone_Stoutness and its mean diameter,
                // not the iterated value.
                Pressure_Calced = 2 * AlStress * Long_weld_durability * Cone_Stoutness * Math.Cos(Math.PI * Alpha / 180) / (Dinchecked ? Inner_Diameter + Cone_Stoutness : Main_Diameter - Cone_Stoutness);
            }
        }
        /// <summary>
        /// Расчет толщины обечайки как трубы от внутреннего давления
        /// </summary>
        /// <returns>Расчетная толщина обечайки</returns>
        private double calcEcylAsPipe()
        {
            // Ratio of outer to inner diameter. For example Da=100 and s=25 give 100/50 = 2, which
            // exceeds 1.7, so the thick-wall formula applies.
            double divc = Dinchecked ? (Inner_Diameter + 2 * Main_Stoutness) / Inner_Diameter : Main_Diameter / (Main_Diameter - 2 * Main_Stoutness);
            if (divc > 1.7)
            {//Для цилиндров и конусов
                #region b7
                // Thick-wall thickness from the square root of (σφ ± p) ratios, written for
                // whichever diameter was entered.
                Sr = !Dinchecked ? Main_Diameter / 2 * (1 - Math.Sqrt((AlStress * Long_weld_durability - Pressure) / (AlStress * Long_weld_durability + Pressure))) :
                                   Inner_Diameter / 2 * (Math.Sqrt((AlStress * Long_weld_durability + Pressure) / (AlStress * Long_weld_durability - Pressure)) - 1);
                #endregion b7
            }
            else
                #region b1
                Sr = !Dinchecked ? Pressure * Main_Diameter / (2 * AlStress * Long_weld_durability + Pressure) : Pressure * Inner_Diameter / (2 * AlStress * Long_weld_durability - Pressure);
            #endregion b1
            // The value is both returned and left in Sr.
            return Sr;
        }
        internal void CalcPdop()
        {
            // Effective thickness: the entered thickness minus the three allowances.
            var stout = Main_Stoutness - (Main_CT + Main_C_Tech + CCOR);
            // The inner diameter as CalculateForFED takes it: from the outer one unless the inner
            // one is entered.
            double din = Dinchecked ? Inner_Diameter : Main_Diameter - 2 * Main_Stoutness;
            // pnae, pnae2021 and rd differ only in the denominator: din + s·cos α versus din + s.
            // For s=10, C=2, din=500, φ=1, σ=150 and α=0 both give 2·8·150/508 = 4.72. Under en
            // the result is not rounded, and any other Norm leaves Pressure_Calced unchanged.
            if (Norm == Norms.pnae || Norm == Norms.pnae2021)
            {
                Pressure_Calced = Math.Round(2 * stout * Long_weld_durability * AlStress * Math.Cos(Math.PI * Alpha / 180) / (din + stout * Math.Cos(Math.PI * Alpha / 180)), 2);//закр
            }
            else if (Norm == Norms.rd)
                Pressure_Calced = Math.Round(2 * stout * Long_weld_durability * AlStress * Math.Cos(Math.PI * Alpha / 180) / (din + stout), 2);
            else if (Norm == Norms.en)
            {
                double Dc = din + Main_Stoutness;
                Pressure_Calced = 2 * AlStress * Long_weld_durability * stout * Math.Cos(Math.PI * Alpha / 180) / Dc;
            }
            // Results are filled before the test pressure, because CalculateHtestPres reads
            // Pressure_Calced.
            setPdop_results();
            CalculateHtestPres();
        }
        internal override void CalcCondition(bool st)
        {
            // Each input mode needs both of its own diameters: D and D0 with an inner diameter, Da
            // and Da0 with an outer one. Under en, both thicknesses must also be positive.
            var El_diamCond = Dinchecked && Inner_Diameter > 0 && MinTaperDiameter > 0 || !Dinchecked && Main_Diameter > 0 && MainTaperDiameter > 0;
            var ENSTCond = !(isEN()) || isEN() && Main_Stoutness > 0 && Cone_Stoutness > 0;
            if (AlStress <= 0 || !El_diamCond || !ENSTCond || Long_weld_durability <= 0 || Alpha <= 0 || (Main_Stoutness == 0 && Pressure == 0))
            {
                // Builds a newline list of the missing symbols, shown after the standard message
                // in the exception.
                string par = string.Empty;
                if (AlStress <= 0) par += "σ\n";
                if (Dinchecked && !(Inner_Diameter > 0)) par += "D\n";
                else if (!Dinchecked && !(Main_Diameter > 0)) par += "Da\n";
                if (Dinchecked && !(MinTaperDiameter > 0)) par += "D0\n";
                else if (!Dinchecked && !(MainTaperDiameter > 0)) par += "Da0\n";
                if (Long_weld_durability <= 0) par += "φw\n";
                if (!(Sk > 0) && skchecked) par += "sk\n";
                if (Alpha <= 0) par += "Alpha\n";
                if (Main_Stoutness == 0 && Pressure == 0) par += "p=0 и s=0\n";
                if (!ENSTCond && !(Main_Stoutness > 0)) par += "e1\n";
                if (!ENSTCond && !(Cone_Stoutness > 0)) par += "e2\n";
                SetResult("missed data");
                throw new BadCondExeptionException(Errors.ResErrors.undefParam + "\n" + par);
            }

            // With st false the method only validates input and skips the norm limits.
            if (!st)
                return;

            bool cond = true;
            string Condstr = string.Empty;
            string Condnumb = string.Empty;
            double init_margin = MinTaperDiameter;
            double init_dz = Inner_Diameter;
            // Limits are checked on inner diameters. With outer input, both diameters are
            // converted using the thickness, then restored at the end.
            if (!Dinchecked && MainTaperDiameter > 0 && Main_Diameter > 0 && Main_Stoutness > 0)
            {
                MinTaperDiameter = MainTaperDiameter - 2 * Main_Stoutness;
                Inner_Diameter = Main_Diameter - 2 * Main_Stoutness;
            }
            if (Norm == Norms.pnae)
            {
                #region ПНАЭ
                if (Alpha > 45)
                {
                    cond = false;
                    Condnumb = "alpha>45";
                    Condstr = ResCond.taperpnae + " (" + Condnumb + ")";
                    AddBadCond(Condstr);
                }
                // No replacement can have happened here, because it needs Main_Stoutness > 0, so
                // returning before the restore leaves the inputs unchanged.
                if (Main_Stoutness == 0)
                {
                    return;
                }
                // Every failed limit is added through AddBadCond, so one call can report several
                // failures.
                if ((Main_Stoutness - Main_CT - Main_C_Tech - CCOR) / Inner_Diameter < 0.002)
                {
                    cond = false;
                    Condnumb = "(S-C)/D<0.002";
                    Condstr = ResCond.taperpnae + " (" + Condnumb + ")";
                    AddBadCond(Condstr);
                }
                if ((Main_Stoutness - Main_CT - Main_C_Tech - CCOR) / Inner_Diameter > 0.1)
                {
                    cond = false;
                    Condnumb = "(S-C)/D>0.1";
                    Condstr = ResCond.taperpnae + " (" + Condnumb + ")";
                    AddBadCond(Condstr);
                }
                double formuld0 = MinTaperDiameter / Inner_Diameter;
                // Upper limit for D0/D: 1 − 2·sin α/√cos α · √((1 − x)·x), with x = (S − C)/D. For
                // α=30° and x=0.01 it is 1 − 1.0746·0.0995 ≈ 0.893. The limit is kept in D0divD.
                double condform = 1 - 2 * Math.Sin(Math.PI * Alpha / 180) / Math.Sqrt(Math.Cos(Math.PI * Alpha / 180)) *
                                  Math.Sqrt((1 - (Main_Stoutness - Main_CT - Main_C_Tech - CCOR) / Inner_Diameter) * ((Main_Stoutness - Main_CT - Main_C_Tech - CCOR) / Inner_Diameter));
                D0divD = condform;
                if (formuld0 > condform)
                {
                    cond = false;
                    Condnumb = "D0/D";
                    Condstr = ResCond.taperpnae + " (" + Condnumb + ")";
                    AddBadCond(Condstr);
                }
                #endregion ПНАЭ
            }

            // Both the entry checks of this branch and those of pnae record their failures before
            // this early return.
            if (Norm == Norms.pnae2021)
            {
                #region ПНАЭ
                if (Alpha > 60)
                {
                    cond = false;
                    Condnumb = "alpha>60";
                    Condstr = ResCond.taperpnae2021 + " (" + Condnumb + ")";
                    AddBadCond(Condstr);
                }
                if (Main_Stoutness == 0)
                {
                    return;
                }
                if ((Main_Stoutness - Main_CT - Main_C_Tech - CCOR) / Inner_Diameter < 0.002)
                {
                    cond = false;
                    Condnumb = "(S-C)/D<0.002";
                    Condstr = ResCond.taperpnae2021 + " (" + Condnumb + ")";
                    AddBadCond(Condstr);
                }
                // Under pnae2021 the upper limit on x depends on the angle: 0.1 up to 45°, 0.01
                // strictly between 45° and 60°. At exactly 60° neither upper limit applies.
                if ((Main_Stoutness - Main_CT - Main_C_Tech - CCOR) / Inner_Diameter > 0.1 && Alpha <= 45)
                {
                    cond = false;
                    Condnumb = "(S-C)/D>0.1";
                    Condstr = ResCond.taperpnae2021 + " (" + Condnumb + ")";
                    AddBadCond(Condstr);
                }
                if ((Main_Stoutness - Main_CT - Main_C_Tech - CCOR) / Inner_Diameter > 0.01 && Alpha > 45 && Alpha < 60)
                {
                    cond = false;
                    Condnumb = "(S-C)/D>0.01";
                    Condstr = ResCond.taperpnae2021 + " (" + Condnumb + ")";
                    AddBadCond(Condstr);
                }
                double formuld0 = MinTaperDiameter / Inner_Diameter;
                double condform = 1 - 2 * Math.Sin(Math.PI * Alpha / 180) / Math.Sqrt(Math.Cos(Math.PI * Alpha / 180)) *
                                  Math.Sqrt((1 - (Main_Stoutness - Main_CT - Main_C_Tech - CCOR) / Inner_Diameter) * ((Main_Stoutness - Main_CT - Main_C_Tech - CCOR) / Inner_Diameter));
                D0divD = condform;
                if (formuld0 > condform)
                {
                    cond = false;
                    Condnumb = "D0/D";
                    Condstr = ResCond.taperpnae2021 + " (" + Condnumb + ")";
                    AddBadCond(Condstr);
                }
                #endregion ПНАЭ
            }
            else if (Norm == Norms.rd)
            {
                #region РД
                // Under rd the branches are chained, so at most one failure is recorded and
                // Condition is set only when all checks pass.
                if (Alpha > 45)
                {
                    cond = false;
                    Condnumb = "alpha>45";
                    Condstr = ResCond.taperrd + " (" + Condnumb + ")";
                    AddBadCond(Condstr);
                }
                else if (((Alpha > 0 && Alpha < 15) || Alpha == 15) && Main_Stoutness > 0)
                {
                    if ((Main_Stoutness - Main_CT - Main_C_Tech - CCOR) / Inner_Diameter < 0.003)
                    {
                        cond = false;
                        Condnumb = "alpha in(0..15] & (S-C)/D<0.003";
                        Condstr = ResCond.taperrd + " (" + Condnumb + ")";
                        AddBadCond(Condstr);
                    }
                    else if ((Main_Stoutness - Main_CT - Main_C_Tech - CCOR) / Inner_Diameter > 0.35)
                    {
                        cond = false;
                        Condnumb = "alpha in(0..15] & (S-C)/D>0.35";
                        Condstr = Condstr = ResCond.taperrd + " (" + Condnumb + ")";
                        AddBadCond(Condstr);
                    }
                    else
                    {
                        Condition = "alpha in(0..15] & 0.003<=(S - C) / D <= 0.35";
                    }
                }
                else if (Alpha > 15 && Main_Stoutness > 0)
                {
                    double formuldiamd0 = MinTaperDiameter / Inner_Diameter;
                    // The same D0/D limit as under pnae, applied only after x is found within
                    // [0.003, 0.15].
                    double cond045 = 1 - 2 * Math.Sin(Math.PI * Alpha / 180) / Math.Sqrt(Math.Cos(Math.PI * Alpha / 180)) * Math.Sqrt((1 - (Main_Stoutness - Main_CT - Main_C_Tech - CCOR) / Inner_Diameter) * ((Main_Stoutness - Main_CT - Main_C_Tech - CCOR) / Inner_Diameter));
                    if ((Main_Stoutness - Main_CT - Main_C_Tech - CCOR) / Inner_Diameter < 0.003)
                    {
                        cond = false;
                        Condnumb = "alpha in(15..45] & (S-C)/D<0.003";
                        Condstr = ResCond.taperrd + " (" + Condnumb + ")";
                        AddBadCond(Condstr);
                    }
                    else if ((Main_Stoutness - Main_CT - Main_C_Tech - CCOR) / Inner_Diameter > 0.15)
                    {
                        cond = false;
                        Condnumb = "alpha in(15..45] & (S-C)/D>0.15";
                        Condstr = ResCond.taperrd + " (" + Condnumb + ")";
                        AddBadCond(Condstr);
                    }
                    else if (formuldiamd0 > cond045)
                    {
                        cond = false;
                        Condnumb = "D0/D > cond";
                        Condstr = ResCond.taperrd + " (" + Condnumb + ")";
                        AddBadCond(Condstr);
                    }
                    else
                    {
                        Condition = "alpha in(15..45] & 0.003<=(S-C)/D<=0.15 & D0/D<=cond";
                    }
                }
                #endregion РД
            }

            // Restores the entered diameters changed by the conversion near the start.
            MinTaperDiameter = init_margin;
            Inner_Diameter = init_dz;
        }

        internal override void CheckFor3313RD(bool ch)
        {
            // Cleared first, so any other norm or a non-positive thickness leaves an empty label.
            Label3313compare = string.Empty;
            if (Norm != Norms.rd) return;
            if (Main_Stoutness <= 0) return;
            // A missing outer diameter is derived as D + 2s and stays stored in Main_Diameter.
            if (!(Main_Diameter > 0)) Main_Diameter = Inner_Diameter + 2 * Main_Stoutness;

            // A positive Main_CT selects the comparison against ProjectStoutnessRD3313; otherwise
            // the thickness is compared with UsedStoutnessRD3313. Each failure adds its own
            // condition message.
            if (Main_CT > 0)
            {
                if (Main_Stoutness < ProjectStoutnessRD3313(Main_Diameter))
                {
                    Label3313compare = Mes3313 + "(" + Math.Round(Main_Stoutness, 2).ToString() + "<" + Manuf_Stoutness.ToString() + ")";
                    AddBadCond(ResCond.taper3313n);
                }
                else
                    Label3313compare = Mes3313ok;
            }
            else
            {
                if (Main_Stoutness < UsedStoutnessRD3313(Main_Diameter))
                {
                    Label3313compare = Mes3313usd + Math.Round(Main_Stoutness, 2).ToString() + "<" + Used_Stoutness.ToString();
                    AddBadCond(ResCond.taper3313u);
                }
                else
                    Label3313compare = Mes3313ok;
            }
        }

        internal override void SetCalcInfo(XmlSerializableDictionary<string, string> arr)
        {
            // Stores the caller's dictionary itself, so later changes by the caller show up here.
            CalcInfo = arr;
        }
        public override void CalcCTech(double val)
        {
        }
        internal override void CalculateHtestPres()
        {
            // Zero when no material is set or σ is zero, which also avoids dividing by zero.
            if (Mat.Equals(string.Empty) || AlStress == 0)
            {
                Pressure_HTest = 0;
            }
            else
                Pressure_HTest = Pressure_Calced * 1.35 * FormElemPanels.matbaseSql.getAlstress(Norm.ToString(), Mat, HTest_Temperature, Year) / AlStress;
            setHIresults();
        }
    }
}
