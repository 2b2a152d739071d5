/*
 * Fills the base tee table with three titled blocks of length inputs (run, branch and pad) at rows
 * 1 to 16. It then builds a separate coefficient table with two weld-factor rows, which carry a
 * picker button instead of units.
 */
namespace Elements.HelpClasses
{
    /// <summary>
    /// Панели тройника для РД 10-249-98 и ПНАЭ Г-7-002-86 (ГОСТ Р 59115.8-2021): геометрия корпуса,
    /// штуцера и накладки; отдельная панель коэффициентов прочности швов φw, φs.
    /// </summary>
    internal class FormResults : FormResultsBase
    {
        internal FormResults(FormElemPanels that) : base(that)
        {
            // Row 0 already holds the title added by the base constructor, so the rows here start
            // at 1. Each row index is used once.
            AddTitle(teepanel, 1, ResReport.pgeom);
            AddRow(teepanel, 2, ResReport.Da, "Da =", "DA", "Main_Diameter");
            AddRow(teepanel, 3, ResReport.S, "s =", "T", "Main_Stoutness");
            AddRow(teepanel, 4, ResReport.hole, "d =", "DH", "Hole");
            AddTitle(teepanel, 5, ResReport.bgeom);
            AddRow(teepanel, 6, ResReport.dab, "Ds =", "DS", "Branch_diameter");
            AddRow(teepanel, 7, ResReport.sb, "ss =", "SS", "Branch_stoutness");
            AddRow(teepanel, 8, ResReport.hs, "hs =", "HS", "Branch_heigh");
            AddRow(teepanel, 9, ResReport.ls1, "l1s =", "L1S", "Branch_l1");
            AddRow(teepanel, 10, ResReport.ls2, "l2s =", "L2S", "Branch_l2");
            AddTitle(teepanel, 11, ResReport.ngeom);
            // This row's label is a literal string. The other labels come from ResReport.
            AddRow(teepanel, 12, "Наружный диаметр накладки", "Dn =", "DNC", "Pad_Diameter");
            AddRow(teepanel, 13, ResReport.sn, "sn =", "SNC", "Pad_stoutness");
            AddRow(teepanel, 14, ResReport.bn, "bn =", "BN", "Pad_width");
            AddRow(teepanel, 15, ResReport.ln1, "l1n =", "L1N", "Pad_l1");
            AddRow(teepanel, 16, ResReport.ln2, "l2n =", "L2N", "Pad_l2");

            // fipanel is assigned before AddJwRow runs. AddRow compares the table with fipanel to
            // decide whether a box goes into the list that RebindFi refreshes. This table has no
            // title, so its rows start at 0.
            fipanel = NewTable();
            fipanel.Tag = "//Коэффициенты прочности сварных швов";
            AddJwRow(fipanel, 0, ResReport.jw, "φw =", "FI", "Long_weld_durability");
            AddJwRow(fipanel, 1, ResReport.fis, "φs =", "FIS", "Long_weld_branch");
        }
    }
}
