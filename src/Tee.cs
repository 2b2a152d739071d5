using System;
using System.Collections.Generic;
using Elements.Errors;

namespace Elements {
    /// <summary>
    /// Tee joint (run pipe with branch) under internal pressure. Russian norms (rd, pnae, pnae2021)
    /// use thickness and reinforcement formulas plus a TeeCalc helper; EN norms (en, en10) use
    /// pressure-area balance. Most members read inherited inputs and results.
    /// </summary>
    public class Tee : AbstrElement {
        public double max_pipe_leng { get; set; } = 0;
        public double max_branch_leng { get; set; } = 0;
        public bool condok { get; set; } = false;
        private double fs = 0;
        private double fw = 0;
        private double fn = 0;
        private TeeCalc teeCalc;
        private double d0 = 0;
        private double de = 0;
        private double c = 0;



				/// <summary>
				/// Applicability checks that throw BadCondExeptionException and stop the
				/// calculation, as opposed to CalcTeeCondition, which only collects failed
				/// conditions.
				/// </summary>
				internal override void CalcCondition(bool st) {
            // Every basic input must be positive. Otherwise the message lists the symbol of each
            // missing one.
            if (Main_Diameter > 0 && Pressure > 0 && Main_Stoutness > 0 && Long_weld_durability > 0 && AlStress > 0) {
				 } else {
                string mes = Elements.Errors.ResErrors.undefParam + "\n";
                if (Main_Diameter <= 0) {
                    mes += "Da\n";
                }
                if (Main_Stoutness <= 0) {
                    mes += "s\n";
                }
                if (Long_weld_durability <= 0) {
                    mes += "φw\n";
                }
                if (AlStress <= 0) {
                    mes += "σ\n";
                }
                if (Pressure <= 0) {
                    mes += "p\n";
                }
                SetResult("missed data");
                throw new BadCondExeptionException(Elements.Errors.ResErrors.undefParam + "\n" + mes);
            }
            if (!isEN()) {
					} else {
                if (Norm.Equals(Norms.en10)) {
                    // For en10, formula needs branch effective thickness not above run
                    // effective thickness.
                    if (eaThkB() > eaThkS()) {
                        throw new BadCondExeptionException("Не выполнено условие применимости формулы расчета (A-7): T1min <= Tmin.");
                    }
                }
                // Diameter ratios use inner diameters after subtracting effective thickness, not
                // nominal bores.
                if (Mat.Equals("Non AUS", StringComparison.OrdinalIgnoreCase) && DIB() / DIS() > 0.8) {
                    throw new BadCondExeptionException("Тройник не из аустенитной стали (Non AUS) разрешено использовать при DIB/DIS<=0.8.");
                }
                if (!Norm.Equals(Norms.en10)) {
                    if (Tee_type.Equals(TeeType.B) && Mat.Equals("AUS", StringComparison.OrdinalIgnoreCase) && DIB() / DIS() > 1) {
                        throw new BadCondExeptionException("Тройник из аустенитной стали (AUS) разрешено использовать при DIB/DIS<=1.");
                    }
                }
                // A reinforcing pad is allowed only for DIB/DIS<=0.8 and within a
                // pressure-temperature window. Up to 20 degrees p<=7. From 20 to 300 degrees the
                // limit falls linearly from 7 to 2 (at 300: -5*280/280+7 = 2). Above 300 degrees a
                // pad is always rejected.
                if (Pad_stoutness > 0 || Pad_width > 0) {
                    bool condOne = DIB() / DIS() <= 0.8;
                    bool condTwo = Temperature <= 20 && Pressure <= 7;
                    bool condThree = Temperature > 20 && Temperature <= 300 && Pressure <= (-5) * (Temperature - 20) / 280 + 7;
                    if (!(condOne && (condTwo || condThree))) {
                        SetResult("pad bad cond");
                        throw new BadCondExeptionException(ResCond.pad31fail);
                    }
                }
            }
					}

        /// <summary>
        /// Collects every failed applicability condition through AddBadCond and Repcond and counts
        /// them in nfail. It does not stop at the first failure. The st flag enables the
        /// wall-thickness-ratio checks. Repcond is started afresh here and then appended to.
        /// </summary>
        internal void CalcTeeCondition(bool st) {
            Labelcondparam = string.Empty;
            Repcond = string.Empty;
            int nfail = 0;
            if (!isEN()) {
                if (Branch_stoutness > Main_Stoutness) {
                    Condition = "Ss > S";
                    LabelcondwordsColor = System.Drawing.Color.Red;
                    Labelcondcompare = Condition;
                    SetResult("outof cond");
                    string res = string.Empty;
                    string rep = string.Empty;
                    if (Norm == Norms.rd) {
                        AddBadCond(ResCond.cond4383
                        );
                        rep = ResCond.err4383;
                    } else if (Norm == Norms.pnae) {
                        AddBadCond(ResCond.cond43112);
                        rep = ResCond.err43112;
                    } else if (Norm == Norms.pnae2021) {
                        AddBadCond(ResCond.cond6113);
                        rep = ResCond.err6113;
                    }
                    nfail++;
                    Repcond = Repcond + rep + "\n";
								}
								if (Pad_stoutness > Main_Stoutness) {
                    Condition = "Sn > S";
                    if (Labelcondparam.Length > 0) {
                        Labelcondparam += ", ";
                    }

                    LabelcondwordsColor = System.Drawing.Color.Red;
                    Labelcondcompare = Condition;
                    SetResult("outof cond");
                    nfail++;
                    string res = string.Empty;
                    string rep = string.Empty;
                    if (Norm == Norms.rd) {
                        AddBadCond(ResCond.cond4383n);
                        rep = ResCond.err4383n;
                    } else if (Norm == Norms.pnae) {
                        AddBadCond(ResCond.cond43113);
                        rep = ResCond.err43113;
                    } else if (Norm == Norms.pnae2021) {
                        AddBadCond(ResCond.cond6116);
                        rep = ResCond.err6116;
                    }

                    Repcond = Repcond + rep + "\n";
                }
                // Thin-wall limit: (S-C)/Da<=0.25 when sized by outer diameter, (S-C)/D<=0.3 when
                // sized by inner diameter (TeePipeDin). The branch checks below follow the same
                // rule.
                if (st && !TeePipeDin && (Main_Stoutness - Main_CT - Main_C_Tech - CCOR) / Main_Diameter > 0.25) {
                    Condition = "(S-C)/Da > 0.25";
                    string reads = string.Empty;
                    if (Norm == Norms.rd) {
                        AddBadCond(ResCond.pipe3311);
                        Repcond = Repcond + ResCond.pipe3311 + "\n";
                    } else if (Norm == Norms.pnae) {
                        AddBadCond(ResCond.pipe4221);
                        Repcond = Repcond + ResCond.pipe4221 + "\n";
                    } else if (Norm == Norms.pnae2021) {
                        AddBadCond(ResCond.pipe521);
                        Repcond = Repcond + ResCond.pipe521 + "\n";
                    }
                    LabelcondwordsColor = System.Drawing.Color.Red;
                    Labelcondcompare = Condition;
                    SetResult("outof cond");
                    nfail++;
                }
                if (st && TeePipeDin && (Main_Stoutness - Main_CT - Main_C_Tech - CCOR) / Inner_Diameter > 0.3) {
                    Condition = "(S-C)/D > 0.3";
                    string reads = string.Empty;
                    if (Norm == Norms.rd) {
                        AddBadCond(ResCond.pipe3211);

                        Repcond = Repcond + ResCond.pipe3211 + "\n";
                    } else if (Norm == Norms.pnae) {
                        AddBadCond(ResCond.pipe4221);
                        Repcond = Repcond + ResCond.pipe4221 + "\n";
                    } else if (Norm == Norms.pnae2021) {
                        AddBadCond(ResCond.pipe521);
                        Repcond = Repcond + ResCond.pipe521 + "\n";
                    }
                    LabelcondwordsColor = System.Drawing.Color.Red;
                    Labelcondcompare = Condition;
                    SetResult("outof cond");
                    nfail++;
                }
                // Branch checks run only when branch diameter and thickness are given. A tee
                // without a branch sets no flag here.
                if (st && !TeeBrDin && Branch_diameter > 0 && Branch_stoutness > 0 && (Branch_stoutness - Branch_CT - Branch_C_Tech - CCORS) / Branch_diameter > 0.25) {
                    Condition = "(Ss - Cs)/Ds > 0.25";
                    string reads = string.Empty;
                    if (Norm == Norms.rd) {
                        AddBadCond(ResCond.pipe3311 + " (" + ResReport.bgeom + ")");
                        Repcond = Repcond + ResCond.pipe3311 + " (" + ResReport.bgeom + ")\n";
                    } else if (Norm == Norms.pnae) {
                        AddBadCond(ResCond.pipe4221 + " (" + ResReport.bgeom + ")");
                        Repcond = Repcond + ResCond.pipe4221 + " (" + ResReport.bgeom + ")\n";
                    } else if (Norm == Norms.pnae2021) {
                        AddBadCond(ResCond.pipe521 + " (" + ResReport.bgeom + ")");
                        Repcond = Repcond + ResCond.pipe521 + " (" + ResReport.bgeom + ")\n";
                    }
                    LabelcondwordsColor = System.Drawing.Color.Red;
                    Labelcondcompare = Condition;
                    SetResult("outof cond");
                    nfail++;
                }
                if (st && TeeBrDin && Branch_D > 0 && Branch_stoutness > 0 && (Branch_stoutness - Branch_CT - Branch_C_Tech - CCORS) / Branch_D > 0.3) {
                    Condition = "(Ss - Cs)/ds > 0.3";
                    string reads = string.Empty;
                    if (Norm == Norms.rd) {
                        AddBadCond(ResCond.pipe3211 + " (" + ResReport.bgeom + ")");

                        Repcond = Repcond + ResCond.pipe3211 + " (" + ResReport.bgeom + ")\n";
                    } else if (Norm == Norms.pnae) {
                        AddBadCond(ResCond.pipe4221 + " (" + ResReport.bgeom + ")");
                        Repcond = Repcond + ResCond.pipe4221 + " (" + ResReport.bgeom + ")\n";
                    } else if (Norm == Norms.pnae2021) {
                        AddBadCond(ResCond.pipe521 + " (" + ResReport.bgeom + ")");
                        Repcond = Repcond + ResCond.pipe521 + " (" + ResReport.bgeom + ")\n";
                    }
                    LabelcondwordsColor = System.Drawing.Color.Red;
                    Labelcondcompare = Condition;
                    SetResult("outof cond");
                    nfail++;
                }
                if (Norm == Norms.pnae || Norm == Norms.pnae2021) {
                    // Hole and thickness ratios are taken against the inner diameter. With
                    // TeePipeDin the inner diameter is given directly; otherwise it is Da-2s.
                    if (!TeePipeDin && Hole / (Main_Diameter - 2.0 * Main_Stoutness) > 1 || TeePipeDin && Hole / Inner_Diameter > 1) {
                        Condition = "d/(Da-2s) > 1";
                        if (Norm == Norms.pnae) {
                            AddBadCond(ResCond.cond43115 + "(" + Condition + ")");
                            Repcond = Repcond + ResCond.cond43115 + "\n";
                        } else {
                            AddBadCond(ResCond.cond6120 + "(" + Condition + ")");
                            Repcond = Repcond + ResCond.cond6120 + "\n";
                        }
                        LabelcondwordsColor = System.Drawing.Color.Red;
                        Labelcondcompare = Condition;
                        SetResult("outof cond");
                        nfail++;
                    }
                    if (!TeePipeDin && Main_Stoutness / (Main_Diameter - 2.0 * Main_Stoutness) > 0.1 || TeePipeDin && Main_Stoutness / Inner_Diameter > 0.1) {
                        Condition = "S/(Da-2s) > 0.1";
                        if (Labelcondparam.Length > 0) {
                            Labelcondparam += ", ";
                        }

                        if (Norm == Norms.pnae) {
                            AddBadCond(ResCond.cond43115 + "(" + Condition + ")");
                            Repcond = Repcond + ResCond.cond43115 + "\n";
                        } else {
                            AddBadCond(ResCond.cond6120 + "(" + Condition + ")");
                            Repcond = Repcond + ResCond.cond6120 + "\n";
                        }

                        LabelcondwordsColor = System.Drawing.Color.Red;
                        Labelcondcompare = Condition;
                        SetResult("outof cond");
                        nfail++;
                    }
                }
					} else {
                if (Norm.Equals(Norms.en)) {
                    if (DIB() / DIS() > 0.8) {
                        AddBadCond("В условиях ползучести тройники с отношением внутренних диаметров штуцера и корпуса  Dib/Dis>0.8 не применяются");
                        nfail++;
                    }
                    // For en, condok records whether the thickness ratio lies under the allowed
                    // curve for the diameter ratio, which has no curve above 1. The curve depends
                    // on whether AlStress is at most 250.
                    if (ratioDI() > 1) {
                        AddBadCond(ResCond.en831difail);
                        nfail++;
                        condok = false;
                    } else {
                        if (AlStress <= 250) {
                            if (ratioDI() <= 0.5) {
                                condok = ratioThk() <= 2;
                            } else if (ratioDI() > 0.5 && ratioDI() < 1) {
                                // The limit line falls from 2 at ratioDI=0.5 to 1 at ratioDI=1.
                                // Example: ratioDI=0.7 allows ratioThk<=1.6.
                                condok = ratioThk() <= -2 * ratioDI() + 3;
                            } else if (ratioDI() == 1) {
                                condok = ratioThk() == 1;
                            }
                        } else {
                            if (ratioDI() <= 0.3) {
                                condok = ratioThk() <= 2;
                            } else if (ratioDI() > 0.3 && ratioDI() < 0.8) {
                                condok = ratioThk() <= -2 * ratioDI() + 2.6;
                            } else if (ratioDI() >= 0.8 && ratioDI() <= 1) {
                                condok = ratioThk() <= 2;
                            }
                        }
                        if (!condok) {
                            AddBadCond(ResCond.en831fail);
                            nfail++;
                        }
                    }
                } else if (Norm.Equals(Norms.en10)) {
                    if (DIB() / DIS() > 0.8) {
                        AddBadCond("В условиях ползучести тройники с отношением внутренних диаметров штуцера и корпуса Dib/Dis>0.8 не применяются");
                        nfail++;
                    }
                }
            }

            // rd also checks manufactured and used minimum thickness per its 3.3.13 clause.
            if (Norm == Norms.rd) {
                CheckFor3313RD(true);
            }
					}

        internal override double Calculate() {
            return 0.0;
        }

        /// <summary>
        /// Copies the whole tee, including teec, by reference. CalcInfo gets its own dictionary so
        /// edits to the copy do not reach the source.
        /// </summary>
        internal override AbstrElement DeepCopy(AbstrElement val) {
            Tee a = new Tee();
            Tee v = (val as Tee);
            a = (Tee)v.MemberwiseClone();
            a.teec = v.teec;
            if (v.CalcInfo != null) {
                XmlSerializableDictionary<string, string> b = new XmlSerializableDictionary<string, string>();
                foreach (KeyValuePair<string, string> c in v.CalcInfo) {
                    b.Add(c.Key, c.Value);
                }
                a.CalcInfo = b;
            }
            return a;
        }

        public override void CalcCTech(double val) {
        }

        /// <summary>
        /// Main_CT&gt;0 means a nominal thickness with a manufacturing tolerance, checked against
        /// the design value. Otherwise the thickness is treated as measured in use and checked
        /// against the used-thickness minimum. The branch is checked only when its thickness is
        /// positive.
        /// </summary>
        internal override void CheckFor3313RD(bool ch) {
            Label3313compare = string.Empty;
            LabelBr3313compare = string.Empty;
            if (Norm != Norms.rd) {
                return;
            }
            if (Main_Stoutness <= 0) {
                return;
            }
            if (Main_CT > 0) {
                //nom
                if (Main_Stoutness < ProjectStoutnessRD3313(Main_Diameter)) {
                    Labelcondcompare = Math.Round(Main_Stoutness, 2).ToString() + "<" + Manuf_Stoutness.ToString();
                    Label3313compare = "Корпус: " + ResCond.pipe3313nom + " (" + Labelcondcompare + ")";
                    AddBadCond(ResCond.pipe3313nom);
                } else {
                    Label3313compare = "Корпус: " + ResCond.Mes3313ok;
                }
            } else {
                //usd
                if (Main_Stoutness < UsedStoutnessRD3313(Main_Diameter)) {
                    Labelcondcompare = Math.Round(Main_Stoutness, 2).ToString() + "<" + Used_Stoutness.ToString();
                    Label3313compare = ResCond.pipe3313usd + " (" + Labelcondcompare + ")";
                    AddBadCond(ResCond.pipe3313usd);
                } else {
                    Label3313compare = ResCond.Mes3313ok;
                }
            }
            if (Branch_stoutness <= 0) {
                return;
            }
            if (Branch_CT > 0) {
                //nomb
                if (Branch_stoutness < ProjectBrStoutnessRD3313(Branch_diameter)) {
                    Labelcondcompare = Math.Round(Branch_stoutness, 2).ToString() + "<" + Manuf_BrStoutness.ToString();
                    LabelBr3313compare = ResCond.pipe3313nomb + " (" + Labelcondcompare + ")";
                    if (Labelcondparam.Length > 0) {
                        Labelcondparam += ", ";
                    }
                    AddBadCond(ResCond.pipe3313nomb);
                } else {
                    LabelBr3313compare = ResCond.Mes3313okb;
                }
            } else {
                //usdb
                if (Branch_stoutness < UsedBrStoutnessRD3313(Branch_diameter)) {
                    Labelcondcompare = Math.Round(Branch_stoutness, 2).ToString() + "<" + Used_BrStoutness.ToString();
                    LabelBr3313compare = ResCond.pipe3313usdb + " (" + Labelcondcompare + ")";
                    AddBadCond(ResCond.pipe3313usdb);
                } else {
                    LabelBr3313compare = ResCond.Mes3313okb;
                }
            }
        }



        /// <summary>
        /// Effective run thickness: nominal minus tolerance, technological allowance and corrosion.
        /// All EN areas and ratios build on it.
        /// </summary>
        internal double eaThkS() {
            return Main_Stoutness - Main_CT - Main_C_Tech - CCOR;
        }

        internal double eaThkB() {
            return Branch_stoutness - Branch_CT - Branch_C_Tech - CCORS;
        }

        internal double Tcmin() {
            return (eaThkB() + eaThkS()) / 2.0;
        }

        /// <summary>
        /// Limits Pad_width in place, so calling it more than once is harmless, but it changes the
        /// input.
        /// </summary>
        internal void maxbnRD() {
            Pad_width = Math.Min(Pad_width, Math.Sqrt((Main_Diameter - Main_Stoutness_Calced) * (Main_Stoutness_Calced + Pad_stoutness - Main_CT - Main_C_Tech - CCOR)));
        }

        internal double maxbnEN() {
            return Math.Min(Pad_width, maxls());
        }

        internal double eaThkPad() {
            return Math.Min(Pad_stoutness, eaThkS());
        }

        internal double DegS() {
            return Main_Diameter - eaThkS();
        }

        internal double DegB() {
            return Branch_diameter - eaThkB();
        }

        /// <summary>
        /// Effective run length for reinforcement, sqrt((D-ea)·ea). en10 also caps it by the pipe
        /// length left past the branch and neck radius. A negative result counts as zero.
        /// </summary>
        internal double maxls() {
            if (Norm.Equals(Norms.en)) {
                double x = Math.Sqrt(DegS() * eaThkS());
                return x < 0 ? 0 : x;
            } else if (Norm.Equals(Norms.en10)) {
                // 0.2146... equals 1-π/4, the part of the neck radius not covered by the arc.
                double x = Math.Min(Math.Sqrt(DegS() * eaThkS()), Pipe_Length - Branch_diameter / 2.0 - 0.21460183660255172 * Neck_radius - Tmin);
                return x < 0 ? 0 : x;
            }
						return 0;
        }

        internal double Afs() {
            return eaThkS() * (maxls() + eaThkB());
        }

        internal double Afb() {
            return eaThkB() * (maxlb() + eaThkS());
        }

        internal double Afpl() {
            return eaThkPad() * maxbnEN();
        }

        internal double Ap() {
            return 0.5 * DIS() * (0.5 * Branch_diameter + maxls()) + 0.5 * DIB() * (maxlb() + eaThkS());
        }

        /// <summary>
        /// Left side of the EN balance: each area times its allowed stress minus p/2. The branch
        /// and pad use the lower of their own stress and the run stress. Passing needs
        /// CondL&gt;=CondR.
        /// </summary>
        internal double CondL() {
            double minal = AlStress < Branch_AlStress ? AlStress : Branch_AlStress;
            double minpla = AlStress < Pad_AlStress ? AlStress : Pad_AlStress;
            return (AlStress - Pressure / 2) * Afs() + (minal - Pressure / 2) * Afb() + (minpla - Pressure / 2) * Afpl();
        }

        internal double CondR() {
            return Pressure * Ap();
        }

        internal double DIS() {
            return Main_Diameter - 2.0 * eaThkS();
        }

        internal double DIB() {
            return Branch_diameter - 2.0 * eaThkB();
        }

        internal double ratioDI() {
            return DIB() / DIS();
        }

        internal double ratioThk() {
            return eaThkB() / eaThkS();
        }

        /// <summary>
        /// Also stores the result in max_branch_leng. Returns 0 for norms other than en and en10.
        /// </summary>
        internal double maxlb() {
            if (Norm.Equals(Norms.en10)) {
                return max_branch_leng = Math.Min(Math.Sqrt(DegB() * eaThkB()), Neck_height - Main_Diameter / 2.0 - 0.21460183660255172 * Neck_radius);
            } else if (Norm.Equals(Norms.en)) {
                return max_branch_leng = Math.Sqrt(DegB() * eaThkB());
            }
						return 0;
        }

        /// <summary>
        /// For Russian norms, computes the required thicknesses by the thin-wall formula s =
        /// pD/(2φσ±p)+c: plus with outer diameter, minus with inner. For en and en10, fills the
        /// report labels from the area or equivalent-pipe method.
        /// </summary>
        internal override void CalculateForFED() {
					
            CalcTeeCondition(true);
            if (!isEN()) {
                if (!TeePipeDin) {
                    // Sr is the design thickness without allowances; S0 is the same without the
                    // weld factor.
                    Main_Stoutness_Calced = Pressure * Main_Diameter / (2 * Long_weld_durability * AlStress + Pressure) + Main_CT + Main_C_Tech + CCOR;
                    Sr = Pressure * Main_Diameter / (2 * Long_weld_durability * AlStress + Pressure);
                    S0 = Pressure * Main_Diameter / (2 * AlStress + Pressure);
                } else {
                    Main_Stoutness_Calced = Pressure * Inner_Diameter / (2 * Long_weld_durability * AlStress - Pressure) + Main_CT + Main_C_Tech + CCOR;
                    Sr = Pressure * Inner_Diameter / (2 * Long_weld_durability * AlStress - Pressure);
                    S0 = Pressure * Inner_Diameter / (2 * AlStress - Pressure);
                }
                // The branch is computed only when some branch data is present. A branch with no
                // allowed stress shows a message instead.
                if (!(Branch_stoutness <= 0 && Branch_heigh <= 0 && Branch_AlStress <= 0)) {
                    if (Branch_AlStress <= 0) {
                        MesgShowOnlySlow(ResCond.undefbstr);
                    } else if (!TeeBrDin) {
                        Branch_stoutness_Calced = Pressure * Branch_diameter / (2 * Long_weld_branch * Branch_AlStress + Pressure) + Branch_CT + Branch_C_Tech + CCORS;

                    } else
                        Branch_stoutness_Calced = Pressure * Branch_D / (2 * Long_weld_branch * Branch_AlStress - Pressure) + Branch_CT + Branch_C_Tech + CCORS;
                }
                if (Pad_stoutness <= 0 && Pad_width <= 0) {
                    return;
                }
                // A pad with only one of thickness or width given is incomplete, so the pad part
                // is skipped.
                if (Pad_stoutness <= 0 || Pad_width <= 0) {
                    MesgShowOnlySlow(ResCond.missn);
                    return;
                }
                if (Pad_AlStress <= 0) {
                    MesgShowOnlySlow(ResCond.undefnstr);
                    return;
                }
            } else {
                if (Norm.Equals(Norms.en)) {
                    // For en, an opening smaller than 0.14·sqrt((D-ea)·ea) needs no reinforcement
                    // check.
                    if (DIB() < 0.14 * Math.Sqrt(DegS() * eaThkS())) {
                        Labelcalcedparam = ResourceResults.d0max;
                        Labelresultwords = ResourceResults.d0Ok;
                        Labelfinalcompare = "d < d0";
                        LabelSP = "d0 =";
                        LabelSPunit = ResReport.lengthunit;
                        LabelresultwordsColor = System.Drawing.Color.Black;
                        Result = "ok";
                        return;
                    }
                    LabelcalcedparamOut = "Площадь сопротивления корпуса";
                    LabelSPOut = "Afs =";
                    LabelSPOutunit = ResReport.sqmm;
                    SPOut = Math.Round(Afs(), 1).ToString();
                    Labelcalcedparam = "Площадь сопротивления штуцера";
                    LabelSP = "Afb =";
                    LabelSPunit = ResReport.sqmm;
                    SP = Math.Round(Afb(), 1).ToString();
                    LabelcalcedparamInn = "Площадь сопротивления накладки";
                    LabelSPInn = "Afpl =";
                    LabelSPInnunit = ResReport.sqmm;
                    SPInn = Math.Round(Afpl(), 1).ToString();
                    Labelresultwords = "Площадь нагружения Ap=" + Math.Round(Ap(), 1).ToString() + " " + ResReport.sqmm;
                    sklabel = "(fs-pc/2)*Afs+(fb-pc/2)*Afb+(fp-pc/2)*Afpl" + ((CondL() < CondR()) ? "<" : "≥") + "pc*Ap";
                    return;
                } else if (Norm.Equals(Norms.en10)) {
                    if (Tee_type.Equals(TeeType.A)) {
                        LabelcalcedparamOut = "Толщина эквивалентной трубы";
                        LabelSPOut = "Tx =";
                        LabelSPOutunit = ResReport.lengthunit;
                        SPOut = Math.Round(Tx(), 1).ToString();
                        // For en10 type A, 0.9X is shown only when DIB/DIS>0.7.
                        if (DIB() / DIS() > 0.7) {
                            Labelresultwords = "0.9X =" + Math.Round(0.9 * X(), 1);
                        }
                        Labelcalcedparam = "Коэф. снижения давления";
                        LabelSP = "X =";
                        LabelSPunit = "%";
                        SP = Math.Round(X(), 1).ToString();
                    } else {
                        LabelcalcedparamOut = "Условие прочности ";
                        bool f = Ap() / (Afs() + Afb()) <= a46Right();
                        LabelSPOut = "Ap/Af" + ((f) ? " ≤ " : " > ") + "max{(D-2Tmin)/2Tmin, (D1-2T1min)/2T1min}";
                        LabelresultwordsOut = (f) ? ResourceResults.wordsOk : ResourceResults.wordsFail;
                        LabelresultwordsColorOut = (f) ? System.Drawing.Color.DarkGreen : System.Drawing.Color.Red;
                        return;
                    }
                }

            }




        }

        internal void CalcPdop() {
            if (Norm.Equals(Norms.rd) || Norm.Equals(Norms.pnae) || Norm.Equals(Norms.pnae2021)) {
                if (teec == null) {
                    return;
                }
                TeeCalc tmp = new TeeCalc(teec);
                // Only holes larger than teec.d0phi0_1 need the iterative reinforcement check.
                // Smaller holes get the plain thin-wall pressure formula for run and branch.
                if (Hole > teec.d0phi0_1) {
                    Tee tee = new Tee();
                    tee.ConvertFrom(this);
                    teec.setPres(Pressure);
                    teec.SetParams();
                    teec.setjc();
                    // Permissible pressure of the run pipe from the outer diameter formula p =
                    // 2(s-c)φσ/(Da-(s-c)). Example: s-c=10, φ=1, σ=150, Da=219 gives 3000/209 ≈
                    // 14.35.
                    double branch_calced = 2 * (Main_Stoutness - (Main_CT + Main_C_Tech + CCOR)) * Long_weld_durability * AlStress / (Main_Diameter - (Main_Stoutness - (Main_CT + Main_C_Tech + CCOR)));
                    Branch_Pressure_Calced = 0;
                    if (Branch_diameter > 0 && Branch_stoutness > 0 && Branch_AlStress > 0) {
                        Branch_Pressure_Calced = 2 * (Branch_stoutness - (Branch_CT + Branch_C_Tech + CCORS)) * Long_weld_branch * Branch_AlStress / (Branch_diameter - (Branch_stoutness - (Branch_CT + Branch_C_Tech + CCORS)));
                        branch_calced = Math.Min(branch_calced, Branch_Pressure_Calced);
                    }
                    Pressure_Calced = 2 * (Main_Stoutness - (Main_CT + Main_C_Tech + CCOR)) * teec.jc * AlStress / (Main_Diameter - (Main_Stoutness - (Main_CT + Main_C_Tech + CCOR)));
                    double p_tmp = Pressure;
                    int i = 0;
                    // Fixed-point iteration: the strength factor jc depends on the pressure, so
                    // pressure is fed back until it matches the calculated value to four decimals.
                    // The 300-step cap ends the loop when it does not converge and keeps the last
                    // value.
                    while (Math.Round(Pressure, 4) != Math.Round(Pressure_Calced, 4) && i < 300) {
                        Pressure = Pressure_Calced;
                        teec.setPres(Pressure);
                        teec.SetParams();
                        teec.setjc();
                        Pressure_Calced = 2 * (Main_Stoutness - (Main_CT + Main_C_Tech + CCOR)) * teec.jc * AlStress / (Main_Diameter - (Main_Stoutness - (Main_CT + Main_C_Tech + CCOR)));
                        i++;
                    }
                    i = 0;
                    double sumF_smin = Math.Round(teec.SumF, 4) - Math.Round(teec.getSmin(), 4);
                    double pTmp = Pressure;
                    // Then the pressure is nudged by 1% of the relative gap between SumF and
                    // getSmin() until they agree within 0.0005, capped at 500 steps. Example: with
                    // gap 0.2 and Smin 10, pressure grows by 0.02%. getSmin() of zero would divide
                    // by zero.
                    while (Math.Abs(sumF_smin) > 0.0005 && i < 500) {
                        if (sumF_smin > 0) {
                            Pressure *= 1 + 0.01 * Math.Abs(sumF_smin / teec.getSmin());
                        } else {
                            Pressure *= 1 - 0.01 * Math.Abs(sumF_smin / teec.getSmin());
                        }
                        teec.setPres(Pressure);
                        teec.SetParams();
                        teec.setjc();
                        sumF_smin = Math.Round(teec.SumF, 4) - Math.Round(teec.getSmin(), 4);
                        i++;
                    }
                    // The allowed pressure is the lower of the tee result and the plain-pipe
                    // limits of run and branch.
                    Pressure_Calced = Math.Min(Pressure, branch_calced);
                    // Both loops overwrite Pressure, so the user's working pressure is put back
                    // and pushed into teec so later calculations see the input value.
                    Pressure = p_tmp;
                    teec.setPres(Pressure);
                } else {
                    Pressure_Calced = 2 * (Main_Stoutness - (Main_CT + Main_C_Tech + CCOR)) * Long_weld_durability * AlStress / (Main_Diameter - (Main_Stoutness - (Main_CT + Main_C_Tech + CCOR)));
                    Branch_Pressure_Calced = 0;
                    if (Branch_diameter > 0 && Branch_stoutness > 0 && Branch_AlStress > 0) {
                        Branch_Pressure_Calced = 2 * (Branch_stoutness - (Branch_CT + Branch_C_Tech + CCORS)) * Long_weld_branch * Branch_AlStress / (Branch_diameter - (Branch_stoutness - (Branch_CT + Branch_C_Tech + CCORS)));
                        Pressure_Calced = Math.Min(Pressure_Calced, Branch_Pressure_Calced);
                    }
                }
                setPdop_results();
                // rd stops here; only pnae and pnae2021 go on to the hydraulic test pressure.
                if (Norm.Equals(Norms.rd)) {
                    return;
                }
                CalculateHtestPres();
                // CalcPdop and CalculateHtestPres both change teec's state. teec is rebuilt from
                // the copy taken at entry so the object keeps its pre-call parameters.
                teec = new TeeCalc(tmp);
            }
        }

        /// <summary>
        /// Right side of en10 condition: the larger of the run and branch D/2T-type ratios.
        /// Tmin or T1min equal to zero divides by zero.
        /// </summary>
        internal double a46Right() {
            return Math.Max((Main_Diameter - 2.0 * Tmin) / (2 * Tmin), (Branch_diameter - 2.0 * T1min) / (2.0 * T1min));
        }

        internal double X() {
            // Pressure reduction factor X in percent, comparing the equivalent-pipe thickness Tx/D
            // with the thinner of run and branch relative thickness.
            return Tx() / Main_Diameter / Math.Min(eaThkS() / Main_Diameter, eaThkB() / Branch_diameter) * ((1 - Math.Min(eaThkS() / Main_Diameter, eaThkB() / Branch_diameter)) / (1 - Tx() / Main_Diameter)) * 100;
        }

        /// <summary>
        /// Equivalent-pipe thickness from the area ratio: Tx = D/(2(Ap/Af+1)). Example: D=200 and
        /// Ap/Af=9 give Tx=10.
        /// </summary>
        internal double Tx() {
            return Main_Diameter / (2.0 * (ApAfB10() + 1.0));
        }

        /// <summary>
        /// Crotch angle, 45 times the uncovered part of the quarter arc, clamped at 0, in degrees
        /// (converted to radians where it goes into Math.Sin, Math.Cos and Math.Tan).
        /// </summary>
        private double alphaS() {
            return 45 * Math.Max(1 - (Pipe_Length - Branch_diameter / 2.0) / (Math.PI * Neck_radius / 4.0), 0);
        }

        private double alphaB() {
            return 45 * Math.Max(1 - (Neck_height - Main_Diameter / 2.0) / (Math.PI * Neck_radius / 4.0), 0);
        }

        /// <summary>
        /// Wall area for en10: straight parts beyond the neck radius plus annular sectors and
        /// triangles of the blend zones on the run and branch sides.
        /// </summary>
        internal double Af10() {
            double lsMax = Neck_radius - Neck_radius * Math.Sin(alphaS() * Math.PI / 180) + Math.Max(((Pipe_Length - Branch_diameter / 2.0) - Neck_radius * Math.PI / 4),0);
            double lbMax = Neck_radius - Neck_radius * Math.Sin(alphaB() * Math.PI / 180) + Math.Max(((Neck_height - Main_Diameter / 2.0) - Neck_radius * Math.PI / 4), 0);
            double Ts = ((45 - alphaS()) / 45.0) * eaThkS() + (alphaS() / 45.0) * Tcmin();
            double Tb = ((45 - alphaB()) / 45.0) * eaThkB() + (alphaB() / 45.0) * Tcmin();
            double res_1s = Math.Max(lsMax - Neck_radius, 0) * eaThkS();
            double res_2s = (Math.Pow(Neck_radius + (Ts + Tcmin()) / 2.0, 2) - Math.Pow(Neck_radius, 2)) * Math.PI * (45 - alphaS()) / 360.0 + Math.Pow(Ts, 2) * Math.Tan(alphaS() * Math.PI / 180) / 2.0;
            double res_2b = (Math.Pow(Neck_radius + (Tb + Tcmin()) / 2.0, 2) - Math.Pow(Neck_radius, 2)) * Math.PI * (45 - alphaB()) / 360.0 + Math.Pow(Tb, 2) * Math.Tan(alphaB() * Math.PI / 180) / 2.0;
            double res_1b = Math.Max(lbMax - Neck_radius, 0) * eaThkB();
            return res_1s + res_2s + res_2b + res_1b;
        }

        /// <summary>
        /// Pressure area for en10: the bounding rectangle of half-diameters and effective lengths,
        /// corrected by the arc terms v and v2, minus the wall area Af10.
        /// </summary>
        internal double Ap10() {
            double lsMax = Neck_radius - Neck_radius * Math.Sin(alphaS() * Math.PI / 180) + Math.Max(((Pipe_Length - Branch_diameter / 2.0) - Neck_radius * Math.PI / 4),0);
            double lbMax = Neck_radius - Neck_radius * Math.Sin(alphaB() * Math.PI / 180) + Math.Max(((Neck_height - Main_Diameter / 2.0) - Neck_radius * Math.PI / 4), 0);
            double v = Neck_radius * Neck_radius * (0.5 * Math.Pow(1 - Math.Sin(alphaS() * Math.PI / 180), 2) - Math.PI * (45 - alphaS()) / 360.0 + 0.5 * Math.Sin(alphaS() * Math.PI / 180) * (Math.Cos(alphaS() * Math.PI / 180) - Math.Sin(alphaS() * Math.PI / 180)));
            double v2 = Neck_radius * Neck_radius * (0.5 * Math.Pow(1 - Math.Sin(alphaB() * Math.PI / 180), 2) - Math.PI * (45 - alphaB()) / 360.0 + 0.5 * Math.Sin(alphaB() * Math.PI / 180) * (Math.Cos(alphaB() * Math.PI / 180) - Math.Sin(alphaB() * Math.PI / 180)));
            return (Branch_diameter / 2.0 + lsMax) * (Main_Diameter / 2.0 + lbMax) - lsMax * lbMax + v + v2 - Af10();
        }

        internal double ApAfB10() {
            return Ap10() / Af10();
        }

        internal override void SetResult(string res) {
            Error = res;
        }

        internal override void setAlstress(double value) {
            AlStress = value;
        }

        internal override void SetCalcInfo(XmlSerializableDictionary<string, string> arr) {
            this.CalcInfo = arr;
        }

        /// <summary>
        /// Hydraulic test pressure. Same two-stage iteration as CalcPdop, but at the test
        /// temperature, with allowed stresses raised by 1.35. Temperature, pressure and both
        /// allowed stresses are saved first and restored after, because teec and the formulas read
        /// them from the element.
        /// </summary>
        internal override void CalculateHtestPres() {
            TeeCalc tmp = new TeeCalc(teec);
            if (Hole > teec.d0phi0_1) {
                // With no run material no stress can be looked up, so the test pressure is
                // reported as zero.
                if (Mat.Equals(string.Empty)) {
                    Pressure_HTest = 0;
                } else {
                    var p_Tmp = Pressure;
                    var t_tmp = Temperature;
                    var al_tmp = AlStress;
                    var albr_tmp = Branch_AlStress;
                    Temperature = HTest_Temperature;
                    AlStress = FormElemPanels.matbaseSql.getAlstress(Norm.ToString(), Mat, HTest_Temperature, Year) * 1.35;
                    AlStress_HTest = AlStress;
                    Branch_AlStress = FormElemPanels.matbaseSql.getAlstress(Norm.ToString(), Mat_Branch, HTest_Temperature, Year) * 1.35;
                    BR_AlStress_HTest = Branch_AlStress;
                    teec.setAlstresses(AlStress, Branch_AlStress);
                    Pressure_HTest = 2 * (Main_Stoutness - (Main_CT + Main_C_Tech + CCOR)) * teec.jc * AlStress / (Main_Diameter - (Main_Stoutness - (Main_CT + Main_C_Tech + CCOR)));
                    int i = 0;
                    while (Math.Round(Pressure, 4) != Math.Round(Pressure_HTest, 4) && i < 300) {
                        Pressure = Pressure_HTest;
                        teec.setPres(Pressure);
                        teec.SetParams();
                        teec.setjc();
                        Pressure_HTest = 2 * (Main_Stoutness - (Main_CT + Main_C_Tech + CCOR)) * teec.jc * AlStress / (Main_Diameter - (Main_Stoutness - (Main_CT + Main_C_Tech + CCOR)));
                        i++;
                    }
                    i = 0;
                    // The first gap is rounded to 2 decimals and later ones to 4, so the stopping
                    // test starts from a coarser value than the loop uses.
                    double sumF_smin = Math.Round(teec.SumF, 2) - Math.Round(teec.getSmin(), 2);
                    double pTmp = Pressure;
                    while (Math.Abs(sumF_smin) > 0.0005 && i < 500) {
                        if (sumF_smin > 0) {
                            Pressure *= 1 + 0.01 * Math.Abs(sumF_smin / teec.getSmin());
                        } else {
                            Pressure *= 1 - 0.01 * Math.Abs(sumF_smin / teec.getSmin());
                        }
                        teec.setPres(Pressure);
                        teec.SetParams();
                        teec.setjc();
                        sumF_smin = Math.Round(teec.SumF, 4) - Math.Round(teec.getSmin(), 4);
                        i++;
                    }
                    Pressure_HTest = Pressure;
                    Pressure = p_Tmp;
                    Temperature = t_tmp;
                    AlStress = al_tmp;
                    Branch_AlStress = albr_tmp;
                }
                // The branch plain-pipe test limit applies only when a branch material is given.
                if (!Mat_Branch.Equals(string.Empty)) {
                    var branchPressureHTest = (2 * (Branch_stoutness - (Branch_CT + Branch_C_Tech + CCORS)) * Long_weld_branch * 1.35 * FormElemPanels.matbaseSql.getAlstress(Norm.ToString(), Mat_Branch, HTest_Temperature, Year) / (Branch_diameter - (Branch_stoutness - (Branch_CT + Branch_C_Tech + CCORS))));
                    Pressure_HTest = Math.Min(Pressure_HTest, branchPressureHTest);
                }
            } else {
                // Small holes: plain-pipe formula using teec.jd with 1.35 times the stress at the
                // test temperature.
                Pressure_HTest = 2 * (Main_Stoutness - (Main_CT + Main_C_Tech + CCOR)) * teec.jd * 1.35 * FormElemPanels.matbaseSql.getAlstress(Norm.ToString(), Mat, HTest_Temperature, Year) / (Main_Diameter - (Main_Stoutness - (Main_CT + Main_C_Tech + CCOR)));
                // Branch_Pressure_Calced is set by CalcPdop, so this branch limit depends on
                // CalcPdop having run first with complete branch data.
                if (Branch_Pressure_Calced > 0) {
                    double branchPressureHTest = Math.Round(2 * (Branch_stoutness - (Branch_CT + Branch_C_Tech + CCORS)) * Long_weld_branch * 1.35 * FormElemPanels.matbaseSql.getAlstress(Norm.ToString(), Mat_Branch, HTest_Temperature, Year) / (Branch_diameter - (Branch_stoutness - (Branch_CT + Branch_C_Tech + CCORS))), 4);
                    Pressure_HTest = Math.Min(Pressure_HTest, branchPressureHTest);
                }
            }
            setHIresults();

            teec = new TeeCalc(tmp);
        }
    }
}
