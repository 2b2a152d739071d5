/*
 * Builds the row strings of a report table for bend geometry and picks the parts object that
 * matches a given norm. The table has a bold header row, then pairs of rows: a label row with
 * subscripted symbols, followed by a value row. Value rows take outer, inner and neutral values
 * from the element, rounded to two decimals.
 */
using System;
using System.Collections.Generic;

namespace Elements
{
    partial class ElementCalcKeeperForMRTool : ElementCalcKeeperByCell
    {
        /// <summary>
        /// Returns seven rows, each with a trailing separator, keeping columns in outer, inner,
        /// neutral order.
        /// </summary>
        private List<string> mergeBendgeom(AbstrElement pipe)
        {
            List<string> bendgeom = new List<string>();
            bendgeom.Add("<B>" + PdfReport.onside + "</B>" + separator + "<B>" + PdfReport.ext + "</B>" + separator + "<B>" + PdfReport.intr + "</B>" + separator + "<B>" + PdfReport.neutr + "</B>" + separator);
            bendgeom.Add(PdfReport.c12 + " " + PdfReport.lenun + separator + "с<SUB>12(1)</SUB>" + separator + "с<SUB>12(2)</SUB>" + separator + "с<SUB>12(3)</SUB>" + separator);
            // The leading separator leaves the first cell empty so values sit under their symbols;
            // Math.Round(3.14159, 2) gives 3.14.
            bendgeom.Add(separator + Math.Round(pipe.Outer_C_Tech, 2).ToString()
                + separator + Math.Round(pipe.Inner_C_Tech, 2).ToString() + separator + Math.Round(pipe.Neutral_C_Tech, 2).ToString() + separator);
            bendgeom.Add(PdfReport.sfact + separator + "s<SUB>1min</SUB>" + separator + "s<SUB>2min</SUB>" + separator + "s<SUB>3min</SUB>" + separator);
            bendgeom.Add(PdfReport.noless + separator + Math.Round(pipe.Outer_Stoutness, 2).ToString() + separator
                + Math.Round(pipe.Inner_Stoutness, 2).ToString() + separator
                + Math.Round(pipe.Neutral_Stoutness, 2).ToString() + separator);
            bendgeom.Add(PdfReport.fi + separator + "φ<SUB>1</SUB>" + separator + "φ<SUB>2</SUB>" + separator + "φ<SUB>3</SUB>" + separator);
            // Long_weld_durability without a suffix fills the neutral column.
            bendgeom.Add(separator + Math.Round(pipe.Long_weld_durability_Out, 2).ToString() + separator + Math.Round(pipe.Long_weld_durability_Inn, 2).ToString() +
                separator + Math.Round(pipe.Long_weld_durability, 2).ToString() + separator);
            return bendgeom;
        }

        private NormPartsToRep createPartGetter(Norms norm)
        {
            if (norm.Equals(Norms.rd))
                return new Elements.NormParts.RDParts();
            else if (norm.Equals(Norms.pnae))
                return new Elements.NormParts.PNAEParts();
            else if (norm.Equals(Norms.pnae2021))
                return new Elements.NormParts.GOSTPart();
            // Any other norm yields null, which callers must handle.
            return null;
        }
    }
}
