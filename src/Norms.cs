namespace Elements
{
    /// <summary>
    /// The design codes a calculation can be run against; nil stands for no code selected.
    /// </summary>
    public enum Norms
    {
        pnae,
        pnae2021,
        rd,
        en,
        enb,
        en10,
        nil
    }


    /// <summary>
    /// Shows where the stresses come from, or that none are available.
    /// </summary>
    public enum RightStress { loaded, calculated, canceled, noone }
    public enum TeeType { A, B } // Тип тройника рассм. под внутр.давлением: А- со сглаженным переходом d/Ds<=0,9; В - без сглаживания нет условий.

    /// <summary>
    /// Each value picks its own set of bend formulas, so a new value needs a branch wherever bends
    /// are calculated.
    /// </summary>
    public enum BendType { GNR, OST, BEND, HIB, WLD1, WLD2, MTR, MSR, UNIFORM }

    public enum EndType { type1, type2, type3 }

    internal enum wartype
    {
        war,
        err,
        none
    }
}
