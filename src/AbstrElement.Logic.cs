/*
 * Shared element logic: norm names, input checks, allowance percentages, stress lookup from the
 * materials database, copying and repair of element data, a wall-thickness table, and result-row
 * formatting. QuickCalculate runs a calculation without the form. It clears old results, checks
 * conditions, picks a branch by element type and norm, calls CalculateForFED or Calculate, and
 * then writes result rows through setWords. The instance state that these steps share is Result
 * ("ok", "fail" or empty), warpic and the stop flag, and pipefinalwords and callers read it. The
 * static rightStress is shared by all elements; stressFromBase sets it and clearRightstress resets
 * it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Elements.Errors;

namespace Elements
{
    public abstract partial class AbstrElement
    {
        #region нормы

        /// <summary>
        /// Наименования норм, как в списке норм формы (FormElemPanels).
        /// </summary>
        private static readonly Dictionary<Norms, string> normNames = new Dictionary<Norms, string>
        {
            { Norms.nil, "Не определены" },
            { Norms.pnae, "ПНАЭ Г-7-002-86" },
            { Norms.pnae2021, "ГОСТ Р 59115.8-2021" },
            { Norms.rd, "РД 10-249-98" },
            { Norms.en, "EN 13480-3" },
            { Norms.enb, "EN 13480-3 app B" },
            { Norms.en10, "EN 10253-2" }
        };

        /// <summary>
        /// The Dictionary indexer throws KeyNotFoundException for a Norms value that has no entry
        /// in normNames.
        /// </summary>
        private static string getNormName(Norms norm)
        {
            return normNames[norm];
        }

        /// <summary>
        /// Reverse lookup by a linear scan with exact, case-sensitive string comparison. The "nil"
        /// display name is a real entry, so a match on it returns true with Norms.nil. Callers must
        /// therefore test the returned bool, not the out value, to tell "not found" from that
        /// entry.
        /// </summary>
        private static bool getNormByName(string name, out Norms norm)
        {
            foreach (KeyValuePair<Norms, string> kvp in normNames)
            {
                if (kvp.Value.Equals(name))
                {
                    norm = kvp.Key;
                    return true;
                }
            }
            norm = Norms.nil;
            return false;
        }

        /// <summary>
        /// Only these three norms count as EN. Every other norm takes the non-EN branches in result
        /// formatting and in QuickCalculate.
        /// </summary>
        internal bool isEN()
        {
            return Norm == Norms.en || Norm == Norms.enb || Norm == Norms.en10;
        }

        #endregion

        #region проверка и пересчет вводимых значений

        /// <summary>
        /// Parsing goes through Culture.TryParse. Text that cannot be parsed throws
        /// ArgumentException, with the rejected text appended to the message.
        /// </summary>
        internal double Validate(string s)
        {
            double val;
            if (!Culture.TryParse(s, out val))
            {
                throw new ArgumentException(ResErrors.incorval1 + " " + s);
            }
            return val;
        }

        /// <summary>
        /// Zero is accepted; only strictly negative values throw.
        /// </summary>
        private static void checkNotNeg(double value, string mes)
        {
            if (value < 0)
            {
                throw new ArgumentException(mes);
            }
        }

        /// <summary>
        /// Accepts the closed range 0..1, so 0 and 1 themselves pass, while -0.1 or 1.2 throw.
        /// </summary>
        private static void checkWeld(double value)
        {
            if (value < 0 || value > 1)
            {
                throw new ArgumentException(ResErrors.jwoutof);
            }
        }

        /// <summary>
        /// Отрицательная прибавка задана в процентах от толщины стенки: -10 при стенке 8 дает 0.8
        /// и percent = 10. Неотрицательная прибавка задана в мм, percent = 0.
        /// </summary>
        private static double fromPercent(double value, double wall, out double percent)
        {
            if (value < 0)
            {
                // The percentage is stored as a positive number so that ResetAllBendC12andSt can
                // later write it back negated.
                percent = -value;
                return wall * percent / 100;
            }
            percent = 0;
            return value;
        }

        /// <summary>
        /// Стенка, от которой считаются прибавки c11, c12, c2 (у заглушки по EN - e_eq).
        /// </summary>
        private double allowanceWall()
        {
            // Eq_Stoutness is used only for an End under an EN norm. Every other case, including a
            // non-EN End, takes allowances from Main_Stoutness.
            return (this is End && isEN()) ? Eq_Stoutness : Main_Stoutness;
        }

        /// <summary>
        /// Допускаемые напряжения материалов детали, которые есть в базе материалов, берутся из
        /// базы при текущих норме, температуре и ресурсе. Если база не дала напряжение из-за
        /// ошибки выборки, напряжение обнуляется и выдается ArgumentException.
        /// </summary>
        private void refreshAlStresses()
        {
            // Returns quietly, leaving all four stresses unchanged, when there is no database
            // connection, the temperature is NaN, or the year is not positive.
            MatbaseDBuser mb = FormElemPanels.matbaseSql;
            if (mb == null || double.IsNaN(_Temperature) || !(_Year > 0))
            {
                return;
            }
            string norm = Norm.ToString();
            // All four materials are looked up before anything throws, so stresses found for some
            // materials are stored even when another one fails. The shared bad flag collects
            // failures from every call through ref.
            bool bad = false;
            AlStress = stressFromBase(mb, norm, Mat, AlStress, ref bad);
            Branch_AlStress = stressFromBase(mb, norm, Mat_Branch, Branch_AlStress, ref bad);
            Pad_AlStress = stressFromBase(mb, norm, Mat_Pad, Pad_AlStress, ref bad);
            End_AlStress = stressFromBase(mb, norm, Mat_End, End_AlStress, ref bad);
            if (bad)
            {
                throw new ArgumentException(ResErrors.noAlstress);
            }
        }

        /// <summary>
        /// Returns current unchanged when the material name is empty or the material is not in the
        /// base for this norm. A positive stress from the base replaces current and sets the static
        /// rightStress, which every element instance sees.
        /// </summary>
        private double stressFromBase(MatbaseDBuser mb, string norm, string mat, double current, ref bool bad)
        {
            if (string.IsNullOrEmpty(mat) || !mb.MatIsInBase(mat, norm))
            {
                return current;
            }
            double stress = mb.getAlstress(norm, mat, _Temperature, _Year);
            if (stress > 0)
            {
                rightStress = RightStress.calculated;
                return stress;
            }
            // Ошибка выборки (температура вне таблицы и т.п.); при нуле без ошибки материал в
            // таблицах не найден, напряжение остается прежним.
            if (MatbaseDBuser.getSterssError().Length > 0)
            {
                // The caller stores this zero, so a failed lookup clears the old stress instead of
                // leaving it in place.
                bad = true;
                return 0;
            }
            return current;
        }

        /// <summary>
        /// После изменения толщины стенки отвода пересчитывает процентные прибавки c12 по сторонам
        /// и толщины сторон, которые не заданы замером.
        /// </summary>
        internal void ResetAllBendC12andSt()
        {
            // A stored percentage is written back negated, which is the form in which fromPercent
            // reads a value as a percentage of the wall. The allowances are updated before the
            // thicknesses below, so the new values are used there.
            if (percentOuterC12 > 0) Outer_C_Tech = -percentOuterC12;
            if (percentInnerC12 > 0) Inner_C_Tech = -percentInnerC12;
            if (percentNeutralC12 > 0) Neutral_C_Tech = -percentNeutralC12;
            // Sides not marked as measured are recomputed. For example, wall 10, Main_CT 0.8 and
            // side allowance 1.0 give 8.2; a zero wall gives 0.
            if (!s1minchecked) Outer_Stoutness = Main_Stoutness > 0 ? Main_Stoutness - Main_CT - Outer_C_Tech : 0;
            if (!s2minchecked) Inner_Stoutness = Main_Stoutness > 0 ? Main_Stoutness - Main_CT - Inner_C_Tech : 0;
            if (!s3minchecked) Neutral_Stoutness = Main_Stoutness > 0 ? Main_Stoutness - Main_CT - Neutral_C_Tech : 0;
        }

        #endregion

        #region служебные

        /// <summary>
        /// Static, so every element instance shares one value until clearRightstress resets it.
        /// </summary>
        private static RightStress rightStress = RightStress.noone;
        /// <summary>
        /// Set by ConvertFrom when SavingLast is true, or directly through setFromProjOrLast.
        /// </summary>
        private bool fromProjOrLast;

        internal static void clearRightstress()
        {
            rightStress = RightStress.noone;
        }

        /// <summary>
        /// Папка программы в "Документах" для журнала и настроек; создается при отсутствии.
        /// </summary>
        internal static string getmyDocDir()
        {
            string docs = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            // If the Documents folder resolves to an empty path, the temp folder is used instead.
            if (docs.Length == 0)
            {
                docs = Path.GetTempPath();
            }
            string dir = Path.Combine(docs, "TCalc");
            // CreateDirectory does nothing when the folder already exists, so the call is safe to
            // repeat on every lookup.
            Directory.CreateDirectory(dir);
            return dir;
        }

        internal void MesgShowOnlySlow(string mes)
        {
            // Messages are suppressed during a quick batch load so that no modal box appears for
            // each element.
            if (!QuickLoad)
            {
                MessageBox.Show(mes);
            }
        }

        internal bool IsSkchecked()
        {
            return skchecked;
        }

        internal bool IsDinchecked()
        {
            return Dinchecked;
        }

        internal void setFromProjOrLast(bool val)
        {
            fromProjOrLast = val;
        }

        internal bool isFromProjOrLast()
        {
            return fromProjOrLast;
        }

        internal void setCalcInfo(XmlSerializableDictionary<string, string> info)
        {
            // A new dictionary is always created, so a null info leaves an empty CalcInfo. Entries
            // are copied one by one, so the caller's dictionary is not shared.
            CalcInfo = new XmlSerializableDictionary<string, string>();
            if (info == null)
            {
                return;
            }
            foreach (KeyValuePair<string, string> kvp in info)
            {
                CalcInfo.Add(kvp.Key, kvp.Value);
            }
        }

        /// <summary>
        /// Копирует в деталь все данные и результаты src (той же детали). Поля копируются
        /// напрямую, без пересчетов в свойствах; CalcInfo и teec - по ссылке. Копия, снятая как
        /// "последняя" деталь (SavingLast), помечается как fromProjOrLast: вернувшись к ней,
        /// changeMatandType показывает ее собственные материалы.
        /// </summary>
        internal void ConvertFrom(AbstrElement src)
        {
            // When src has the same runtime type, copying starts at the most derived class.
            // Otherwise it starts at AbstrElement, so only fields that both objects have are read
            // and written.
            Type type = src.GetType() == GetType() ? GetType() : typeof(AbstrElement);
            for (; type != typeof(object); type = type.BaseType)
            {
                // DeclaredOnly on each level of the walk reads each field once, and the walk
                // reaches private fields declared in base classes, which a single GetFields call
                // on the derived type would not return.
                foreach (FieldInfo fi in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object val = fi.GetValue(src);
                    // Double arrays are cloned so the two elements do not share them. Other
                    // reference fields, such as lists like RepConds, are assigned as the same
                    // object.
                    if (val is double[])
                    {
                        val = ((double[])val).Clone();
                    }
                    // Fields are written directly, so property setters and any recalculation in
                    // them do not run.
                    fi.SetValue(this, val);
                }
            }
            if (SavingLast) fromProjOrLast = true;
        }

        /// <summary>
        /// Восстанавливает строки и коллекции, которые после загрузки из xml могут оказаться null.
        /// </summary>
        internal void UnBrokeStrs()
        {
            // Only public, readable, writable, non-indexed string properties that are null are
            // replaced with empty strings. Properties whose names start with Mat_Type_ are skipped
            // and may stay null.
            foreach (PropertyInfo pi in GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if (pi.PropertyType == typeof(string) && pi.CanRead && pi.CanWrite && pi.GetIndexParameters().Length == 0 &&
                    !pi.Name.StartsWith("Mat_Type_") && pi.GetValue(this, null) == null)
                {
                    pi.SetValue(this, string.Empty, null);
                }
            }
            // Each of these members is created only when it is null, so existing contents survive
            // the call.
            if (CalcInfo == null) CalcInfo = new XmlSerializableDictionary<string, string>();
            if (RepConds == null) RepConds = new List<string[]>();
            if (K == null) K = new double[3];
            if (Y == null) Y = new double[3];
        }

        #endregion

        #region таблица 3.3 РД 10-249-98

        /// <summary>
        /// Табл. 3.3 РД 10-249-98 (п. 3.3.1.3): наибольший наружный диаметр ступени, мм;
        /// наименьшая номинальная толщина стенки новой трубы, мм; наименьшая толщина стенки трубы,
        /// находящейся в эксплуатации, мм.
        /// </summary>
        private static readonly double[,] table3313 =
        {
            { 20, 1.5, 1.25 },
            { 30, 2.0, 1.7 },
            { 38, 2.5, 2.1 },
            { 51, 3.0, 2.5 },
            { 70, 3.5, 3.0 },
            { 108, 4.0, 3.4 },
            { 159, 4.5, 3.8 },
            { 194, 5.0, 4.2 },
            { 219, 6.0, 5.1 },
            { 273, 7.0, 6.0 },
            { 325, 8.0, 6.8 },
            { 426, 9.0, 7.6 },
            { double.MaxValue, 10.0, 8.5 }
        };

        /// <summary>
        /// Linear search for the first row whose column 0 is not less than Da. For Da 60 it passes
        /// 20, 30, 38 and 51 and stops at 70, so column 1 gives 3.5; Da exactly 51 stops at the 51
        /// row. The double.MaxValue bound ends the loop for any finite Da, and a NaN Da fails every
        /// comparison and returns row 0.
        /// </summary>
        private static double get3313(double Da, int column)
        {
            int i = 0;
            while (Da > table3313[i, 0])
            {
                i++;
            }
            return table3313[i, column];
        }

        internal double ProjectStoutnessRD3313(double Da)
        {
            // The table value is stored in Manuf_Stoutness as well as returned.
            Manuf_Stoutness = get3313(Da, 1);
            return Manuf_Stoutness;
        }

        internal double UsedStoutnessRD3313(double Da)
        {
            Used_Stoutness = get3313(Da, 2);
            return Used_Stoutness;
        }

        internal double ProjectBrStoutnessRD3313(double Ds)
        {
            // The branch variants also keep the value in br3313.
            Manuf_BrStoutness = br3313 = get3313(Ds, 1);
            return Manuf_BrStoutness;
        }

        internal double UsedBrStoutnessRD3313(double Ds)
        {
            Used_BrStoutness = br3313 = get3313(Ds, 2);
            return Used_BrStoutness;
        }

        #endregion

        #region результаты

        internal void AddBadCond(string text)
        {
            // Texts are appended with no separator. The warning level is raised only when no error
            // is already set, so an err state is never lowered to war.
            Labelcondparam += text;
            if (warpic != wartype.err)
            {
                warpic = wartype.war;
            }
        }

        /// <summary>
        /// Отметка детали как не прошедшей проверку (при выводе в Excel).
        /// </summary>
        internal void setBadCond()
        {
            // Unlike setWords, only Result and warpic change; the result labels are left as they
            // are.
            Result = "fail";
            warpic = wartype.err;
        }

        internal void setPdop_results()
        {
            pdop_param = ResourceResults.labelP;
            // The symbol depends on the norm. The value is rounded to two decimals and printed
            // with the current culture's separator, so 1.2345 shows as 1.23.
            pdopsymbol = isEN() ? "pc=" : "[p]=";
            textbox_pdop = string.Format("{0:f2}", Math.Round(Pressure_Calced, 2));
            pdopunit = ResourceResults.labelPunit;
        }

        internal void setHIresults()
        {
            pHID_param = PdfReport.phidro_dop;
            pHIDsymbol = "[p]h=";
            textbox_pHID = string.Format("{0:f2}", Math.Round(Pressure_HTest, 2));
            pHIDunit = ResourceResults.labelPunit;
        }

        /// <summary>
        /// Проверка измеренной толщины sk (РД: sk ≥ 0.95·s0, s0 - расчетная толщина без
        /// ослабления швом; ПНАЭ, ГОСТ: sk ≥ 0.9·sR). Ниже допуска - SkExeption.
        /// </summary>
        internal void checkSk()
        {
            // When a nominal wall is given, the measured thickness may not exceed it.
            if (Main_Stoutness > 0 && Sk > Main_Stoutness)
            {
                throw new ArgumentException(ResErrors.SLessSk);
            }
            // A computed Sr is used when present; otherwise it is computed here. For example, p
            // 10, D 219, coefficient 1 and stress 100 give 2190 / 210 ≈ 10.43, so the limit is 0.9
            // × 10.43 ≈ 9.39.
            double sr = Sr > 0 ? Sr : Pressure * Main_Diameter / (2 * Long_weld_durability * AlStress + Pressure);
            if (Norm == Norms.rd)
            {
                // The RD branch leaves the weld coefficient out of the formula. With the same
                // numbers S0 ≈ 10.43, so Skdop = 9.91.
                S0 = Pressure * Main_Diameter / (2 * AlStress + Pressure);
                Skdop = Math.Round(0.95 * S0, 2);
                sksymbols = "0.95*S0=";
            }
            else
            {
                Skdop = Math.Round(0.9 * sr, 2);
                sksymbols = "0.9Sr=";
            }
            sklabel = ResourceResults.labelSkD;
            skunit = ResourceResults.labelSunit;
            // The negated comparison also catches NaN, for example from zero pressure and zero
            // stress. In that case no check is made and the row shows "-".
            if (!(Skdop > 0))
            {
                Skdop = 0;
                skparam = "-";
                skcompare = skwords = string.Empty;
                skwordscolor = Color.Black;
                return;
            }
            skparam = Skdop.ToString();
            if (Sk < Skdop)
            {
                // Result and the labels are filled before the throw, so a caller that catches
                // SkExeption can still show skcompare.
                skcompare = Math.Round(Sk, 2) + "<" + Skdop;
                skwords = ResourceResults.wordsFail;
                skwordscolor = Color.Red;
                Result = "fail";
                throw new SkExeption(sklabel + ": " + skcompare);
            }
            skcompare = Math.Round(Sk, 2) + "≥" + Skdop;
            skwords = ResourceResults.wordsOk;
            skwordscolor = Color.DarkGreen;
        }

        /// <summary>
        /// Besides returning the text, this sets GridColor as an OLE colour. Any Result other than
        /// "ok" or "fail", including empty, returns Error in black.
        /// </summary>
        internal string pipefinalwords()
        {
            if (Result.Equals("fail"))
            {
                GridColor = ColorTranslator.ToOle(Color.Red);
                return ResourceResults.wordsFail;
            }
            if (Result.Equals("ok"))
            {
                GridColor = ColorTranslator.ToOle(Color.DarkGreen);
                return ResourceResults.wordsOk;
            }
            GridColor = ColorTranslator.ToOle(Color.Black);
            return Error;
        }

        /// <summary>
        /// Строка результата: true - проверка не выполнена. Итог детали (Result) при этом "fail".
        /// </summary>
        private bool setWords(int line, bool fail, string param, string symbol, string value, string unit, string compare)
        {
            // Row 0 is the main row, 1 the Out row, and 2 or any other value the Inn row. This
            // method only ever sets Result to "fail"; callers decide on "ok". The returned flag
            // lets callers combine several rows with |=.
            string words = fail ? ResourceResults.wordsFail : ResourceResults.wordsOk;
            Color color = fail ? Color.Red : Color.DarkGreen;
            if (line == 0)
            {
                Labelcalcedparam = param; LabelSP = symbol; SP = value; LabelSPunit = unit;
                Labelfinalcompare = compare; Labelresultwords = words; LabelresultwordsColor = color;
            }
            else if (line == 1)
            {
                LabelcalcedparamOut = param; LabelSPOut = symbol; SPOut = value; LabelSPOutunit = unit;
                LabelfinalcompareOut = compare; LabelresultwordsOut = words; LabelresultwordsColorOut = color;
            }
            else
            {
                LabelcalcedparamInn = param; LabelSPInn = symbol; SPInn = value; LabelSPInnunit = unit;
                LabelfinalcompareInn = compare; LabelresultwordsInn = words; LabelresultwordsColorInn = color;
            }
            if (fail)
            {
                Result = "fail";
            }
            return fail;
        }

        private static string compare(double have, double need)
        {
            // Rounding is for display only; the sign comes from the unrounded values. For example,
            // have 3.996 and need 4 print as "4<4".
            return Math.Round(have, 2) + (have < need ? "<" : "≥") + Math.Round(need, 2);
        }

        /// <summary>
        /// Переход по EN: e1a ≥ e1 + c0 + c1 (цилиндр), e2a ≥ e2 + c0 + c2 (конус).
        /// </summary>
        internal void CreateReduserENResultWords()
        {
            // The cylinder needs its calculated thickness plus Main_CT and CCOR, e.g. 5.2 + 0.5 +
            // 1 = 6.7. The cone adds Main_C_Tech instead of Main_CT.
            double e1 = Main_Stoutness_Calced + Main_CT + CCOR;
            double e2 = Cone_Stoutness_Calced + Main_C_Tech + CCOR;
            // Cylinder goes in row 0 and cone in row 1. Because of |=, a failure in either keeps
            // fail true, so Result becomes "ok" only when both pass.
            bool fail = setWords(0, Main_Stoutness < e1, ResourceResults.labelS, "e1+c0+c1=", Math.Round(e1, 2).ToString(), ResourceResults.labelSunit, compare(Main_Stoutness, e1));
            fail |= setWords(1, Cone_Stoutness < e2, "Толщина стенки конуса", "e2+c0+c2=", Math.Round(e2, 2).ToString(), ResourceResults.labelSunit, compare(Cone_Stoutness, e2));
            if (!fail)
            {
                Result = "ok";
            }
            setPdop_results();
        }

        /// <summary>
        /// Отвод по EN: e_a,ext ≥ e_ext, e_a,int ≥ e_int (кроме OST и noInnerAls), u ≤ U.
        /// </summary>
        internal void CreateElbowENResultWords()
        {
            // The analysed side thickness is the measured side minus the side allowance, Main_CT
            // and CCOR. For example, 9 − 0.5 − 0.8 − 1 = 6.7, which is then compared with the
            // required value.
            double eaext = Outer_Stoutness - Outer_C_Tech - Main_CT - CCOR;
            double eaint = Inner_Stoutness - Inner_C_Tech - Main_CT - CCOR;
            bool fail = setWords(1, eaext < Outer_Stoutness_Calced, ResourceResults.labelSO, "eext=", Math.Round(Outer_Stoutness_Calced, 2).ToString(), ResourceResults.labelSunit, compare(eaext, Outer_Stoutness_Calced));
            if (!noInnerAls && !Bend_type.Equals(BendType.OST))
            {
                fail |= setWords(0, eaint < Inner_Stoutness_Calced, ResourceResults.labelSI, "eint=", Math.Round(Inner_Stoutness_Calced, 2).ToString(), ResourceResults.labelSunit, compare(eaint, Inner_Stoutness_Calced));
            }
            else
            {
                // When the inner side is not checked, its row is filled with false and a "-"
                // comparison, and its words are cleared. The row therefore shows neither pass nor
                // fail and does not affect the fail flag.
                setWords(0, false, ResourceResults.labelSI, "eint=", Math.Round(Inner_Stoutness_Calced, 2).ToString(), ResourceResults.labelSunit, "-");
                Labelresultwords = string.Empty;
            }
            // Strict comparison: ovality equal to the allowed value passes and prints with "≤".
            fail |= setWords(2, Oval > AllowOval, "Допускаемая овальность", "U=", Math.Round(AllowOval, 2).ToString(), "%",
                Math.Round(Oval, 2) + (Oval > AllowOval ? ">" : "≤") + Math.Round(AllowOval, 2));
            if (!fail)
            {
                Result = "ok";
            }
        }

        /// <summary>
        /// Заглушка: S1 ≥ S1r (+ для EN типов 1 и 3 - толщина для гидроиспытаний, если задано напряжение при ГИ), для типа 3 по
        /// РД/ПНАЭ/ГОСТ - S2 ≥ S2r.
        /// </summary>
        internal void CreateEndResultWords()
        {
            string unit = ResourceResults.labelSunit;
            //РД/ПНАЭ/ГОСТ: S1 >= S1r + c, как в отчете
            double endreq = isEN() ? End_Stoutness_Calced : End_Stoutness_Calced + C;
            bool fail = setWords(0, End_Stoutness < endreq, ResourceResults.labelEndS, isEN() ? "e=" : "S1r+c=",
                Math.Round(endreq, 2).ToString(), unit, compare(End_Stoutness, endreq));
            if (!isEN() && End_type.Equals(EndType.type3))
            {
                fail |= setWords(1, Counterbore_Stoutness < Counterbore_Stoutness_Calced, ResourceResults.labelCountS2, "S2r=",
                    Math.Round(Counterbore_Stoutness_Calced, 2).ToString(), unit, compare(Counterbore_Stoutness, Counterbore_Stoutness_Calced));
            }
            // the hydro-test line only when End.cs computed its thickness
            else if (isEN() && !End_type.Equals(EndType.type2) && Main_Stoutness_Calced > 0)
            {
                fail |= setWords(1, End_Stoutness < Main_Stoutness_Calced, ResourceResults.labelEndS, "e(hydr)=",
                    Math.Round(Main_Stoutness_Calced, 2).ToString(), unit, compare(End_Stoutness, Main_Stoutness_Calced));
            }
            if (!fail)
            {
                Result = "ok";
            }
            // The allowable-pressure rows are filled only when an allowable pressure was computed.
            if (Pressure_Calced > 0)
            {
                setPdop_results();
            }
        }

        /// <summary>
        /// Очистка результатов перед расчетом.
        /// </summary>
        private void clearResults()
        {
            // Only display fields, Result, Skdop and warpic are reset. Calculated values such as
            // Main_Stoutness_Calced are zeroed separately in QuickCalculate.
            Labelcalcedparam = LabelcalcedparamOut = LabelcalcedparamInn = string.Empty;
            LabelSP = LabelSPOut = LabelSPInn = string.Empty;
            LabelSPunit = LabelSPOutunit = LabelSPInnunit = string.Empty;
            SP = SPOut = SPInn = string.Empty;
            Labelfinalcompare = LabelfinalcompareOut = LabelfinalcompareInn = string.Empty;
            Labelresultwords = LabelresultwordsOut = LabelresultwordsInn = string.Empty;
            LabelresultwordsColor = LabelresultwordsColorOut = LabelresultwordsColorInn = Color.Black;
            Labelcondparam = Labelcondcompare = Condition = Label3313compare = LabelBr3313compare = string.Empty;
            sklabel = sksymbols = skparam = skunit = skcompare = skwords = string.Empty;
            sk0label = sk0symbols = sk0param = sk0unit = sk0compare = sk0words = string.Empty;
            pdop_param = pdopsymbol = textbox_pdop = pdopunit = string.Empty;
            pHID_param = pHIDsymbol = textbox_pHID = pHIDunit = string.Empty;
            Result = string.Empty;
            Skdop = 0;
            warpic = wartype.none;
        }

        /// <summary>
        /// Трубы по EN: e - минимальная толщина, ea - анализируемая, pc.
        /// </summary>
        private void setPipeENWords()
        {
            string pc = string.Format("{0:f2}", Math.Round(Pressure_Calced, 2));
            // There are three layouts. With no analysed thickness, only e goes in row 0. With ea
            // but no Sr, ea goes in row 1 and pc in row 0. With both, ea goes in row 1, pc in row
            // 2, and the e comparison in row 0.
            if (Main_Stoutness_Calced == 0)
            {
                Labelcalcedparam = "Мин. допустимая толщина"; LabelSP = "e ="; SP = Math.Round(Sr, 2).ToString(); LabelSPunit = ResourceResults.labelSunit;
                return;
            }
            LabelcalcedparamOut = "Анализируемая толщина"; LabelSPOut = "ea ="; SPOut = Math.Round(Main_Stoutness_Calced, 2).ToString(); LabelSPOutunit = ResourceResults.labelSunit;
            if (Sr == 0)
            {
                Labelcalcedparam = ResourceResults.labelP; LabelSP = "pc ="; SP = pc; LabelSPunit = ResourceResults.labelPunit;
                return;
            }
            LabelcalcedparamInn = ResourceResults.labelP; LabelSPInn = "pc ="; SPInn = pc; LabelSPInnunit = ResourceResults.labelPunit;
            // Result becomes "ok" only when the e comparison passes; a failure is already recorded
            // by setWords.
            if (!setWords(0, Main_Stoutness_Calced < Sr, "Мин. допустимая толщина", "e =", Math.Round(Sr, 2).ToString(), ResourceResults.labelSunit,
                Math.Round(Main_Stoutness_Calced, 2) + (Main_Stoutness_Calced < Sr ? " < " : " ≥ ") + Math.Round(Sr, 2)))
            {
                Result = "ok";
            }
        }

        private void setResultOkIfNotFail()
        {
            // A "fail" set earlier, for example by setWords or checkSk, is never overwritten by
            // "ok".
            if (!Result.Equals("fail"))
            {
                Result = "ok";
            }
        }

        private void missedData()
        {
            // Marks the element as stopped and replaces any partial output with the "missed data"
            // result.
            stop = true;
            clearResults();
            SetResult("missed data");
        }

        /// <summary>
        /// Расчет детали без окна (пакетная загрузка проекта): то же, что кнопка "Расчет" формы.
        /// calcSt - при заданных толщине и давлении считать толщину (иначе - давление).
        /// </summary>
        internal void QuickCalculate(AbstrElement elem, bool calcSt)
        {
            // When called with another element, the call is forwarded to that element, so the work
            // always runs on elem's own state.
            if (elem != this)
            {
                elem.QuickCalculate(elem, calcSt);
                return;
            }
            stop = false;
            // The calculated values are zeroed so that the "== 0" checks below catch results
            // missing from this run, not values left from a previous one.
            Main_Stoutness_Calced = 0;
            Pressure_Calced = 0;
            clearResults();
            try
            {
                // Conditions are checked for every element except non-EN tees.
                if (!(this is Tee) || isEN())
                {
                    CalcCondition(true);
                }
            }
            catch (BadCondExeptionException)
            {
                // A condition that cannot be formed ends the run as "missed data" without logging.
                // Other ArgumentExceptions are logged and end as "cond err".
                SetResult("missed data");
                stop = true;
                return;
            }
            catch (ArgumentException ex)
            {
                Logger.writeException(ex);
                SetResult("cond err");
                stop = true;
                return;
            }
            try
            {
                // && binds tighter than ||, so this branch takes a pipe under any norm or a
                // reducer under a non-EN norm.
                if (this is Pipe || this is Reducer && !isEN())
                {
                    quickPipe(calcSt);
                }
                else if (this is Reducer)
                {
                    CalculateForFED();
                    if (Main_Stoutness_Calced == 0)
                    {
                        missedData();
                        return;
                    }
                    CreateReduserENResultWords();
                }
                else if (this is Elbow && isEN())
                {
                    // An EN elbow uses Calculate directly, and both the outer and inner results
                    // are required.
                    Calculate();
                    if (Outer_Stoutness_Calced == 0 || Inner_Stoutness_Calced == 0)
                    {
                        missedData();
                        return;
                    }
                    CreateElbowENResultWords();
                }
                else if (this is Elbow)
                {
                    quickElbow();
                }
                else if (this is Tee)
                {
                    CalculateForFED();
                    if (isEN())
                    {
                        // An EN tee stops after the calculation, with no result rows written here.
                        return;
                    }
                    if (Main_Stoutness_Calced == 0)
                    {
                        missedData();
                        return;
                    }
                    // Only the first failing thickness, main before branch, is reported; setWords
                    // marks Result as "fail".
                    if (Main_Stoutness < Main_Stoutness_Calced)
                    {
                        setWords(0, true, ResourceResults.labelteeS, "Sc=", Math.Round(Main_Stoutness_Calced, 2).ToString(), ResourceResults.labelSunit, compare(Main_Stoutness, Main_Stoutness_Calced));
                    }
                    else if (Branch_stoutness < Branch_stoutness_Calced)
                    {
                        setWords(0, true, ResourceResults.labelteeSs, "ss_calc=", Math.Round(Branch_stoutness_Calced, 2).ToString(), ResourceResults.labelSunit, compare(Branch_stoutness, Branch_stoutness_Calced));
                    }
                    teec = new TeeCalc(this as Tee);
                    // Every field of the object returned by teec.Calc() is copied into this tee,
                    // and CalcPdop then runs on the copied data.
                    ConvertFrom(teec.Calc());
                    (this as Tee).CalcPdop();
                }
                else if (this is End)
                {
                    CalculateForFED();
                    if (End_Stoutness_Calced == 0)
                    {
                        missedData();
                        return;
                    }
                    CreateEndResultWords();
                }
            }
            catch (SkExeption)
            {
                // An sk failure keeps the labels filled by checkSk. The handlers below log the
                // exception and clear the results before setting their code.
                stop = true;
                SetResult("bad sk");
            }
            catch (ArgumentException ex)
            {
                Logger.writeException(ex);
                clearResults();
                SetResult("bad data");
                stop = true;
            }
            catch (Exception ex)
            {
                Logger.writeException(ex);
                clearResults();
                SetResult("excp");
                stop = true;
            }
        }

        /// <summary>
        /// Труба и переход не по EN (как в кнопке "Расчет").
        /// </summary>
        private void quickPipe(bool calcSt)
        {
            // When both wall and pressure are given, calcSt decides which one is computed and
            // which one is checked.
            if (Main_Stoutness > 0 && Pressure > 0)
            {
                if (calcSt)
                {
                    double s = Main_Stoutness;
                    try
                    {
                        // Outside EN the wall is zeroed so that CalculateForFED computes a
                        // thickness. The finally block restores it even when the calculation
                        // throws.
                        if (Norm != Norms.en) Main_Stoutness = 0;
                        CalculateForFED();
                    }
                    finally
                    {
                        Main_Stoutness = s;
                    }
                    // CalcPdop runs after the wall is restored, so the allowable pressure uses the
                    // entered thickness.
                    if (this is Pipe) (this as Pipe).CalcPdop();
                    else (this as Reducer).CalcPdop();
                    if (Main_Stoutness_Calced == 0)
                    {
                        missedData();
                        return;
                    }
                    // The sk check applies only to non-EN pipes. Its SkExeption goes up to
                    // QuickCalculate as "bad sk".
                    if (this is Pipe && IsSkchecked() && Norm != Norms.en) checkSk();
                    if (Norm == Norms.en)
                    {
                        setPipeENWords();
                        return;
                    }
                    setWords(0, Main_Stoutness < Main_Stoutness_Calced, ResourceResults.labelS, "Sc=", Math.Round(Main_Stoutness_Calced, 2).ToString(),
                        ResourceResults.labelSunit, compare(Main_Stoutness, Main_Stoutness_Calced));
                }
                else
                {
                    double p = Pressure;
                    try
                    {
                        // Mirrors the wall branch: pressure is zeroed so that an allowable
                        // pressure is computed, then restored.
                        if (Norm != Norms.en) Pressure = 0;
                        CalculateForFED();
                    }
                    finally
                    {
                        Pressure = p;
                    }
                    if (Pressure_Calced == 0)
                    {
                        missedData();
                        return;
                    }
                    if (this is Pipe && IsSkchecked() && Norm != Norms.en) checkSk();
                    if (Norm == Norms.en)
                    {
                        setPipeENWords();
                        return;
                    }
                    // Equality passes: pressure 10 against an allowable 10 gives "10<=10.00".
                    bool fail = Pressure > Pressure_Calced;
                    string pc = string.Format("{0:f2}", Math.Round(Pressure_Calced, 2));
                    setWords(0, fail, ResourceResults.labelP, "[p]=", pc, ResourceResults.labelPunit, Math.Round(Pressure, 2) + (fail ? ">" : "<=") + pc);
                }
                setResultOkIfNotFail();
                return;
            }
            // Only one of wall and pressure is known, so CalculateForFED computes the other. If
            // both results or neither are nonzero, no row is written and Result stays empty.
            CalculateForFED();
            if (this is Pipe && IsSkchecked() && Norm != Norms.en) checkSk();
            if (Norm == Norms.en)
            {
                setPipeENWords();
                return;
            }
            if (Main_Stoutness_Calced > 0 && Pressure_Calced == 0)
            {
                Labelcalcedparam = ResourceResults.labelS; LabelSP = "sr="; SP = Math.Round(Main_Stoutness_Calced, 2).ToString(); LabelSPunit = ResourceResults.labelSunit;
                setResultOkIfNotFail();
            }
            else if (Main_Stoutness_Calced == 0 && Pressure_Calced > 0)
            {
                Labelcalcedparam = ResourceResults.labelP; LabelSP = "[p]="; SP = string.Format("{0:f2}", Math.Round(Pressure_Calced, 2)); LabelSPunit = ResourceResults.labelPunit;
                setResultOkIfNotFail();
            }
        }

        /// <summary>
        /// Отвод не по EN (как в кнопке "Расчет"): прямой участок, sk, толщины по сторонам.
        /// </summary>
        private void quickElbow()
        {
            CalculateForFED();
            // The sk check runs before the side checks. On failure, its comparison is moved into
            // the main row and the run ends as "bad sk".
            if (IsSkchecked() && Norm != Norms.en)
            {
                try
                {
                    checkSk();
                }
                catch (SkExeption)
                {
                    Labelresultwords = ResourceResults.wordsFail;
                    LabelresultwordsColor = Color.Red;
                    Labelfinalcompare = skcompare;
                    Labelcalcedparam = ResourceResults.labelSk;
                    LabelSP = Norm == Norms.rd ? "0.95*S0=" : "0.9Sr=";
                    // The required value is the text after the last "<" in skcompare; for example,
                    // "7.5<8.1" gives "8.1".
                    SP = skcompare.Substring(skcompare.LastIndexOf("<") + 1);
                    LabelSPunit = ResourceResults.labelSunit;
                    SetResult("bad sk");
                    stop = true;
                    return;
                }
            }
            if (Main_Stoutness_Calced == 0)
            {
                missedData();
                return;
            }
            // For bend types other than MSR and OST, the side thicknesses are recomputed from the
            // nominal wall, replacing entered values. MSR and OST keep the side values as entered.
            if (Bend_type != BendType.MSR && Bend_type != BendType.OST)
            {
                Inner_Stoutness = Main_Stoutness > 0 ? Main_Stoutness - Main_CT - Inner_C_Tech : 0;
                Outer_Stoutness = Main_Stoutness > 0 ? Main_Stoutness - Main_CT - Outer_C_Tech : 0;
                Neutral_Stoutness = Main_Stoutness > 0 ? Main_Stoutness - Main_CT - Neutral_C_Tech : 0;
            }
            Calculate();
            bool inner = !noInnerAls && !Bend_type.Equals(BendType.OST);
            // A NaN result on any checked side ends as "missed data". The inner side is ignored
            // when noInnerAls is set.
            if (double.IsNaN(Outer_Stoutness_Calced) || double.IsNaN(Neutral_Stoutness_Calced) || (!noInnerAls && double.IsNaN(Inner_Stoutness_Calced)))
            {
                missedData();
                return;
            }
            string unit = ResourceResults.labelSunit;
            // A side with zero or unknown thickness can never fail because of the > 0 guard. Outer
            // uses row 1, neutral row 2 and inner row 0.
            setWords(1, Outer_Stoutness > 0 && Outer_Stoutness < Outer_Stoutness_Calced, ResourceResults.labelSO, "sr1+c2=", Math.Round(Outer_Stoutness_Calced, 2).ToString(), unit, compare(Outer_Stoutness, Outer_Stoutness_Calced));
            setWords(2, Neutral_Stoutness > 0 && Neutral_Stoutness < Neutral_Stoutness_Calced, ResourceResults.labelSN, "sr3+c2=", Math.Round(Neutral_Stoutness_Calced, 2).ToString(), unit, compare(Neutral_Stoutness, Neutral_Stoutness_Calced));
            setWords(0, inner && Inner_Stoutness > 0 && Inner_Stoutness < Inner_Stoutness_Calced, ResourceResults.labelSI, "sr2+c2=", Math.Round(Inner_Stoutness_Calced, 2).ToString(), unit,
                inner ? compare(Inner_Stoutness, Inner_Stoutness_Calced) : "-");
            // Сторона без известной толщины остается без вывода.
            if (!(Outer_Stoutness > 0)) { LabelresultwordsOut = LabelfinalcompareOut = string.Empty; LabelresultwordsColorOut = Color.Black; }
            if (!(Neutral_Stoutness > 0)) { LabelresultwordsInn = LabelfinalcompareInn = string.Empty; LabelresultwordsColorInn = Color.Black; }
            // When the inner side is not checked, its "-" comparison stays visible; only its words
            // are cleared.
            if (!inner || !(Inner_Stoutness > 0)) { Labelresultwords = string.Empty; LabelresultwordsColor = Color.Black; if (inner) Labelfinalcompare = string.Empty; }
            // Result becomes "ok" only when no side row or earlier check has set "fail".
            setResultOkIfNotFail();
        }

        #endregion
    }
}
