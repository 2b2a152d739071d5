/*
 * Checks reinforcement of a branch opening in a tee for the rd, pnae and pnae2021 norms. The
 * constructor fills a private Tee via ConvertFrom, picks the branch wall thickness and runs
 * SetParams. SetParams computes additions, diameters, effective thicknesses, neck area, adjusted
 * hole, j0, jd and the opening limits. Calc computes branch, pad, weld and neck areas, compares
 * the hole with d0max or the total area with the required one, and writes the verdict onto that
 * Tee, which it returns. setPres and setAlstresses change only the private Tee, so SetParams must
 * run again for derived values to follow.
 */
using System;
using System.Linq;

namespace Elements
{
    /// <summary>
    /// класс расчета тройника по РД
    /// </summary>
    internal class TeeCalc
    {
        
        /// <summary>
        /// A separate instance from the Tee passed to the constructor; calcHoleIfNeck, setPres and
        /// setAlstresses write to it.
        /// </summary>
        private Tee tee = new Tee(); //объект-поле для коренного тройника
       
        private double sumF = 0; //сумарная площадь укрепления

        private double aws = 0; //площадь патрубка
        private double awn = 0; //площадь накладки
        private double Aw = 0; //площадь укрепленя со стороным ветви и наклаки. То есть Aw = aws + awn

        /// <summary>
        /// фактическая укрепляющая площадь отвода, 16378-2017
        /// </summary>
        private double _As = 0;
        /// <summary>
        /// эффективная укрепляющая площадь отвода
        /// </summary>
        private double _fs = 0;
        /// <summary>
        /// скорректированная укрепляющая площадь отвода
        /// </summary>
        private double _fs1 = 0;
        /// <summary>
        /// укрепляющая площадь горловины
        /// </summary>
        private double Fneck = 0;
        /// <summary>
        /// Set by SetDm as outer diameter minus wall thickness, e.g. 219 - 8 = 211.
        /// </summary>
        private double Dm = 0; //внутренний диаметр магистрали
        private double Ds = 0; //внутренний диаметр ветки
        private double _Cs = 0; //суммарная прибавка присоединителя, мм
        private double hs = 0; //наименьшая из расчетных длин сегментов присоединителя
        private double Ss = 0; //толщина присоединителя
        private double _an = 0; //площадь усиления наклдаки
        private double _an1 = 0; //скорректированная площадь усиления наклдаки
        private double bn = 0; //ширина накладки
        private double Sn = 0; //сумма толщин накладки
        private double Dn = 0; //диаметр накладки
        private double awmin_br = 0;
        private double awmin_pad = 0;
        private double S = 0; //исполнительная толщина магистрали
        private double _S0 = 0;
        private double _S0neck = 0;
        private double _C = 0; //суммарная прибавка магистрали, мм
        private double _j0 = 0; //коэффициент расчетного давления
        private double _d0max = 0; //максимально возможный размер одиночного отверстия
        private string _mes4387 = string.Empty;

        public TeeCalc(Tee val)
        {
            
                tee.ConvertFrom(val);
            
                // Main 8 and branch 10 give Ss = 8; a main thickness of 0 gives the branch's 10.
                if (tee.Main_Stoutness > 0 && tee.Branch_stoutness > tee.Main_Stoutness)
                {
                    Ss = tee.Main_Stoutness;
                }
                else
                {
                    Ss = tee.Branch_stoutness;
                }

                Ds = tee.Branch_diameter;
            SetParams();
           
        }

        /// <summary>
        /// Copies derived values only; the copy keeps its own fresh Tee, not val's, and Aw is not
        /// copied.
        /// </summary>
        public TeeCalc(TeeCalc val)//конструктор копирования для класса TeeCalc
        {
            Fneck = val.Fneck;
            Dm = val.Dm;
            Ds = val.Ds;
            hs = val.hs;
            Ss = val.Ss;
            bn = val.bn;
            Sn = val.Sn;
            Dn = val.Dn;
            awmin_br = val.awmin_br;
            awmin_pad = val.awmin_pad;
            S = val.S;
            Ss0 = val.Ss0;
            S0 = val.S0;
            C = val.C;
            j0 = val.j0;
            jd = val.jd;
            d0max = val.d0max;
            d0phi0_1 = val.d0phi0_1;
            Cs = val.Cs;
            jd = val.jd;
            jc = val.jc;
            hsr = val.hsr;
            Fs = val.Fs;
            Fs1 = val.Fs1;
            bnr = val.bnr;
            Bn = val.Bn;
            An1 = val.An1;
            An = val.An;
            As = val.As;
            Aws = val.Aws;
            Awn = val.Awn;
            SumF = val.SumF;
            es = val.es;
            mes4387 = val.mes4387;
            Srs = val.Srs;
            S0neck = val.S0neck;
        }

         

      

        /// <summary>
        /// устанавливает все параметры
        /// </summary>
        internal void SetParams()
        {

            // Later steps read earlier results: setSn precedes setBn, setS0neck precedes
            // calcFneck, calcHoleIfNeck rewrites tee.Hole before setjd, and setj0 and setS0
            // precede setd0max.
            SetC();
            SetS();//исполнительная толщина магистрали
            SetDm();
            SetDn();
            SetCs();
            SetHs();
            setSn();//исполнительная толщина накладки
            setBn();//ширина
            setS0();
            setSrs();
            setS0neck();
            calcFneck();
            calcHoleIfNeck();
            setj0();
            setjd();
            setd0max();
            setd0phi0_1();
          
            
        }

        /// <summary>
        /// Устанавливает значение коэффициента ослаблдения от смежных отверстий (расчитывается по значению d)
        /// </summary>
        private void setjd()
        {
            // d = 50, Dm = 211, S - C = 7: sqrt(1477) ≈ 38.4, 50/38.4 ≈ 1.30, jd ≈ 2/3.05 ≈ 0.66;
            // d = 0 gives 2/1.75, capped to 1.
            jd = Math.Min(2 / (tee.Hole / Math.Sqrt(Dm * (S - C)) + 1.75), 1);
        }

        /// <summary>
        /// устанавливает окончательный коэффициент расчетного давления 
        /// </summary>
        internal void setjc()
        {
            // calcSumF refreshes SumF, Fs and Fs1 as a side effect; jd 0.66 with SumF 300 and
            // 2·38.4·7 ≈ 538 gives 1.03, capped to 1.
            jc = Math.Min(jd*(1+calcSumF()/(2*Math.Sqrt(Dm*(S-C))*(S-C))), 1);

        }

        internal double setjc_Fmin()
        {
            // Uses the required area getSmin instead of the actual one; returned, not stored.
            return Math.Min(jd * (1 + getSmin() / (2 * Math.Sqrt(Dm * (S - C)) * (S - C))), 1);
            
        }

        private void calcHoleIfNeck()
        {
            // d = 50, r = 20 gives 55 for rd and 60 for pnae or pnae2021; other norms keep the
            // hole.
            if (tee.Neck_d > 0 && tee.Neck_radius > 0)
            {
                if (tee.Norm == Norms.rd)
                    tee.Hole = tee.Neck_d + 0.25 * tee.Neck_radius;
                else if (tee.Norm == Norms.pnae || tee.Norm == Norms.pnae2021)
                    tee.Hole = tee.Neck_d + 0.5 * tee.Neck_radius;
            }
        }

        private void calcFneck()
        {
            // Otherwise Fneck keeps its value; the main addition C is subtracted: h = 10, s = 6, C
            // = 1, S0neck = 0.5 gives 90.
            if (tee.Neck_radius > 0 && tee.Neck_d > 0 && tee.Neck_h > 0 && tee.Neck_Stoutness > 0)
            {
             Fneck = 2*tee.Neck_h*(tee.Neck_Stoutness - C - S0neck);

            }
        }


       

        /// <summary>
        /// проводит расчет
        /// </summary>
        /// <returns></returns>
        internal Tee Calc()
        {
            
            setResults();
            tee.teec = this;
            return tee;
        }

        public double Ss0 { get; private set; } //эффективная толщина присоединяемой трубы
        public double S0 { get; private set; } //эффективная толщина стенки трубопровода
        public double C { get; private set; } //сумма прибавок магистрали
        public double j0 { get; private set; } //корректированный коэффициент расчетного давления
        public double d0max { get; private set; }
        public double d0phi0_1 { get; private set; }
        public double Cs { get; private set; } //сумма прибавок присоединяемой трубы
        public double jd { get; private set; } //коэффициент снижения допускаемого напряжения для ослабления смежными отверстиями
        public double jc { get; private set; } //коэффициент расчетного давления
        ///<summary>
        ///расчетная длина патрубка - наименьшая из длин сегментов
        /// </summary>
        public double hsr { get; private set; }
        ///<summary>
        ///фактическая укрепляющая площадь ответвления
        /// </summary>
        public double Fs { get { return _fs; } set { _fs = value; } }
        ///<summary>
        ///скорректированная, с учетом отношения прочосности материалов, фактическая укрепляющая ветви
        /// </summary>
        public double Fs1 { get { return _fs1; } set { _fs1 = value; } }
        /// <summary>
        /// расчетная ширина накладки
        /// </summary>
        public double bnr { get; private set; }
        public double Bn { get { return bn; } set { bn = value; } }
        /// <summary>
        /// площадь укрепления накладки, скорректированная с учетом отоношения прочности
        /// </summary>
        public double An1 { get { return _an1; } set { _an1 = value; } }
        /// <summary>
        /// площадь укрепления накладки
        /// </summary>
        public double An { get { return _an; } set { _an = value; } }
        public double Aws { get { return aws; } set { aws = value; } }
        public double Awn { get { return awn; } set { awn = value; } }
        public double SumF { get { return sumF; } set { sumF = value; } }
        public string es { get; private set; } //действительная величина эксцентриститета присоединения ветви 
        public string mes4387 { get; private set; }

        public double Srs { get; private set; }
        public double S0neck { get { return _S0neck; } set { _S0neck = value; } }
        /// <summary>
        /// фактическая укрепляющая площадь ответвления с учетом отношения прочности
        /// </summary>
        public double As { get => _As; set => _As = value; }

        private void SetC()
        {
                C = tee.Main_CT + tee.Main_C_Tech + tee.CCOR;
        }

        /// <summary>
        /// Устанавливает поле "исполнительная толщина трубопровода по отношению к ветви"
        /// </summary>
        private void SetS()
        {
            S = tee.Main_Stoutness;
        }

        private void SetDm()
        {
            Dm = tee.Main_Diameter - tee.Main_Stoutness;
        }

        private void SetDn()
        {
            Dn = tee.Pad_Diameter;
        }


        /// <summary>
        /// Устанавливает поле "суммарная прибавка присоединителя"
        /// </summary>
        private void SetCs()
        {
            Cs = tee.Branch_CT + tee.Branch_C_Tech + tee.CCORS;
        }

        /// <summary>
        /// расчитывает площадь укрепления для присоединительного патрубка
        /// </summary>
        private double calcFs()
        {
            // Fs1 is zeroed while Fs keeps its old value.
            if (Ss <= 0 || tee.Branch_AlStress <= 0 || tee.Branch_diameter <= 0)
            {
                Fs1 = 0;
                return Fs1;
            }
            else
            {
                setSs0();
                // Nothing bounds Fs below zero: hs = 30, Ss = 8, Ss0 = 2, Cs = 1 gives 300, and
                // main σ 150 against branch 120 gives Fs1 = 240.
                Fs = 2 * hs * (Ss - Ss0 - Cs);
                if(tee.AlStress> tee.Branch_AlStress)
                {
                    Fs1 = Fs * tee.Branch_AlStress / tee.AlStress;
                }
                else
                {
                    Fs1 = Fs;
                }
                return Fs1;
            }
            
        }

        /// <summary>
        /// Расчет парамнтра hs и его установка
        /// </summary>
        private void SetHs()
        {
            if (tee.Norm.Equals(Norms.rd))
            {
                // Ds = 108, Ss = 8, Cs = 1 gives ≈ 33.1 for rd and ≈ 26.5 for pnae; other norms
                // keep the old hsr.
                hsr = 1.25 * Math.Sqrt((Ds - Ss) * (Ss - Cs));
            }
            else if (tee.Norm.Equals(Norms.pnae) || tee.Norm.Equals(Norms.pnae2021))
            {
                hsr = Math.Sqrt((Ds - Ss) * (Ss - Cs));
            }
            
            hs = Math.Min(tee.Branch_heigh, hsr);
        }

        private void setBn()
        {
            if (tee.Norm.Equals(Norms.rd))
            {
                // A pad wider than bnr adds a bad-condition message and counts only up to bnr.
                bnr = Math.Sqrt(Dm * (S + Sn - C));
                if (tee.Pad_width > bnr)
                {
                    tee.AddBadCond(ResCond.maxbnpn);
                }
            }
            else if(tee.Norm.Equals(Norms.pnae) || tee.Norm.Equals(Norms.pnae2021))
            {
                bnr = Math.Sqrt(Dm * Sn);
                if (tee.Pad_width > bnr)
                {
                    tee.AddBadCond(ResCond.maxbnrd);
                }
            }
            Bn = Math.Min(tee.Pad_width, bnr);
        }

        private void setSn()
        {
            Sn = Math.Min(tee.Pad_stoutness, tee.Main_Stoutness);
        }

        /// <summary>
        /// расчитывает площадь укрепления для накладки
        /// </summary>
        private void calcAn()
        {
            {
                // bn = 40, Sn = 6 gives 480; pad 120 against main 150 gives 384.
                An = 2*Bn * Sn;
                if(tee.AlStress > tee.Pad_AlStress)
                {
                    An1 = An * tee.Pad_AlStress / tee.AlStress;
                }
                else
                {
                    An1 = An;
                }
            }            
        }

        private void calcAw()
        {
                    // Each weld area is the product of its two leg lengths.
                    Aws = tee.Branch_l1 * tee.Branch_l2;
                    Awn = tee.Pad_l1 * tee.Pad_l2;
                    Aw = Awn + Aws;
        }

        /// <summary>
        /// Проверка минимального размера катетов шва крепления усилительной накладки к присоединяемой детали в составной конструкции.
        /// </summary>
        private void checkAwmin_br()
        {
            if (awmin_br < 2.1 * hs * Ss / Ds)
            {
            }
        }

        private void checkAwmin_pad()
        {

        }       
        
        private void setd0max()
        {
            if (tee.Norm.Equals(Norms.rd))
            {
                // Outside carbon steel at up to 350 the cap is 0.75 of D - 2·S0, and set4387mes
                // adds its message whenever this path runs.
                if(tee.Mat_Type.Equals("CS") && tee.Temperature <= 350)

                {
                    // j0 = 0.2 gives (10 - 1.75)·38.4 ≈ 317; j0 = 0 makes this infinite, so the
                    // second term wins.
                    d0max = Math.Min((2 / j0 - 1.75) * Math.Sqrt(Dm * (S - C)), tee.Main_Diameter - 2 * S0);
                }
                else
                {
                    d0max = Math.Min((2 / j0 - 1.75) * Math.Sqrt(Dm * (S - C)), 0.75 * (tee.Main_Diameter - 2 * S0));
                    set4387mes();
                }
            }
            else if(tee.Norm.Equals(Norms.pnae) || tee.Norm.Equals(Norms.pnae2021))                                       
            {
                d0max = Math.Min((2 / j0 - 1.75) * Math.Sqrt(Dm * (S - C)), tee.Main_Diameter - 2 * S);
            }
           
        }

        private void setd0phi0_1()
        {
            if (tee.Norm.Equals(Norms.rd))
            {
                if (tee.Mat_Type.Equals("CS") && tee.Temperature <= 350)

                {
                    // 0.25·38.4 ≈ 9.6 under the same caps; pnae caps at the full outer diameter.
                    d0phi0_1 = Math.Min(0.25 * Math.Sqrt(Dm * (S - C)), tee.Main_Diameter - 2 * S0);
                }
                else
                {
                    d0phi0_1 = Math.Min(0.25 * Math.Sqrt(Dm * (S - C)), 0.75 * (tee.Main_Diameter - 2 * S0));
                }
            }
            else if (tee.Norm.Equals(Norms.pnae) || tee.Norm.Equals(Norms.pnae2021))
            {
                d0phi0_1 = Math.Min(0.25 * Math.Sqrt(Dm * (S - C)), tee.Main_Diameter);
            }
           
        }

        private void set4387mes()
        {
            mes4387 = ResCond.maxDs4387rdmes;
            tee.AddBadCond(ResCond.maxDs4387rd);
            tee.Labelcondcompare = "d/(Da-2*s0) <=0.75";
        }

        private void setj0()
        {
            
              if (tee.Norm.Equals(Norms.rd))
              {
                 // TeePipeDin means an inner diameter, so S - C is added; p = 2, D = 219, S = 8, C
                 // = 1, σ = 150 gives 424 / 2100 ≈ 0.20.
                 if (!tee.TeePipeDin)
                 {
                    j0 = (tee.Pressure  * (tee.Main_Diameter - S + C)) / (2 * (S - C) * tee.AlStress);
                 }
                 else
                 {
                     j0 = (tee.Pressure * (tee.Inner_Diameter + S - C)) / (2 * (S - C) * tee.AlStress);
                 }
              }
              else
              {
                 if (!tee.TeePipeDin)
                 {
                    j0 = (tee.Pressure * (tee.Main_Diameter - S + C)) / (2 * (S - C) * tee.AlStress);
                 }
                 else
                 {
                    j0 = (tee.Pressure * (tee.Inner_Diameter + (S - C))) / (2 * (S - C) * tee.AlStress);
                 }
              }                                                                
        }




        
        /// <summary>
        /// рассчитывает фактическую укрепляющую площадь тройника
        /// </summary>
        private double calcSumF()
        {
            {
                // Aw and An1 must already be set by calcAw and calcAn.
                SumF = calcFs() + Aw + An1 + Fneck;               
            }
            return sumF;
        }

        /// <summary>
        /// рассчитывает эффективную толщину стенки трубопрового
        /// </summary>
        private void setS0()
        {
            // No weld factor: p = 2, D = 219, σ = 150 gives 438/302 ≈ 1.45.
            S0 = tee.Pressure * (tee.Main_Diameter) / (2 * tee.AlStress + tee.Pressure);//п.4.3.1 РД 10-249-98
        }


        /// <summary>
        /// рассчитывает эффективную толщину ветви
        /// </summary>
        private void setSs0()
        {
            Ss0 = tee.Pressure * (tee.Branch_diameter) / (2 * tee.Branch_AlStress + tee.Pressure);//также п.4.3.1 (известно, что здесь не указано)
        }

        private void setSrs()
        {
            Srs = tee.Pressure * (tee.Branch_diameter) / (2 * tee.Branch_AlStress * tee.Long_weld_branch + tee.Pressure);//также п.4.3.1 (известно, что здесь не указано)
        }

        private void setS0neck()
        {
            S0neck = tee.Pressure * (tee.Neck_d + 2*tee.Neck_Stoutness) / (2 * tee.AlStress * tee.Long_weld_durability + tee.Pressure);//также п.4.3.1 (известно, что здесь не указано)
        }

        /// <summary>
        /// подводит результаты расчета на форму, результаты записываются вLabelresultwords
        /// </summary>
        private void setResults()
        {
            // Areas and jc are computed even when the early return below skips the verdict.
            As = calcFs();
            calcAn();
            calcAw();           
            calcSumF();            
            setjc();                       
            // A verdict already in Labelresultwords is kept.
            if (tee.Labelresultwords.Length > 0)
                return;
            if ( tee.Hole <= d0max)
            {
                tee.Labelcalcedparam = ResourceResults.d0max;
                tee.Labelresultwords = ResourceResults.d0Ok;
                tee.Labelfinalcompare = "d < d0";

                tee.LabelSP = "d0 =";
                tee.LabelSPunit = ResReport.lengthunit;
                tee.SP = Math.Round(d0max, 1).ToString();

                tee.LabelresultwordsColor = System.Drawing.Color.Black;
                tee.Result = "ok";
            }
            else
            {
                tee.Labelcalcedparam = ResourceResults.As;
                tee.SP = Math.Round(Fs1, 3).ToString();
                tee.LabelSPunit = ResReport.sqmm;
                tee.LabelSP = "Fw =";
                // Weld and pad rows are filled only for positive areas and otherwise left
                // untouched.
                if (Aw > 0)
                {
                    tee.LabelcalcedparamOut = ResourceResults.Aw;
                    tee.SPOut = Math.Round(Aw, 3).ToString();
                    tee.LabelSPOut = "Fs =";
                    tee.LabelSPOutunit = ResReport.sqmm;
                }
                if (An1 > 0)
                {
                    tee.LabelcalcedparamInn = ResourceResults.An;
                    tee.LabelSPInn = "Fn =";
                    tee.LabelSPInnunit = ResReport.sqmm;
                    tee.SPInn = Math.Round(An1, 3).ToString();

                    
                }

                // d = 100, d0max = 86.5, S0 = 1.45 requires ≈ 19.6; SumF 300 passes.
                if (SumF < (tee.Hole - d0max) * S0)
                {
                    tee.Labelfinalcompare = Math.Round(SumF, 3).ToString() + "<" + Math.Round((tee.Hole - d0max) * S0, 3).ToString();
                    tee.LabelresultwordsColor = System.Drawing.Color.Red;
                    tee.Labelresultwords = ResourceResults.Afail;
                    tee.Result = "fail";
                }
                else
                {
                    tee.Labelfinalcompare = Math.Round(SumF, 3).ToString() + ">=" + Math.Round((tee.Hole - d0max) * S0, 3).ToString();
                    tee.LabelresultwordsColor = System.Drawing.Color.DarkGreen;
                    tee.Labelresultwords = ResourceResults.Aok;
                    tee.Result = "ok";
                }
            }
        }

        internal double getSmin()
        {
            // Zero or negative when the hole does not exceed d0max.
            return (tee.Hole - d0max) * S0;
        }
        internal void setPres(double pressure)
        {
            // SetParams-derived values keep the old pressure until it runs again.
            tee.Pressure = pressure;
        }
        internal void setAlstresses(double alStress, double branch_AlStress)
        {
            tee.AlStress = alStress;
            tee.Branch_AlStress = branch_AlStress;
        }
    }
}
