using System;
using System.Collections.Generic;
using Elements.Errors;

namespace Elements
{
    /// <summary>
    /// класс "отвод" (гиб, колено). Стороны: 0 - наружная (растянутая), 1 - внутренняя (сжатая),
    /// 2 - нейтральная; так же индексируются K и Y.
    /// </summary>
    [Serializable]
    public class Elbow : AbstrElement
    {
        internal Elbow() : base() { }

        internal override void SetResult(string res)
        {
            Error = res;
        }

        internal override void setAlstress(double value)
        {
            AlStress = value;
        }

        /// <summary>
        /// MemberwiseClone shares reference fields, so CalcInfo, K and Y are rebuilt for the copy.
        /// </summary>
        internal override AbstrElement DeepCopy(AbstrElement val)
        {
            Elbow v = val as Elbow;
            Elbow k = (Elbow)v.MemberwiseClone();
            if (v.CalcInfo != null)
            {
                XmlSerializableDictionary<string, string> map = new XmlSerializableDictionary<string, string>();
                foreach (KeyValuePair<string, string> node in v.CalcInfo)
                    map.Add(node.Key, node.Value);
                k.CalcInfo = map;
            }
            if (v.K != null) k.K = (double[])v.K.Clone();
            if (v.Y != null) k.Y = (double[])v.Y.Clone();
            return k;
        }

        /// <summary>
        /// Проверка исходных данных; при st - условия применимости (R/Da, (S-C)/Da, табл. 3.3 РД).
        /// </summary>
        internal override void CalcCondition(bool st)
        {
            bool en = isEN();
            // EN bends carry their weld factor z in Long_weld_durability_Out (key "F").
            bool jwbad = en ? !(Long_weld_durability_Out > 0) :
                !(Long_weld_durability > 0 && Long_weld_durability_Out > 0 && (noInnerAls || Long_weld_durability_Inn > 0));
            if (!(AlStress > 0) || !(Main_Diameter > 0) || !(Radius > 0) || !(Pressure > 0) || Double.IsNaN(Oval) || jwbad
                || (!(Sk > 0) && skchecked && !en))
            {
                string Parm = string.Empty;
                if (!(AlStress > 0)) Parm += en ? "f\n" : "σ\n";
                if (!(Main_Diameter > 0)) Parm += en ? "Do\n" : "Da\n";
                if (!(Radius > 0)) Parm += "R\n";
                if (!(Pressure > 0)) Parm += en ? "pc\n" : "p\n";
                if (Double.IsNaN(Oval)) Parm += en ? "u\n" : "a\n";
                if (en && jwbad) Parm += "z\n";
                if (!en && !(Long_weld_durability_Out > 0)) Parm += "φ1\n";
                if (!en && !noInnerAls && !(Long_weld_durability_Inn > 0)) Parm += "φ2\n";
                if (!en && !(Long_weld_durability > 0)) Parm += "φw\n";
                if (!(Sk > 0) && skchecked && !en) Parm += "sk\n";
                SetResult("missed data");
                throw new BadCondExeptionException(ResErrors.undefParam + "\n" + Parm);
            }
            if (en || !st)
                return;

            RepConds = new List<string[]>();
            // R/Da > 1: п.3.3.2.1 РД / п.4.2.2.3 ПНАЭ / п.5.2.3 ГОСТ
            if (Radius / Main_Diameter <= 1)
            {
                Labelcondcompare = "R/Da <= 1";
                LabelcondwordsColor = System.Drawing.Color.Red;
                if (Labelcondparam.Length > 0)
                    Labelcondparam += ", ";
                AddBadCond(PdfReport.condRmodDa + " (R/Da <= 1)");
            }
            // The straight-pipe limit uses s - c11 - c2, as the bend report prints it.
            if (Main_Stoutness > 0)
            {
                SdivD = (Main_Stoutness - Main_CT - CCOR) / Main_Diameter;
                if (SdivD > 0.25)
                {
                    Condition = "(S-C)/Da > 0.25";
                    SdivDresult = PdfReport.strcondfail;
                    Labelcondcompare = Condition;
                    LabelcondwordsColor = System.Drawing.Color.Red;
                    if (Labelcondparam.Length > 0)
                        Labelcondparam += ", ";
                    AddBadCond(Norm == Norms.rd ? ResCond.pipe3311 : Norm == Norms.pnae2021 ? ResCond.pipe521 : ResCond.pipe4221);
                }
                else
                {
                    Condition = "(S-C)/Da <= 0.25";
                    SdivDresult = PdfReport.strcondok;
                }
            }
            CheckFor3313RD(true);
        }

        /// <summary>
        /// Прямая часть (РД п.3.3.1.1, ПНАЭ п.4.2.2.1, ГОСТ п.5.2.1), c, [p] гиба
        /// (РД п.3.3.3.1, ПНАЭ п.4.2.2.9, ГОСТ п.5.2.8) и гидроиспытание. Только РД/ПНАЭ/ГОСТ.
        /// </summary>
        internal override void CalculateForFED()
        {
            if (isEN())
            {
                Calculate();
                return;
            }
            Main_Stoutness_Calced = 0;
            Pressure_Calced = 0;
            C = Main_CT + Main_C_Tech + CCOR;
            if (Main_Stoutness > 0 && Main_Stoutness - C <= 0)
                throw new ArgumentException(ResErrors.SbendLessC);
            Sr = Math.Round(Pressure * Main_Diameter / (2 * Long_weld_durability * AlStress + Pressure), 2);
            Main_Stoutness_Calced = Sr + C;
            Sdop = Sr + CCOR;

            // [p] of each side inverts s_ri = K_i·Y_i·p·Da/(2φ_i[σ] + p) for the side wall less c2;
            // the smallest one is the bend's [p]. A side with no wall is left out.
            SetKY();
            double[] phi = { Long_weld_durability_Out, Long_weld_durability_Inn, Long_weld_durability };
            double pdop = Double.MaxValue;
            for (int i = 0; i < 3; i++)
            {
                if (i == 1 && (noInnerAls || Bend_type == BendType.OST)) continue;
                double wall = SideWall(i);
                if (!(wall > 0)) continue;
                double se = wall - CCOR;
                if (se <= 0) throw new ArgumentException(ResErrors.SbendLessC);
                pdop = Math.Min(pdop, 2 * phi[i] * AlStress * se / (K[i] * Y[i] * Main_Diameter - se));
            }
            if (pdop < Double.MaxValue)
                Pressure_Calced = pdop;
            setPdop_results();
            CalculateHtestPres();
        }

        /// <summary>
        /// РД/ПНАЭ/ГОСТ: K, Y и s_ri + c2 по сторонам (РД п.3.3.2, ПНАЭ п.4.2.2.3-4.2.2.6, ГОСТ п.5.2.3).
        /// EN 13480-3: e (6.1), e_int/e_ext (6.2.3.1), U (EN 13480-4 7.4.1) и pc.
        /// </summary>
        internal override double Calculate()
        {
            if (isEN())
            {
                CalculateEN();
                return 0;
            }
            if (Bend_type == BendType.UNIFORM)
                throw new ArgumentException(ResErrors.invelbtype);
            double[] sides = { Outer_Stoutness, Inner_Stoutness, Neutral_Stoutness };
            string[] sidemes = { ResErrors.SoutNegOrMoreRa, ResErrors.SinnNegOrMoreRa, ResErrors.SneuNegOrMoreRa };
            string[] negmes = { ResErrors.negsoutc, ResErrors.negsinnc, ResErrors.negsneuc };
            string[] calcmes = { ResErrors.SoutcalcNegOrMoreRa, ResErrors.SinncalcNegOrMoreRa, ResErrors.SneucalcNegOrMoreRa };
            for (int i = 0; i < 3; i++)
                if (sides[i] < 0 || sides[i] > Main_Diameter / 2)
                    throw new ArgumentException(sidemes[i]);

            SetKY();
            double[] phi = { Long_weld_durability_Out, Long_weld_durability_Inn, Long_weld_durability };
            double[] calced = new double[3];
            for (int i = 0; i < 3; i++)
            {
                if ((i == 1 && noInnerAls) || !(phi[i] > 0))
                {
                    calced[i] = Double.NaN;
                    continue;
                }
                if (K[i] * Y[i] <= 0)
                    throw new ArgumentException(ResErrors.zeroKi);
                double sr = Math.Round(K[i] * Y[i] * Pressure * Main_Diameter / (2 * phi[i] * AlStress + Pressure), 2);
                if (sr < 0)
                    throw new ArgumentException(negmes[i]);
                if (sr > Main_Diameter / 2)
                    throw new ArgumentException(calcmes[i]);
                calced[i] = sr + CCOR;
            }
            Outer_Stoutness_Calced = calced[0];
            Inner_Stoutness_Calced = calced[1];
            Neutral_Stoutness_Calced = calced[2];
            return 0;
        }

        /// <summary>
        /// K_i - торовые коэффициенты по R/Da; Y_i - коэффициенты формы от овальности a (%):
        /// b = p/(2[σ]+p) (не менее 0.03), q = 2b·R/Da + 0.5 (не более 1), значения для температур
        /// ниже и выше границы ползучести класса стали и линейная интерполяция между ними, Y_i ≥ 1,
        /// Y2 = Y1. Сварные отводы (WLD1, WLD2, MTR) собраны из прямых труб, овальности от гиба у них
        /// нет: Y_i = 1.
        /// </summary>
        private void SetKY()
        {
            double t = Radius / Main_Diameter;
            if (!(t > 0.5))
                throw new ArgumentException(ResErrors.RdivD);
            K = new double[] { (4 * t + 1) / (4 * t + 2), (4 * t - 1) / (4 * t - 2), 1 };
            Y = new double[] { 1, 1, 1 };
            if (Bend_type == BendType.WLD1 || Bend_type == BendType.WLD2 || Bend_type == BendType.MTR)
                return;
            double a = Oval > 0 ? Oval : 0;
            double b = Math.Max(Pressure / (2 * AlStress + Pressure), 0.03);
            double q = Math.Min(2 * b * t + 0.5, 1);
            double low1 = 0.12 * (1 + Math.Sqrt(1 + 0.4 * a * q / b));
            double low3 = 0.12 * (1 + Math.Sqrt(1 + 0.4 * a / b));
            double high1 = 0.4 * (1 + Math.Sqrt(1 + 0.015 * a * q / b));
            double high3 = 0.4 * (1 + Math.Sqrt(1 + 0.015 * a / b));
            // Creep-range borders: carbon 350-400 °C, CrMoV 400-450 °C, austenitic 450-525 °C;
            // another type takes the borders of the material base, failing them those of carbon steel.
            double tlow = 350, thigh = 400;
            string mtyp = Mat_Type.ToUpper();
            if (mtyp.Equals("CMV")) { tlow = 400; thigh = 450; }
            else if (mtyp.Equals("AUS")) { tlow = 450; thigh = 525; }
            else if (!mtyp.Equals("CS") && BottomInterpolTempBorder > 0 && TopInterpolTempBorder > BottomInterpolTempBorder)
            { tlow = BottomInterpolTempBorder; thigh = TopInterpolTempBorder; }
            double w = Math.Min(Math.Max((Temperature - tlow) / (thigh - tlow), 0), 1);
            Y[0] = Y[1] = Math.Max(low1 + (high1 - low1) * w, 1);
            Y[2] = Math.Max(low3 + (high3 - low3) * w, 1);
        }

        /// <summary>
        /// Стенка стороны без c2: s - c11 - c12(i) по номинальной толщине, как её раскладывает экран;
        /// для MSR и OST - измеренная s_i,min.
        /// </summary>
        private double SideWall(int i)
        {
            if (Bend_type == BendType.MSR || Bend_type == BendType.OST)
                return i == 0 ? Outer_Stoutness : i == 1 ? Inner_Stoutness : Neutral_Stoutness;
            if (!(Main_Stoutness > 0))
                return 0;
            return Main_Stoutness - Main_CT - (i == 0 ? Outer_C_Tech : i == 1 ? Inner_C_Tech : Neutral_C_Tech);
        }

        /// <summary>
        /// EN 13480-3: e прямой трубы (6.1), e_int = e(R/Do - 0.25)/(R/Do - 0.5), e_ext = e(R/Do + 0.25)/(R/Do + 0.5)
        /// (6.2.3.1); для отвода постоянной толщины (UNIFORM) наружная сторона берёт e_int.
        /// pc - наименьшее по сторонам для e_a,i/k_i; U - допуск овальности по EN 13480-4 7.4.1.
        /// </summary>
        private void CalculateEN()
        {
            double fz = AlStress * Long_weld_durability_Out;
            double Do = Main_Diameter;
            Sr = (Main_Stoutness > 0 && Do / (Do - 2 * Main_Stoutness) > 1.7)
                ? Do / 2 * (1 - Math.Sqrt((fz - Pressure) / (fz + Pressure)))
                : Pressure * Do / (2 * fz + Pressure);
            double t = Radius / Do;
            if (!(t > 0.5))
                throw new ArgumentException(ResErrors.RdivD);
            double kint = (t - 0.25) / (t - 0.5);
            double kext = Bend_type == BendType.UNIFORM ? kint : (t + 0.25) / (t + 0.5);
            Inner_Stoutness_Calced = Sr * kint;
            Outer_Stoutness_Calced = Sr * kext;
            AllowOval = t <= 2.5 ? 8 : 5;

            double pc = Double.MaxValue;
            double eaext = Outer_Stoutness - Outer_C_Tech - Main_CT - CCOR;
            double eaint = Inner_Stoutness - Inner_C_Tech - Main_CT - CCOR;
            if (eaext > 0) pc = Math.Min(pc, 2 * fz * (eaext / kext) / (Do - eaext / kext));
            if (eaint > 0 && !noInnerAls && Bend_type != BendType.OST)
                pc = Math.Min(pc, 2 * fz * (eaint / kint) / (Do - eaint / kint));
            Pressure_Calced = pc < Double.MaxValue ? pc : 0;
        }

        /// <summary>
        /// Проверка по табл. 3.3 РД (п.3.3.1.3): номинальная s - с толщиной новой трубы, без неё
        /// измеренная s3min - с толщиной трубы в эксплуатации (так же судит заключение отчёта).
        /// </summary>
        internal override void CheckFor3313RD(bool ch)
        {
            Label3313compare = string.Empty;
            if (Norm != Norms.rd)
                return;
            string cmp;
            if (Main_Stoutness > 0)
            {
                if (Main_Stoutness < ProjectStoutnessRD3313(Main_Diameter))
                {
                    cmp = Math.Round(Main_Stoutness, 2) + "<" + Manuf_Stoutness;
                    Label3313compare = Mes3313 + cmp;
                    AddBadCond(ResCond.Mes3313nom);
                    SetResult("outof 3313");
                }
                else
                    Label3313compare = Mes3313ok;
            }
            else if (Neutral_Stoutness > 0)
            {
                if (Neutral_Stoutness < UsedStoutnessRD3313(Main_Diameter))
                {
                    cmp = Math.Round(Neutral_Stoutness, 2) + "<" + Used_Stoutness;
                    Label3313compare = Mes3313usd + cmp;
                    AddBadCond(ResCond.Mes3313usd);
                    SetResult("outof 3313");
                }
                else
                    Label3313compare = Mes3313ok;
            }
        }

        internal override void SetCalcInfo(XmlSerializableDictionary<string, string> arr)
        {
            CalcInfo = arr;
        }

        public override void CalcCTech(double val)
        {
        }

        internal override void CalculateHtestPres()
        {
            if (Mat.Equals(string.Empty) || !(AlStress > 0))
                return;
            // RD takes 1.5/1.1 of the stress at the test temperature, the other norms 1.35.
            AlStress_HTest = (Norm == Norms.rd ? 1.5 / 1.1 : 1.35) * FormElemPanels.matbaseSql.getAlstress(Norm.ToString(), Mat, HTest_Temperature, Year);
            Pressure_HTest = Pressure_Calced * AlStress_HTest / AlStress;
            setHIresults();
        }
    }
}
