/*
 * Checks Elbow and End results against figures worked by hand for the Russian norms (rd, pnae,
 * pnae2021) and EN, plus the failure paths for an out-of-range ratio and missing input. Each test
 * fills an element through an object initialiser, then calls CalcCondition, CalculateForFED and/or
 * Calculate in the order it needs before reading results. The inline formulas give the arithmetic
 * each assertion is checked against. Bend supplies one 219x8 bend that the tests vary by norm or
 * by a single field.
 */
using System;
using Xunit;

namespace Elements.Tests
{
    /// <summary>
    /// Bends (Elbow) and flat end caps (End): figures worked by hand from the clauses the
    /// reports cite, and the failure paths.
    /// </summary>
    public class ElbowEndTests
    {
        /// <summary>219x8 bend, R = 900, steel 20 (CS) at 250 °C, [σ] = 130, p = 4, a = 6 %.</summary>
        static Elbow Bend(Norms norm)
        {
            // Every weld factor is 1, so φ drops out of the hand figures.
            return new Elbow
            {
                Norm = norm, Bend_type = BendType.GNR, Mat_Type = "CS", AlStress = 130, Temperature = 250,
                Pressure = 4, Main_Diameter = 219, Main_Stoutness = 8, Radius = 900, Oval = 6,
                Main_CT = 0.8, CCOR = 1, Long_weld_durability = 1, Long_weld_durability_Out = 1, Long_weld_durability_Inn = 1
            };
        }

        [Fact]
        public void RussianBend_SidesByClause()
        {
            var b = Bend(Norms.rd);
            // Both steps run, in this order, before any result is read.
            b.CalculateForFED();
            b.Calculate();
            // sR = 4·219/(2·130 + 4) = 3.32; c = 0.8 + 1 = 1.8
            Assert.Equal(3.32, b.Sr, 2);
            // 5.12 = sR + c = 3.32 + 1.8.
            Assert.Equal(5.12, b.Main_Stoutness_Calced, 2);
            // R/Da = 4.1096: K1 = (4R/Da + 1)/(4R/Da + 2), K2 = (4R/Da - 1)/(4R/Da - 2), K3 = 1
            Assert.Equal(0.9458, b.K[0], 4);
            // With 4R/Da = 16.438: K1 = 17.438/18.438 = 0.9458 and K2 = 15.438/14.438 = 1.0693.
            Assert.Equal(1.0693, b.K[1], 4);
            Assert.Equal(1, b.K[2], 4);
            // b = max(4/264, 0.03) = 0.03, q = 2·0.03·4.1096 + 0.5 = 0.7466, below the creep range:
            // Y1 = 0.12(1 + √(1 + 0.4·6·q/b)) = 1.0551, Y3 = 0.12(1 + √(1 + 0.4·6/0.03)) = 1.2
            Assert.Equal(1.0551, b.Y[0], 4);
            // Y2 equals Y1 for these inputs.
            Assert.Equal(1.0551, b.Y[1], 4);
            Assert.Equal(1.2, b.Y[2], 4);
            // s_ri + c2 = K_i·Y_i·sR + c2
            Assert.Equal(4.31, b.Outer_Stoutness_Calced, 2);
            Assert.Equal(4.74, b.Inner_Stoutness_Calced, 2);
            Assert.Equal(4.98, b.Neutral_Stoutness_Calced, 2);
            // [p] = min 2φ[σ](s - c)/(K_i·Y_i·Da - (s - c)), neutral side: 1612/(262.8 - 6.2)
            Assert.Equal(6.282, b.Pressure_Calced, 3);
        }

        [Fact]
        public void RussianBend_ThinSide_FallsBelowRequired()
        {
            var b = Bend(Norms.pnae);
            // Only the extrados is thinned. Its wall less c2 (1) leaves 2.7, the figure used in
            // the formula below.
            b.Outer_C_Tech = 3.5;
            b.CalculateForFED();
            b.Calculate();
            // extrados wall 8 - 0.8 - 3.5 = 3.7 < sr1 + c2 = 4.31, so its [p] governs:
            // 2·130·2.7/(0.9979·219 - 2.7) = 3.252 < p = 4
            Assert.True(8 - 0.8 - 3.5 < b.Outer_Stoutness_Calced);
            // 2·130·2.7 = 702 and 0.9979·219 - 2.7 = 215.84; 702/215.84 = 3.252.
            Assert.Equal(3.252, b.Pressure_Calced, 3);
            Assert.True(b.Pressure_Calced < b.Pressure);
        }

        [Fact]
        public void Bend_RdivDa_OutOfRange()
        {
            var b = Bend(Norms.pnae2021);
            // R = 200 gives R/Da ≈ 0.913, which CalcCondition reports through Labelcondparam
            // without throwing.
            b.Radius = 200;
            b.CalcCondition(true);
            Assert.NotEqual(string.Empty, b.Labelcondparam);

            b.Radius = 100;
            // R = 100 gives R/Da ≈ 0.457, where Calculate is expected to throw.
            Assert.ThrowsAny<ArgumentException>(() => b.Calculate());
        }

        [Fact]
        public void Bend_MissingData_NamesTheSymbols()
        {
            var b = Bend(Norms.rd);
            b.AlStress = 0;
            b.Radius = 0;
            // With [σ] and R zeroed, the message is expected to list each missing symbol on its
            // own line and set Error to "missed data".
            var ex = Assert.Throws<BadCondExeptionException>(() => b.CalcCondition(true));
            Assert.Contains("σ\n", ex.Message);
            Assert.Contains("\nR\n", ex.Message);
            Assert.Equal("missed data", b.Error);
        }

        [Fact]
        public void ENBend_IntradosExtrados()
        {
            var b = new Elbow
            {
                Norm = Norms.en, Bend_type = BendType.GNR, AlStress = 140, Pressure = 4, Main_Diameter = 219.1,
                Main_Stoutness = 8, Radius = 500, Oval = 3, Outer_Stoutness = 7, Inner_Stoutness = 9,
                Main_CT = 0.5, CCOR = 0.5, Long_weld_durability_Out = 1
            };
            // EN bend: Calculate alone, without CalcCondition or CalculateForFED.
            b.Calculate();
            // 6.1: e = 4·219.1/(2·140 + 4) = 3.0859; R/Do = 2.2821
            Assert.Equal(3.0859, b.Sr, 4);
            // 6.2.3.1: e_int = e(R/Do - 0.25)/(R/Do - 0.5), e_ext = e(R/Do + 0.25)/(R/Do + 0.5)
            Assert.Equal(3.5188, b.Inner_Stoutness_Calced, 4);
            Assert.Equal(2.8086, b.Outer_Stoutness_Calced, 4);
            Assert.Equal(8, b.AllowOval);
            // e_a,ext = 7 - 0.5 - 0.5 = 6 governs: e = 6/0.91014, pc = 2·140·e/(219.1 - e)
            Assert.Equal(8.686, b.Pressure_Calced, 3);
        }

        [Fact]
        public void RussianEnd_Type3()
        {
            var e = new End
            {
                Norm = Norms.pnae, End_type = EndType.type3, AlStress = 130, End_AlStress = 120, Pressure = 4,
                Main_Diameter = 219, Main_Stoutness = 10, End_Stoutness = 30, Counterbore_Stoutness = 20,
                Radius_Counterbore = 8, Main_CT = 0.5, CCOR = 1, Long_weld_durability = 1
            };
            // Only CalcCondition and CalculateForFED run; the intermediate values come from
            // calling setx, setK4 and setDr directly.
            e.CalcCondition(true);
            e.CalculateForFED();
            // (30 - 1.5)/(219 - 20) = 0.143 ≤ 0.2
            Assert.Equal(string.Empty, e.Labelcondparam);
            // x = 0.5 + 0.25·∛(120·28.5/(130·18.5)) = 0.7811, K4 = 0.47·x = 0.3671, D_R = 199
            Assert.Equal(0.7811, e.setx(), 4);
            Assert.Equal(0.3671, e.setK4(), 4);
            Assert.Equal(199, e.setDr(), 4);
            // s1r = K4·D_R·√(p/(φ[σ1])) = 13.34; s2r = 0.35·199·√(4/120) = 12.72
            Assert.Equal(13.34, e.End_Stoutness_Calced, 2);
            Assert.Equal(12.72, e.Counterbore_Stoutness_Calced, 2);
            // [p] = φ[σ1]((s1 - c)/(K4·D_R))² = 18.26; cylinder 2·130·8.5/(219 - 8.5) = 10.50
            Assert.Equal(18.26, e.Pressure_Calced, 2);
            Assert.Equal(10.50, e.Branch_Pressure_Calced, 2);
        }

        [Fact]
        public void ENEnd_Type1()
        {
            var e = new End
            {
                Norm = Norms.en, End_type = EndType.type1, AlStress = 130, End_AlStress = 140, End_AlStress_HTest = 200,
                Pressure = 4, Main_Diameter = 219.1, Eq_Stoutness = 10, End_Stoutness = 14, Long_weld_durability = 1
            };
            e.CalcCondition(true);
            e.CalculateForFED();
            // Di = 219.1 - 20; B1 = 1 - 3(130/4)(10/209.1)² = 0.7770; A1 = B1(1 - B1·10/418.2) = 0.7626
            Assert.Equal(199.1, e.setDi(), 4);
            Assert.Equal(0.7770, e.setB1(), 4);
            Assert.Equal(0.7626, e.setA1(), 4);
            // C2 = 0.299(1 + 1.7·10/199.1) = 0.3245; C1 = max(0.40825·A1·209.1/199.1; C2) = 0.3270
            Assert.Equal(0.3270, e.setC1(), 4);
            Assert.Equal(0.3245, e.C2, 4);
            // e = max(C1·Di·√(4/140); C2·Di·√(4/min(140, 130))) = max(11.003; 11.334)
            Assert.Equal(11.334, e.E26, 3);
            Assert.Equal(11.334, e.End_Stoutness_Calced, 3);
            // test: C1·Di·√(1.43·4/200) = 11.009; cylinder e = 4·219.1/(2·130 + 4) = 3.320
            Assert.Equal(11.009, e.Main_Stoutness_Calced, 3);
            Assert.Equal(3.320, e.Sr, 3);
        }

        [Fact]
        public void End_MissingWall_Throws()
        {
            var e = new End { Norm = Norms.rd, AlStress = 130, Pressure = 4, Main_Diameter = 219, Long_weld_durability = 1 };
            // End_Stoutness is not set, so s is expected to be the last symbol of the message.
            var ex = Assert.Throws<BadCondExeptionException>(() => e.CalcCondition(true));
            Assert.EndsWith("\ns\n", ex.Message);
            Assert.Equal("missed data", e.Error);
        }
    }
}
