namespace Elements.HelpClasses
{
    /// <summary>
    /// Панель тройника для EN 13480-3 (метод площадей): корпус, штуцер, накладка и z.
    /// Отдельной панели φ нет (GetFiPanel - null).
    /// </summary>
    internal class FormResultsEn : FormResultsBase
    {
        internal FormResultsEn(FormElemPanels that) : base(that)
        {
            AddRow(teepanel, 1, ResReport.Da, "Ds =", "DA", "Main_Diameter");
            AddRow(teepanel, 2, ResReport.Sen, "eord,s =", "T", "Main_Stoutness");
            AddRow(teepanel, 3, ResReport.dab, "Db =", "DS", "Branch_diameter");
            AddRow(teepanel, 4, ResReport.sb, "eord,b =", "SS", "Branch_stoutness");
            AddRow(teepanel, 5, ResReport.hs, "lb =", "HS", "Branch_heigh");
            AddRow(teepanel, 6, ResReport.sn, "eord,pl =", "SNC", "Pad_stoutness");
            AddRow(teepanel, 7, ResReport.bn, "lpl =", "BN", "Pad_width");
            AddJwRow(teepanel, 8, ResReport.jw, "z =", "FI", "Long_weld_durability");
        }
    }
}
