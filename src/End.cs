using System;
using System.Collections.Generic;
using Elements.Errors;

namespace Elements
{
    /// <summary>
    /// класс "заглушка" (плоское днище). type1 - приварное плоское днище, type2 - днище с
    /// отбортовкой радиусом r, type3 - днище с кольцевой выточкой (s2, r).
    /// </summary>
    [Serializable]
    public class End : AbstrElement
    {
        internal End() : base() { }

        /// <summary>EN 13480-3: толщина по формуле 7.2.3-26 (C2·Di·√(p/fmin)).</summary>
        internal double E26 { get; private set; }
        /// <summary>EN 13480-3: коэффициент C2 формулы 7.2.3-2 (нижняя граница C1).</summary>
        internal double C2 { get; private set; }

        internal override void SetResult(string res)
        {
            Error = res;
        }

        internal override void setAlstress(double value)
        {
            AlStress = value;
        }

        internal override AbstrElement DeepCopy(AbstrElement val)
        {
            End v = val as End;
            End k = (End)v.MemberwiseClone();
            if (v.CalcInfo != null)
            {
                XmlSerializableDictionary<string, string> map = new XmlSerializableDictionary<string, string>();
                foreach (KeyValuePair<string, string> node in v.CalcInfo)
                    map.Add(node.Key, node.Value);
                k.CalcInfo = map;
            }
            return k;
        }

        /// <summary>[σ1] материала днища; не задано - [σ] обечайки.</summary>
        double EndStress()
        {
            return End_AlStress > 0 ? End_AlStress : AlStress;
        }

        /// <summary>
        /// Коэффициент K0 по типу днища (ПНАЭ п.4.2.3.3, ГОСТ п.5.3.5): 0.53 - приварное,
        /// 0.44 - с отбортовкой, 0.47 - с выточкой.
        /// </summary>
        internal double setK0()
        {
            return End_type == EndType.type1 ? 0.53 : End_type == EndType.type2 ? 0.44 : 0.47;
        }

        /// <summary>
        /// Коэффициент x (РД K1), учитывающий защемление днища стенкой, через которую оно
        /// присоединено (обечайка s, для type3 - стенка выточки s2): x = 0.5 + 0.25·∛([σ1](s1 - c)/([σ](s - c))),
        /// не менее 0.76; без толщин x = 1.
        /// </summary>
        internal double setx()
        {
            double c = Main_CT + Main_C_Tech + CCOR;
            double wall = (End_type == EndType.type3 ? Counterbore_Stoutness : Main_Stoutness) - c;
            double plate = End_Stoutness - c;
            if (!(wall > 0) || !(plate > 0) || !(AlStress > 0))
                return 1;
            return Math.Max(0.76, 0.5 + 0.25 * Math.Pow(EndStress() * plate / (AlStress * wall), 1.0 / 3));
        }

        /// <summary>K4 = K0·x (ПНАЭ п.4.2.3.4, ГОСТ п.5.3.3; в РД - K).</summary>
        internal double setK4()
        {
            return setK0() * setx();
        }

        /// <summary>Расчетный диаметр D_R: D = Da - 2s, для днища с отбортовкой D - r.</summary>
        internal double setDr()
        {
            double D = Main_Diameter - 2 * Main_Stoutness;
            return End_type == EndType.type2 ? D - Radius_Counterbore : D;
        }

        /// <summary>EN: внутренний диаметр цилиндрической части Di = Do - 2e_eq (7.2.3.2).</summary>
        internal double setDi()
        {
            return Main_Diameter - 2 * Eq_Stoutness;
        }

        /// <summary>EN: B1 = 1 - 3(fs/p)(e_eq/(Di + e_eq))² (7.2.3-4).</summary>
        internal double setB1()
        {
            double ratio = Eq_Stoutness / (setDi() + Eq_Stoutness);
            return 1 - 3 * AlStress / Pressure * ratio * ratio;
        }

        /// <summary>EN: A1 = B1(1 - B1·e_eq/(2(Di + e_eq))) (7.2.3-3).</summary>
        internal double setA1()
        {
            double b1 = setB1();
            return b1 * (1 - b1 * Eq_Stoutness / (2 * (setDi() + Eq_Stoutness)));
        }

        /// <summary>EN: C1 = max(0.40825·A1(Di + e_eq)/Di; C2), C2 = 0.299(1 + 1.7e_eq/Di) (7.2.3-2).</summary>
        internal double setC1()
        {
            double di = setDi();
            C2 = 0.299 * (1 + 1.7 * Eq_Stoutness / di);
            return Math.Max(0.40825 * setA1() * (di + Eq_Stoutness) / di, C2);
        }

        /// <summary>
        /// Проверка исходных данных; при st - условие применимости (s1 - c)/(Da - 2s) ≤ 0.2
        /// (РД п.3.6.1.1, ПНАЭ п.4.2.3.1, ГОСТ п.5.3.3).
        /// </summary>
        internal override void CalcCondition(bool st)
        {
            bool en = isEN();
            bool wallbad = en ? !(Eq_Stoutness > 0) : !(Main_Stoutness > 0);
            bool rbad = !en && End_type == EndType.type2 && !(Radius_Counterbore > 0);
            if (!(AlStress > 0) || !(Main_Diameter > 0) || !(Pressure > 0) || wallbad || rbad || (!en && !(Long_weld_durability > 0)))
            {
                string Parm = string.Empty;
                if (!(AlStress > 0)) Parm += en ? "f\n" : "σ\n";
                if (!(Main_Diameter > 0)) Parm += en ? "Do\n" : "Da\n";
                if (!(Pressure > 0)) Parm += en ? "pc\n" : "p\n";
                if (wallbad) Parm += en ? "e_eq\n" : "s\n";
                if (rbad) Parm += "r\n";
                if (!en && !(Long_weld_durability > 0)) Parm += "φw\n";
                SetResult("missed data");
                throw new BadCondExeptionException(ResErrors.undefParam + "\n" + Parm);
            }
            if (en || !st || !(End_Stoutness > 0))
                return;
            if ((End_Stoutness - (Main_CT + Main_C_Tech + CCOR)) / (Main_Diameter - 2 * Main_Stoutness) > 0.2)
            {
                Condition = "(s1-c)/(Da-2s) > 0.2";
                Labelcondcompare = Condition;
                LabelcondwordsColor = System.Drawing.Color.Red;
                if (Labelcondparam.Length > 0)
                    Labelcondparam += ", ";
                AddBadCond(Norm == Norms.rd ? ResCond.end : Norm == Norms.pnae2021 ? ResCond.pnae2021_531 : ResCond.pnae4231);
            }
        }

        /// <summary>
        /// РД/ПНАЭ/ГОСТ: s1r = K4·D_R·√(p/(φ[σ1])) без прибавок (в отчёте s1r + c отдельной строкой),
        /// s2r = 0.35D√(p/[σ1]) для type3, [p] днища = φ[σ1]((s1 - c)/(K4·D_R))², [p] цилиндрической
        /// части по формуле прямой трубы.
        /// EN 13480-3 7.2.3: e = max(C1·Di·√(p/f); C2·Di·√(p/fmin)) (7.2.3-6), при испытании -
        /// C1·Di·√(1.43p/f_test) (7.2.3-7, type1/type3), Sr - e цилиндра по 6.1.
        /// </summary>
        internal override void CalculateForFED()
        {
            End_Stoutness_Calced = 0;
            Counterbore_Stoutness_Calced = 0;
            Main_Stoutness_Calced = 0;
            Pressure_Calced = 0;
            Branch_Pressure_Calced = 0;
            C = Main_CT + Main_C_Tech + CCOR;
            double sig1 = EndStress();
            if (isEN())
            {
                double di = setDi();
                if (!(di > 0))
                    throw new ArgumentException(ResErrors.neg);
                double c1 = setC1();
                E26 = C2 * di * Math.Sqrt(Pressure / Math.Min(sig1, AlStress));
                End_Stoutness_Calced = Math.Max(c1 * di * Math.Sqrt(Pressure / sig1), E26);
                if (End_type != EndType.type2 && End_AlStress_HTest > 0)
                    Main_Stoutness_Calced = c1 * di * Math.Sqrt(1.43 * Pressure / End_AlStress_HTest);
                double z = Long_weld_durability > 0 ? Long_weld_durability : 1;
                Sr = Pressure * Main_Diameter / (2 * AlStress * z + Pressure);
                return;
            }
            double dr = setDr();
            if (!(dr > 0))
                throw new ArgumentException(ResErrors.neg);
            double k4 = setK4();
            End_Stoutness_Calced = Math.Round(k4 * dr * Math.Sqrt(Pressure / (Long_weld_durability * sig1)), 2);
            if (End_type == EndType.type3)
                Counterbore_Stoutness_Calced = Math.Round(0.35 * (Main_Diameter - 2 * Main_Stoutness) * Math.Sqrt(Pressure / sig1), 2);
            if (End_Stoutness - C > 0)
                Pressure_Calced = Long_weld_durability * sig1 * Math.Pow((End_Stoutness - C) / (k4 * dr), 2);
            if (Main_Stoutness - C > 0)
                Branch_Pressure_Calced = 2 * Long_weld_durability * AlStress * (Main_Stoutness - C) / (Main_Diameter - (Main_Stoutness - C));
            setPdop_results();
            CalculateHtestPres();
        }

        /// <summary>Таблица 3.3 РД к плоским днищам не применяется.</summary>
        internal override void CheckFor3313RD(bool ch)
        {
            Label3313compare = string.Empty;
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
            AlStress_HTest = (Norm == Norms.rd ? 1.5 / 1.1 : 1.35) * FormElemPanels.matbaseSql.getAlstress(Norm.ToString(), Mat, HTest_Temperature, Year);
            Pressure_HTest = Pressure_Calced * AlStress_HTest / AlStress;
            setHIresults();
        }
    }
}
