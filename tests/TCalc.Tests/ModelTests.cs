/*
 * Runs the element model in batch mode, with no message boxes. Each calculation test builds a
 * Pipe, Reducer or Tee, runs QuickCalculate and checks required walls, allowable pressures, result
 * words and labels against hand-worked formulas. The constructor sets the static QuickLoad flag
 * and may attach the materials base to the static FormElemPanels.matbaseSql, which every test then
 * shares; Dispose clears QuickLoad after each test. Steel20 supplies the material either through
 * the base or as a direct stress of 132, so the expected numbers hold both ways. Further tests
 * cover the XML project round trip, number parsing, percent allowances, the sk limit and the
 * stress lookup.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Xunit;

namespace Elements.Tests
{
    /// <summary>
    /// The element model: calculations of pipes, reducers and tees through their own code
    /// (QuickCalculate runs CalcCondition, CalculateForFED, CalcPdop and the result words as the
    /// Calculate button does), the project file round trip, input parsing, allowances, sk limit.
    /// </summary>
    public class ModelTests : IDisposable
    {
        /// <summary>
        /// Norm display names. Tests select a norm by setting NormName to one of these and expect
        /// Norm to follow, for example RD to Norms.rd.
        /// </summary>
        private const string RD = "РД 10-249-98";
        private const string PNAE = "ПНАЭ Г-7-002-86";
        private const string EN = "EN 13480-3";

        public ModelTests()
        {
            // Batch mode: no message boxes. The materials base is used when the build put it next
            // to the program; otherwise stresses are given directly.
            AbstrElement.QuickLoad = true;
            // The base is attached at most once per process: the null check keeps a later test
            // instance from replacing the static that an earlier one set.
            if (FormElemPanels.matbaseSql == null && File.Exists(MatbaseDBuser.getBasepath()))
            {
                FormElemPanels.matbaseSql = new MatbaseDBuser();
            }
        }

        public void Dispose()
        {
            // xUnit makes a new instance for each test and disposes it afterwards, so the flag is
            // cleared after every test, not only once for the class.
            AbstrElement.QuickLoad = false;
        }

        /// <summary>
        /// Tests that need a real table lookup return early when this is false.
        /// </summary>
        private static bool HaveBase => FormElemPanels.matbaseSql != null;

        /// <summary>Steel 20, 250 C, 100 thousand h: [σ] = 132 MPa under RD 10-249-98.</summary>
        private static void Steel20(AbstrElement el)
        {
            el.Mat = "20";
            el.Mat_Type = "CS";
            el.Temperature = 250;
            el.Year = 100;
            // Without a base, Mat is cleared and the stress is set by hand, so later asserts see
            // 132 in either case.
            if (!HaveBase)
            {
                el.Mat = string.Empty;
                el.AlStress = 132;
            }
        }

        [Fact]
        public void PipeRd219x8_RequiredWallAndAllowablePressure()
        {
            // The weld factor φ is 1 here, so the RD results reduce to the plain pipe formulas
            // quoted below.
            var pipe = new Pipe { NormName = RD, Main_Diameter = 219, Main_Stoutness = 8, Pressure = 4, Long_weld_durability = 1 };
            Steel20(pipe);
            Assert.Equal(Norms.rd, pipe.Norm);
            Assert.Equal(132, pipe.AlStress, 6);

            // True asks for the required wall. The test expects the "Sc=" label and [p] still
            // worked out for the given 8 mm wall.
            pipe.QuickCalculate(pipe, true);

            // stop is a static error flag raised by the calculation. It must stay false for the
            // numbers below to mean anything.
            Assert.False(AbstrElement.stop);
            // sR = p·Da/(2φ[σ]+p) = 876/268; [p] = 2·s·φ·[σ]/(Da−s) = 2112/211.
            Assert.Equal(3.27, pipe.Sr, 2);
            Assert.Equal(3.27, pipe.Main_Stoutness_Calced, 2);
            Assert.Equal(10.01, pipe.Pressure_Calced, 2);
            Assert.Equal("ok", pipe.Result);
            Assert.Equal("Sc=", pipe.LabelSP);
            // textbox_pdop is expected to hold [p] as text with two decimals.
            Assert.Equal(Math.Round(10.01, 2).ToString("f2"), pipe.textbox_pdop);
            // Table 3.3 (pipe in service, c11 = 0) passes for 219x8, nothing is flagged.
            Assert.InRange(pipe.Used_Stoutness, 0.1, 8);
            Assert.Equal(string.Empty, pipe.Labelcondparam);

            // Pressure mode: p = 12 exceeds [p].
            pipe.Pressure = 12;
            // False switches to the pressure check, marked by the "[p]=" label, on the same
            // element with its 8 mm wall kept.
            pipe.QuickCalculate(pipe, false);
            Assert.Equal("fail", pipe.Result);
            Assert.Equal("[p]=", pipe.LabelSP);
        }

        [Fact]
        public void PipeEn_AnalysedThicknessAgainstRequired()
        {
            // With Main_CT = 1 the analysed wall is 8 − 1 = 7, which EN reports as
            // Main_Stoutness_Calced. [p] uses it: 2·7·132/(219 − 7) = 1848/212 ≈ 8.72.
            var pipe = new Pipe { NormName = EN, Main_Diameter = 219, Main_Stoutness = 8, Main_CT = 1, Pressure = 4, Long_weld_durability = 1, AlStress = 132 };

            pipe.QuickCalculate(pipe, true);

            Assert.Equal(3.27, pipe.Sr, 2);
            Assert.Equal(7, pipe.Main_Stoutness_Calced, 6);
            Assert.Equal(2 * 7 * 132 / 212.0, pipe.Pressure_Calced, 6);
            Assert.Equal("ok", pipe.Result);
            Assert.Equal("e =", pipe.LabelSP);

            // wall sought: Do/Di = √((fz+p)/(fz−p)) = 2 > 1.7, so e = Do/2·(1 − √((fz−p)/(fz+p))) = 25
            var thick = new Pipe { NormName = EN, Main_Diameter = 100, Pressure = 60, Long_weld_durability = 1, AlStress = 100 };
            // Numbers: fz = 100 and p = 60 give (fz + p)/(fz − p) = 160/40 = 4, so the root is 2
            // and e = 50·(1 − 0.5).
            thick.QuickCalculate(thick, true);
            Assert.Equal(25, thick.Sr, 6);
        }

        [Fact]
        public void Reducer_RdAndEn()
        {
            var red = new Reducer { NormName = RD, Main_Diameter = 219, MainTaperDiameter = 159, Inner_Diameter = 203, Main_Stoutness = 8,
                Pressure = 4, Long_weld_durability = 1, Alpha = 15 };
            Steel20(red);
            // α = 15° is π/12 rad. 2φ[σ] − p = 264 − 4 = 260, so s = 876/(260·cos 15°) ≈ 3.49, and
            // [p] = 2112·cos 15°/211 ≈ 9.67. Both expected values are rounded to two decimals.
            red.QuickCalculate(red, true);
            // s = p·D/((2φ[σ]−p)·cos α) + c with D = Da while s is zeroed; [p] with D = 203.
            Assert.Equal(Math.Round(876 / (260 * Math.Cos(Math.PI / 12)), 2), red.Main_Stoutness_Calced, 6);
            Assert.Equal(Math.Round(2 * 8 * 132 * Math.Cos(Math.PI / 12) / 211, 2), red.Pressure_Calced, 6);
            Assert.Equal("ok", red.Result);

            var en = new Reducer { NormName = EN, Main_Diameter = 219, MainTaperDiameter = 159, Main_Stoutness = 8, Cone_Stoutness = 8,
                Pressure = 4, Long_weld_durability = 1, AlStress = 132, Alpha = 15 };
            // The cylinder wall comes out as the plain EN pipe value 876/268. The cone wall is
            // only checked for being positive.
            en.QuickCalculate(en, true);
            Assert.Equal(876 / 268.0, en.Main_Stoutness_Calced, 6);
            Assert.True(en.Cone_Stoutness_Calced > 0);
            Assert.Equal("ok", en.Result);
            Assert.Equal("e1+c0+c1=", en.LabelSP);

            // inner diameter given, (Di + 2s)/Di = 1.8 > 1.7: e = Di/2·(√((fz+p)/(fz−p)) − 1) = 50
            var thick = new Reducer { NormName = EN, Dinchecked = true, Inner_Diameter = 100, MinTaperDiameter = 60, Main_Stoutness = 40,
                Cone_Stoutness = 40, Pressure = 60, Long_weld_durability = 1, AlStress = 100, Alpha = 30 };
            // Numbers: √(160/40) = 2, so e = 100/2·(2 − 1) = 50. With Dinchecked the inner
            // diameter is the base and Main_Diameter is left unset.
            thick.QuickCalculate(thick, true);
            Assert.Equal(50, thick.Main_Stoutness_Calced, 6);
        }

        [Fact]
        public void Tee_RdAndEn()
        {
            // Hole 96 equals the branch's inner diameter, 108 − 2·6.
            var tee = new Tee { NormName = RD, Main_Diameter = 219, Main_Stoutness = 10, Pressure = 4, Long_weld_durability = 1,
                Branch_diameter = 108, Branch_stoutness = 6, Branch_heigh = 100, Long_weld_branch = 1, Hole = 96 };
            Steel20(tee);
            // The copy must come after Steel20, which may clear Mat and set AlStress by hand; the
            // branch then takes those same values.
            tee.Mat_Branch = tee.Mat;
            tee.Branch_AlStress = tee.AlStress;
            tee.QuickCalculate(tee, true);

            Assert.False(AbstrElement.stop);
            Assert.Equal(876 / 268.0, tee.Main_Stoutness_Calced, 6);
            // The branch wall follows the pipe formula with its own diameter: p·db = 4·108 = 432
            // over the same 268.
            Assert.Equal(432 / 268.0, tee.Branch_stoutness_Calced, 6);
            Assert.NotNull(tee.teec);
            // [p] is bounded by the unweakened run pipe's value, 2·10·132/(219 − 10) ≈ 12.63.
            Assert.True(tee.Pressure_Calced > 0 && tee.Pressure_Calced <= 2 * 10 * 132 / 209.0 + 1e-9);
            // The RD tee's verdict is not pinned down, only that one of the two result words comes
            // out and SP is filled.
            Assert.Contains(tee.Result, new[] { "ok", "fail" });
            Assert.NotEqual(string.Empty, tee.SP);

            var en = new Tee { NormName = EN, Main_Diameter = 219, Main_Stoutness = 10, Pressure = 4, Long_weld_durability = 1, AlStress = 132,
                Branch_diameter = 108, Branch_stoutness = 6, Branch_AlStress = 132, Long_weld_branch = 1 };
            en.QuickCalculate(en, true);
            // For EN, SP is expected to be the area Afb rounded to one decimal, and the sk label
            // to end with the pressure-area term.
            Assert.Equal(Math.Round(en.Afb(), 1).ToString(), en.SP);
            Assert.EndsWith("pc*Ap", en.sklabel);
            // Ap = Dis/2·(l's + deb/2) + dib/2·(l'b + eas), deb the branch's outside diameter
            Assert.Equal(199 / 2.0 * (Math.Sqrt(209 * 10.0) + 108 / 2.0) + 96 / 2.0 * (Math.Sqrt(102 * 6.0) + 10), en.Ap(), 6);
            // 8.3.1: with dib/dis = 96/199 up to 0.5, eb/es may reach 2 (6/10 passes, 24/10 fails)
            Assert.True(en.condok);
            var thick = new Tee { NormName = EN, Main_Diameter = 219, Main_Stoutness = 10, Pressure = 4, Long_weld_durability = 1, AlStress = 132,
                Branch_diameter = 108, Branch_stoutness = 24, Branch_AlStress = 132, Long_weld_branch = 1 };
            thick.QuickCalculate(thick, true);
            Assert.False(thick.condok);
            // eb/es = 24/10 = 2.4 breaks the limit of 2, and the condition text ResCond.en831fail
            // is expected in Labelcondparam.
            Assert.Contains(ResCond.en831fail, thick.Labelcondparam);
        }

        [Fact]
        public void Project_XmlRoundTrip()
        {
            var pipe = new Pipe { NormName = RD, Main_Diameter = 219, Main_Stoutness = 8, Pressure = 4, AlStress = 132, Mat = "20" };
            // Set after the initializer so the wall of 8 is already present: −10 is taken as 10%
            // of it, giving 0.8 with percentC11 = 10.
            pipe.Main_CT = -10;
            // CalcInfo holds free key-value data; a non-ASCII value must come back unchanged.
            pipe.CalcInfo.Add("USER", "Иванов");
            var list = new SortSearchibleBindlist<AbstrElement>
            {
                pipe,
                new Reducer { Norm = Norms.pnae, Alpha = 15, Dinchecked = true },
                new Tee { Norm = Norms.en, Branch_diameter = 108 }
            };
            // AbstrElement is given as an extra type, and the asserts expect each element to
            // return as its own subclass in the same order.
            var ser = new XmlSerializer(typeof(Project), new[] { typeof(AbstrElement) });
            var sw = new StringWriter();
            ser.Serialize(sw, new Project(list));

            var back = ((Project)ser.Deserialize(new StringReader(sw.ToString()))).getList();

            Assert.Equal(3, back.Count);
            var p = Assert.IsType<Pipe>(back[0]);
            Assert.Equal(Norms.rd, p.Norm);
            Assert.Equal(RD, p.NormName);
            Assert.Equal(0.8, p.Main_CT, 6);
            Assert.Equal(10, p.percentC11);
            Assert.Equal("Иванов", p.CalcInfo["USER"]);
            var r = Assert.IsType<Reducer>(back[1]);
            // The reducer was given only Norm, so its NormName is expected to be derived as the
            // PNAE name after loading.
            Assert.Equal(PNAE, r.NormName);
            Assert.True(r.Dinchecked);
            Assert.Equal(15, r.Alpha);
            Assert.True(Assert.IsType<Tee>(back[2]).isEN());
        }

        [Fact]
        public void Validate_AndPercentAllowances()
        {
            var pipe = new Pipe { Main_Stoutness = 8 };
            // Negatives pass through unchanged; comma and dot both act as the decimal separator.
            Assert.Equal(-10, pipe.Validate("-10"));
            Assert.Equal(1.5, pipe.Validate("1,5"));
            Assert.Equal(1.5, pipe.Validate("1.5"));
            Assert.Throws<ArgumentException>(() => pipe.Validate("abc"));

            // Negative allowance = percent of its wall; the percent is kept for saving.
            pipe.Main_CT = pipe.Validate("-10");
            Assert.Equal(0.8, pipe.Main_CT, 6);
            Assert.Equal(10, pipe.percentC11);
            // A positive allowance is taken in millimetres and resets the stored percent to 0.
            pipe.Main_CT = 0.5;
            Assert.Equal(0, pipe.percentC11);

            var tee = new Tee { Branch_stoutness = 6 };
            // CCORS works off Branch_stoutness, set first in the initializer: −50 means 50% of 6,
            // which is 3.
            tee.CCORS = -50;
            Assert.Equal(3, tee.CCORS, 6);
            Assert.Equal(50, tee.percentCCORS);
        }

        [Fact]
        public void CheckSk_LimitByNorm()
        {
            var pipe = new Pipe { NormName = RD, Main_Diameter = 219, Main_Stoutness = 8, Pressure = 4, AlStress = 132, Long_weld_durability = 0.8, skchecked = true };
            // RD: sk ≥ 0.95·s0, s0 = p·Da/(2[σ]+p) without the weld factor.
            double lim = Math.Round(0.95 * 876 / 268.0, 2);
            pipe.Sk = lim;
            pipe.checkSk();
            Assert.Equal(lim, pipe.Skdop);
            pipe.Sk = lim - 0.01;
            // One hundredth below the limit makes checkSk throw SkExeption and marks the element
            // as failed.
            Assert.Throws<SkExeption>(() => pipe.checkSk());
            // skcompare is expected to end with "<" and the limit, printed exactly as lim.
            Assert.Equal(lim.ToString(), pipe.skcompare.Substring(pipe.skcompare.LastIndexOf("<") + 1));
            Assert.Equal("fail", pipe.Result);

            // PNAE: sk ≥ 0.9·sR with the weld factor.
            pipe.NormName = PNAE;
            pipe.Sk = 4;
            pipe.checkSk();
            // Numbers: 2·0.8·132 + 4 = 215.2 and 876/215.2 = 4.07, times 0.9 gives 3.66. Sk = 4
            // passes.
            Assert.Equal(Math.Round(0.9 * 876 / (2 * 0.8 * 132 + 4), 2), pipe.Skdop);
        }

        [Fact]
        public void YearSetter_StressFromBase_ErrorOutOfRange()
        {
            if (!HaveBase)
            {
                // Without the base there is no table to read, so the test passes without checking
                // anything.
                return;
            }
            var pipe = new Pipe { NormName = RD, Mat = "20", Temperature = 20, Year = 100 };
            // 147 is the value the test expects from the base for steel 20 at 20 °C.
            Assert.Equal(147, pipe.AlStress, 6);
            // 600 C is beyond the table of steel 20: the base reports it, the setter passes it on.
            var hot = new Pipe { NormName = RD, Mat = "20", Temperature = 600 };
            // Setting Year triggers the lookup. The exception leaves AlStress at 0.
            Assert.Throws<ArgumentException>(() => hot.Year = 100);
            Assert.Equal(0, hot.AlStress);
        }
    }
}
