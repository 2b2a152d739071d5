/*
 * Builds the rows of a calculation-results table for one piping element, for a report. Each row is
 * a string of cells joined by separator: a parameter label, a value and a norm clause reference.
 * One branch is chosen by the element's runtime type (Pipe, Elbow, Reducer, Tee, End) and by
 * isEN() or the Norm value; inside it, rows depend on which calculated values are positive and on
 * the norm. Values come from properties and methods already computed on the element, and
 * norm-dependent clause text comes from a NormPartsToRep built for the element's norm. Absent
 * values show as "-", and an element that matches no branch gets an empty list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Elements
{
    internal partial class ElementCalcKeeperForMRTool : ElementCalcKeeperByCell
    {
        /// <summary>
        /// Returns the table rows for pipe. Nothing on pipe is written here, only read, apart from
        /// the End and Tee methods this calls. Most branches first add a header row made from
        /// PdfReport.param, val and comment. Numbers joined into strings by concatenation use the
        /// current culture's decimal separator. Math.Round(x, 2) rounds midpoints to even. Some
        /// bounds are written as literals with a comma, such as "0,25", and some with a point, such
        /// as "0.005", so the printed text mixes both.
        /// </summary>
        private List<String> mergeResultsWithSep(AbstrElement pipe)
        {
            List<String> retList = new List<String>();
            // innerAls is true when the static AbstrElement.noInnerAls flag is set or the bend
            // type is OST. Its only use is the Pipe allowable-pressure test further down, where it
            // can stand in for a positive Outer_Stoutness.
            bool innerAls = AbstrElement.noInnerAls || pipe.Bend_type.Equals(BendType.OST);
            // Clause references that depend on the norm come from this object's get...Part
            // methods. Several rows keep fixed clause strings instead.
            NormPartsToRep normRep = createPartGetter(pipe.Norm);

            // Non-EN pipes and elbows share one block. If neither Main_Stoutness_Calced nor
            // Pressure_Calced is positive, no row is added and the list comes back empty, with no
            // header.
            if ((pipe is Pipe || pipe is Elbow) && !pipe.isEN())
            {
                // A positive calculated thickness selects the full report, which prints thickness
                // values. The else branch below is for elements where only a pressure was
                // calculated.
                if (pipe.Main_Stoutness_Calced > 0)
                {
                    // Header row. Unlike the header at the start of the else branch, this one has
                    // no trailing separator.
                    retList.Add(PdfReport.param + separator + PdfReport.val + separator + PdfReport.comment);
                    // Sr is printed rounded to two decimals. For example, 4.567 prints as 4.57.
                    retList.Add(PdfReport.sr + " s<SUB>r</SUB>" + PdfReport.lenun + separator + Math.Round(pipe.Sr, 2) + separator + normRep.get3311_4221Part() + separator);
                    retList.Add(PdfReport.Csum + separator + Math.Round(pipe.C, 2) + separator + normRep.get155_413Patr() + separator);
                    retList.Add((pipe.Norm != Norms.rd ? PdfReport.sr_c2 : PdfReport.src2RD) + " s<SUB>r</SUB> + c<SUB>2</SUB>" + PdfReport.lenun + PdfReport.noless + separator + Math.Round(pipe.Sr + pipe.CCOR, 2) + separator + "4.2.2.2" + separator);
                    // The same fixed clause is used here, with Sr plus C as the value.
                    retList.Add(PdfReport.sn + "s<SUB>r</SUB> + c" + PdfReport.lenun + PdfReport.noless + separator + Math.Round(pipe.Sr + pipe.C, 2) + separator + "4.2.2.2" + separator);
                    // The wall ratio is (Main_Stoutness minus the allowances) divided by
                    // Main_Diameter. For a Pipe, Main_C_Tech is also subtracted and the result is
                    // rounded to 2 places. For an Elbow, Main_C_Tech is left out and the result is
                    // rounded to 5 places, so the 0.25 test below uses the finer value. Example
                    // for a Pipe: (10 - 0.5 - 0.5 - 1) / 100 = 0.08.
                    var sdivd = pipe is Pipe ? Math.Round((pipe.Main_Stoutness - pipe.Main_CT - pipe.Main_C_Tech - pipe.CCOR) / pipe.Main_Diameter, 2) : Math.Round((pipe.Main_Stoutness - pipe.Main_CT - pipe.CCOR) / pipe.Main_Diameter, 5);
                    // Non-positive ratios print "-". Otherwise the value is compared with 0.25,
                    // e.g. 0.08 gives "0.08 ≤ 0,25". With a zero diameter the double division
                    // gives infinity or NaN. NaN fails the > 0 test and prints "-".
                    retList.Add(PdfReport.pipesdivd + separator + (sdivd > 0 ? (sdivd > 0.25 ? Math.Round(sdivd, 2) + "> 0,25" : Math.Round(sdivd, 2) + " ≤ 0,25") : "-") + separator + normRep.get3311_4221Part() + separator);
                    // This row appears only under norm rd. It shows the larger of Manuf_Stoutness
                    // and Used_Stoutness, without rounding.
                    if (pipe.Norm == Norms.rd) retList.Add(PdfReport.s3313 + separator + Math.Max(pipe.Manuf_Stoutness, pipe.Used_Stoutness) + separator + normRep.get3313rdPart() + separator);
                    // Skdop is printed only when positive; zero or a negative value prints "-".
                    retList.Add(PdfReport.skdop + "s<SUB>" + PdfReport.kdop + "</SUB>" + PdfReport.lenun + PdfReport.noless + separator + (pipe.Skdop > 0 ? pipe.Skdop.ToString() : "-") + separator + normRep.get3314_4228_skPart() + separator);
                    // Only Pipe gets the allowable-pressure and hydro-test rows; an Elbow stops
                    // here.
                    if (pipe is Pipe)
                    {
                        // The pressure is printed when Main_Stoutness is positive, or when
                        // Inner_Stoutness and Neutral_Stoutness are positive and either
                        // Outer_Stoutness is positive or innerAls holds. Otherwise the cell is
                        // "-". Here the value goes through Math.Round and ToString, so trailing
                        // zeros drop, e.g. 1.50 prints as "1.5".
                        retList.Add((pipe.Norm != Norms.rd ? PdfReport.pdop : PdfReport.pdopRD) + PdfReport.nomore + separator + ((pipe.Main_Stoutness > 0 || (pipe.Inner_Stoutness > 0 && ((pipe.Outer_Stoutness > 0 || innerAls) && pipe.Neutral_Stoutness > 0))) ? Math.Round(pipe.Pressure_Calced, 2).ToString() : "-") + separator + normRep.get3331_4229Part() + separator);
                        // The hydro-test row appears only for the pnae and pnae2021 norms.
                        if (pipe.Norm.Equals(Norms.pnae) || pipe.Norm.Equals(Norms.pnae2021))
                        {
                            // The test pressure is shown only when MatIsInBase finds the material
                            // for the norm's name. Otherwise the cell is "-". The "f2" format
                            // keeps two decimals, so 12.3 prints as "12.30".
                            retList.Add(PdfReport.phidro_dop + PdfReport.nomore + separator + (FormElemPanels.matbaseSql.MatIsInBase(pipe.Mat, pipe.Norm.ToString()) ? String.Format("{0:f2}", Math.Round(pipe.Pressure_HTest, 2)) : "-") + separator + "п.177 НП-089" + separator);
                        }
                    }
                }
                else
                if (pipe.Pressure_Calced > 0)
                {
                    // This header ends with a separator, unlike the header in the branch above.
                    retList.Add(PdfReport.param + separator + PdfReport.val + separator + PdfReport.comment + separator);
                    // With no calculated thickness, the required thickness shows "-" while the
                    // allowance sum C is still printed.
                    retList.Add(PdfReport.sr + " s<SUB>r</SUB>" + PdfReport.lenun + separator + "-" + separator + normRep.get3311_4221Part() + separator);
                    retList.Add(PdfReport.Csum + separator + Math.Round(pipe.C, 2) + separator + normRep.get155_413Patr() + separator);
                    retList.Add((pipe.Norm != Norms.rd ? PdfReport.sr_c2 : PdfReport.src2RD) + " s<SUB>r</SUB> + c<SUB>2</SUB>" + PdfReport.lenun + PdfReport.noless + separator + "-" + separator + normRep.get3311_4212Part() + separator);
                    retList.Add(PdfReport.sn + "s<SUB>r</SUB> + c" + PdfReport.lenun + PdfReport.noless + separator + "-" + separator + normRep.get3311_4212Part() + separator);
                    // Unlike the branch above, Main_C_Tech is subtracted and the ratio is rounded
                    // to 2 places for both Pipe and Elbow.
                    var sdivd = Math.Round((pipe.Main_Stoutness - pipe.Main_CT - pipe.Main_C_Tech - pipe.CCOR) / pipe.Main_Diameter, 2);
                    // The same "-" and 0.25 rules apply. The ratio is printed as already rounded,
                    // without a second Math.Round.
                    retList.Add(PdfReport.pipesdivd + separator + (sdivd > 0 ? (sdivd > 0.25 ? sdivd + "> 0,25" : sdivd + " ≤ 0,25") : "-") + separator + normRep.get3311_4221Part() + separator);
                    if (pipe.Norm == Norms.rd) retList.Add(PdfReport.s3313 + separator + Math.Max(pipe.Manuf_Stoutness, pipe.Used_Stoutness) + separator + normRep.get3313rdPart() + separator);
                    retList.Add(PdfReport.skdop + "s<SUB>" + PdfReport.kdop + "</SUB>" + PdfReport.lenun + PdfReport.noless + separator + (pipe.Skdop > 0 ? pipe.Skdop.ToString() : "-") + separator + normRep.get3314_4228_skPart() + separator);
                    if (pipe is Pipe)
                    {
                        // In check mode the allowable pressure is printed unconditionally, in "f2"
                        // format.
                        retList.Add((pipe.Norm != Norms.rd ? PdfReport.pdop : PdfReport.pdopRD) + PdfReport.nomore + separator + String.Format("{0:f2}", Math.Round(pipe.Pressure_Calced, 2)) + separator + normRep.get3331_4229Part() + separator);
                        if (pipe.Norm.Equals(Norms.pnae) || pipe.Norm.Equals(Norms.pnae2021))
                        {
                            // Same material-base gate as in the branch above.
                            retList.Add(PdfReport.phidro_dop + PdfReport.nomore + separator + (FormElemPanels.matbaseSql.MatIsInBase(pipe.Mat, pipe.Norm.ToString()) ? String.Format("{0:f2}", Math.Round(pipe.Pressure_HTest, 2)) : "-") + separator + "п.177 НП-089" + separator);
                        }
                    }
                }
            }
            else if (pipe is Pipe && pipe.isEN())
            {
                // An EN pipe gets a short table of three values after the header.
                retList.Add(PdfReport.param + separator + PdfReport.val + separator + PdfReport.comment + separator);
                // The analysed thickness e_a is Main_Stoutness minus Main_CT, Main_C_Tech and
                // CCOR. For example, 10 - 0.5 - 0.5 - 1 = 8.
                retList.Add(PdfReport.eaENp + "e<SUB>a</SUB>" + PdfReport.lenun + separator + Math.Round(pipe.Main_Stoutness - pipe.Main_CT - pipe.Main_C_Tech - pipe.CCOR, 2) + separator + "п.4.3" + separator);
                // The required thickness e is the calculated Main_Stoutness_Calced.
                retList.Add(PdfReport.scalcEN + "e" + PdfReport.lenun + separator + Math.Round(pipe.Main_Stoutness_Calced, 2) + separator + "п.6.1" + separator);
                // The allowable pressure is printed in "f2" format.
                retList.Add(PdfReport.pdopEN + separator + String.Format("{0:f2}", Math.Round(pipe.Pressure_Calced, 2)) + separator + "???" + separator);
            }
            else if (pipe is Elbow && pipe.isEN())
            {
                //ПР.4.5.9-3	Формулы расчета напорных трубопроводов с изгибом/отводом, выполненным холодным гибом (отгибом)
                retList.Add(PdfReport.param + separator + PdfReport.val + separator + PdfReport.comment + separator);
                // The first EN elbow row shows AllowOval rounded to two places, with
                // PdfReport.EN741 as its reference.
                retList.Add(PdfReport.UEN + separator + Math.Round(pipe.AllowOval, 2) + separator + PdfReport.EN741 + separator);
                // Sr is shown for the EN elbow with the fixed clause "п.6.1".
                retList.Add(PdfReport.SrEN + separator + Math.Round(pipe.Sr, 2) + separator + "п.6.1" + separator);
                // This row has a blank value cell and acts as a heading for the two rows after it,
                // which split the analysed thickness into extrados and intrados parts.
                retList.Add(PdfReport.eaEN + PdfReport.lenun + separator + " " + separator + "п.6.1" + separator);
                // Outer_Stoutness minus Outer_C_Tech, Main_CT and CCOR, printed without rounding.
                retList.Add(PdfReport.onext + "e<SUB>a,ext </SUB>" + separator + (pipe.Outer_Stoutness - pipe.Outer_C_Tech - pipe.Main_CT - pipe.CCOR) + separator + "п.4.3" + separator);
                // Same as the row above, but for the inner side with Inner_C_Tech.
                retList.Add(PdfReport.onint + "e<SUB>a,int </SUB>" + separator + (pipe.Inner_Stoutness - pipe.Inner_C_Tech - pipe.Main_CT - pipe.CCOR) + separator + "п.4.3" + separator);

                // A second heading row, with blank value and clause cells, for the two calculated
                // thicknesses below.
                retList.Add(PdfReport.scalcEN + PdfReport.lenun + separator + " " + separator + separator);
                // The outer calculated thickness, rounded to two places.
                retList.Add(PdfReport.onext + "e<SUB>ext </SUB>" + separator + Math.Round(pipe.Outer_Stoutness_Calced, 2) + separator + "п.6.2.3.1" + separator);
                // The inner calculated thickness, rounded to two places.
                retList.Add(PdfReport.onint + "e<SUB>int </SUB>" + separator + Math.Round(pipe.Inner_Stoutness_Calced, 2) + separator + "п.6.2.3.1" + separator);
                // Allowable pressure for the EN elbow, in "f2" format.
                retList.Add(PdfReport.pdopEN + separator + String.Format("{0:f2}", Math.Round(pipe.Pressure_Calced, 2)) + separator + "???" + separator);

            }
            else if (pipe is Reducer && pipe.isEN())
            {
                // An EN reducer lists its thicknesses, allowances and lengths after the header.
                retList.Add(PdfReport.param + separator + PdfReport.val + separator + PdfReport.comment + separator);
                // The e_j row prints Neutral_C_Tech. In this branch the C_Tech properties are
                // printed under thickness labels.
                retList.Add(PdfReport.redEn_ej + "e<SUB>j</SUB>" + PdfReport.lenun + separator + Math.Round(pipe.Neutral_C_Tech, 2) + separator + "6.4.6-2" + separator);
                // The e_cyl row prints Inner_C_Tech.
                retList.Add(PdfReport.redEn_ecyl + "e<SUB>cyl</SUB>" + PdfReport.lenun + separator + Math.Round(pipe.Inner_C_Tech, 2) + separator + "п.6.1" + separator);
                // The e_con row prints Outer_C_Tech.
                retList.Add(PdfReport.redEn_econ + "e<SUB>con</SUB>" + PdfReport.lenun + separator + Math.Round(pipe.Outer_C_Tech, 2) + separator + "п.6.4.4" + separator);
                // e_1a is Main_Stoutness_Calced.
                retList.Add(PdfReport.redEn_e1a + "e<SUB>1a</SUB>" + PdfReport.lenun + separator + Math.Round(pipe.Main_Stoutness_Calced, 2) + separator + "п.6.4.6.2" + separator);
                // e_2a is Cone_Stoutness_Calced.
                retList.Add(PdfReport.srred + "e<SUB>2a</SUB>" + PdfReport.lenun + separator + Math.Round(pipe.Cone_Stoutness_Calced, 2) + separator + "п.6.4.6.2" + separator);
                // The c row is Main_CT plus CCOR.
                retList.Add(PdfReport.redEn_c + PdfReport.lenun + separator + Math.Round(pipe.Main_CT + pipe.CCOR, 2) + separator + "4.3-3 .. 4.3-5" + separator);
                // The c_cyl row is Main_C_Tech plus CCOR.
                retList.Add(PdfReport.redEn_ccyl + PdfReport.lenun + separator + Math.Round(pipe.Main_C_Tech + pipe.CCOR, 2) + separator + "4.3-3 .. 4.3-5" + separator);

                // l1 is the square root of (diameter × e1a), using (D - e) when Dinchecked is
                // false and (Din + e) when it is true. Example: D 200 and e 5 give sqrt(195 × 5) =
                // sqrt(975) ≈ 31.22. A negative product makes Math.Sqrt return NaN.
                var l1 = !pipe.Dinchecked ? Math.Sqrt((pipe.Main_Diameter - pipe.Main_Stoutness_Calced) * pipe.Main_Stoutness_Calced) : Math.Sqrt((pipe.Inner_Diameter + pipe.Main_Stoutness_Calced) * pipe.Main_Stoutness_Calced);
                // l2 uses the cone thickness and divides by the cosine of Alpha, which is
                // converted from degrees to radians. Example: D 200, e 6 and Alpha 30 give
                // sqrt(194 × 6 / 0.866) ≈ sqrt(1344.07) ≈ 36.66.
                var l2 = !pipe.Dinchecked ? Math.Sqrt((pipe.Main_Diameter - pipe.Cone_Stoutness_Calced) * pipe.Cone_Stoutness_Calced / Math.Cos(Math.PI * pipe.Alpha / 180.0)) : Math.Sqrt((pipe.Inner_Diameter + pipe.Cone_Stoutness_Calced) * pipe.Cone_Stoutness_Calced / Math.Cos(Math.PI * pipe.Alpha / 180.0));
                // l1 and l2 are shown rounded. The unrounded values feed the 1.4 multiples below.
                retList.Add("l<SUB>1</SUB>" + PdfReport.lenun + separator + Math.Round(l1, 2) + separator + "6.4.5‐1" + separator);
                retList.Add("l<SUB>2</SUB>" + PdfReport.lenun + separator + Math.Round(l2, 2) + separator + "6.4.5‐2" + separator);
                // 1.4 × l1. For example, 31.22499 × 1.4 = 43.71499, which prints as 43.71.
                retList.Add(PdfReport.redEn_1a + "<SUB>1a</SUB>" + PdfReport.lenun + separator + Math.Round(l1 * 1.4, 2) + separator + "п.6.4.5" + separator);
                // 1.4 × l2, rounded the same way.
                retList.Add(PdfReport.redEn_2a + "<SUB>2a</SUB>" + PdfReport.lenun + separator + Math.Round(l2 * 1.4, 2) + separator + "п.6.4.5" + separator);
                // This row always uses the pdop label, with no rd variant, and a fixed clause.
                retList.Add(PdfReport.pdop + PdfReport.nomore + separator + String.Format("{0:f2}", Math.Round(pipe.Pressure_Calced, 2)) + separator + "6.4.4‐3" + separator);
            }
            else if (pipe is Reducer && !pipe.isEN())
            {
                // For a non-EN reducer the wall ratio is divided by Inner_Diameter, not
                // Main_Diameter. This value drives the geometry rows for each norm further down.
                double sdivd = Math.Round((pipe.Main_Stoutness - pipe.Main_CT - pipe.Main_C_Tech - pipe.CCOR) / pipe.Inner_Diameter, 2);
                // A non-EN reducer gets this header even when nothing was calculated, so the list
                // here is never empty.
                retList.Add(PdfReport.param + separator + PdfReport.val + separator + PdfReport.comment + separator);
                // The cast reads the same Main_Stoutness_Calced property through the Reducer type.
                // A positive value selects the full thickness report.
                if ((pipe as Reducer).Main_Stoutness_Calced > 0)
                {
                    // Sr is shown with its norm-dependent clause.
                    retList.Add(PdfReport.srred + "s<SUB>r</SUB>" + PdfReport.lenun + separator + Math.Round(pipe.Sr, 2) + separator + normRep.get3411_4211Part() + separator);
                    // The s_r + c_2 row shows Sdop. Its clause comes from a getter that receives
                    // the reducer itself.
                    retList.Add((pipe.Norm != Norms.rd ? PdfReport.sr_c2 : PdfReport.src2RD) + " s<SUB>r</SUB> + c<SUB>2</SUB>" + PdfReport.lenun + PdfReport.noless + separator + Math.Round(pipe.Sdop, 2) + separator + normRep.get153_3413_4212Part(pipe as Reducer) + separator);
                    retList.Add(PdfReport.Csum + separator + Math.Round(pipe.C, 2) + separator + normRep.get155_413Patr() + separator);
                    // The s_r + c row shows the calculated thickness itself, not a sum computed
                    // here.
                    retList.Add(PdfReport.sn + "s<SUB>r</SUB> + c" + PdfReport.lenun + PdfReport.noless + separator + Math.Round((pipe as Reducer).Main_Stoutness_Calced, 2) + separator + normRep.get3411_4212Part() + separator);

                    // The allowable pressure is printed only when a nominal Main_Stoutness is
                    // given.
                    if (pipe.Main_Stoutness > 0)
                    {
                        retList.Add((pipe.Norm != Norms.rd ? PdfReport.pdop : PdfReport.pdopRD) + PdfReport.nomore + separator + String.Format("{0:f2}", Math.Round(pipe.Pressure_Calced, 2)) + separator + normRep.get3421_4213Part() + separator);
                    }
                }

                else
                if ((pipe as Reducer).Main_Stoutness_Calced <= 0 && pipe.Pressure_Calced > 0)
                {
                    retList.Add(PdfReport.srred + "s<SUB>r</SUB>" + PdfReport.lenun + separator + "-" + separator + normRep.get3411_4211Part() + separator);
                    retList.Add((pipe.Norm != Norms.rd ? PdfReport.sr_c2 : PdfReport.src2RD) + " s<SUB>r</SUB> + c<SUB>2</SUB>" + PdfReport.lenun + PdfReport.noless + separator + "-" + separator + normRep.get3311_4212Part() + separator);
                    retList.Add(PdfReport.Csum + separator + Math.Round(pipe.C, 2) + separator + normRep.get155_413Patr() + separator);
                    retList.Add(PdfReport.sn + "s<SUB>r</SUB> + c" + PdfReport.lenun + PdfReport.noless + separator + "-" + separator + normRep.get3311_4212Part() + separator);
                    // In check mode the pressure row is printed without the Main_Stoutness test.
                    retList.Add((pipe.Norm != Norms.rd ? PdfReport.pdop : PdfReport.pdopRD) + PdfReport.nomore + separator + String.Format("{0:f2}", Math.Round(pipe.Pressure_Calced, 2)) + separator + normRep.get3421_4213Part() + separator);
                }

                // The hydro-test row is added under pnae and pnae2021, whichever thickness branch
                // ran.
                if (pipe.Norm.Equals(Norms.pnae) || pipe.Norm.Equals(Norms.pnae2021))
                {
                    retList.Add(PdfReport.phidro_dop + PdfReport.nomore + separator + (FormElemPanels.matbaseSql.MatIsInBase(pipe.Mat, pipe.Norm.ToString()) ? String.Format("{0:f2}", Math.Round(pipe.Pressure_HTest, 2)) : "-") + separator + "п.177 НП-089" + separator);
                }
                // Under pnae, the sdivd row has three bands. Below 0.005 and above 0.1 print the
                // value with the bound it breaks, and anything else prints as inside the range.
                // For example, 0.05 gives "0.005 ≤ 0.05 ≤ 0.1".
                if (pipe.Norm == Norms.pnae)
                {
                    // nakidka holds the single clause reference shared by all geometry rows of
                    // this norm.
                    string nakidka = "п.4.2.1.1";
                    if (sdivd < 0.005)
                    {
                        retList.Add(PdfReport.redsdivDa + separator + sdivd.ToString() + " < 0.005" + separator + nakidka + separator);
                    }
                    else if (sdivd > 0.1)
                    {
                        retList.Add(PdfReport.redsdivDa + separator + sdivd.ToString() + " > 0.1" + separator + nakidka + separator);
                    }
                    else
                    {
                        retList.Add(PdfReport.redsdivDa + separator + "0.005 ≤ " + sdivd.ToString() + " ≤ 0.1" + separator + nakidka + separator);
                    }

                    // The unrounded MinTaperDiameter / Inner_Diameter is compared with D0divD, and
                    // both are printed rounded to two places. For example, 150/200 = 0.75 against
                    // 0.6 gives "0.75 > 0.6".
                    retList.Add(PdfReport.redDadivD + separator + (pipe.MinTaperDiameter / pipe.Inner_Diameter > pipe.D0divD ?
                            Math.Round(pipe.MinTaperDiameter / pipe.Inner_Diameter, 2).ToString() + " > " : Math.Round(pipe.MinTaperDiameter / pipe.Inner_Diameter, 2).ToString() + " ≤ ") +
                            Math.Round(pipe.D0divD, 2).ToString() + separator + nakidka + separator);
                    // The cone angle is compared with 45 degrees and printed as given.
                    retList.Add(PdfReport.redalp + separator + (pipe.Alpha > 45 ? pipe.Alpha.ToString() + "˚ > 45˚" : pipe.Alpha.ToString() + "˚ ≤ 45˚") + separator + nakidka + separator);
                }
                else if (pipe.Norm == Norms.pnae2021)
                {
                    // pnae2021 uses clause "п.5.1.3". Its tests combine sdivd with Alpha and are
                    // tried in order.
                    string nakidka = "п.5.1.3";
                    // Below 0.002 only the sdivd row is added, and the angle row is skipped.
                    if (sdivd < 0.002)
                    {
                        retList.Add(PdfReport.redsdivDa + separator + sdivd.ToString() + " < 0.002" + separator + nakidka + separator);
                    }
                    else
                    {
                        // Tried first: sdivd above 0.01 with Alpha above 60. For example, 0.05 and
                        // 70 match here.
                        if (sdivd > 0.01 && pipe.Alpha > 60)
                        {
                            retList.Add(PdfReport.redsdivDa + separator + sdivd.ToString() + " > 0.01" + separator + nakidka + separator);
                            retList.Add(PdfReport.redalp + separator + pipe.Alpha.ToString() + "˚ > 60˚" + separator + nakidka + separator);
                        }
                        else if (sdivd > 0.1 && pipe.Alpha > 45)
                        {
                            retList.Add(PdfReport.redsdivDa + separator + sdivd.ToString() + " > 0.1" + separator + nakidka + separator);
                            retList.Add(PdfReport.redalp + separator + pipe.Alpha.ToString() + "˚ > 45˚" + separator + nakidka + separator);

                        }
                        else
                        {
                            // The remaining cases are grouped by angle alone. If Alpha is above 60
                            // and sdivd is no more than 0.01, for example 0.005 and 70, neither
                            // inner test matches and no sdivd or angle row is added.
                            if (pipe.Alpha <= 45)
                            {
                                retList.Add(PdfReport.redsdivDa + separator + "0.002 ≤" + sdivd.ToString() + "≤ 0.1" + separator + nakidka + separator);
                                retList.Add(PdfReport.redalp + separator + pipe.Alpha.ToString() + "≤ 45˚" + separator + nakidka + separator);
                            }
                            else if (pipe.Alpha <= 60)
                            {
                                retList.Add(PdfReport.redsdivDa + separator + "0.002 ≤" + sdivd.ToString() + "≤ 0.01" + separator + nakidka + separator);
                                retList.Add(PdfReport.redalp + separator + pipe.Alpha.ToString() + "≤ 60˚" + separator + nakidka + separator);
                            }


                        }
                    }
                    // The diameter-ratio row is added for every pnae2021 reducer, using the same
                    // comparison as under pnae.
                    retList.Add(PdfReport.redDadivD + separator + (pipe.MinTaperDiameter / pipe.Inner_Diameter > pipe.D0divD ?
                            Math.Round(pipe.MinTaperDiameter / pipe.Inner_Diameter, 2).ToString() + " > " : Math.Round(pipe.MinTaperDiameter / pipe.Inner_Diameter, 2).ToString() + " ≤ ") +
                            Math.Round(pipe.D0divD, 2).ToString() + separator + nakidka + separator);
                }
                else if (pipe.Norm == Norms.rd)
                {
                    // Under rd the angle decides which rows follow.
                    string nakidka = "п.3.4.1.1";
                    // Above 45 degrees the angle row is printed, and the sdivd and diameter-ratio
                    // rows show "-".
                    if (pipe.Alpha > 45)
                    {
                        retList.Add(PdfReport.redalp + separator + pipe.Alpha.ToString() + "˚ > 45˚" + separator + nakidka + separator);
                        retList.Add(PdfReport.redsdivDa + separator + "-" + separator + nakidka + separator);
                        retList.Add(PdfReport.redDadivD + separator + "-" + separator + nakidka + separator);
                    }
                    else
                    {
                        // For angles in (0, 15] the sdivd range is 0.003 to 0.35. An Alpha of zero
                        // or less adds no rows in this block.
                        if (pipe.Alpha > 0 && pipe.Alpha <= 15)
                        {
                            retList.Add(PdfReport.redalp + separator + pipe.Alpha.ToString() + "˚ ≤ 45˚" + separator + nakidka + separator);
                            // A non-positive sdivd returns the list at once, so the angle row is
                            // the last one. This is the same list the end of the method would
                            // return.
                            if (sdivd <= 0)
                            {
                                return retList;
                            }
                            else if (sdivd >= 0.003 && sdivd <= 0.35)
                            {
                                retList.Add(PdfReport.redsdivDa + separator + "0,003 ≤ " + sdivd.ToString() + " ≤ 0,35" + separator + nakidka + separator);
                            }
                            else
                            {
                                // Out-of-range values print with the bound they break. For
                                // example, 0.4 gives "0.4 > 0,35" and 0.002 gives "0.002 < 0,003".
                                retList.Add(PdfReport.redsdivDa + separator + (sdivd > 0.35 ? sdivd.ToString() + " > 0,35" : sdivd.ToString() + " < 0,003") + separator + nakidka + separator);
                            }
                            // In this angle band the diameter-ratio row is always "-".
                            retList.Add(PdfReport.redDadivD + separator + "-" + separator + nakidka + separator);
                        }

                        else if (pipe.Alpha > 15 && pipe.Alpha <= 45)
                        {
                            // For angles in (15, 45] the sdivd range narrows to 0.003 to 0.15.
                            retList.Add(PdfReport.redalp + separator + pipe.Alpha.ToString() + "˚ ≤ 45˚" + separator + nakidka + separator);
                            if (sdivd <= 0)
                            {
                                // The same early return applies as in the band above.
                                return retList;
                            }
                            else if (sdivd >= 0.003 && sdivd <= 0.15)
                            {
                                retList.Add(PdfReport.redsdivDa + separator + "0,003 ≤ " + sdivd.ToString() + " ≤ 0,15" + separator + nakidka + separator);
                            }
                            else
                            {
                                // For example, 0.2 gives "0.2 > 0,15".
                                retList.Add(PdfReport.redsdivDa + separator + (sdivd > 0.15 ? sdivd.ToString() + " > 0,15" : sdivd.ToString() + " < 0,003") + separator + nakidka + separator);
                            }
                            // Only this band compares MinTaperDiameter / Inner_Diameter with
                            // D0divD.
                            retList.Add(PdfReport.redDadivD + separator + (pipe.MinTaperDiameter / pipe.Inner_Diameter > pipe.D0divD ?
                            Math.Round(pipe.MinTaperDiameter / pipe.Inner_Diameter, 2).ToString() + " > " : Math.Round(pipe.MinTaperDiameter / pipe.Inner_Diameter, 2).ToString() + " ≤ ") +
                            Math.Round(pipe.D0divD, 2).ToString() + separator + nakidka + separator);
                        }
                    }
                }
            }
            else if (pipe is Tee && !pipe.isEN())
            {
                //ПР.4.5.9-1	Расчет напорных и неналорных тройниковых трубопроводов
                retList.Add(PdfReport.param + separator + PdfReport.val + separator + PdfReport.comment + separator);
                // The first non-EN tee rows show S0 and Sr, then the run-pipe wall ratio.
                retList.Add(PdfReport.teeS0 + PdfReport.lenun + separator + Math.Round(pipe.S0, 2) + separator + "4.3.1.12" + separator);
                retList.Add(PdfReport.teeSr + PdfReport.lenun + separator + Math.Round(pipe.Sr, 2) + separator + normRep.get3311_4221Part() + separator);
                // The run-pipe ratio uses Main_Diameter and the same 0.25 rule as for pipes.
                var sdivd = Math.Round((pipe.Main_Stoutness - pipe.Main_CT - pipe.Main_C_Tech - pipe.CCOR) / pipe.Main_Diameter, 2);
                retList.Add(PdfReport.sdivDa + "(s - c)/D<SUB>a</SUB>" + separator + (sdivd > 0 ? (sdivd > 0.25 ? sdivd + "> 0,25" : sdivd + " ≤ 0,25") : "-") + separator + normRep.get3311_4221Part() + separator);
                // Values from teec print "-" when teec is null. The j0 coefficient keeps four
                // decimals.
                retList.Add(PdfReport.teeFid + separator + (pipe.teec != null ? Math.Round(pipe.teec.j0, 4).ToString() : "-") + separator + normRep.get4351_4314Part() + separator);
                // If TeePipeDin is false, the clause is the fixed rd text; otherwise it comes from
                // the norm getter.
                retList.Add(PdfReport.teed0 + PdfReport.lenun + separator + (pipe.teec != null ? Math.Round(pipe.teec.d0max, 2).ToString() : "-") + separator + (!pipe.TeePipeDin ? "4.3.5.1 РД" : normRep.get4351_4314Part()) + separator);
                retList.Add(PdfReport.tees0s + PdfReport.lenun + separator + (pipe.teec != null ? Math.Round(pipe.teec.Ss0, 2).ToString() : "-") + separator + "4.3.1.12" + separator);
                retList.Add(PdfReport.ssr + "s<SUB>r</SUB>" + PdfReport.lenun + separator + (pipe.teec != null ? Math.Round(pipe.teec.Srs, 2).ToString() : "-") + separator + normRep.get3311_4221Part() + separator);

                // sdivd is reused for the branch: Branch_stoutness minus Branch_CT, Branch_C_Tech
                // and CCORS, divided by Branch_diameter.
                sdivd = Math.Round((pipe.Branch_stoutness - pipe.Branch_CT - pipe.Branch_C_Tech - pipe.CCORS) / pipe.Branch_diameter, 2);
                retList.Add(PdfReport.sbdivdab + separator + (sdivd > 0 ? (sdivd > 0.25 ? sdivd + "> 0,25" : sdivd + " ≤ 0,25") : "-") + separator + normRep.get3311_4221Part() + separator);
                // As in the rows around it, a missing teec shows "-".
                retList.Add((!pipe.Norm.Equals(Norms.rd) ? PdfReport.teeFi_d : PdfReport.teeFi_0d) + separator + (pipe.teec != null ? Math.Round(pipe.teec.jd, 4).ToString() : "-") + separator + normRep.get4322_4313Part() + separator);
                // pnae norms add two ratios against the bore, computed as Main_Diameter minus
                // twice Main_Stoutness.
                if (pipe.Norm == Norms.pnae || pipe.Norm == Norms.pnae2021)
                {
                    // Example: D 219 and s 10 give a bore of 199, so a Hole of 100 gives 0.50,
                    // which prints as "≤ 1".
                    double lengthRatio = Math.Round(pipe.Hole / (pipe.Main_Diameter - 2 * pipe.Main_Stoutness), 2);
                    // With the same numbers, 10 / 199 rounds to 0.05, which prints as "≤ 0,1".
                    double stoutnessToBore = Math.Round(pipe.Main_Stoutness / (pipe.Main_Diameter - 2 * pipe.Main_Stoutness), 2);
                    retList.Add(PdfReport.holedivDa + separator + (lengthRatio > 1 ? lengthRatio + " > 1" : lengthRatio + " ≤ 1") + separator + "4.3.1.15" + separator);
                    retList.Add(PdfReport.sdivD + separator + (stoutnessToBore > 0.1 ? stoutnessToBore + " > 0,1" : stoutnessToBore + " ≤ 0,1") + separator + "п.4.3.1.15" + separator);
                }
                else if (pipe.Norm == Norms.rd)
                {
                    // Under rd the larger of Manuf_Stoutness and Used_Stoutness is shown for the
                    // run pipe.
                    retList.Add(PdfReport.tees3313 + separator + Math.Max(pipe.Manuf_Stoutness, pipe.Used_Stoutness) + separator + "п.3.3.1.3");
                    // For the branch the larger stoutness is shown only when Branch_stoutness is
                    // positive; otherwise the cell is "-".
                    retList.Add(PdfReport.teess3313 + separator + (pipe.Branch_stoutness > 0 ? Math.Max(pipe.Used_BrStoutness, pipe.Manuf_BrStoutness).ToString() : "-") + separator + "п.3.3.1.3");
                    // A note row with an empty value is added when Mat_Type is "CS", matched
                    // without case, and Temperature exceeds 350.
                    if (pipe.Mat_Type.Equals("CS", StringComparison.OrdinalIgnoreCase) && pipe.Temperature > 350)
                    {
                        retList.Add(PdfReport.tee4387 + separator + string.Empty + separator + "п. 4.3.8.7");
                    }
                }
                // Each area and length row needs a non-null teec and, where tested, a positive
                // field. Otherwise the cell is "-". These rows keep three decimals.
                retList.Add(PdfReport.teeHr + PdfReport.lenun + PdfReport.nomore + separator + (pipe.teec != null && pipe.teec.hsr > 0 ? Math.Round(pipe.teec.hsr, 3).ToString() : "-") + separator + normRep.get4363_43111Part() + separator);
                retList.Add(PdfReport.teeAs + PdfReport.lenun + "<SUP>2</SUP>" + separator + (pipe.teec != null && pipe.teec.Fs > 0 ? Math.Round(pipe.teec.Fs, 3).ToString() : "-") + separator + normRep.get__43110Part() + separator);
                retList.Add(PdfReport.teeFs1 + PdfReport.lenun + "<SUP>2</SUP>" + separator + (pipe.teec != null && pipe.teec.Fs1 > 0 ? Math.Round(pipe.teec.As, 3).ToString() : "-") + separator + normRep.get4363_4319Part() + separator);
                retList.Add(PdfReport.teebr + PdfReport.lenun + PdfReport.nomore + separator + (pipe.teec != null && pipe.teec.bnr > 0 ? Math.Round(pipe.teec.bnr, 3).ToString() : "-") + separator + normRep.get4363_43113Part() + separator);
                // The An and An1 rows are gated on bnr being positive, not on their own values.
                retList.Add(PdfReport.teeAn + PdfReport.lenun + "<SUP>2</SUP>" + separator + (pipe.teec != null && pipe.teec.bnr > 0 ? Math.Round(pipe.teec.An, 3).ToString() : "-") + separator + normRep.get__43111Part() + separator);
                retList.Add(PdfReport.teeAn1 + PdfReport.lenun + "<SUP>2</SUP>" + separator + (pipe.teec != null && pipe.teec.bnr > 0 ? Math.Round(pipe.teec.An1, 3).ToString() : "-") + separator + normRep.get4363_4319Part() + separator);
                // The sum of Awn and Aws is shown as one value.
                retList.Add(PdfReport.teeAw + PdfReport.lenun + "<SUP>2</SUP>" + separator + (pipe.teec != null ? Math.Round(pipe.teec.Awn + pipe.teec.Aws, 3).ToString() : "-") + separator + normRep.get__43114Part() + separator);
                // The total sums As, An1, Awn and Aws from teec.
                retList.Add(PdfReport.teeAsum + PdfReport.lenun + "<SUP>2</SUP>" + separator + (pipe.teec != null ? Math.Round(pipe.teec.As + pipe.teec.An1 + pipe.teec.Awn + pipe.teec.Aws, 3).ToString() : "-") + separator + normRep.get4363_4315Part() + separator);
                // The minimum area is (Hole - d0max) × S0, all taken from pipe and teec.
                retList.Add(PdfReport.teeAmin + PdfReport.lenun + "<SUP>2</SUP>" + separator + (pipe.teec != null ? Math.Round((pipe.Hole - pipe.teec.d0max) * pipe.teec.S0, 3).ToString() : "-") + separator + normRep.get4363_4316Part() + separator);
                // A missing teec again shows "-".
                retList.Add((!pipe.Norm.Equals(Norms.rd) ? PdfReport.teeFi_c : PdfReport.teeFi_0c) + separator + (pipe.teec != null ? Math.Round(pipe.teec.jc, 4).ToString() : "-") + separator + normRep.get4323_4317Part() + separator);
                // The main pressure is rounded to three places, with a label that depends on rd.
                retList.Add((!pipe.Norm.Equals(Norms.rd) ? PdfReport.teePNAEp : PdfReport.teeRDp) + PdfReport.pressun + separator + Math.Round(pipe.Pressure_Calced, 3) + separator + normRep.get4363_4229Part() + separator);
                // The branch pressure is shown only when positive.
                retList.Add((!pipe.Norm.Equals(Norms.rd) ? PdfReport.teePNAEps : PdfReport.teeRDps) + PdfReport.pressun + separator + (pipe.Branch_Pressure_Calced > 0 ? Math.Round(pipe.Branch_Pressure_Calced, 3).ToString() : "-") + separator + normRep.get3311_4213Part() + separator);
                if (pipe.Norm.Equals(Norms.pnae) || pipe.Norm.Equals(Norms.pnae2021))
                {
                    // The hydro-test row for tees also appends the pressure unit to the label.
                    retList.Add(PdfReport.phidro_dop + PdfReport.pressun + PdfReport.nomore + separator + (FormElemPanels.matbaseSql.MatIsInBase(pipe.Mat, pipe.Norm.ToString()) ? String.Format("{0:f2}", Math.Round(pipe.Pressure_HTest, 2)) : "-") + separator + "п.177 НП-089" + separator);
                }

            }
            else if (pipe is Tee && pipe.Norm.Equals(Norms.en))
            {
                // EN tees take every value from Tee methods, which are called again for each row
                // that needs them. The clause cells hold "?".
                Tee tee = pipe as Tee;
                retList.Add(PdfReport.param + separator + PdfReport.val + separator + PdfReport.comment + separator);
                retList.Add("Анализируемая толщина корпуса e<SUB>as</SUB>" + PdfReport.lenun + separator + Math.Round(tee.eaThkS(), 2) + separator + "?" + separator);
                retList.Add("Анализируемая толщина штуцера e<SUB>ab</SUB>" + PdfReport.lenun + separator + Math.Round(tee.eaThkB(), 2) + separator + "?" + separator);
                retList.Add("Анализируемая толщина накладки e<SUB>ap</SUB>" + PdfReport.lenun + separator + Math.Round(tee.eaThkPad(), 2) + separator + "?" + separator);
                retList.Add("Внутренний диаметр трубы D<SUB>i</SUB>" + PdfReport.lenun + separator + Math.Round(tee.DIS(), 2) + separator + "?" + separator);
                retList.Add("Внутренний диаметр штуцера  d<SUB>i</SUB>" + PdfReport.lenun + separator + Math.Round(tee.DIB(), 2) + separator + "?" + separator);
                // The diameter ratio from ratioDI uses the reducer's redDadivD label.
                retList.Add(PdfReport.redDadivD + separator + Math.Round(tee.ratioDI(), 2) + separator + "?" + separator);
                retList.Add("Отношение толщин" + separator + Math.Round(tee.ratioThk(), 2) + separator + "?" + separator);
                retList.Add("Эквивалентный диаметр трубы Deq<SUB>s</SUB>" + PdfReport.lenun + separator + Math.Round(tee.DegS(), 2) + separator + "?" + separator);
                retList.Add("Эквивалентный диаметр штуцера Deq<SUB>b</SUB>" + PdfReport.lenun + separator + Math.Round(tee.DegB(), 2) + separator + "?" + separator);
                // The pad rows are added only when both pad thickness and pad width are positive.
                if (tee.Pad_stoutness > 0 && tee.Pad_width > 0)
                {
                    retList.Add("Условия использования тройника с накладкой:" + separator + separator + separator);
                    // The inner-diameter ratio is DIB divided by DIS. For example, 60/100 = 0.6.
                    retList.Add("- соотношение внутренних диаметров" + separator + Math.Round(tee.DIB() / tee.DIS(), 2) + separator + "?" + separator);
                    string workConditions = string.Empty;
                    // Up to 20 degrees the pressure limit is 7.
                    if (tee.Temperature <= 20)
                    {
                        workConditions = tee.Pressure <= 7 ? "pc<=7МПа" : "pc>7МПа";
                    }
                    else if (tee.Temperature > 20 && tee.Temperature <= 300)
                    {
                        // Between 20 and 300 degrees the limit falls linearly, as -5·(T - 20)/280
                        // + 7. At T 160 this gives -2.5 + 7 = 4.5, and at T 300 it gives 2.
                        workConditions = tee.Pressure <= -5 * (tee.Temperature - 20) / 280 + 7 ? "pc<=-5*(tc-20)/280+7 МПа" : "pc>-5*(tc-20)/280+7 МПа";
                    }
                    else
                    {
                        // Above 300 degrees a fixed text is shown and the pressure is not tested.
                        workConditions = "tc > 300°С";
                    }
                    retList.Add("- рабочие параметры" + separator + workConditions + separator + "?" + separator);
                }
                // The opening limit is 0.14 × sqrt(DegS × eaThkS). For example, DegS 200 and
                // eaThkS 8 give 0.14 × 40 = 5.6.
                double reinforceLimit = 0.14 * Math.Sqrt(tee.DegS() * tee.eaThkS());
                // The label, in bold markup, and the comparison text both depend on DIB against
                // the limit. A DIB of 50 against 5.6 gives the second label and "50=>5.6", with
                // both numbers unrounded.
                retList.Add("<B>" + (tee.DIB() < reinforceLimit ? "Отверстие не нуждается в укреплении" : "Есть необходимость укреплени отверстия") + "</B>" + separator + (tee.DIB() < reinforceLimit ? tee.DIB() + "<" + reinforceLimit : tee.DIB() + "=>" + reinforceLimit) + separator + "?" + separator);
                retList.Add("Учитываемая длина трубы l<SUB>s</SUB>" + PdfReport.lenun + separator + Math.Round(tee.maxls(), 2) + separator + "?" + separator);
                retList.Add("Учитываемая длина штуцера l<SUB>b</SUB>" + PdfReport.lenun + separator + Math.Round(tee.maxlb(), 2) + separator + "?" + separator);
                retList.Add("Учитываемая длина накладки l<SUB>pl</SUB>" + PdfReport.lenun + separator + Math.Round(tee.maxbnEN(), 2) + separator + "?" + separator);
                // The pad thickness is the smaller of the shell's analysed thickness and the pad
                // analysed thickness.
                retList.Add("Учитываемая толщина накладки ea<SUB>p</SUB>" + PdfReport.lenun + separator + Math.Round(Math.Min(tee.eaThkS(), tee.eaThkPad()), 2) + separator + "?" + separator);
                retList.Add("Площадь сопротивления корпуса Af<SUB>s</SUB>" + PdfReport.lenun + separator + Math.Round(tee.Afs(), 2) + separator + "?" + separator);
                retList.Add("Площадь сопротивления штуцера Af<SUB>b</SUB>" + PdfReport.lenun + separator + Math.Round(tee.Afb(), 2) + separator + "?" + separator);
                retList.Add("Площадь сопротивления накладки Af<SUB>pl</SUB>" + PdfReport.lenun + separator + Math.Round(tee.Afpl(), 2) + separator + "?" + separator);
                // The last EN tee row is the loaded area from Ap().
                retList.Add("Площадь нагружения A<SUB>p</SUB>" + PdfReport.lenun + separator + Math.Round(tee.Ap(), 2) + separator + "?" + separator);
            }
            else if (pipe is Tee && pipe.Norm == Norms.en10 &&
                pipe.Tee_type == TeeType.A)
            {
                // en10 type A tees use Ap10 and Af10, with A-series clause labels.
                Tee tee = pipe as Tee;
                retList.Add(PdfReport.param + separator + PdfReport.val + separator + PdfReport.comment + separator);
                retList.Add("Укреплающая длина корпуса l<SUB>s</SUB>" + PdfReport.lenun + separator + Math.Round(tee.maxls(), 2) + separator + "A-8" + separator);
                retList.Add("Укреплающая высота горловины l<SUB>b</SUB>" + PdfReport.lenun + separator + Math.Round(tee.maxlb(), 2) + separator + "A-9" + separator);
                retList.Add("Площадь нагружения A<SUB>p</SUB>" + PdfReport.lenun + separator + Math.Round(tee.Ap10(), 2) + separator + "Fig A.2" + separator);
                retList.Add("Площадь сопротивления A<SUB>f</SUB>" + PdfReport.lenun + separator + Math.Round(tee.Af10(), 2) + separator + "Fig A.2" + separator);
                retList.Add("Толщина эквивалентной трубы Т<SUB>х</SUB>" + PdfReport.lenun + separator + Math.Round(tee.Tx(), 2) + separator + "A-7" + separator);
                retList.Add("DIB/DIS" + PdfReport.lenun + separator + Math.Round(tee.DIB() / (pipe as Tee).DIS(), 2) + separator + "Note3" + separator);
                // DIB/DIS below 0.7 selects the plain X label; otherwise the 0.9X label is used.
                // Both rows print the same X() value. For example, 60/100 = 0.6 selects the plain
                // label.
                if ((pipe as Tee).DIB() / (pipe as Tee).DIS() < 0.7)
                {
                    retList.Add("Коэфю снижения давления Х, %" + PdfReport.lenun + separator + Math.Round(tee.X(), 2) + separator + "A-5" + separator);
                }
                else
                {
                    // The "0.9" in the label is built with the decimal separator from
                    // Culture.GetNumFormatInfo, so it follows that culture.
                    retList.Add("Коэфю снижения давления 0" + Culture.GetNumFormatInfo().NumberDecimalSeparator + "9Х, %" + PdfReport.lenun + separator + Math.Round((pipe as Tee).X(), 2) + separator + "A-5, Note3" + separator);
                }
            }
            else if (pipe is Tee && pipe.Norm == Norms.en10 &&
                pipe.Tee_type == TeeType.B)
            {
                // Type B tees print area and ratio rows; no pressure-reduction row is added.
                Tee tee = pipe as Tee;
                retList.Add(PdfReport.param + separator + PdfReport.val + separator + PdfReport.comment + separator);
                retList.Add("Укрепляющая длина корпуса l<SUB>s</SUB>" + PdfReport.lenun + separator + Math.Round(tee.maxls(), 2) + separator + "A-46" + separator);
                retList.Add("Укрепляющая высота горловины l<SUB>b</SUB>" + PdfReport.lenun + separator + Math.Round(tee.maxlb(), 2) + separator + "A-47" + separator);
                retList.Add("Площадь нагружения A<SUB>p</SUB>" + PdfReport.lenun + separator + Math.Round(tee.Ap10(), 2) + separator + "Fig A.2" + separator);
                retList.Add("Площадь сопротивления A<SUB>f</SUB>" + PdfReport.lenun + separator + Math.Round(tee.Af10(), 2) + separator + "Fig A.2" + separator);
                // ApAfB10 and a46Right are shown side by side for the A-46 comparison.
                retList.Add("A<SUB>p</SUB>/A<SUB>f</SUB>" + separator + Math.Round(tee.ApAfB10(), 2) + separator + "A-46" + separator);
                retList.Add("max{(D-2Tmin)/2Tmin, (D1-2T1min)/2T1min}" + separator + Math.Round(tee.a46Right(), 2) + separator + "A-46" + separator);
                retList.Add("DIB/DIS" + PdfReport.lenun + separator + Math.Round(tee.DIB() / (pipe as Tee).DIS(), 2) + separator + "Note3" + separator);
            }
            else if (pipe is End && !pipe.isEN())
            {
                // Non-EN ends begin with a thickness-to-bore condition.
                retList.Add(PdfReport.param + separator + PdfReport.val + separator + PdfReport.comment + separator);
                // The condition is (End_Stoutness - allowances) divided by (Main_Diameter -
                // 2·Main_Stoutness). For example, (30 - 2) / (219 - 20) = 28/199 ≈ 0.14, which
                // prints as "0.14<=0,2".
                double condition = (pipe.End_Stoutness - (pipe.Main_CT + pipe.Main_C_Tech + pipe.CCOR)) / (pipe.Main_Diameter - 2 * pipe.Main_Stoutness);
                retList.Add(PdfReport.teecond + separator + (condition > 0.2 ? Math.Round(condition, 2) + ">0,2" : Math.Round(condition, 2) + "<=0,2") + separator + normRep.get4231Part() + separator);


                var p = (pipe as End);
                // The coefficient rows print whatever setK4, setx, setDr and setK0 return. The
                // symbols and clauses come from normRep.
                retList.Add(PdfReport.koef + normRep.getk4Symbol() + separator + Math.Round(p.setK4(), 2) + separator + normRep.get4234Part() + separator);
                retList.Add(PdfReport.koef + normRep.getk1Symbol() + separator + Math.Round(p.setx(), 2) + separator + normRep.get4234Part() + separator);
                retList.Add(PdfReport.Dr + "<SUB>r</SUB>" + PdfReport.lenun + separator + Math.Round(p.setDr(), 2) + separator + normRep.get4233Part() + separator);
                // Under rd, K0 is printed as 1 and setK0 is not called.
                retList.Add(PdfReport.koef + "K0" + separator + Math.Round(pipe.Norm.Equals(Norms.rd) ? 1 : p.setK0(), 2) + separator + normRep.get4233Part() + separator);
                // The counterbore thickness is shown only when positive.
                retList.Add(PdfReport.s2r + "<SUB>2r</SUB>" + PdfReport.lenun + separator + (p.Counterbore_Stoutness_Calced > 0 ? Math.Round(p.Counterbore_Stoutness_Calced, 2).ToString() : "-") + separator + normRep.get4235Part() + separator);
                retList.Add(PdfReport.s1r + "<SUB>1r</SUB>" + PdfReport.lenun + separator + Math.Round(p.End_Stoutness_Calced, 2) + separator + normRep.get4231Part() + separator);
                // The required end thickness plus Main_CT, Main_C_Tech and CCOR.
                retList.Add(PdfReport.s1n + "S<SUB>1r</SUB>+C" + PdfReport.noless + separator + Math.Round(p.End_Stoutness_Calced + p.Main_CT + p.Main_C_Tech + p.CCOR, 2) + separator + normRep.get4232Part() + separator);

                retList.Add((pipe.Norm != Norms.rd ? PdfReport.pdop : PdfReport.pdopRD) + PdfReport.nomore + separator + Math.Round(pipe.Pressure_Calced, 2) + separator + normRep.get3641_4236Part() + separator);
                // The allowable pressure for the cylindrical part is taken from
                // Branch_Pressure_Calced.
                retList.Add((pipe.Norm != Norms.rd ? PdfReport.pdop : PdfReport.pdopRD) + " для цилиндр. части" + PdfReport.nomore + separator + String.Format("{0:f2}", Math.Round(pipe.Branch_Pressure_Calced, 2)) + separator + normRep.get3311_4213Part() + separator);
                if (pipe.Norm.Equals(Norms.pnae) || pipe.Norm.Equals(Norms.pnae2021))
                {
                    // Under pnae norms the test temperature and the allowable stress at test are
                    // printed before the test pressure.
                    retList.Add(PdfReport.Thydro + separator + Math.Round(pipe.HTest_Temperature, 2) + separator + separator);
                    retList.Add(PdfReport.Alshydro + separator + Math.Round(pipe.AlStress_HTest, 2) + PdfReport.pressun + separator + separator);
                    retList.Add(PdfReport.phidro_dop + PdfReport.nomore + separator + (FormElemPanels.matbaseSql.MatIsInBase(pipe.Mat, pipe.Norm.ToString()) ? String.Format("{0:f2}", Math.Round(pipe.Pressure_HTest, 2)) : "-") + separator + "п.177 НП-089" + separator);
                }
            }
            else if (pipe is End && pipe.isEN())
            {

                // EN ends branch on End_type. Only type1 adds a header row. An End_type other than
                // the three handled adds nothing, so the list stays empty.
                if (pipe.End_type.Equals(EndType.type1))
                {
                    End end = (pipe as End);
                    retList.Add(PdfReport.param + separator + PdfReport.val + separator + PdfReport.comment + separator);
                    retList.Add("Внутренний диаметр цилиндр. части D<SUB>i</SUB>" + separator + Math.Round(end.setDi(), 2) + separator + "п.7.2.3.2" + separator);
                    retList.Add("Коэффициент B<SUB>1</SUB>" + separator + Math.Round(end.setB1(), 2) + separator + "п.7.2.3-4" + separator);
                    retList.Add("Коэффициент A<SUB>1</SUB>" + separator + Math.Round(end.setA1(), 2) + separator + "п.7.2.3-3" + separator);
                    retList.Add("Коэффициент C<SUB>1</SUB>" + separator + Math.Round(end.setC1(), 2) + separator + "п.7.2.3-2" + separator);
                    retList.Add("Толщина по формуле 7.2.3-26 e<SUB>?</SUB>" + separator + Math.Round(end.E26, 2) + separator + "п.7.2.3-26" + separator);
                    retList.Add("Коэффициент C<SUB>2</SUB>" + separator + Math.Round(end.C2, 2) + separator + "п.7.2.3-2" + separator);
                    retList.Add("Вычисленная толщина стенки донышка для НУЭ e<SUB>?</SUB>" + separator + Math.Round(end.End_Stoutness_Calced, 2) + separator + "п.7.2.3-6" + separator);
                    retList.Add("Вычисленная толщина стенки донышка для ГИe<SUB>?</SUB>" + separator + Math.Round(end.Main_Stoutness_Calced, 2) + separator + "п.7.2.3-7" + separator);
                    // l_cyl is sqrt((Di + e_eq) × e_eq), halved when Radius_Counterbore exceeds
                    // End_Stoutness. For example, Di 200 and e_eq 5 give sqrt(1025) ≈ 32.02, or
                    // 16.01 when halved.
                    retList.Add("Минимальная длина цилиндр. участка с толщиной e<SUB>eq</SUB> l<SUB>cyl</SUB>" + separator + (end.Radius_Counterbore > end.End_Stoutness ? Math.Round(0.5 * Math.Sqrt((end.setDi() + end.Eq_Stoutness) * end.Eq_Stoutness), 2).ToString() : Math.Round(Math.Sqrt((end.setDi() + end.Eq_Stoutness) * end.Eq_Stoutness), 2).ToString()) + separator + "п.7.2.3-5," + separator);
                    // A row with only a clause cell carries the second reference for l_cyl.
                    retList.Add(separator + separator + "п.7.2.3-27" + separator);
                }
                else if (pipe.End_type.Equals(EndType.type2))
                {
                    End end = (pipe as End);
                    // Type2 has no header and no separate thickness row for the second case, and
                    // puts both l_cyl clauses in one cell.
                    retList.Add("Внутренний диаметр цилиндр. части D<SUB>i</SUB>" + separator + Math.Round(end.setDi(), 2) + separator + "п.7.2.3.2" + separator);
                    retList.Add("Коэффициент B<SUB>1</SUB>" + separator + Math.Round(end.setB1(), 2) + separator + "п.7.2.3-4" + separator);
                    retList.Add("Коэффициент A<SUB>1</SUB>" + separator + Math.Round(end.setA1(), 2) + separator + "п.7.2.3-3" + separator);
                    retList.Add("Коэффициент C<SUB>1</SUB>" + separator + Math.Round(end.setC1(), 2) + separator + "п.7.2.3-2" + separator);
                    retList.Add("Толщина по формуле 7.2.3-26 ee<SUB>?</SUB>" + separator + Math.Round(end.E26, 2) + separator + "п.7.2.3-26" + separator);
                    retList.Add("Коэффициент C<SUB>2</SUB>" + separator + Math.Round(end.C2, 2) + separator + "п.7.2.3-2" + separator);
                    retList.Add("Вычисленная толщина стенки донышка S<SUB>c1</SUB>" + separator + Math.Round(end.End_Stoutness_Calced, 2) + separator + "п.7.2.3-6" + separator);
                    retList.Add("Минимальная длина цилиндрического участка с толщиной e<SUB>eq</SUB> l<SUB>cyl</SUB>" + separator + (end.Radius_Counterbore > end.End_Stoutness ? Math.Round(0.5 * Math.Sqrt((end.setDi() + end.Eq_Stoutness) * end.Eq_Stoutness), 2).ToString() : Math.Round(Math.Sqrt((end.setDi() + end.Eq_Stoutness) * end.Eq_Stoutness), 2).ToString()) + separator + "п.7.2.3-5, п.7.2.3-27" + separator);
                }
                else if (pipe.End_type.Equals(EndType.type3))
                {
                    End end = (pipe as End);
                    // Type3 repeats the type1 rows and then adds three checks against minimums.
                    retList.Add("Внутренний диаметр цилиндр. части D<SUB>i</SUB>" + separator + Math.Round(end.setDi(), 2) + separator + "п.7.2.3.2" + separator);
                    retList.Add("Коэффициент B<SUB>1</SUB>" + separator + Math.Round(end.setB1(), 2) + separator + "п.7.2.3-4" + separator);
                    retList.Add("Коэффициент A<SUB>1</SUB>" + separator + Math.Round(end.setA1(), 2) + separator + "п.7.2.3-3" + separator);
                    retList.Add("Коэффициент C<SUB>1</SUB>" + separator + Math.Round(end.setC1(), 2) + separator + "п.7.2.3-2" + separator);
                    retList.Add("Толщина по формуле 7.2.3-26 ee<SUB>?</SUB>" + separator + Math.Round(end.E26, 2) + separator + "п.7.2.3-26" + separator);
                    retList.Add("Коэффициент C<SUB>2</SUB>" + separator + Math.Round(end.C2, 2) + separator + "п.7.2.3-2" + separator);
                    retList.Add("Вычисленная толщина стенки донышка для НУЭ e<SUB>?</SUB>" + separator + Math.Round(end.End_Stoutness_Calced, 2) + separator + "п.7.2.3-6" + separator);
                    retList.Add("Вычисленная толщина стенки донышка для ГИ e<SUB>?</SUB>" + separator + Math.Round(end.Main_Stoutness_Calced, 2) + separator + "п.7.2.3-7" + separator);
                    retList.Add("Миним. длина цилиндр. участка с толщиной e<SUB>eq</SUB> l<SUB>cyl</SUB>" + separator + (end.Radius_Counterbore > end.End_Stoutness ? Math.Round(0.5 * Math.Sqrt((end.setDi() + end.Eq_Stoutness) * end.Eq_Stoutness), 2).ToString() : Math.Round(Math.Sqrt((end.setDi() + end.Eq_Stoutness) * end.Eq_Stoutness), 2).ToString()) + separator + "п.7.2.3-5, п.7.2.3-27" + separator);
                    // e_eq is compared with Sr. Here e_eq is printed unrounded and Sr is rounded.
                    retList.Add("Миним. эквивалентная толщина трубы e<SUB>eq</SUB>" + separator + (end.Eq_Stoutness >= end.Sr ? end.Eq_Stoutness + "≥" + Math.Round(end.Sr, 2) : end.Eq_Stoutness + "<" + Math.Round(end.Sr, 2)) + separator + "п.7.2.3.4" + separator);
                    // The lower bound is the larger of e_eq and e_eq × AlStress / End_AlStress.
                    // For example, 5 × 150/100 = 7.5.
                    var right = Math.Max(end.Eq_Stoutness, end.Eq_Stoutness * end.AlStress / end.End_AlStress);
                    // The counterbore thickness must reach that bound. Neither side is rounded.
                    retList.Add("Миним. толщина стенки в вершине выточки e<SUB>rg</SUB>" + separator + (end.Counterbore_Stoutness >= right ? end.Counterbore_Stoutness + "≥" + right.ToString() : end.Counterbore_Stoutness + "<" + right.ToString()) + separator + "п.7.2.3-28");
                    // The radius bound is max(0.25·e_eq, 5). For example, e_eq 12 gives 3, so 5
                    // applies.
                    retList.Add("Миним. радиус кольцевой выточки r<SUB>i</SUB>" + separator + (end.Radius_Counterbore >= Math.Max(0.25 * end.Eq_Stoutness, 5) ? end.Radius_Counterbore + "≥" + Math.Max(0.25 * end.Eq_Stoutness, 5) : end.Radius_Counterbore + "<" + Math.Max(0.25 * end.Eq_Stoutness, 5)) + separator + "п.7.2.3.4");
                }
            }
            // The caller receives the rows in the order they were added. The list can be empty.
            return retList;
        }
    }
}
