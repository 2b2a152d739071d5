/*
 * Builds the text rows for the elbow result tables and the strength-condition conclusions of a PDF
 * report, working only from values already stored on the element. Each returned string is one
 * table row whose cells are joined by separator, with inline markup such as <B>, <SUB> and colour
 * tags like <TC_RED/>. mergeElbresults lays the three bend positions out side by side, while
 * mergeLongElbresults gives each position its own row and adds pressure rows. conclusion picks a
 * branch by element type and norm and emits one pass, fail or not-applicable row per check. Apart
 * from rounding and a few ratios and thresholds, nothing is computed here.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Elements
{
    partial class ElementCalcKeeperForMRTool : ElementCalcKeeperByCell
    {
        /// <summary>
        /// Wide layout: after the header, each row has a label cell, three value cells for the
        /// outer, inner and neutral positions, then a clause-reference cell. The header row fills
        /// the same width by leaving blank cells between its three titles.
        /// </summary>
        private List<string> mergeElbresults(AbstrElement pipe)
        {
            // The part getter is chosen from the element's norm and supplies the clause references
            // that go in the last cell of several rows.
            NormPartsToRep creator = createPartGetter(pipe.Norm);
            List<string> result = new List<string>();

            result.Add(PdfReport.param + separator + separator + PdfReport.val + separator+separator + PdfReport.comment+separator);
            // The ratio is rounded to two decimals for display, but the "> 1" / "≤ 1" choice uses
            // the unrounded ratio. For example, Radius 300 and Main_Diameter 200 give "1.5 > 1".
            result.Add(PdfReport.condRmodDa + separator + separator + 
                (pipe.Radius / pipe.Main_Diameter > 1 ? Math.Round(pipe.Radius / pipe.Main_Diameter, 2).ToString() + " > 1" : Math.Round(pipe.Radius / pipe.Main_Diameter, 2).ToString() + " ≤ 1") + separator+separator+
                creator.get4223Part()+separator);
            // Column header row. The cell order outer, inner, neutral matches index 0, 1, 2 of the
            // K and Y arrays and the Outer/Inner/Neutral thickness fields used below.
            result.Add(PdfReport.onside+separator
                + "<B>" + PdfReport.ext + "</B>" + separator
                + "<B>" + PdfReport.intr + "</B>" + separator
                + "<B>" + PdfReport.neutr + "</B>" + separator+separator);
            result.Add(PdfReport.Kkoef + separator
                + "K<SUB>1</SUB>" + separator
                + "K<SUB>2</SUB>" + separator
                + "K<SUB>3</SUB>" + separator+creator.get4225Part()+separator);
            // Needs at least three entries in pipe.K. Each value is rounded to two decimals.
            result.Add(separator
                + Math.Round(pipe.K[0], 2) + separator
                + Math.Round(pipe.K[1], 2) + separator
                + Math.Round(pipe.K[2], 2) + separator+separator);
            result.Add(PdfReport.Ycoef + separator
                + "Y<SUB>1</SUB>" + separator
                + "Y<SUB>2</SUB>" + separator
                + "Y<SUB>3</SUB>" + separator+creator.get4226Part()+separator);
            result.Add(separator
                + Math.Round(pipe.Y[0], 2) + separator
                + Math.Round(pipe.Y[1], 2) + separator
                + Math.Round(pipe.Y[2], 2) + separator+separator);
            result.Add(PdfReport.sr + PdfReport.lenun + separator
                + "s<SUB>r1</SUB>" + separator
                + "s<SUB>r2</SUB>" + separator
                + "s<SUB>r3</SUB>" + separator +creator.get4223Part()+separator);
            // The stored calculated thicknesses include c2, so subtracting CCOR gives s_r. For
            // example, Outer_Stoutness_Calced 5.8 and CCOR 0.8 give s_r1 = 5.0.
            result.Add(PdfReport.noless + separator
                + Math.Round(pipe.Outer_Stoutness_Calced - pipe.CCOR, 2) + separator
                + Math.Round(pipe.Inner_Stoutness_Calced - pipe.CCOR, 2) + separator
                + Math.Round(pipe.Neutral_Stoutness_Calced - pipe.CCOR, 2) + separator + separator);
            result.Add(PdfReport.sr_c2 + PdfReport.lenun + separator
                + "s<SUB>r1</SUB> + c<SUB>2</SUB>" + separator
                + "s<SUB>r2</SUB> + c<SUB>2</SUB>" + separator
                + "s<SUB>r3</SUB> + c<SUB>2</SUB>" + separator + creator.get4223Part() + separator);
            // These s_r + c2 values are written unrounded, whereas the long layout rounds the same
            // values to two decimals.
            result.Add(PdfReport.noless + separator
                + pipe.Outer_Stoutness_Calced + separator
                + pipe.Inner_Stoutness_Calced + separator
                + pipe.Neutral_Stoutness_Calced + separator + separator);

            return result;
        }

        /// <summary>
        /// Tall layout with three cells per row: parameter, value, comment. Each coefficient or
        /// thickness group gets a heading row carrying the clause reference, followed by one row
        /// per position. Rows for allowable pressure and hydrotest pressure are appended at the
        /// end.
        /// </summary>
        private List<string> mergeLongElbresults(AbstrElement pipe)
        {
            List<string> result = new List<string>();

            // Header row. Its three titles set the column count that every later row in this list
            // follows.
            result.Add(PdfReport.param + separator + PdfReport.val + separator + PdfReport.comment + separator);

            // The R/Da row is written only for pnae and pnae2021, so the inner norm test is
            // always true here and the "-" branch is never reached.
            if (pipe.Norm == Norms.pnae || pipe.Norm == Norms.pnae2021)
            {
                result.Add(PdfReport.condRmodDa + separator +
                ((pipe.Norm == Norms.pnae || pipe.Norm == Norms.pnae2021) ?
                                (pipe.Radius / pipe.Main_Diameter > 1 ? Math.Round(pipe.Radius / pipe.Main_Diameter, 2).ToString() + " > 1" + separator + "п.4.2.2.3" : Math.Round(pipe.Radius / pipe.Main_Diameter, 2).ToString() + " ≤ 1" + separator + "п.4.2.2.3") : "-" + separator) + separator);
            }
            
            // Clause references switch between the pnae numbering and the rd numbering. Only pnae
            // gets the 4.2.2.x references.
            result.Add(PdfReport.Kkoef + separator+separator+((pipe.Norm == Norms.pnae) ? "п.4.2.2.5" : "п.3.3.2.2") + separator);
            // The onext, onint and onneu prefixes label the outer, inner and neutral positions,
            // matching K index 0, 1 and 2.
            result.Add(PdfReport.onext + "K<SUB>1</SUB>" + separator + Math.Round(pipe.K[0], 2) + separator + separator);
            result.Add(PdfReport.onint + "K<SUB>2</SUB>" + separator + Math.Round(pipe.K[1], 2) + separator + separator);
            result.Add(PdfReport.onneu + "K<SUB>3</SUB>" + separator + Math.Round(pipe.K[2], 2) + separator + separator);
            result.Add(PdfReport.Ycoef + separator + separator + ((pipe.Norm == Norms.pnae) ? "п.4.2.2.6" : "п.3.3.2.3") + separator);
            result.Add(PdfReport.onext + "Y<SUB>1</SUB>" + separator + Math.Round(pipe.Y[0], 2) + separator + separator);
            result.Add(PdfReport.onint + "Y<SUB>2</SUB>" + separator + Math.Round(pipe.Y[1], 2) + separator + separator);
            result.Add(PdfReport.onneu + "Y<SUB>3</SUB>" + separator + Math.Round(pipe.Y[2], 2) + separator + separator);
            // This is the heading row for s_r. The three rows under it subtract CCOR from each
            // calculated thickness, just as the wide layout does.
            result.Add(PdfReport.sr + PdfReport.lenun + separator + separator + ((pipe.Norm == Norms.pnae) ? "п.4.2.2.3" : "п.3.3.2.1") + separator);
            result.Add(PdfReport.onext + "s<SUB>r1</SUB>" + separator + Math.Round(pipe.Outer_Stoutness_Calced - pipe.CCOR, 2) + separator + separator);
            result.Add(PdfReport.onint + "s<SUB>r2</SUB>" + separator + Math.Round(pipe.Inner_Stoutness_Calced - pipe.CCOR, 2) + separator + separator);
            result.Add(PdfReport.onneu + "s<SUB>r3</SUB>" + separator + Math.Round(pipe.Neutral_Stoutness_Calced - pipe.CCOR, 2) + separator + separator);

            // The label differs only between pnae and the other norms. rd shares the non-pnae
            // 3.3.2.9.
            result.Add(((pipe.Norm == Norms.pnae) ? (PdfReport.sr_c2) : PdfReport.src2RD) + PdfReport.lenun + PdfReport.noless + separator + separator + ((pipe.Norm == Norms.pnae) ? "п.4.2.2.4" : "п.3.3.2.9") + separator);
            result.Add(PdfReport.onext + "s<SUB>r1</SUB> + c<SUB>2</SUB>" + separator + Math.Round(pipe.Outer_Stoutness_Calced, 2) + separator + separator);
            result.Add(PdfReport.onint + "s<SUB>r2</SUB> + c<SUB>2</SUB>" + separator + Math.Round(pipe.Inner_Stoutness_Calced, 2) + separator + separator);
            result.Add(PdfReport.onneu + "s<SUB>r3</SUB> + c<SUB>2</SUB>" + separator + Math.Round(pipe.Neutral_Stoutness_Calced, 2) + separator + separator);

            // Pressure rows are added only for elements whose isEN() is false, so EN elements end
            // after the thickness groups.
            if (!pipe.isEN())
            {
                // The value is rounded first and then formatted with f2, so it always shows two
                // decimals. For example, 3.5 is written as "3.50". Under rd, both the label and
                // the clause reference change.
                result.Add(((pipe.Norm == Norms.rd) ? (PdfReport.pdopRD) : PdfReport.pdop) + PdfReport.nomore + separator + String.Format("{0:f2}", Math.Round(pipe.Pressure_Calced, 2)) + separator + ((pipe.Norm == Norms.rd) ? "п.3.3.3.1" : "п.4.2.2.9") + separator);
                // The hydrotest pressure row is added only for pnae and pnae2021. Its value is "-"
                // when the material base lookup, keyed by the material and the norm's name, does
                // not find the material.
                if (pipe.Norm.Equals(Norms.pnae)||pipe.Norm.Equals(Norms.pnae2021))
                    result.Add(PdfReport.phidro_dop + PdfReport.nomore + separator + (FormElemPanels.matbaseSql.MatIsInBase(pipe.Mat, pipe.Norm.ToString())? String.Format("{0:f2}", Math.Round(pipe.Pressure_HTest, 2)):"-") + separator + "п.177 НП-089" + separator);
            }
            return result;
        }

        /// <summary>
        /// Returns two-column rows of condition and result. Red marks a failed strength check,
        /// green a passed one, and gold an applicability condition that is not met. Branches are
        /// tried in order and only the first match runs. An element matched by none of them, for
        /// example a type not tested here, gets an empty list.
        /// </summary>
        private List<string> conclusion(AbstrElement pipe)
        {//вывод условий прочности
            List<string> result = new List<string>();

            // When this is true, every inner-side check in the elbow branches is reported as not
            // applicable instead of being evaluated.
            bool noInnerMark = AbstrElement.noInnerAls ||
            (pipe.Bend_type.Equals(BendType.OST));

            if (pipe is Pipe && !pipe.isEN())
            {
                result.Add(PdfReport.strcond + separator + PdfReport.result);
                // When a positive required thickness is stored, the check compares thicknesses.
                // Otherwise it compares pressures: the row fails when the calculated allowable
                // pressure is below the design pressure.
                if (pipe.Main_Stoutness_Calced > 0)
                {
                    result.Add("s ≥ s<SUB>r</SUB> + c" + separator +
                    (pipe.Main_Stoutness < pipe.Main_Stoutness_Calced ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok));
                }
                else
                {
                    result.Add("p ≤ [p]" + separator +
                   (pipe.Pressure_Calced < pipe.Pressure ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok));
                }
                // A non-positive Skdop means no allowable value exists, so the row shows the
                // not-applicable text instead of a verdict.
                if (pipe.Skdop <= 0)
                {
                    result.Add("s<SUB>k</SUB> ≥ s<SUB>" + PdfReport.kdop + "</SUB>" + separator +
                    PdfReport.condelbnot);
                }
                else
                {
                    result.Add("s<SUB>k</SUB> ≥ s<SUB>" + PdfReport.kdop + "</SUB>" + separator +
                    (pipe.Sk < pipe.Skdop ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok));
                }
                // For pipes, a non-empty Labelcondparam gives gold, unless the text contains
                // "3.3", in which case the row stays green. The Elbow, Tee and Reducer branches
                // have no such exemption.
                result.Add(PdfReport.conds + separator +
                (pipe.Labelcondparam.Length > 0 && !pipe.Labelcondparam.Contains("3.3") ? "<TC_GOLD/>" + PdfReport.condsfail : "<TC_GREEN/>" + PdfReport.condsok));

                if (pipe.Norm == Norms.rd)
                {
                    // rd only. The main thickness must be at least the larger of Used_Stoutness
                    // and Manuf_Stoutness.
                    result.Add(PdfReport.cond3313 + separator +
                    ((pipe.Main_Stoutness < Math.Max(pipe.Used_Stoutness, pipe.Manuf_Stoutness)) ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok));
                }
            }
            else if (pipe is Pipe && pipe.isEN())
            {
                result.Add(PdfReport.strcond + separator + PdfReport.result);
                // Available thickness is the nominal thickness minus Main_CT, Main_C_Tech and
                // CCOR. For example, 10 − 1 − 0.5 − 1 = 7.5, which fails against a required 8.
                result.Add("e<SUB>a</SUB> ≥ e" + separator +
                (((pipe.Main_Stoutness - pipe.Main_CT - pipe.Main_C_Tech - pipe.CCOR) < pipe.Main_Stoutness_Calced) ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok));
            }
            else if (pipe is Elbow && !pipe.isEN())
            {
                result.Add(PdfReport.strcond + separator + PdfReport.result);

                // When all three s*minchecked flags are set, the overall row shows the
                // not-applicable text, and the per-side rows below carry the result.
                result.Add("s ≥ s<SUB>r</SUB> + c" + separator +
               ((pipe.s1minchecked && pipe.s2minchecked && pipe.s3minchecked) ? PdfReport.condelbnot : ((pipe.Main_Stoutness < pipe.Main_Stoutness_Calced) ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok)));
                if (pipe.Skdop <= 0)
                {
                    result.Add("s<SUB>k</SUB> ≥ s<SUB>" + PdfReport.kdop + "</SUB>" + separator +
                    PdfReport.condelbnot);
                }
                else
                {
                    result.Add("s<SUB>k</SUB> ≥ s<SUB>" + PdfReport.kdop + "</SUB>" + separator +
                    (pipe.Sk < pipe.Skdop ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok));
                }
                // Heading row for the per-position bend checks. It has an empty result cell.
                result.Add(PdfReport.strcondbend + separator + separator);
                // A zero or negative measured thickness at a position means there is no data, so
                // that row is not applicable. A position fails only when its required thickness is
                // strictly greater than the measured one, so equal values pass.
                if (pipe.Outer_Stoutness > 0)
                {
                    result.Add(" " + PdfReport.condelb1 + "s<SUB>1min</SUB> ≥ s<SUB>r1</SUB> + c<SUB>2</SUB>" + separator +
                (pipe.Outer_Stoutness_Calced > pipe.Outer_Stoutness ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok) + separator);
                }
                else
                    result.Add(" " + PdfReport.condelb1 + "s<SUB>1min</SUB> ≥ s<SUB>r1</SUB> + c<SUB>2</SUB>" + separator + PdfReport.condelbnot + separator);
                // Under noInnerMark, the inner row is written as not applicable even when
                // Inner_Stoutness is positive.
                if (!noInnerMark){
                    if (pipe.Inner_Stoutness > 0)
                        result.Add(" " + PdfReport.condelb2 + "s<SUB>2min</SUB> ≥ s<SUB>r2</SUB> + c<SUB>2</SUB>" + separator +
                    (pipe.Inner_Stoutness_Calced > pipe.Inner_Stoutness ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok) + separator);
                    else
                        result.Add(" " + PdfReport.condelb2 + "s<SUB>2min</SUB> ≥ s<SUB>r2</SUB> + c<SUB>2</SUB>" + separator + PdfReport.condelbnot + separator);
                }
                else
                    result.Add(" " + PdfReport.condelb2 + "s<SUB>2min</SUB> ≥ s<SUB>r2</SUB> + c<SUB>2</SUB>" + separator + PdfReport.condelbnot + separator);
                if (pipe.Neutral_Stoutness > 0)
                    result.Add(" " + PdfReport.condelb3 + "s<SUB>3min</SUB> ≥ s<SUB>r3</SUB> + c<SUB>2</SUB>" + separator +
                (pipe.Neutral_Stoutness_Calced > pipe.Neutral_Stoutness ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok) + separator);
                else
                    result.Add(" " + PdfReport.condelb3 + "s<SUB>3min</SUB> ≥ s<SUB>r3</SUB> + c<SUB>2</SUB>" + separator + PdfReport.condelbnot + separator);
                // For elbows, any non-empty Labelcondparam turns this row gold.
                result.Add(PdfReport.conds + separator +
                (pipe.Labelcondparam.Length > 0 ? "<TC_GOLD/>" + PdfReport.condsfail : "<TC_GREEN/>" + PdfReport.condsok));

                if (pipe.Norm == Norms.rd)
                {
                    // rd only. When a main thickness is given, it is checked against
                    // Manuf_Stoutness alone. If it is not positive, the neutral thickness is
                    // checked against Used_Stoutness instead. If neither thickness is positive, no
                    // row is added.
                    if(pipe.Main_Stoutness > 0)
                    result.Add(PdfReport.cond3313 + separator +
                    ((pipe.Main_Stoutness < pipe.Manuf_Stoutness) ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok));
                    else
                        if(pipe.Neutral_Stoutness>0)
                        result.Add(PdfReport.cond3313neu + separator +
                    ((pipe.Neutral_Stoutness < pipe.Used_Stoutness) ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok));
                }
            }
            else if (pipe is Elbow && (!pipe.Norm.Equals(Norms.rd) && !pipe.Norm.Equals(Norms.pnae)&& !pipe.Norm.Equals(Norms.pnae2021)))
            {
                // This branch is reached only by elbows whose norm is not rd, pnae or pnae2021 and
                // that were not taken by the previous branch, that is, those whose isEN() is true.
                result.Add(PdfReport.strcond + separator + PdfReport.result + separator);

                // Available outer thickness is Outer_Stoutness minus Outer_C_Tech, Main_CT and
                // CCOR, compared with the required outer thickness. The inner row below does the
                // same with Inner_C_Tech.
                result.Add("e<SUB>a,ext </SUB> ≥ e<SUB>ext </SUB>" + separator +
                ((pipe.Outer_Stoutness - pipe.Outer_C_Tech - pipe.Main_CT - pipe.CCOR < pipe.Outer_Stoutness_Calced) ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok) + separator);
                if (!noInnerMark){
                    result.Add("e<SUB>a,int </SUB> ≥ e<SUB>int </SUB>" + separator +
                    ((pipe.Inner_Stoutness - pipe.Inner_C_Tech - pipe.Main_CT - pipe.CCOR < pipe.Inner_Stoutness_Calced) ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok) + separator);
                }
                else
                    result.Add("e<SUB>a,int </SUB> ≥ e<SUB>int </SUB>" + separator + PdfReport.condelbnot + separator);
                // The row fails only when the ovality is strictly above the allowed ovality.
                result.Add("u ≤ U" + separator +
                ((pipe.Oval > pipe.AllowOval) ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok) + separator);
            }
            else if (pipe is Tee && !pipe.isEN())
            {
                result.Add(PdfReport.strcond + separator + PdfReport.result + separator);

                // The "no reinforcement needed" row appears only when the tee data exists and the
                // hole diameter does not exceed d0max. The checks that follow are still written in
                // either case.
                if (pipe.teec != null && pipe.Hole <= pipe.teec.d0max)
                {
                    result.Add("d ≤ d<SUB>0</SUB>" + separator + "Отверстие не нуждается в укреплении" + separator);
                }

                result.Add("s ≥ s<SUB>r</SUB> + c" + separator +
                ((pipe.Main_Stoutness < pipe.Main_Stoutness_Calced) ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok) + separator);
                result.Add("s<SUB>s</SUB> ≥ s<SUB>sr</SUB> + c<SUB>s</SUB>" + separator +
                ((pipe.Branch_stoutness < pipe.Branch_stoutness_Calced) ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok) + separator);
                // Required area is the rounded (Hole − d0max) times S0. For example, Hole 100,
                // d0max 80 and S0 5 give 100, so a SumF of 95 fails. Without tee data, the row is
                // not applicable.
                result.Add("A<SUB>Σ</SUB> ≥ A<SUB>min</SUB>" + separator +
                ((pipe.teec != null) ? (Math.Round(pipe.teec.SumF, 3) < Math.Round((pipe.Hole - pipe.teec.d0max), 3) * pipe.teec.S0 ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok) : PdfReport.condelbnot) + separator);
                result.Add(PdfReport.conds + separator +
                ((pipe.Labelcondparam.Length > 0) ? "<TC_GOLD/>" + PdfReport.condsfail : "<TC_GREEN/>" + PdfReport.condsok) + separator);

                if (pipe.Norm == Norms.rd)
                {
                    result.Add(PdfReport.cond3313 + separator +
                    ((pipe.Main_Stoutness < Math.Max(pipe.Used_Stoutness, pipe.Manuf_Stoutness)) ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok) + separator);
                }
                // The branch-thickness rd check is written only when a positive branch thickness
                // is given and the norm is rd.
                if (pipe.Branch_stoutness > 0)
                {
                    if (pipe.Norm == Norms.rd)
                        result.Add(PdfReport.cond3313br + separator +
                    ((pipe.Branch_stoutness < pipe.br3313) ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok) + separator);
                }
            }
            else if (pipe is Tee && pipe.Norm.Equals(Norms.en))
            {
                result.Add(PdfReport.strcond + separator + PdfReport.result + separator);

                // This branch matches Norms.en exactly, so pipe is a Tee and the cast gives a
                // non-null reference.
                var tee = pipe as Tee;
                #region условия для вязания
                // When DIB is below v, the opening is small enough that only the d0notbig note is
                // written. Otherwise the pressure-area balance is checked, failing when CondL is
                // below CondR.
                double v = .14 * Math.Sqrt(tee.DegS() * tee.eaThkS());
                if (tee.DIB() < v)
                {
                    result.Add("DIB<0.14*(DeqS*eaThkS)^0.5" + separator + PdfReport.d0notbig + separator);
                }
                else
                {
                    result.Add("(fs-pc/2)Afs+(fb-pc/2)Afb+(fpl-pc/2)Afpl=>pc*Ap" + separator +
                    ((tee.CondL() < tee.CondR()) ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok) + separator);
                }

                result.Add("di/Di<=1" + separator +
                ((tee.ratioDI() > 1) ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok) + separator);
                result.Add(PdfReport.eabeas + separator +
                ((!tee.condok) ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok) + separator);

                // The two pad-related rows are added only when both the pad width and the pad
                // thickness are positive.
                if (tee.Pad_width > 0 && tee.Pad_stoutness > 0)
                {
                    bool concq = false;
                        // Pressure limit by temperature: 7 at 20 or below, then linear down to 2
                        // at 300. For example, 160 gives −5·140/280 + 7 = 4.5. Above 300 no limit
                        // is set, so concq stays false and the row fails.
                        if (tee.Temperature <= 20)
                        {
                            concq = tee.Pressure <= 7;
                        }
                        else if (tee.Temperature > 20 && tee.Temperature <= 300)
                        {
                            double c2 = -5 * (tee.Temperature - 20) / (300 - 20) + 7;
                            concq = tee.Pressure <= c2;
                        }
                    // The ternary is written in reverse order here: green when the ratio is below
                    // 0.8, red otherwise.
                    result.Add("di/Di<0.8" + separator +
                ((tee.DIB() / tee.DIS() < 0.8) ? "<TC_GREEN/>" + PdfReport.strcondok : "<TC_RED/>" + PdfReport.strcondfail) + separator);
                    result.Add("tc & pc" + separator +
                    ((!concq) ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok) + separator);
                }
                #endregion
            }
            else if (pipe is Tee && pipe.Norm.Equals(Norms.en10))
            {
                // For en10 tees, the only check is a diameter ratio below 0.7.
                var tee = pipe as Tee;
                result.Add(PdfReport.strcond + separator + PdfReport.result + separator);

                #region условия для вязания
                result.Add("DIB/DIS<0.7" + separator +
                ((tee.DIB() / tee.DIS() < 0.7) ? "<TC_GREEN/>" + PdfReport.strcondok : "<TC_RED/>" + PdfReport.strcondfail) + separator);
                #endregion
            }
            else if (pipe is Reducer && !pipe.isEN())
            {
                // Same thickness-or-pressure choice as for pipes. There is no "3.3" exemption on
                // the conditions row and no rd row.
                result.Add(PdfReport.strcond + separator + PdfReport.result);
                if (pipe.Main_Stoutness_Calced > 0)
                {
                    result.Add("s ≥ s<SUB>r</SUB> + c" + separator +
               (pipe.Main_Stoutness < pipe.Main_Stoutness_Calced ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok));
                }
                else
                {
                    result.Add("p ≤ [p]" + separator +
                   (pipe.Pressure_Calced < pipe.Pressure ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok));
                }
                result.Add(PdfReport.conds + separator +
                (pipe.Labelcondparam.Length > 0 ? "<TC_GOLD/>" + PdfReport.condsfail : "<TC_GREEN/>" + PdfReport.condsok));
            }
            else if (pipe is Reducer && pipe.isEN())
            {
                result.Add(PdfReport.strcond + separator + PdfReport.result);
                // Each nominal thickness must cover the calculated thickness plus allowances. The
                // cylinder adds Main_CT and CCOR, while the cone adds Main_C_Tech and CCOR.
                result.Add("e<SUB>1a</SUB>c<SUB>0</SUB>c<SUB>1</SUB> ≥ e1" + separator +
                 ((pipe.Main_Stoutness < (pipe.Main_Stoutness_Calced + pipe.Main_CT + pipe.CCOR)) ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok));
                result.Add("e<SUB>2a</SUB>c<SUB>0</SUB>c<SUB>2</SUB> ≥ e2" + separator +
                ((pipe.Cone_Stoutness < (pipe.Cone_Stoutness_Calced + pipe.Main_C_Tech + pipe.CCOR)) ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok));
            }
            else if (pipe is End && !pipe.isEN())
            {
                // The flat end thickness must cover the calculated value plus Main_CT, Main_C_Tech
                // and CCOR.
                result.Add(PdfReport.strcond + separator + PdfReport.result);
                result.Add("S1 ≥ S1r + c" + separator +
                (pipe.End_Stoutness < pipe.End_Stoutness_Calced + pipe.Main_CT + pipe.Main_C_Tech + pipe.CCOR ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok));
                if (pipe.End_type.Equals(EndType.type3))
                {
                    // The counterbore thickness check applies only to type3 ends.
                    result.Add("S2 ≥ 0.35D(p/[σ])^0.5" + separator +
                    (pipe.Counterbore_Stoutness < pipe.Counterbore_Stoutness_Calced ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok));
                }
                // Applicability ratio: net end thickness over the inner diameter, D − 2s. For
                // example, End 20, allowances 2, D 200 and Main 10 give 18/180 = 0.1, which is not
                // above 0.2, so the row is green.
                result.Add(PdfReport._4231 + separator +
                (((pipe.End_Stoutness - (pipe.Main_CT + pipe.Main_C_Tech + pipe.CCOR)) / (pipe.Main_Diameter - 2 * pipe.Main_Stoutness) > 0.2) ? "<TC_GOLD/>" + PdfReport.condsfail : "<TC_GREEN/>" + PdfReport.condsok));
            }
            else if (pipe is End && pipe.isEN())
            {
                result.Add(PdfReport.strcond + separator + PdfReport.result);
                // The rows depend on the end type. Every EN end type also gets the cylinder-length
                // row below.
                if (pipe.End_type.Equals(EndType.type1))
                {
                    result.Add("S<SUB>1</SUB> ≥ S<SUB>1</SUB>c" + PdfReport.nue + separator +
                    (pipe.End_Stoutness < pipe.End_Stoutness_Calced ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok));
                    result.Add("S<SUB>1</SUB> ≥ S<SUB>1</SUB>c " + PdfReport.gis + separator +
                    (pipe.End_Stoutness < pipe.Main_Stoutness_Calced ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok));
                }
                else if (pipe.End_type.Equals(EndType.type2))
                {
                    result.Add("S<SUB>1</SUB> ≥ S<SUB>1</SUB>c " + separator +
                    (pipe.End_Stoutness < pipe.End_Stoutness_Calced ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok));
                }
                else if (pipe.End_type.Equals(EndType.type3))
                {
                    result.Add("S<SUB>1</SUB> ≥ S<SUB>1</SUB>c " + PdfReport.nue + separator +
                    (pipe.End_Stoutness < pipe.End_Stoutness_Calced ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok));
                    result.Add("S<SUB>1</SUB> ≥ S<SUB>1</SUB>c " + PdfReport.gis + separator +
                    (pipe.End_Stoutness < pipe.Main_Stoutness_Calced ? "<TC_RED/>" + PdfReport.strcondfail : "<TC_GREEN/>" + PdfReport.strcondok));
                    // The row turns gold when the equivalent thickness is below Sr.
                    result.Add(PdfReport.s_cond + " e<SUB>1</SUB>" + separator +
                    (pipe.Eq_Stoutness < pipe.Sr ? "<TC_GOLD/>" + PdfReport.condsfail : "<TC_GREEN/>" + PdfReport.condsok));
                    // This row carries no colour tag. It reports not met only when a positive
                    // counterbore thickness is below the larger of Eq_Stoutness and Eq_Stoutness
                    // scaled by AlStress/End_AlStress.
                    result.Add(PdfReport.s2_cond + " e<SUB>rg</SUB>" + separator +
                    (pipe.Counterbore_Stoutness > 0 && pipe.Counterbore_Stoutness < Math.Max(pipe.Eq_Stoutness, pipe.Eq_Stoutness * pipe.AlStress / pipe.End_AlStress) ? PdfReport.condsfail : PdfReport.condsok));
                    // The radius must be at least the larger of 0.25·Eq_Stoutness and 5. For
                    // example, Eq_Stoutness 12 gives 3, so the limit is 5.
                    result.Add(PdfReport.r_cond + " ri" + separator +
                    (pipe.Radius_Counterbore < Math.Max(0.25 * pipe.Eq_Stoutness, 5) ? "<TC_GOLD/>" + PdfReport.condsfail : "<TC_GREEN/>" + PdfReport.condsok));
                }
                // For example, Main_Diameter 200 and Eq_Stoutness 10 give 180, then sqrt(190·10) ≈
                // 43.6, so s31 needs a length of at least 21.8 and s32 at least 43.6.
                double outerdiameter = pipe.Main_Diameter - 2 * pipe.Eq_Stoutness;
                bool s31 = pipe.Cylinder_Length >= 0.5 * Math.Sqrt((outerdiameter + pipe.Eq_Stoutness) * pipe.Eq_Stoutness);
                bool s32 = pipe.Cylinder_Length >= 1 * Math.Sqrt((outerdiameter + pipe.Eq_Stoutness) * pipe.Eq_Stoutness);
                // A radius larger than the end thickness needs only the shorter length (s31).
                // Otherwise the full length (s32) is required. The row has no colour tag.
                result.Add(PdfReport.cyl_cond + separator +
                (((pipe.Radius_Counterbore > pipe.End_Stoutness && !s31)||(pipe.Radius_Counterbore<=pipe.End_Stoutness && !s32)) ? PdfReport.condsfail : PdfReport.condsok));
            }
            // The list may be empty when no branch matched. Callers get rows in the order the
            // checks were written.
            return result;
        }
    }
}
