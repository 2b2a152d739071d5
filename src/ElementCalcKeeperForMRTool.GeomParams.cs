/*
 * Builds the rows of an element's parameter table for a report. A single method checks the
 * element's runtime type (pipe, reducer, tee, elbow or end) and its norm, then returns a list of
 * strings. Each string is one row whose cells are joined by the class's separator, and each row
 * ends with that separator. Values are read from the element's properties, rounded with Math.Round
 * and sometimes formatted. A material name appears only when it is in the matching combo box's
 * item list. The branches are tested in order and the first match wins; the repform field switches
 * the tee and elbow layouts, and one elbow layout takes extra rows from mergeBendgeom.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Elements
{
    partial class ElementCalcKeeperForMRTool : ElementCalcKeeperByCell
    {
        /// <summary>
        /// Returns the report rows for pipe and writes nothing back to pipe or to the boxes. The
        /// ComboBox parameters are only read through Items.Contains, which decides whether a
        /// material name is printed or replaced by "-". matbox is used for the main and end
        /// materials, mtypbox for the elbow material type, brmatbox for the tee branch and pdmatbox
        /// for the tee pad. Every branch condition starts with a type test, so a null pipe matches
        /// none of them and the result is an empty list.
        /// </summary>
        List<string> mergeGeomParam(AbstrElement pipe, ref ComboBox matbox, ref ComboBox mtypbox, 
            ref ComboBox brmatbox, ref ComboBox pdmatbox )
        {
            // Accumulator returned at the end. It stays empty when no branch below matches the
            // element.
            var returnValue = new List<string>();
            // Non-EN pipes and reducers share one two-cell layout: a label cell, then a value
            // cell. isEN() runs only after a type test has passed, so it is never called on null.
            if ((pipe is Pipe || pipe is Reducer) && !pipe.isEN())
            {
                // Allowance block: a heading row with an empty value cell, then one row per
                // allowance. It is built here but inserted after the thickness row further down.
                var cparams = new List<string>() { PdfReport.cc + separator + separator};

                // Allowance cell rule: when percentC11 is positive, the rounded absolute value is
                // followed by the percentage in brackets. For example, Main_CT 1.234 and
                // percentC11 10 give "1.23 (10 %)". At zero or below, only "1.23" is printed.
                // Every allowance cell in this method uses the same percent-or-plain pattern with
                // its own value/percent pair.
                cparams.Add(PdfReport.c11 + "с<SUB>11</SUB>" + PdfReport.lenun + separator +
                    ((pipe.percentC11 > 0) ? System.Math.Round(pipe.Main_CT, 2) + 
                    " (" +System.Math.Round(pipe.percentC11, 2).ToString() + " %)" : 
                    System.Math.Round(pipe.Main_CT, 2).ToString()) + separator);
                
                // Only reducers get this second allowance row, read from Main_C_Tech and
                // percentC12.
                if (pipe is Reducer)
                    cparams.Add(PdfReport.c12 + "с<SUB>12</SUB>" + PdfReport.lenun + separator +
                        ((pipe.percentC12 > 0) ? System.Math.Round(pipe.Main_C_Tech, 2) +
                        " (" + System.Math.Round(pipe.percentC12, 2) + " %)" :
                        System.Math.Round(pipe.Main_C_Tech, 2).ToString()) + separator);
                
                // Third allowance row, read from CCOR and percentCCOR, with the same
                // percent-or-plain rule.
                cparams.Add(PdfReport.c2 + "с<SUB>2</SUB>" + PdfReport.lenun + separator +
                    ((pipe.percentCCOR > 0) ? System.Math.Round(pipe.CCOR, 2) +
                    " (" +
                    System.Math.Round(pipe.percentCCOR, 2).ToString() + " %)" :
                    System.Math.Round(pipe.CCOR, 2).ToString()) + separator);

                // Operating-parameter block: a heading row, then pressure, temperature, year,
                // material, stress and hydrotest rows. This block is added before any geometry
                // row.
                List<string> paramslist = new List<string>() { PdfReport.param + separator + 
                    PdfReport.val + separator };
                // Math.Round without a mode argument rounds midpoints to even, so 0.125 becomes
                // 0.12, not 0.13.
                paramslist.Add(PdfReport.P + separator + System.Math.Round(pipe.Pressure, 2) + separator);
                paramslist.Add(PdfReport.T + separator + System.Math.Round(pipe.Temperature, 2) + separator);
                // Year is stored scaled. Multiplying by 1000 gives the printed figure, so 0.1
                // prints as 100.
                paramslist.Add(PdfReport.Year + separator + System.Math.Round(pipe.Year*1000, 2) + separator);
                // Material cell: the name is printed only when it is non-empty and is one of
                // matbox's items; otherwise "-" is printed. Mat must be non-null, because Length
                // is read before the lookup.
                paramslist.Add(PdfReport.mat + separator + ((pipe.Mat.Length > 0 && matbox.Items.Contains(pipe.Mat)) ?
                        pipe.Mat : "-") + separator);
                // The value is rounded to two decimals and then formatted with f1, which prints
                // one decimal in the current culture. For example, 123.456 rounds to 123.46 and
                // prints as "123.5".
                paramslist.Add(PdfReport.sigma + PdfReport.pressun + separator + 
                    string.Format("{0:f1}", System.Math.Round(pipe.AlStress,2)) + separator);

                paramslist.Add(PdfReport.Thydro + separator + 
                    System.Math.Round(pipe.HTest_Temperature, 2) + separator);
                // The hydrotest allowable stress prints "-" when it is zero or negative, so a
                // missing value does not appear as 0.
                paramslist.Add(PdfReport.Alshydro + PdfReport.pressun + separator + 
                    ((pipe.AlStress_HTest > 0) ? 
                        System.Math.Round(pipe.AlStress_HTest, 2).ToString():
                        "-" ) + separator);

                // Pipe and reducer differ only in their geometry rows. Both start with paramslist
                // and insert cparams after the thickness row.
                if (pipe is Pipe)
                {
                    returnValue.AddRange(paramslist);

                    // Outer diameter row for a straight pipe. The thickness and allowances follow
                    // it, and the weld factor and Sk rows close the list.
                    returnValue.Add(PdfReport.Da + "D<SUB>a</SUB>" + PdfReport.lenun + separator + 
                        System.Math.Round(pipe.Main_Diameter, 2) + separator); //Диаметр
                    returnValue.Add(PdfReport.sn + "s" + PdfReport.lenun + separator +
                        System.Math.Round(pipe.Main_Stoutness, 2) + separator);//Расчётная толщина
                    // The allowance block lands between the thickness row and the weld factor row.
                    returnValue.AddRange(cparams);
                    returnValue.Add(PdfReport.fi + separator + Math.Round(pipe.Long_weld_durability, 2) + separator);
                    // The Sk cell shows the rounded Sk only when IsSkchecked() returns true;
                    // otherwise it shows "-".
                    returnValue.Add(PdfReport.sk + "s<SUB>k</SUB>" + PdfReport.lenun + PdfReport.noless + separator + 
                        (pipe.IsSkchecked()? Math.Round(pipe.Sk,2).ToString() : "-") + separator);//Неучитываемая толщина
                }
                else if (pipe is Reducer)
                {
                    returnValue.AddRange(paramslist);

                    // Dinchecked chooses which pair of diameters is reported. When true, the inner
                    // diameter is paired with MinTaperDiameter; when false, the outer diameter is
                    // paired with MainTaperDiameter. Exactly two diameter rows are added either
                    // way.
                    if (pipe.Dinchecked)
                    {
                        returnValue.Add(PdfReport.D + "D" + PdfReport.lenun + separator +
                       Math.Round(pipe.Inner_Diameter, 2) + separator);//Диаметр
                        returnValue.Add(PdfReport.D0 + "D<SUB>0</SUB>" +
                            PdfReport.lenun + separator +
                            Math.Round(pipe.MinTaperDiameter, 2) + separator);//Диаметр
                    }
                    else
                    {
                        // Outer-diameter variant, which uses the reducer-specific labels DaRed and
                        // D0Red instead of Da and D0.
                        returnValue.Add(PdfReport.DaRed + "Da" + PdfReport.lenun + separator +
                       Math.Round(pipe.Main_Diameter, 2) + separator);//Диаметр
                        returnValue.Add(PdfReport.D0Red + "Da<SUB>0</SUB>" +
                            PdfReport.lenun + separator +
                            Math.Round(pipe.MainTaperDiameter, 2) + separator);//Диаметр
                    }

                    // The thickness row comes after the diameters and before the allowance block,
                    // in the same order as for pipes.
                    returnValue.Add(PdfReport.sn + "s" + PdfReport.lenun + separator +
                        System.Math.Round(pipe.Main_Stoutness, 2) + separator);//Расчётная толщина
                    returnValue.AddRange(cparams);
                    // Reducer-only rows: the angle from Alpha and the length from TLength. The
                    // weld factor row then closes the list.
                    returnValue.Add(PdfReport.alfa + separator + Math.Round(pipe.Alpha, 2) + separator);
                    returnValue.Add(PdfReport.L + separator + Math.Round(pipe.TLength, 2) + separator);
                    returnValue.Add(PdfReport.fi + separator + Math.Round(pipe.Long_weld_durability, 2) + separator);
                }
            }
            else if (pipe is Pipe && pipe.isEN())
            {
                // Parameter block for the EN layout. Compared with the non-EN block, it drops the
                // hydrotest temperature and hydrotest stress rows.
                List<string> ppparams = new List<string>() { PdfReport.param + separator + PdfReport.val + separator };
                ppparams.Add(PdfReport.PEN + separator + Math.Round(pipe.Pressure, 2) + separator);
                ppparams.Add(PdfReport.TEN + separator + Math.Round(pipe.Temperature, 2) + separator);
                // Same scaling as the non-EN year row: the stored value times 1000, rounded to two
                // decimals.
                ppparams.Add(PdfReport.YearEN + separator + Math.Round(pipe.Year*1000, 2) + separator);
                ppparams.Add(PdfReport.mat + separator + ((pipe.Mat.Length > 0 && matbox.Items.Contains(pipe.Mat)) ?
                        pipe.Mat : "-") + separator);

                // Same round-then-f1 formatting as the non-EN stress, but no pressure unit is
                // appended to the label.
                ppparams.Add(PdfReport.sigmaEN + separator + 
                    string.Format("{0:f1}", System.Math.Round(pipe.AlStress, 2)) + separator);

                // The allowance rows keep the percent-or-plain rule; only the printed subscripts
                // change to 1, 2 and 0.
                List<string> cparams = new List<string>() { PdfReport.cc + separator + separator };
                cparams.Add(PdfReport.c11 + "с<SUB>1</SUB>" + PdfReport.lenun + separator +
                    ((pipe.percentC11 > 0) ? System.Math.Round(pipe.Main_CT, 2) +
                    " (" + System.Math.Round(pipe.percentC11, 2).ToString() + " %)" :
                    System.Math.Round(pipe.Main_CT, 2).ToString()) + separator);
                // If pipe is a Reducer at this point, a second allowance row is added from
                // Main_C_Tech and percentC12.
                if (pipe is Reducer)
                    cparams.Add(PdfReport.c12 + "с<SUB>2</SUB>" + PdfReport.lenun + separator +
                        ((pipe.percentC12 > 0) ? System.Math.Round(pipe.Main_C_Tech, 2) +
                        " (" + System.Math.Round(pipe.percentC12, 2) + " %)" :
                        System.Math.Round(pipe.Main_C_Tech, 2).ToString()) + separator);
                cparams.Add(PdfReport.c2 + "с<SUB>0</SUB>" + PdfReport.lenun + separator +
                    ((pipe.percentCCOR > 0) ? System.Math.Round(pipe.CCOR, 2) +
                    " (" +
                    System.Math.Round(pipe.percentCCOR, 2).ToString() + " %)" :
                    System.Math.Round(pipe.CCOR, 2).ToString()) + separator);

                // Row order: parameters, diameter, thickness, allowances, then the weld factor.
                returnValue.AddRange(ppparams);

                returnValue.Add(PdfReport.Da + "D<SUB>o</SUB>" + PdfReport.lenun + separator + 
                       System.Math.Round(pipe.Main_Diameter, 2) + separator); //Диаметр
                // The thickness row uses the EN ordered-thickness symbol but still reads
                // Main_Stoutness.
                returnValue.Add(PdfReport.sEN + "e<SUB>ord</SUB>" + PdfReport.lenun + separator +
                    System.Math.Round(pipe.Main_Stoutness, 2) + separator);//Расчётная толщина
                returnValue.AddRange(cparams);

                // The weld factor here comes from Long_weld_durability_Out, not
                // Long_weld_durability.
                returnValue.Add(PdfReport.fi1 + " z" + separator + 
                    Math.Round(pipe.Long_weld_durability_Out, 2) + separator);
            }
            else if (pipe is Reducer && pipe.isEN())
            {
                List<string> ppparams = new List<string>() { PdfReport.param + separator + PdfReport.val + separator };
                ppparams.Add(PdfReport.PEN + separator + Math.Round(pipe.Pressure, 2) + separator);
                ppparams.Add(PdfReport.TEN + separator + Math.Round(pipe.Temperature, 2) + separator);
                ppparams.Add(PdfReport.YearEN + separator + Math.Round(pipe.Year*1000, 2) + separator);
                ppparams.Add(PdfReport.mat + separator + ((pipe.Mat.Length > 0 && matbox.Items.Contains(pipe.Mat)) ?
                        pipe.Mat : "-") + separator);

                // Unlike the EN pipe branch, this stress label has the pressure unit appended.
                ppparams.Add(PdfReport.sigmaEN + PdfReport.pressun + separator + 
                    string.Format("{0:f1}", System.Math.Round(pipe.AlStress, 2)) + separator);

                List<string> cparams = new List<string>() { PdfReport.cc + separator + separator };
                // The label text separates the cylinder allowance from the cone allowance; the
                // values follow the percent-or-plain rule.
                cparams.Add(PdfReport.c11 + "(цилиндр) с<SUB>1</SUB>" + PdfReport.lenun + separator +
                    ((pipe.percentC11 > 0) ? System.Math.Round(pipe.Main_CT, 2) +
                    " (" + System.Math.Round(pipe.percentC11, 2).ToString() + " %)" :
                    System.Math.Round(pipe.Main_CT, 2).ToString()) + separator);
                // Inside this branch pipe is already known to be a Reducer, so this test passes
                // and the cone allowance row is added every time the branch runs.
                if (pipe is Reducer)
                    cparams.Add(PdfReport.c12 + "(конус) с<SUB>2</SUB>" + PdfReport.lenun + separator +
                        ((pipe.percentC12 > 0) ? System.Math.Round(pipe.Main_C_Tech, 2) +
                        " (" + System.Math.Round(pipe.percentC12, 2) + " %)" :
                        System.Math.Round(pipe.Main_C_Tech, 2).ToString()) + separator);
                // The third allowance, from CCOR, uses the EN subscript 0.
                cparams.Add(PdfReport.c2 + "с<SUB>0</SUB>" + PdfReport.lenun + separator +
                    ((pipe.percentCCOR > 0) ? System.Math.Round(pipe.CCOR, 2) +
                    " (" +
                    System.Math.Round(pipe.percentCCOR, 2).ToString() + " %)" :
                    System.Math.Round(pipe.CCOR, 2).ToString()) + separator);

                // Parameters come first, then every geometry row, and the allowance block is added
                // only after the angle row.
                returnValue.AddRange(ppparams);

                // Each diameter prints "-" when it is zero or negative, so an unset diameter shows
                // a dash instead of 0. For example, Inner_Diameter 0 prints "-".
                returnValue.Add(PdfReport.redEnDa + "D<SUB>a</SUB>" + PdfReport.lenun + separator +
                    ((pipe.Main_Diameter > 0) ? System.Math.Round(pipe.Main_Diameter, 2).ToString() 
                    : "-")
                    + separator); //Диаметр
                // Inner diameter at the wide end, from Inner_Diameter, with the same dash rule.
                returnValue.Add(PdfReport.redEnD + "D" + PdfReport.lenun + separator +
                    ((pipe.Inner_Diameter > 0) ? System.Math.Round(pipe.Inner_Diameter, 2).ToString() 
                    : "-")
                    + separator); //Диаметр
                // The diameters at the narrow end come from MainTaperDiameter (outer) and
                // MinTaperDiameter (inner), each with the dash rule.
                returnValue.Add(PdfReport.redEnDa0 + "D<SUB>a0</SUB>" + PdfReport.lenun + separator +
                    ((pipe.MainTaperDiameter > 0) ? System.Math.Round(pipe.MainTaperDiameter, 2).ToString() : "-")
                    + separator);//Диаметр
                returnValue.Add(PdfReport.redEnD0 + "D<SUB>0</SUB>" + PdfReport.lenun + separator +
                    ((pipe.MinTaperDiameter > 0) ? System.Math.Round(pipe.MinTaperDiameter, 2).ToString() : "-")
                    + separator);//Диаметр
                // e1 comes from Main_Stoutness and e2 from Cone_Stoutness. Neither has a dash
                // rule, so zero prints as 0.
                returnValue.Add(PdfReport.redEne1 + "e<SUB>1</SUB>" + PdfReport.lenun + separator +
                    System.Math.Round(pipe.Main_Stoutness, 2) + separator);//Расчётная толщина
                returnValue.Add(PdfReport.redEne2 + "e<SUB>2</SUB>" + PdfReport.lenun + separator +
                    System.Math.Round(pipe.Cone_Stoutness, 2) + separator);//Расчётная толщина
                // L1 is read from Cylinder_Length and L2 from TLength.
                returnValue.Add(PdfReport.redEnl1 + "L<SUB>1</SUB>" + PdfReport.lenun + separator +
                    System.Math.Round(pipe.Cylinder_Length, 2) + separator);
                returnValue.Add(PdfReport.redEnl2 + "L<SUB>2</SUB>" + PdfReport.lenun + separator +
                    System.Math.Round(pipe.TLength, 2) + separator);
                // Angle from Alpha, rounded to two decimals, placed just before the allowances.
                returnValue.Add(PdfReport.alfa + separator + System.Math.Round(pipe.Alpha, 2) + separator);//Частичный угол
                // In this layout the allowance block comes after all geometry rows, later than in
                // the other pipe and reducer layouts.
                returnValue.AddRange(cparams);

                // The weld factor uses Long_weld_durability here, unlike the EN pipe branch, which
                // reads the _Out value.
                returnValue.Add(PdfReport.fi1 + " z" + separator +
                    Math.Round(pipe.Long_weld_durability, 2) + separator);
            }
            else if (pipe is Tee && !pipe.isEN())
            {
                // Declared without a value; each repform path assigns it before it is used.
                List<string> ppparams;
                // The qmrTechn arrangement puts a row of symbols first and the values on the next
                // row, whose first cell is empty.
                if (repform == QMRForm.qmrTechn)
                {
                    // Heading cells: parameter label, empty, value label, empty.
                    ppparams = new List<string>() { PdfReport.param + separator + separator + 
                        PdfReport.val + separator + separator};
                    // Scalar rows leave the second and fourth cells empty and put the value in the
                    // third cell.
                    ppparams.Add(PdfReport.P + separator + separator + 
                        Math.Round(pipe.Pressure, 2) + separator + separator);
                    ppparams.Add(PdfReport.T + separator + separator + 
                        System.Math.Round(pipe.Temperature, 2) + separator + separator);
                    ppparams.Add(PdfReport.Year + separator + separator + 
                        Math.Round(pipe.Year*1000, 2) + separator + separator);
                    // Column header for the three component columns: a blank first cell, then
                    // three bold literal titles that head the main, branch and pad cells below.
                    ppparams.Add(separator + "<B>корпус</B>" + separator + "<B>штуцер</B>" + 
                        separator + "<B>накладка</B>" + separator);
                    // Three material cells, each checked against its own combo box. The pad
                    // material also needs positive Pad_stoutness and Pad_width, so a tee with
                    // Pad_width 0 prints "-" even when Mat_Pad is a listed material.
                    ppparams.Add(PdfReport.mat + separator +
                        ((pipe.Mat.Length > 0 && matbox.Items.Contains(pipe.Mat)) ?
                        pipe.Mat : "-") + separator +
                        ((pipe.Mat_Branch.Length > 0 && brmatbox.Items.Contains(pipe.Mat_Branch)) ?
                        pipe.Mat_Branch : "-") + separator +
                        ((pipe.Pad_stoutness > 0 && pipe.Pad_width > 0 && 
                        pipe.Mat_Pad.Length > 0 && pdmatbox.Items.Contains(pipe.Mat_Pad)) ?
                        pipe.Mat_Pad : "-") + separator);
                    // The hydrotest temperature is a single value in the third cell.
                    ppparams.Add(PdfReport.Thydro + separator + separator + 
                        System.Math.Round(pipe.HTest_Temperature, 2) + 
                        separator + separator);
                    // The main stress is printed unconditionally. The branch stress prints "-"
                    // unless it is positive. The pad stress needs positive pad thickness, pad
                    // width and pad stress.
                    ppparams.Add(PdfReport.sigma + PdfReport.pressun + separator + 
                        string.Format("{0:f1}", System.Math.Round(pipe.AlStress, 2)) + separator + 
                        ((pipe.Branch_AlStress > 0) ? 
                        string.Format("{0:f1}", System.Math.Round(pipe.Branch_AlStress, 2)) 
                        : "-") + separator +
                        ((pipe.Pad_stoutness > 0 && pipe.Pad_width > 0 && pipe.Pad_AlStress > 0) ?
                        string.Format("{0:f1}", System.Math.Round(pipe.Pad_AlStress, 2)): "-") + separator);

                    // The parameter block is added first; symbol/value row pairs for the geometry
                    // and allowances follow.
                    returnValue.AddRange(ppparams);

                    // Symbol row for the main and branch diameters; the next row carries the
                    // values.
                    returnValue.Add(PdfReport.Da + PdfReport.lenun + separator + "D<SUB>a</SUB>" + separator +
                        "d<SUB>a</SUB>" + separator + separator); //Диаметр
                    // The diameters are concatenated without Math.Round, so every stored digit is
                    // printed.
                    returnValue.Add(separator + pipe.Main_Diameter + separator + pipe.Branch_diameter +
                        separator + separator);

                    // Thickness symbols for the shell, the branch and the pad, one per column.
                    returnValue.Add(PdfReport.sn + PdfReport.lenun + separator + "s" + separator +
                        "s<SUB>s</SUB>" + separator + "s<SUB>n</SUB>" + separator);
                    // Main and branch thicknesses are printed unrounded. The pad thickness appears
                    // only when both pad thickness and pad width are positive.
                    returnValue.Add(separator + pipe.Main_Stoutness + separator + pipe.Branch_stoutness + separator +
                        ((pipe.Pad_stoutness > 0 && pipe.Pad_width > 0) ? pipe.Pad_stoutness.ToString() : "-") +
                        separator); //Расчётная толщина

                    // The hole value sits in the third cell.
                    returnValue.Add(PdfReport.teeRDd + PdfReport.lenun + separator + separator + pipe.Hole +
                        separator + separator);

                    // Branch height, printed unrounded in the third cell.
                    returnValue.Add(PdfReport.teeRDh + PdfReport.lenun + "<SUB>s</SUB>" + separator + separator +
                        pipe.Branch_heigh + separator + separator);

                    // Allowance heading row; its remaining three cells are empty.
                    returnValue.Add(PdfReport.cc + PdfReport.lenun + separator + separator + separator + separator);

                    // Each allowance takes two rows: a symbol row, then a value row with the main
                    // value in the second cell and the branch value in the third.
                    returnValue.Add(PdfReport.c11 + PdfReport.lenun + separator + "с<SUB>11</SUB>" + separator +
                        "с<SUB>s11</SUB>" + separator + separator);
                    // The main and branch cells apply the percent-or-plain rule separately. For
                    // example, Main_CT 1.5 with percentC11 0 and Branch_CT 1.2 with percentC11Br 5
                    // give "1.5" and "1.2 (5 %)".
                    returnValue.Add(separator +
                        ((pipe.percentC11 > 0) ? System.Math.Round(pipe.Main_CT, 2) +
                        " (" +
                        System.Math.Round(pipe.percentC11, 2).ToString() + " %)" :
                        System.Math.Round(pipe.Main_CT, 2).ToString()) + separator +
                        ((pipe.percentC11Br > 0) ? System.Math.Round(pipe.Branch_CT, 2) +
                        " (" +
                        System.Math.Round(pipe.percentC11Br, 2).ToString() + " %)" :
                        System.Math.Round(pipe.Branch_CT, 2).ToString()) + separator + separator);

                    // The main column holds a literal "-" for this allowance; only the branch
                    // value is computed, from Branch_C_Tech.
                    returnValue.Add(PdfReport.c12 + PdfReport.lenun + separator + "-" + separator +
                        "с<SUB>s12</SUB>" + separator + separator);
                    returnValue.Add(separator + "-" + separator +
                        ((pipe.percentC12Br > 0) ? System.Math.Round(pipe.Branch_C_Tech, 2) +
                        " (" +
                        System.Math.Round(pipe.percentC12Br, 2).ToString() + " %)" :
                        System.Math.Round(pipe.Branch_C_Tech, 2).ToString()) + separator + separator);

                    // Third allowance pair: CCOR for the main shell and CCORS for the branch.
                    returnValue.Add(PdfReport.c2 + PdfReport.lenun + separator + "с<SUB>2</SUB>" + separator +
                        "с<SUB>s2</SUB>" + separator + separator);
                    returnValue.Add(separator +
                        ((pipe.percentCCOR > 0) ? System.Math.Round(pipe.CCOR, 2) +
                        " (" +
                        System.Math.Round(pipe.percentCCOR, 2).ToString() + " %)" :
                        System.Math.Round(pipe.CCOR, 2).ToString()) + separator +
                        ((pipe.percentCCORS > 0) ? System.Math.Round(pipe.CCORS, 2) +
                        " (" +
                        System.Math.Round(pipe.percentCCORS, 2).ToString() + " %)" :
                        System.Math.Round(pipe.CCORS, 2).ToString()) + separator + separator);

                    // Symbol row for the weld factors of the main shell and the branch.
                    returnValue.Add(PdfReport.fi + separator + "ϕ" + separator + "ϕs" + separator + separator);
                    // The main weld factor is rounded; the branch value Long_weld_branch is
                    // printed as stored.
                    returnValue.Add(separator + Math.Round(pipe.Long_weld_durability, 2) + separator +
                        pipe.Long_weld_branch + separator + separator);

                    // Branch lengths l1 and l2 go in the second and third cells.
                    returnValue.Add(PdfReport.teeRDll + PdfReport.lenun + separator + "l<SUB>1s</SUB>" + separator +
                        "l<SUB>2s</SUB>" + separator + separator);
                    returnValue.Add(separator + pipe.Branch_l1 + separator + pipe.Branch_l2 + separator + separator);

                    // The pad lengths go in the second and fourth cells. They are printed without
                    // the pad-present check that the pad thickness and stress rows use.
                    returnValue.Add(PdfReport.teeRDln + PdfReport.lenun + separator + "l<SUB>1n</SUB>" + separator +
                        separator + "l<SUB>2n</SUB>" + separator);
                    returnValue.Add(separator + pipe.Pad_l1 + separator + separator + pipe.Pad_l2 + separator);
                }
                else
                {
                    // Compact arrangement: each parameter fits on one row, with the label first
                    // and up to three component values after it. The heading carries the column
                    // titles.
                    ppparams = new List<string>() { PdfReport.param + separator + "Корпус" + separator 
                    + "Штуцер" + separator + "Накладка" + separator};
                    ppparams.Add(PdfReport.P + separator + separator +
                        Math.Round(pipe.Pressure, 2) + separator + separator);
                    ppparams.Add(PdfReport.T + separator + separator +
                        System.Math.Round(pipe.Temperature, 2) + separator + separator);
                    ppparams.Add(PdfReport.Year + separator + separator +
                        Math.Round(pipe.Year*1000, 2) + separator + separator);
                    // The same three material checks as in the qmrTechn arrangement.
                    ppparams.Add(PdfReport.mat + separator +
                        ((pipe.Mat.Length > 0 && matbox.Items.Contains(pipe.Mat)) ?
                        pipe.Mat : "-") + separator +
                        ((pipe.Mat_Branch.Length > 0 && brmatbox.Items.Contains(pipe.Mat_Branch)) ?
                        pipe.Mat_Branch : "-") + separator +
                        ((pipe.Pad_stoutness > 0 && pipe.Pad_width > 0 && 
                        pipe.Mat_Pad.Length > 0 && pdmatbox.Items.Contains(pipe.Mat_Pad)) ?
                        pipe.Mat_Pad : "-") + separator);

                    // All three stresses print "-" unless positive; the pad stress also needs
                    // positive pad thickness and width.
                    ppparams.Add(PdfReport.sigmatee + ", [σ<SUB>s</SUB>], [σ<SUB>n</SUB>]" + 
                        PdfReport.pressun + separator +
                         ((pipe.AlStress > 0) ?
                        string.Format("{0:f1}", System.Math.Round(pipe.AlStress, 2))
                        : "-") + separator +
                         ((pipe.Branch_AlStress > 0) ?
                        string.Format("{0:f1}", System.Math.Round(pipe.Branch_AlStress, 2))
                        : "-") + separator +
                        ((pipe.Pad_stoutness > 0 && pipe.Pad_width > 0 && pipe.Pad_AlStress > 0) ?
                        string.Format("{0:f1}", System.Math.Round(pipe.Pad_AlStress, 2)) : "-") + separator);

                    // Hydrotest allowable stresses are added only for the pnae and pnae2021 norms.
                    // For other norms the row is missing, so the number of rows depends on Norm.
                    if (pipe.Norm.Equals(Norms.pnae) || pipe.Norm.Equals(Norms.pnae2021))
                        ppparams.Add(PdfReport.Alshydro_tee + PdfReport.pressun + separator + 
                            ((pipe.AlStress_HTest > 0) ?
                            string.Format("{0:f1}", System.Math.Round(pipe.AlStress_HTest, 2))
                            : "-") + separator +
                            ((pipe.BR_AlStress_HTest > 0) ?
                            string.Format("{0:f1}", System.Math.Round(pipe.BR_AlStress_HTest, 2))
                            : "-") + separator +
                            ((pipe.Pad_AlStress_HTest > 0) ?
                            string.Format("{0:f1}", System.Math.Round(pipe.Pad_AlStress_HTest, 2)) : "-") + separator);

                    // Hydrotest temperature, with its value in the third cell.
                    ppparams.Add(PdfReport.Thydro + separator + separator +
                        System.Math.Round(pipe.HTest_Temperature, 2) +
                        separator + separator);

                    // The hydrotest pressure is formatted with two decimals, so 1.5 prints as
                    // "1.50".
                    ppparams.Add(PdfReport.phidro_dop + separator + separator + 
                        string.Format("{0:f2}",
                    System.Math.Round(pipe.Pressure_HTest, 2)) + separator + separator);

                    // The parameter block goes in before the single diameter row chosen below.
                    returnValue.AddRange(ppparams);

                    // All four combinations of TeePipeDin and TeeBrDin are covered, so exactly one
                    // diameter row is added. Each flag picks the inner diameter (true) or the
                    // outer diameter (false) for its part. For example, TeePipeDin false with
                    // TeeBrDin true reports Main_Diameter with Branch_D.
                    if (!pipe.TeePipeDin && !pipe.TeeBrDin)
                        returnValue.Add(PdfReport.Da + "D<SUB>a</SUB>, D<SUB>s</SUB>" + PdfReport.lenun + 
                            separator +
                            pipe.Main_Diameter + separator + pipe.Branch_diameter + separator + separator); //Диаметр

                    else if (pipe.TeePipeDin && pipe.TeeBrDin)
                        returnValue.Add(PdfReport.Dinn + "D, d<SUB>s</SUB>" + PdfReport.lenun + 
                            separator +
                            pipe.Inner_Diameter + separator + pipe.Branch_D + separator + separator); //Диаметр

                    else if (!pipe.TeePipeDin && pipe.TeeBrDin)
                        returnValue.Add(PdfReport.Da + "D<SUB>a</SUB>," +
                            PdfReport.Dinn + " d<SUB>s</SUB>" + PdfReport.lenun + separator +
                            pipe.Main_Diameter + separator + pipe.Branch_D + separator + separator); //Диаметр

                    else if (pipe.TeePipeDin && !pipe.TeeBrDin)
                        returnValue.Add(PdfReport.Dinn + "D," +
                            PdfReport.Da + " D<SUB>s</SUB>" + PdfReport.lenun + separator +
                            pipe.Inner_Diameter + separator + pipe.Branch_diameter + separator + separator); //Диаметр


                    // Main, branch and pad thicknesses share one row. The pad thickness appears
                    // only when pad width and pad thickness are both positive.
                    returnValue.Add(PdfReport.sn + "s, s<SUB>s</SUB>, s<SUB>n</SUB>" + PdfReport.lenun + separator +
                        pipe.Main_Stoutness + separator + pipe.Branch_stoutness + separator +
                        ((pipe.Pad_width > 0 && pipe.Pad_stoutness > 0) ? (pipe.Pad_stoutness.ToString()) : "-") + separator); //Расчётная толщина

                    // In this arrangement the hole value sits in the second cell, not the third.
                    returnValue.Add(PdfReport.teeRDd + PdfReport.lenun + separator + pipe.Hole + separator + 
                        separator + separator);

                    // Branch height is rounded to two decimals here, unlike in the qmrTechn
                    // arrangement.
                    returnValue.Add(PdfReport.teeRDh + "<SUB>s</SUB>" + PdfReport.lenun + separator + separator +
                        Math.Round(pipe.Branch_heigh, 2) + separator + separator);

                    // Pad width goes in the fourth cell and prints "-" when there is no pad.
                    returnValue.Add(PdfReport.teeRDb + "b<SUB>n</SUB>" + PdfReport.lenun + separator + separator +
                        separator +
                        ((pipe.Pad_width > 0 && pipe.Pad_stoutness > 0) ? Math.Round(pipe.Pad_width, 2).ToString() : "-")
                        + separator);

                    // Allowance heading. Each row that follows puts the main and branch values on
                    // the same line.
                    returnValue.Add(PdfReport.cc + separator + separator + separator + separator);

                    // The main and branch values each follow the percent-or-plain rule.
                    returnValue.Add(PdfReport.c11 + " с<SUB>11</SUB>, с<SUB>s11</SUB>" + PdfReport.lenun +
                        separator +
                        ((pipe.percentC11 > 0) ? System.Math.Round(pipe.Main_CT, 2) +
                        " (" +
                        System.Math.Round(pipe.percentC11, 2).ToString() + " %)" :
                        System.Math.Round(pipe.Main_CT, 2).ToString()) + separator +
                        ((pipe.percentC11Br > 0) ? System.Math.Round(pipe.Branch_CT, 2) +
                        " (" +
                        System.Math.Round(pipe.percentC11Br, 2).ToString() + " %)" :
                        System.Math.Round(pipe.Branch_CT, 2).ToString()) + separator + separator);

                    // The main cell is a literal "-"; only the branch value is computed.
                    returnValue.Add(PdfReport.c12 + "</SUB>, с<SUB>s12</SUB>" + PdfReport.lenun +
                        separator + "-" + separator +
                        ((pipe.percentC12Br > 0) ? System.Math.Round(pipe.Branch_C_Tech, 2) +
                        " (" +
                        System.Math.Round(pipe.percentC12Br, 2).ToString() + " %)" :
                        System.Math.Round(pipe.Branch_C_Tech, 2).ToString()) + separator + separator);

                    // CCOR fills the main cell and CCORS the branch cell.
                    returnValue.Add(PdfReport.c2 + " с<SUB>2</SUB>, с<SUB>s2</SUB>" + PdfReport.lenun +
                        separator +
                        ((pipe.percentCCOR > 0) ? System.Math.Round(pipe.CCOR, 2) +
                        " (" +
                        System.Math.Round(pipe.percentCCOR, 2).ToString() + " %)" :
                        System.Math.Round(pipe.CCOR, 2).ToString()) + separator +
                        ((pipe.percentCCORS > 0) ? System.Math.Round(pipe.CCORS, 2) +
                        " (" +
                        System.Math.Round(pipe.percentCCORS, 2).ToString() + " %)" :
                        System.Math.Round(pipe.CCORS, 2).ToString()) + separator + separator);

                    // The main weld factor is rounded; the branch weld factor is printed as
                    // stored.
                    returnValue.Add(PdfReport.fi + ", φ<SUB>s</SUB>" + separator +
                        Math.Round(pipe.Long_weld_durability, 2) + separator + pipe.Long_weld_branch
                        + separator + separator);

                    // Both branch lengths share one cell, separated by " / ", for example "50 /
                    // 60".
                    returnValue.Add(PdfReport.teeRDll + "l<SUB>1s</SUB> / l<SUB>2s</SUB>" + PdfReport.lenun +
                        separator + separator +
                        pipe.Branch_l1 + " / " + pipe.Branch_l2 + separator + separator);

                    // Both pad lengths share the fourth cell. Each half prints "-" when there is
                    // no pad, which gives "- / -".
                    returnValue.Add(PdfReport.teeRDln + "l<SUB>1n</SUB> / l<SUB>2n</SUB>" + PdfReport.lenun +
                        separator + separator + separator +
                        ((pipe.Pad_width > 0 && pipe.Pad_stoutness > 0) ? pipe.Pad_l1.ToString() : "-") +
                        " / " + 
                        ((pipe.Pad_width > 0 && pipe.Pad_stoutness > 0) ? pipe.Pad_l2.ToString() : "-") +
                        separator);
                }
            }
            else if (pipe is Tee && pipe.Norm.Equals(Norms.en))
            {
                // Same four-cell style as the qmrTechn non-EN tee: symbol rows followed by value
                // rows.
                List<string> ppparams = new List<string>() { PdfReport.param + separator + separator + 
                    PdfReport.val + separator + separator};
                ppparams.Add(PdfReport.PEN + separator + separator +
                    Math.Round(pipe.Pressure, 2) +
                    separator + separator);
                ppparams.Add(PdfReport.TEN + separator + separator +
                    System.Math.Round(pipe.Temperature, 2) + separator + separator);
                ppparams.Add(PdfReport.YearEN + separator + separator +
                    Math.Round(pipe.Year*1000, 2) +
                    separator + separator);
                // Titles for the three component columns, as in the non-EN qmrTechn arrangement.
                ppparams.Add(separator + "<B>корпус</B>" + separator + "<B>штуцер</B>" + separator +
                    "<B>накладка</B>" +
                    separator);
                // The same material checks per column, including the pad-present condition.
                ppparams.Add(PdfReport.mat + separator +
                        ((pipe.Mat.Length > 0 && matbox.Items.Contains(pipe.Mat)) ?
                        pipe.Mat : "-") + separator +
                        ((pipe.Mat_Branch.Length > 0 && brmatbox.Items.Contains(pipe.Mat_Branch)) ?
                        pipe.Mat_Branch : "-") + separator +
                        ((pipe.Pad_stoutness > 0 && pipe.Pad_width > 0 && 
                        pipe.Mat_Pad.Length > 0 && pdmatbox.Items.Contains(pipe.Mat_Pad)) ?
                        pipe.Mat_Pad : "-") + separator);
                // The main stress is printed unconditionally; the branch and pad stresses follow
                // the same "-" rules as the non-EN tee.
                ppparams.Add(PdfReport.sigma + PdfReport.pressun + separator +
                    string.Format("{0:f1}", System.Math.Round(pipe.AlStress, 2)) +
                    separator +
                    ((pipe.Branch_AlStress > 0) ?
                        string.Format("{0:f1}", System.Math.Round(pipe.Branch_AlStress, 2))
                        : "-") + separator +
                        ((pipe.Pad_stoutness > 0 && pipe.Pad_width > 0 && pipe.Pad_AlStress > 0) ?
                        string.Format("{0:f1}", System.Math.Round(pipe.Pad_AlStress, 2)) : "-") + separator);
                // The parameter block goes first; geometry and allowance row pairs follow.
                returnValue.AddRange(ppparams);

                // EN symbols for the shell and branch diameters; the next row holds the unrounded
                // values.
                returnValue.Add(PdfReport.Da + PdfReport.lenun + separator + "D<SUB>s</SUB>" + separator +
                    "D<SUB>b</SUB>" + separator + separator); //Диаметр
                returnValue.Add(separator + pipe.Main_Diameter + separator + pipe.Branch_diameter +
                    separator + separator);

                // Symbols for the ordered thicknesses of the shell, branch and pad.
                returnValue.Add(PdfReport.teeEneord + PdfReport.lenun + separator +
                    "e<SUB>ord,s</SUB>" + separator + "e<SUB>ord,b" + separator +
                    "e<SUB>ord,p" + separator);

                // The pad thickness prints only when pad thickness and pad width are both
                // positive; the other two thicknesses are unrounded.
                returnValue.Add(separator + 
                    pipe.Main_Stoutness + separator + pipe.Branch_stoutness + separator +
                    ((pipe.Pad_stoutness > 0 && pipe.Pad_width > 0)? pipe.Pad_stoutness.ToString() : "-") + 
                    separator); //Расчётная толщина

                // The hole value sits in the third cell.
                returnValue.Add(PdfReport.teeRDd + PdfReport.lenun + separator + separator +
                    pipe.Hole + separator + separator);

                // Branch height in the third cell, unrounded.
                returnValue.Add(PdfReport.teeEns + "<SUB>b</SUB>" + PdfReport.lenun + separator + separator +
                    pipe.Branch_heigh + separator + separator);

                // Pad width is printed in the fourth cell with no pad-present check.
                returnValue.Add(PdfReport.teeEnb + "<SUB>pl</SUB>" + PdfReport.lenun + separator + separator +
                    separator +
                    pipe.Pad_width + separator);

                // Allowance heading; three allowance pairs follow it.
                returnValue.Add(PdfReport.cc + PdfReport.lenun + separator + separator + separator +
                separator);

                // Each pair is a symbol row followed by a value row, with the shell in the second
                // cell and the branch in the third.
                returnValue.Add(PdfReport.c11 + PdfReport.lenun + separator + "с<SUB>1s</SUB>" + separator +
                    "с<SUB>1b</SUB>" + separator + separator);
                // The first allowance pair reads Main_CT/percentC11 and Branch_CT/percentC11Br,
                // applying the percent-or-plain rule to each cell.
                returnValue.Add(separator +
                    ((pipe.percentC11 > 0) ? System.Math.Round(pipe.Main_CT, 2) +
                    " (" +
                    System.Math.Round(pipe.percentC11, 2).ToString() + " %)" :
                    System.Math.Round(pipe.Main_CT, 2).ToString()) + separator +
                    ((pipe.percentC11Br > 0) ? System.Math.Round(pipe.Branch_CT, 2) +
                    " (" +
                    System.Math.Round(pipe.percentC11Br, 2).ToString() + " %)" :
                    System.Math.Round(pipe.Branch_CT, 2).ToString()) + separator + separator);

                returnValue.Add(PdfReport.c12 + PdfReport.lenun + separator + "с<SUB>2s</SUB>" + separator +
                    "с<SUB>2b</SUB>" + separator + separator);
                // Unlike the non-EN tee, this layout prints a shell value for the second
                // allowance, taken from Main_C_Tech.
                returnValue.Add(separator +
                    ((pipe.percentC12 > 0) ? System.Math.Round(pipe.Main_C_Tech, 2) +
                    " (" +
                    System.Math.Round(pipe.percentC12, 2).ToString() + " %)" :
                    System.Math.Round(pipe.Main_C_Tech, 2).ToString()) + separator +
                    ((pipe.percentC12Br > 0) ? System.Math.Round(pipe.Branch_C_Tech, 2) +
                    " (" +
                    System.Math.Round(pipe.percentC12Br, 2).ToString() + " %)" :
                    System.Math.Round(pipe.Branch_C_Tech, 2).ToString()) + separator + separator);

                returnValue.Add(PdfReport.c2 + PdfReport.lenun + separator + "с<SUB>0s</SUB>" + separator +
                    "с<SUB>0b</SUB>" + separator + separator);
                // The last pair reads CCOR for the shell and CCORS for the branch.
                returnValue.Add(separator +
                    ((pipe.percentCCOR > 0) ? System.Math.Round(pipe.CCOR, 2) +
                    " (" +
                    System.Math.Round(pipe.percentCCOR, 2).ToString() + " %)" :
                    System.Math.Round(pipe.CCOR, 2).ToString()) + separator +
                    ((pipe.percentCCORS > 0) ? System.Math.Round(pipe.CCORS, 2) +
                    " (" +
                    System.Math.Round(pipe.percentCCORS, 2).ToString() + " %)" :
                    System.Math.Round(pipe.CCORS, 2).ToString()) + separator + separator);
            }
            else if (pipe is Tee && pipe.Norm.Equals(Norms.en10))
            {
                // Four-cell heading, with the value label in the second cell.
                List<string> ppparams = new List<string>() { PdfReport.param + separator + PdfReport.val + separator 
                    + separator + separator};
                // The scalar rows here put the value in the second cell and leave two empty cells
                // after it.
                ppparams.Add(PdfReport.PEN + separator +
                    Math.Round(pipe.Pressure, 2) +
                    separator + separator + separator);
                ppparams.Add(PdfReport.TEN + separator +
                    System.Math.Round(pipe.Temperature, 2) + separator + separator
                    + separator);
                ppparams.Add(PdfReport.YearEN + separator +
                    Math.Round(pipe.Year*1000, 2) +
                    separator + separator + separator);
                // Only the main material is checked and printed; the remaining cells are empty.
                ppparams.Add(PdfReport.mat + separator +
                    ((pipe.Mat.Length > 0 && matbox.Items.Contains(pipe.Mat)) ?
                    pipe.Mat : "-") + separator + separator + separator);

                // A single stress row for the whole tee, formatted to one decimal.
                ppparams.Add(PdfReport.sigma + PdfReport.pressun + separator +
                    string.Format("{0:f1}", System.Math.Round(pipe.AlStress, 2)) +
                    separator + separator + separator);
                // The column titles come after the parameter block, ahead of the geometry rows
                // they label.
                ppparams.Add(separator + "<B>корпус</B>" + separator + "<B>горловина</B>" + separator +
                    separator);
                // Parameters and titles go in first; geometry and allowances follow.
                returnValue.AddRange(ppparams);

                // Symbols for the shell and branch diameters; the next row holds the unrounded
                // values.
                returnValue.Add(PdfReport.Da + PdfReport.lenun + separator + "D<SUB>s</SUB>" + separator +
                    "D<SUB>b</SUB>" + separator + separator); //Диаметр
                returnValue.Add(separator + pipe.Main_Diameter + separator + pipe.Branch_diameter +
                    separator + separator);

                // Symbols for the shell and branch thicknesses; the next row holds the values.
                returnValue.Add(PdfReport.teeEn10T + PdfReport.lenun + separator + "T<SUB>s</SUB>" + separator +
                    "T<SUB>b" + separator + separator);

                returnValue.Add(separator +
                    pipe.Main_Stoutness + separator + pipe.Branch_stoutness + separator +
                    separator); //Расчётная толщина

                // Pipe_Length and Neck_height each get a row with the value in the third cell, and
                // both rows use the teeEn10T label.
                returnValue.Add(PdfReport.teeEn10T + PdfReport.lenun + separator + separator +
                    pipe.Pipe_Length + separator + separator);

                returnValue.Add(PdfReport.teeEn10T + PdfReport.lenun + separator + separator +
                    pipe.Neck_height + separator + separator);

                // The neck radius sits in the second cell.
                returnValue.Add(PdfReport.teeEn10r + "<SUB>c</SUB>" + PdfReport.lenun + separator +
                    pipe.Neck_radius + separator + separator + separator);

                // Minimum thicknesses Tmin and T1min, as a symbol row followed by a value row.
                returnValue.Add(PdfReport.teeEn10Tmin + PdfReport.lenun + separator + "T<SUB>min</SUB>" + separator +
                    "T<SUB>1min</SUB>" + separator + separator);
                returnValue.Add(separator +
                    pipe.Tmin + separator +
                    pipe.T1min + separator + separator);

                // Connection diameters for the shell and the branch, again as a symbol row
                // followed by a value row.
                returnValue.Add(PdfReport.teeEn10con +
                    PdfReport.lenun + separator + "d<SUB>con</SUB>" +
                    separator + "d<SUB>1con</SUB>" + separator + separator);
                returnValue.Add(separator +
                    pipe.Main_Diameter_Connection + separator +
                    pipe.Branch_Diameter_Connection + separator + separator);

                // After this heading, each of the three allowances fits on one row: label, symbol,
                // value, empty cell.
                returnValue.Add(PdfReport.cc + PdfReport.lenun + separator + separator + separator + separator);

                // First allowance, from Main_CT and percentC11.
                returnValue.Add(PdfReport.c11 + PdfReport.lenun + separator +
                    "с<SUB>1</SUB>" + separator +
                    ((pipe.percentC11 > 0) ? System.Math.Round(pipe.Main_CT, 2) +
                    " (" +
                    System.Math.Round(pipe.percentC11, 2).ToString() + " %)" :
                    System.Math.Round(pipe.Main_CT, 2).ToString()) + separator +
                    separator);

                // Second allowance, from Main_C_Tech and percentC12.
                returnValue.Add(PdfReport.c12 + PdfReport.lenun + separator +
                    "с<SUB>2</SUB>" + separator +
                    ((pipe.percentC12 > 0) ? System.Math.Round(pipe.Main_C_Tech, 2) +
                    " (" +
                    System.Math.Round(pipe.percentC12, 2).ToString() + " %)" :
                    System.Math.Round(pipe.Main_C_Tech, 2).ToString()) + separator +
                    separator);

                // Third allowance, from CCOR and percentCCOR.
                returnValue.Add(PdfReport.c2 + PdfReport.lenun + separator +
                    "с<SUB>0</SUB>" + separator +
                    ((pipe.percentCCOR > 0) ? System.Math.Round(pipe.CCOR, 2)+
                    " (" +
                    System.Math.Round(pipe.percentCCOR, 2).ToString() + " %)" :
                    System.Math.Round(pipe.CCOR, 2).ToString()) + separator +
                    separator);
            }
            else if (pipe is Elbow && pipe.Norm.Equals(Norms.en))
            {
                // Heading row with the value label in the third cell.
                List<string> ppparams = new List<string>() { PdfReport.param + separator + separator +
                    PdfReport.val + separator + separator};
                ppparams.Add(PdfReport.PEN + separator + separator + Math.Round(pipe.Pressure, 2) +
                    separator + separator);
                ppparams.Add(PdfReport.TEN + separator + separator +
                    System.Math.Round(pipe.Temperature, 2) + separator + separator);
                ppparams.Add(PdfReport.YearEN + separator + separator + Math.Round(pipe.Year*1000, 2) +
                    separator + separator);
                // Elbows report only the main material, checked against matbox.
                ppparams.Add(PdfReport.mat + separator + separator + 
                    ((pipe.Mat.Length > 0 && matbox.Items.Contains(pipe.Mat)) ?
                        pipe.Mat : "-") + separator + separator);
                // The stress is printed unconditionally, with one decimal.
                ppparams.Add(PdfReport.sigmaEN + PdfReport.pressun + separator + separator +
                    string.Format("{0:f1}", System.Math.Round(pipe.AlStress, 2)) + separator + separator);
                returnValue.AddRange(ppparams);

                // Outer diameter and ordered thickness rows, both rounded to two decimals.
                returnValue.Add(PdfReport.Da + "D<SUB>o</SUB>" + PdfReport.lenun + separator + separator +
                    System.Math.Round(pipe.Main_Diameter, 2) + separator + separator); //Диаметр
                returnValue.Add(PdfReport.sEN + PdfReport.lenun + separator + separator +
                    System.Math.Round(pipe.Main_Stoutness, 2) + separator + separator);//Расчётная толщина
                // The extrados and intrados rows show the thickness of each side.
                returnValue.Add(PdfReport.onext + "e<SUB>ord,ext </SUB>" + separator + separator +
                    System.Math.Round(pipe.Outer_Stoutness, 2) + separator + separator);
                returnValue.Add(PdfReport.onint + "e<SUB>eord,int </SUB>" + separator + separator +
                    System.Math.Round(pipe.Inner_Stoutness, 2) + separator + separator);
                
                // Allowance heading; the per-side rows follow it.
                returnValue.Add(PdfReport.cc + PdfReport.lenun + separator + separator + separator + separator);
                // First allowance, from Main_CT and percentC11.
                returnValue.Add(PdfReport.c11 + "с<SUB>1</SUB>" + PdfReport.lenun + separator + separator +
                    ((pipe.percentC11 > 0) ? System.Math.Round(pipe.Main_CT, 2) +
                    " (" +
                    System.Math.Round(pipe.percentC11, 2).ToString() + " %)" :
                    System.Math.Round(pipe.Main_CT, 2).ToString()) + separator + separator);

                // Sub-heading for the second allowance with every value cell empty. The extrados
                // and intrados rows come next.
                returnValue.Add(PdfReport.c12 + " " + PdfReport.lenun + separator +
                    separator + separator + separator + separator);
                // The extrados value reads Outer_C_Tech and percentOuterC12, and the intrados
                // value reads Inner_C_Tech and percentInnerC12, each with the percent-or-plain
                // rule.
                returnValue.Add(PdfReport.onext + "c<SUB>2 </SUB>(1)" + separator +
                    separator + 
                    ((pipe.percentOuterC12 > 0) ? System.Math.Round(pipe.Outer_C_Tech, 2) +
                    " (" +
                    System.Math.Round(pipe.percentOuterC12, 2).ToString() + " %)" :
                    System.Math.Round(pipe.Outer_C_Tech, 2).ToString()) + separator +
                    separator);
                returnValue.Add(PdfReport.onint + "c<SUB>2 </SUB>(2)" + separator +
                    separator + 
                    ((pipe.percentInnerC12 > 0) ? System.Math.Round(pipe.Inner_C_Tech, 2) +
                    " (" +
                    System.Math.Round(pipe.percentInnerC12, 2).ToString() + " %)" :
                    System.Math.Round(pipe.Inner_C_Tech, 2).ToString()) + separator +
                    separator);

                // Third allowance, from CCOR.
                returnValue.Add(PdfReport.c2 + "с<SUB>0</SUB>" + PdfReport.lenun + separator + separator +
                    ((pipe.percentCCOR > 0) ? System.Math.Round(pipe.CCOR, 2) +
                    " (" +
                    System.Math.Round(pipe.percentCCOR, 2).ToString() + " %)" 
                    : System.Math.Round(pipe.CCOR, 2).ToString()) + separator + separator);

                // Bend radius from Radius and ovality from Oval, each rounded to two decimals.
                returnValue.Add(PdfReport.R + PdfReport.lenun + separator + separator +
                    System.Math.Round(pipe.Radius, 2) + separator + separator);
                returnValue.Add(PdfReport.aEN + separator + separator +
                    System.Math.Round(pipe.Oval, 2) + separator + separator);
                // The weld factor is read from Long_weld_durability_Out.
                returnValue.Add(PdfReport.fi1 + " z" + separator + separator +
                    System.Math.Round(pipe.Long_weld_durability_Out, 2) + separator + separator);
            }
            else if (pipe is Elbow)
            {
                // Four-cell rows with the value in the third cell, as in the EN elbow layout.
                List<string> ppparams = new List<string>() { PdfReport.param + separator + separator +
                    PdfReport.val + separator + separator };
                ppparams.Add(PdfReport.P + separator + separator +
                    System.Math.Round(pipe.Pressure, 2) + separator + separator);
                ppparams.Add(PdfReport.T + separator + separator +
                    System.Math.Round(pipe.Temperature, 2) + separator + separator);
                ppparams.Add(PdfReport.Year + separator + separator +
                    Math.Round(pipe.Year*1000, 2) + separator + separator);
                ppparams.Add(PdfReport.mat + separator + separator +
                    ((pipe.Mat.Length > 0 && matbox.Items.Contains(pipe.Mat)) ?
                    pipe.Mat : "-") + separator + separator);
                ppparams.Add(PdfReport.Thydro + separator + separator +
                    System.Math.Round(pipe.HTest_Temperature, 2) + separator + separator);
                // The material type is checked against mtypbox and prints "-" when empty or not
                // listed.
                ppparams.Add(PdfReport.mtyp + separator + separator +
                    ((pipe.Mat_Type.Length > 0 && mtypbox.Items.Contains(pipe.Mat_Type)) ?
                    pipe.Mat_Type : "-") + separator + separator);
                ppparams.Add(PdfReport.sigma + PdfReport.pressun + separator + separator +
                    string.Format("{0:f1}", System.Math.Round(pipe.AlStress, 2)) + separator + separator);
                // The hydrotest stress prints "-" unless it is positive.
                ppparams.Add(PdfReport.Alshydro + PdfReport.pressun + separator + separator +
                    ((pipe.AlStress_HTest > 0) ?
                        System.Math.Round(pipe.AlStress_HTest, 2).ToString() :
                        "-") + separator + separator);
                // The parameter block goes first; the geometry and the allowances follow.
                returnValue.AddRange(ppparams);

                returnValue.Add(PdfReport.Da + "D<SUB>a</SUB>" + PdfReport.lenun + separator + separator +
                    Math.Round(pipe.Main_Diameter, 2) + separator + separator); //Диаметр
                // The thickness cell prints "-" when s1minchecked, s2minchecked and s3minchecked
                // are all true. If any of them is false, the rounded Main_Stoutness is printed.
                returnValue.Add(PdfReport.sn + "s" + PdfReport.lenun + separator + separator +
                       ((pipe.s1minchecked && pipe.s2minchecked && pipe.s3minchecked) ? "-" :
                     System.Math.Round(pipe.Main_Stoutness, 2).ToString()) + separator + 
                        separator);//Расчётная толщина
                // In this layout the radius and ovality come before the allowances.
                returnValue.Add(PdfReport.R + PdfReport.lenun + separator + separator +
                    System.Math.Round(pipe.Radius, 2) + separator + separator);
                returnValue.Add(PdfReport.a + separator + separator +
                    System.Math.Round(pipe.Oval, 2) + separator + separator);

                // Allowance heading; the first allowance after it is shared by both layouts.
                returnValue.Add(PdfReport.cc + separator + separator + separator + separator);
                returnValue.Add(PdfReport.c11 + "с<SUB>11</SUB>" + PdfReport.lenun + separator + separator +
                    ((pipe.percentC11 > 0) ? System.Math.Round(pipe.Main_CT, 2) +
                    " (" + System.Math.Round(pipe.percentC11, 2).ToString() + " %)" :
                    System.Math.Round(pipe.Main_CT, 2).ToString()) + separator + separator);
 
                // The qmrTechn layout keeps one corrosion allowance, appends the rows returned by
                // mergeBendgeom, and ends with a conditional Sk row.
                if (repform == QMRForm.qmrTechn)
                {
                    returnValue.Add(PdfReport.c2 + "с<SUB>2</SUB>" + PdfReport.lenun + separator + 
                        separator +
                        ((pipe.percentCCOR > 0) ? System.Math.Round(pipe.CCOR, 2) +
                        " (" +
                        System.Math.Round(pipe.percentCCOR, 2).ToString() + " %)" :
                        System.Math.Round(pipe.CCOR, 2).ToString()) + separator + separator);
                    // The rows from mergeBendgeom are inserted in the order it returns them,
                    // between the allowance row and the Sk row.
                    returnValue.AddRange(mergeBendgeom(pipe));
                    // Sk prints only when IsSkchecked() is true; otherwise the cell shows "-".
                    returnValue.Add(PdfReport.sk + "s<SUB>k</SUB>" + PdfReport.lenun +
                        PdfReport.noless + separator + 
                        (pipe.IsSkchecked() ? System.Math.Round(pipe.Sk, 2).ToString() : "-") + 
                        separator);//Неучитываемая толщина
                }
                else
                {
                    // Per-side layout: a sub-heading, then the onext, onint and onneu rows for the
                    // second allowance, followed by the minimum thicknesses and weld factors.
                    returnValue.Add(PdfReport.c12 + " " + PdfReport.lenun + separator + 
                        separator + separator + separator + separator);
                    // Outer side allowance, from Outer_C_Tech and percentOuterC12.
                    returnValue.Add(PdfReport.onext + "с<SUB>12(1)</SUB>" + separator + 
                        separator + 
                    ((pipe.percentOuterC12 > 0) ? System.Math.Round(pipe.Outer_C_Tech, 2) +" (" +
                     System.Math.Round(pipe.percentOuterC12, 2).ToString() + " %)" :
                    System.Math.Round(pipe.Outer_C_Tech, 2).ToString()) + separator + separator);
                    // Inner side allowance, from Inner_C_Tech and percentInnerC12.
                    returnValue.Add(PdfReport.onint + "с<SUB>12(2)</SUB>" + separator + 
                        separator + 
                        ((pipe.percentInnerC12 > 0) ? System.Math.Round(pipe.Inner_C_Tech, 2) +
                        " (" + System.Math.Round(pipe.percentInnerC12, 2).ToString() + " %)" :
                        System.Math.Round(pipe.Inner_C_Tech, 2).ToString()) + separator + separator);
                    // Third side allowance, from Neutral_C_Tech and percentNeutralC12.
                    returnValue.Add(PdfReport.onneu + "с<SUB>12(3)</SUB>" + separator + 
                        separator + 
                        ((pipe.percentNeutralC12 > 0) ? System.Math.Round(pipe.Neutral_C_Tech, 2) +
                        " (" +
                        System.Math.Round(pipe.percentNeutralC12, 2).ToString() + " %)" 
                        : System.Math.Round(pipe.Neutral_C_Tech, 2).ToString()) + separator + separator);

                    // The corrosion allowance comes after the per-side rows in this layout.
                    returnValue.Add(PdfReport.c2 + "с<SUB>2</SUB>" + PdfReport.lenun + separator + 
                        separator +
                        ((pipe.percentCCOR > 0) ? System.Math.Round(pipe.CCOR, 2) +
                        " (" +
                        System.Math.Round(pipe.percentCCOR, 2).ToString() + " %)" 
                        : System.Math.Round(pipe.CCOR, 2).ToString()) + separator + separator);


                    // Thickness sub-heading, then three per-side minimum thicknesses read from
                    // Outer_Stoutness, Inner_Stoutness and Neutral_Stoutness.
                    returnValue.Add(PdfReport.sfact1 + separator + separator + separator + separator);
                    returnValue.Add(PdfReport.onext + "s<SUB>1min</SUB>" + separator + separator +
                        Math.Round(pipe.Outer_Stoutness, 2) + separator + separator);
                    returnValue.Add(PdfReport.onint + "s<SUB>2min</SUB>" + separator + separator +
                        Math.Round(pipe.Inner_Stoutness, 2) + separator + separator);
                    returnValue.Add(PdfReport.onneu + "s<SUB>3min</SUB>" + separator + separator +
                        Math.Round(pipe.Neutral_Stoutness, 2) + separator + separator);

                    // Weld factor sub-heading. The three sides read Long_weld_durability_Out,
                    // Long_weld_durability_Inn and the plain Long_weld_durability, in that order.
                    returnValue.Add(PdfReport.fi1 + separator + separator + separator + separator);
                    returnValue.Add(PdfReport.onext + "φ<SUB>1</SUB>" + separator + separator +
                        Math.Round(pipe.Long_weld_durability_Out, 2) + separator + separator);
                    returnValue.Add(PdfReport.onint + "φ<SUB>2</SUB>" + separator + separator +
                        Math.Round(pipe.Long_weld_durability_Inn, 2) + separator + separator);
                    returnValue.Add(PdfReport.onneu + "φ<SUB>3</SUB>" + separator + separator +
                        Math.Round(pipe.Long_weld_durability, 2) + separator + separator);

                    // In this layout Sk is printed without the IsSkchecked() test used by the
                    // qmrTechn layout.
                    returnValue.Add(PdfReport.sk + "s<SUB>k</SUB>" + PdfReport.lenun + PdfReport.noless + 
                        separator + separator + 
                        Math.Round(pipe.Sk, 2) + separator + separator);//Неучитываемая толщина
                }
            }
            else if (pipe is End)
            {
                // Assigned in both isEN() paths before it is used.
                List<string> ppparams;
                if(pipe.isEN())
                {
                    // EN parameter block: pressure, temperature, year, then the main and end
                    // materials, each followed by its stress.
                    ppparams = new List<string>() { PdfReport.param + separator + separator + 
                        PdfReport.val + separator + separator};
                    ppparams.Add(PdfReport.PEN + separator + separator +
                        System.Math.Round(pipe.Pressure, 2) + separator + separator);
                    ppparams.Add(PdfReport.TEN + separator + separator +
                        System.Math.Round(pipe.Temperature, 2) + separator + separator);
                    ppparams.Add(PdfReport.YearEN + separator + separator +
                        System.Math.Round(pipe.Year*1000, 2) + separator + separator);
                    ppparams.Add(PdfReport.mat + separator + separator +
                        ((pipe.Mat.Length > 0 && matbox.Items.Contains(pipe.Mat)) ?
                        pipe.Mat : "-") + separator + separator);

                    // The main material's stress, with one decimal.
                    ppparams.Add(PdfReport.sigma2EN + PdfReport.pressun + separator + separator +
                        string.Format("{0:f1}", System.Math.Round(pipe.AlStress, 2)) + separator + separator);

                    // The end material is looked up in matbox, the same box that is used for the
                    // main material.
                    ppparams.Add(PdfReport.matend + separator + separator +
                        ((pipe.Mat_End.Length > 0 && matbox.Items.Contains(pipe.Mat_End)) ?
                        pipe.Mat_End : "-") + separator + separator);

                    // The end piece's allowable stress, from End_AlStress.
                    ppparams.Add(PdfReport.sigma1EN + PdfReport.pressun + separator + separator +
                        string.Format("{0:f1}", System.Math.Round(pipe.End_AlStress, 2)) + separator + separator);
                    // The parameter block goes first, then the end type and the geometry rows.
                    returnValue.AddRange(ppparams);

                    // The end type is printed in its default string form.
                    returnValue.Add(PdfReport.endtyp + separator + separator +
                        pipe.End_type + separator + separator);
                    returnValue.Add(PdfReport.Da + "D<SUB>o</SUB>" + PdfReport.lenun + separator + separator +
                        System.Math.Round(pipe.Main_Diameter, 2) + separator + separator); //Диаметр
                    // End thickness and equivalent thickness, both rounded to two decimals.
                    returnValue.Add(PdfReport.send + " e" + PdfReport.lenun + separator + separator +
                        System.Math.Round(pipe.End_Stoutness, 2) + separator + separator);
                    returnValue.Add(PdfReport.seq + " e<SUB>eq</SUB>" + PdfReport.lenun + separator + separator +
                        System.Math.Round(pipe.Eq_Stoutness, 2) + separator + separator);
                    // Counterbore radius, counterbore thickness and cylinder length each print "-"
                    // unless positive.
                    returnValue.Add(PdfReport.ri + " r<SUB>i</SUB>" + PdfReport.lenun + separator + separator +
                        ((pipe.Radius_Counterbore > 0) ? System.Math.Round(pipe.Radius_Counterbore, 2)
                        .ToString() : "-")
                        + separator + separator);
                    returnValue.Add(PdfReport.erg + " e<SUB>rg</SUB>" + PdfReport.lenun + separator + separator +
                        ((pipe.Counterbore_Stoutness > 0) ? System.Math.Round(pipe.Counterbore_Stoutness, 2)
                        .ToString() : "-")
                        + separator + separator);
                    returnValue.Add(PdfReport.cyl + " l" + PdfReport.lenun + separator + separator +
                        ((pipe.Cylinder_Length > 0) ? System.Math.Round(pipe.Cylinder_Length, 2) 
                        .ToString() : "-")
                        + separator + separator);
                    // The weld factor is read from Long_weld_durability.
                    returnValue.Add(PdfReport.fi1 + "z" + separator + separator +
                        System.Math.Round(pipe.Long_weld_durability, 2) + separator + separator);
                    // Allowance heading, followed by two allowance rows.
                    returnValue.Add(PdfReport.cc + separator + separator + separator + separator);

                    returnValue.Add(PdfReport.c11 + "с<SUB>1</SUB>" + PdfReport.lenun + separator + separator
                        + ((pipe.percentC11 > 0) ? System.Math.Round(pipe.Main_CT, 2) +
                        " (" +
                        System.Math.Round(pipe.percentC11, 2).ToString() + " %)" :
                        System.Math.Round(pipe.Main_CT, 2).ToString()) + separator + separator);
                    // Second allowance, from CCOR, with the EN subscript 0.
                    returnValue.Add(PdfReport.c2 + "с<SUB>0</SUB>" + PdfReport.lenun + separator + separator
                + ((pipe.percentCCOR > 0) ? System.Math.Round(pipe.CCOR, 2) +
                " (" +
                System.Math.Round(pipe.percentCCOR, 2).ToString() + " %)" :
                System.Math.Round(pipe.CCOR, 2).ToString()) + separator + separator);
                    }
                else
                {
                    // Non-EN end piece: adds a hydrotest temperature row and two hydrotest stress
                    // rows to the parameter block.
                    ppparams = new List<string>() { PdfReport.param + separator + separator +
                        PdfReport.val + separator + separator };
                    ppparams.Add(PdfReport.P + separator + separator +
                        System.Math.Round(pipe.Pressure, 2) + separator + separator);
                    ppparams.Add(PdfReport.T + separator + separator +
                        System.Math.Round(pipe.Temperature, 2) + separator + separator);
                    // Here the hydrotest temperature comes before the year, unlike the other
                    // non-EN layouts.
                    ppparams.Add(PdfReport.Thydro + separator + separator +
                        System.Math.Round(pipe.HTest_Temperature, 2) + separator + separator);
                    ppparams.Add(PdfReport.Year + separator + separator +
                        System.Math.Round(pipe.Year*1000, 2) + separator + separator);
                    ppparams.Add(PdfReport.mat + separator + separator +
                        ((pipe.Mat.Length > 0 && matbox.Items.Contains(pipe.Mat)) ?
                        pipe.Mat : "-") + separator + separator);

                    ppparams.Add(PdfReport.sigma + PdfReport.pressun + separator + separator +
                        string.Format("{0:f1}", System.Math.Round(pipe.AlStress, 2)) + separator +
                        separator);
                    // The main hydrotest stress prints "-" unless it is positive.
                    ppparams.Add(PdfReport.Alshydro + PdfReport.pressun + separator + separator +
                        ((pipe.AlStress_HTest > 0) ? 
                            System.Math.Round(pipe.AlStress_HTest, 2).ToString() :
                            "-" ) + separator + separator);

                    // The end material is checked against matbox, as in the EN path.
                    ppparams.Add(PdfReport.matend + separator + separator +
                        ((pipe.Mat_End.Length > 0 && matbox.Items.Contains(pipe.Mat_End)) ?
                        pipe.Mat_End : "-") + separator + separator);

                    // The end piece's stress is printed unconditionally, with one decimal.
                    ppparams.Add(PdfReport.sigma1 + "[σ<SUB>1</SUB>]" + PdfReport.pressun + 
                        separator + separator +
                        string.Format("{0:f1}", System.Math.Round(pipe.End_AlStress, 2)) + separator + 
                        separator);
                    // The end piece's hydrotest stress prints "-" unless it is positive.
                    ppparams.Add(PdfReport.Alshydro_end + PdfReport.pressun + separator + separator +
                        ((pipe.End_AlStress_HTest > 0) ?
                        string.Format("{0:f1}", System.Math.Round(pipe.End_AlStress_HTest, 2))
                        : "-") + separator + separator);
                    // Parameters first, then the end type and the geometry.
                    returnValue.AddRange(ppparams);

                    returnValue.Add(PdfReport.endtyp + separator + separator +
                        pipe.End_type + separator + separator);
                    returnValue.Add(PdfReport.Da + "D<SUB>a</SUB>" + PdfReport.lenun + separator + separator +
                        System.Math.Round(pipe.Main_Diameter, 2) + separator + separator); //Диаметр
                    // Both the main thickness and the end thickness s1 are listed.
                    returnValue.Add(PdfReport.sn + "s" + PdfReport.lenun + separator + separator +
                        System.Math.Round(pipe.Main_Stoutness, 2) + separator
                        + separator);
                    returnValue.Add(PdfReport.send + " s<SUB>1</SUB>" + PdfReport.lenun + separator + separator +
                        System.Math.Round(pipe.End_Stoutness, 2) + separator + separator);
                    // The counterbore radius prints "-" unless it is positive.
                    returnValue.Add(PdfReport.ri + " r<SUB>i</SUB>" + PdfReport.lenun + separator + separator +
                        ((pipe.Radius_Counterbore > 0) ? System.Math.Round(pipe.Radius_Counterbore, 2)
                        .ToString() : "-")
                        + separator + separator);
                    // The counterbore thickness is labelled s2 here and prints "-" unless it is
                    // positive.
                    returnValue.Add(PdfReport.erg + " s<SUB>2</SUB>" + PdfReport.lenun + separator + separator +
                        ((pipe.Counterbore_Stoutness > 0) ? System.Math.Round(pipe.Counterbore_Stoutness, 2)
                        .ToString() : "-")
                        + separator + separator);
                    returnValue.Add(PdfReport.cyl + " l" + PdfReport.lenun + separator + separator +
                        ((pipe.Cylinder_Length > 0) ? System.Math.Round(pipe.Cylinder_Length, 2) 
                        .ToString() : "-")
                        + separator + separator);
                    // Weld factor with the non-EN symbol, read from Long_weld_durability.
                    returnValue.Add(PdfReport.fi1 + "φ<SUB>w</SUB>" + separator + separator +
                        System.Math.Round(pipe.Long_weld_durability, 2) + separator + separator);
                    // Allowance heading, followed by two allowance rows.
                    returnValue.Add(PdfReport.cc + separator + separator + separator + separator);

                    returnValue.Add(PdfReport.c11 + "с<SUB>11</SUB>" + PdfReport.lenun + separator + separator
                        + ((pipe.percentC11 > 0) ? System.Math.Round(pipe.Main_CT, 2) +
                        " (" +
                        System.Math.Round(pipe.percentC11, 2).ToString() + " %)" :
                        System.Math.Round(pipe.Main_CT, 2).ToString()) + separator + separator);
                    // Last allowance, from CCOR, with the non-EN subscript 2.
                    returnValue.Add(PdfReport.c2 + "с<SUB>2</SUB>" + PdfReport.lenun + separator + separator
                + ((pipe.percentCCOR > 0) ? System.Math.Round(pipe.CCOR, 2) +
                " (" +
                System.Math.Round(pipe.percentCCOR, 2).ToString() + " %)" :
                System.Math.Round(pipe.CCOR, 2).ToString()) + separator + separator);
                }
            }
            // Returns the rows built by whichever branch matched, or the empty list when none did.
            return returnValue;
        }

    }
}
