/*
 * Holds every input, result and display text of one piping part, and declares the calculation
 * steps that each part type overrides. Many setters act on assignment. Diameters, walls and
 * allowable stresses pass a non-negativity check, and weld factors pass a weld check. Allowances
 * go through a percent conversion that also records the percentage, Temperature and Year refresh
 * the allowable stresses, and Norm and NormName update each other. A derived type such as Elbow
 * runs CalcCondition first, then CalculateForFED or Calculate to fill the computed walls,
 * pressures and labels, followed by CheckFor3313RD and CalculateHtestPres. The XmlInclude
 * attributes let XmlSerializer write and read the derived types through this base type.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Elements.Errors;

namespace Elements
{
    /// <summary>
    /// Общий предок всех деталей (труба, отвод, переход, тройник, заглушка): исходные данные,
    /// результаты расчёта и тексты для панели результатов и отчётов.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(Pipe))]
    [XmlInclude(typeof(Elbow))]
    [XmlInclude(typeof(Reducer))]
    [XmlInclude(typeof(Tee))]
    [XmlInclude(typeof(End))]
    public abstract partial class AbstrElement
    {
        #region статические

        /// <summary>Общий флаг прерывания/блокировки расчёта.</summary>
        public static bool stop;
        /// <summary>Пакетный режим (загрузка проекта): без сообщений.</summary>
        public static bool QuickLoad;
        /// <summary>Идёт сохранение текущей детали как "последней".</summary>
        public static bool SavingLast;
        /// <summary>Внутренняя сторона (интрадос) отвода не оценивается.</summary>
        public static bool noInnerAls;

        #endregion

        #region конструктор

        /// <summary>
        /// Derived types chain here through base(); the constructor sets nothing, so every field
        /// starts from its initializer or default.
        /// </summary>
        public AbstrElement()
        {
        }

        #endregion

        #region данные

        private Norms _Norm;
        /// <summary>
        /// Starts empty while _Norm starts at the enum's default value, so the two match only after
        /// Norm or NormName is assigned.
        /// </summary>
        private string _NormName = string.Empty;
        /// <summary>
        /// Main-run allowances as Elbow subtracts them: _Main_CT is c11, _Main_C_Tech is c12 and
        /// _CCOR is c2; the branch fields below follow the same pattern.
        /// </summary>
        private double _Main_CT;
        private double _Main_C_Tech;
        private double _CCOR;
        private double _Branch_CT;
        private double _Branch_C_Tech;
        private double _CCORS;
        /// <summary>
        /// Per-side c12 of a bend for the outer, inner and neutral sides, in the same order Elbow
        /// uses for K and Y.
        /// </summary>
        private double _Outer_C_Tech;
        private double _Inner_C_Tech;
        private double _Neutral_C_Tech;
        private double _Main_Diameter;
        private double _Inner_Diameter;
        private double _Main_Stoutness;
        private double _Branch_diameter;
        private double _Branch_stoutness;
        private double _Sk;
        private double _Sk0;
        private double _Hole;
        /// <summary>
        /// Allowable stresses of the main run, branch, pad and end; each setter rejects negatives,
        /// so zero still passes here and is caught only by checks such as Elbow's AlStress &gt; 0.
        /// </summary>
        private double _AlStress;
        private double _Branch_AlStress;
        private double _Pad_AlStress;
        private double _End_AlStress;
        /// <summary>
        /// Weld factors: Elbow reads _Long_weld_durability as φw for the neutral side, _Out as φ1
        /// for the outer side (and as z under EN), and _Inn as φ2 for the inner side.
        /// </summary>
        private double _Long_weld_branch;
        private double _Long_weld_durability;
        private double _Long_weld_durability_Inn;
        private double _Long_weld_durability_Out;
        private double _Temperature;
        private double _Year;

        /// <summary>
        /// Assigning Norm rewrites NormName from it, so a name set earlier is replaced.
        /// </summary>
        public Norms Norm
        {
            get { return _Norm; }
            set { _Norm = value; _NormName = getNormName(value); }
        }
        /// <summary>Наименование нормы, как в списке норм; согласовано с Norm.</summary>
        public string NormName
        {
            get { return _NormName; }
            // An unmatched name is still stored, while Norm keeps its previous value.
            set
            {
                _NormName = value;
                Norms norm;
                if (getNormByName(value, out norm))
                {
                    _Norm = norm;
                }
            }
        }
        public string Mat { get; set; } = string.Empty;
        public string Mat_Type { get; set; } = string.Empty;
        public string Mat_Branch { get; set; } = string.Empty;
        public string Mat_Pad { get; set; } = string.Empty;
        public string Mat_End { get; set; } = string.Empty;
        public string Mat_Type_Br { get; set; }
        public string Mat_Type_Pd { get; set; }
        public string Mat_Type_End { get; set; }
        /// <summary>
        /// Negative values are rejected with the negAstress message; zero is accepted here.
        /// </summary>
        public double AlStress
        {
            get { return _AlStress; }
            set { checkNotNeg(value, ResErrors.negAstress); _AlStress = value; }
        }
        public double Branch_AlStress
        {
            get { return _Branch_AlStress; }
            set { checkNotNeg(value, ResErrors.negAstress); _Branch_AlStress = value; }
        }
        public double Pad_AlStress
        {
            get { return _Pad_AlStress; }
            set { checkNotNeg(value, ResErrors.negAstress); _Pad_AlStress = value; }
        }
        public double End_AlStress
        {
            get { return _End_AlStress; }
            set { checkNotNeg(value, ResErrors.negAstress); _End_AlStress = value; }
        }
        /// <summary>
        /// Filled by CalculateHtestPres with the stress at HTest_Temperature times 1.5/1.1 under
        /// Norms.rd, otherwise times 1.35; for 150 that is about 204.5 or 202.5.
        /// </summary>
        public double AlStress_HTest { get; set; }
        public double BR_AlStress_HTest { get; set; }
        public double Pad_AlStress_HTest { get; set; }
        public double End_AlStress_HTest { get; set; }
        public double loadAlStress { get; set; }
        public double loadbrAlStress { get; set; }
        public double loadpdAlStress { get; set; }
        public double loadendAlStress { get; set; }
        /// <summary>
        /// Elbow.SetKY uses these as creep-range borders only for a material type other than CS,
        /// CMV and AUS, and only when bottom &gt; 0 and top &gt; bottom; with 380 and 420 at 400 °C
        /// the weight is (400 - 380)/40 = 0.5.
        /// </summary>
        public double TopInterpolTempBorder { get; set; }
        public double BottomInterpolTempBorder { get; set; }
        public double TopInterpolTempBorderBr { get; set; }
        public double BottomInterpolTempBorderBr { get; set; }
        /// <summary>
        /// Not checked here; Elbow.CalcCondition reports p (pc under EN) as missing unless it is
        /// above zero.
        /// </summary>
        public double Pressure { get; set; }
        /// <summary>Расчетная температура; при смене допускаемые напряжения берутся из базы материалов.</summary>
        public double Temperature
        {
            get { return _Temperature; }
            // Besides the refresh, Elbow.SetKY reads this value directly for its interpolation
            // weight between the low- and high-temperature Y values.
            set { _Temperature = value; refreshAlStresses(); }
        }
        /// <summary>
        /// Defaults to 20; Elbow.CalculateHtestPres looks up the test allowable stress at this
        /// temperature and Year.
        /// </summary>
        public double HTest_Temperature { get; set; } = 20;
        /// <summary>Ресурс, тыс. ч; при смене допускаемые напряжения берутся из базы материалов.</summary>
        public double Year
        {
            get { return _Year; }
            set { _Year = value; refreshAlStresses(); }
        }
        /// <summary>
        /// Da (Do under EN); Elbow divides by it for R/Da and SdivD, and CalcCondition rejects
        /// zero.
        /// </summary>
        public double Main_Diameter
        {
            get { return _Main_Diameter; }
            set { checkNotNeg(value, ResErrors.neg); _Main_Diameter = value; }
        }
        public double Inner_Diameter
        {
            get { return _Inner_Diameter; }
            set { checkNotNeg(value, ResErrors.neg); _Inner_Diameter = value; }
        }
        /// <summary>
        /// Nominal wall s. Zero means none was given, and Elbow then skips the (S-C)/Da check and
        /// takes the measured Neutral_Stoutness for table 3.3. Without it, Elbow gets side walls
        /// only for MSR and OST.
        /// </summary>
        public double Main_Stoutness
        {
            get { return _Main_Stoutness; }
            set { checkNotNeg(value, ResErrors.neg); _Main_Stoutness = value; }
        }
        /// <summary>Прибавка c11; отрицательное значение - процент от толщины стенки (запоминается в percentC11).</summary>
        public double Main_CT
        {
            get { return _Main_CT; }
            // The percent base here is allowanceWall(), while side allowances convert against
            // Main_Stoutness and branch ones against Branch_stoutness; the base is read at
            // assignment, so a percent entry converts against whatever wall is set at that moment.
            set { double pc; _Main_CT = fromPercent(value, allowanceWall(), out pc); percentC11 = pc; }
        }
        public double Main_C_Tech
        {
            get { return _Main_C_Tech; }
            set { double pc; _Main_C_Tech = fromPercent(value, allowanceWall(), out pc); percentC12 = pc; }
        }
        public double CCOR
        {
            get { return _CCOR; }
            set { double pc; _CCOR = fromPercent(value, allowanceWall(), out pc); percentCCOR = pc; }
        }
        /// <summary>
        /// Total allowance, set by Elbow.CalculateForFED as c11 + c12 + c2; for 0.5, 0.3 and 1 it
        /// is 1.8, and a nominal wall not above C is rejected.
        /// </summary>
        public double C { get; set; }
        public double Long_weld_durability
        {
            get { return _Long_weld_durability; }
            set { checkWeld(value); _Long_weld_durability = value; }
        }
        public double Sk
        {
            get { return _Sk; }
            set { checkNotNeg(value, ResErrors.neg); _Sk = value; }
        }
        public double Sk0
        {
            get { return _Sk0; }
            set { checkNotNeg(value, ResErrors.neg); _Sk0 = value; }
        }
        public string Addinfo { get; set; } = string.Empty;
        public int Linenum { get; set; }
        /// <summary>
        /// Selects Elbow's path. Calculate rejects UNIFORM outside EN, WLD1, WLD2 and MTR keep Y at
        /// 1, MSR and OST use the measured side walls, and OST leaves the inner side out of [p].
        /// </summary>
        public BendType Bend_type { get; set; }
        /// <summary>
        /// R; Elbow needs R/Da above 0.5 in SetKY and CalculateEN, and flags R/Da ≤ 1 as an
        /// applicability failure.
        /// </summary>
        public double Radius { get; set; }
        /// <summary>
        /// Ovality a in percent; NaN marks it missing in CalcCondition, and SetKY treats a negative
        /// value as 0.
        /// </summary>
        public double Oval { get; set; }
        /// <summary>
        /// Measured minimum side walls; Elbow.Calculate rejects any that is negative or above Da/2.
        /// </summary>
        public double Outer_Stoutness { get; set; }
        public double Inner_Stoutness { get; set; }
        public double Neutral_Stoutness { get; set; }
        /// <summary>
        /// Converted against Main_Stoutness at assignment, as are the inner and neutral ones below.
        /// </summary>
        public double Outer_C_Tech
        {
            get { return _Outer_C_Tech; }
            set { double pc; _Outer_C_Tech = fromPercent(value, Main_Stoutness, out pc); percentOuterC12 = pc; }
        }
        public double Inner_C_Tech
        {
            get { return _Inner_C_Tech; }
            set { double pc; _Inner_C_Tech = fromPercent(value, Main_Stoutness, out pc); percentInnerC12 = pc; }
        }
        public double Neutral_C_Tech
        {
            get { return _Neutral_C_Tech; }
            set { double pc; _Neutral_C_Tech = fromPercent(value, Main_Stoutness, out pc); percentNeutralC12 = pc; }
        }
        public double Long_weld_durability_Out
        {
            get { return _Long_weld_durability_Out; }
            set { checkWeld(value); _Long_weld_durability_Out = value; }
        }
        public double Long_weld_durability_Inn
        {
            get { return _Long_weld_durability_Inn; }
            set { checkWeld(value); _Long_weld_durability_Inn = value; }
        }
        public bool s1minchecked { get; set; }
        public bool s2minchecked { get; set; }
        public bool s3minchecked { get; set; }
        public double Alpha { get; set; }
        public double TLength { get; set; }
        public double MinTaperDiameter { get; set; }
        public double MainTaperDiameter { get; set; }
        public bool Dinchecked { get; set; }
        public double Cone_Stoutness { get; set; }
        public double Cylinder_Length { get; set; }
        public double Branch_diameter
        {
            get { return _Branch_diameter; }
            set { checkNotNeg(value, ResErrors.neg); _Branch_diameter = value; }
        }
        public double Branch_D { get; set; }
        public double Branch_stoutness
        {
            get { return _Branch_stoutness; }
            set { checkNotNeg(value, ResErrors.neg); _Branch_stoutness = value; }
        }
        public double Branch_heigh { get; set; }
        public double Branch_CT
        {
            get { return _Branch_CT; }
            // Converted against Branch_stoutness at assignment, so the branch wall must already be
            // set for a percent entry to convert against it.
            set { double pc; _Branch_CT = fromPercent(value, Branch_stoutness, out pc); percentC11Br = pc; }
        }
        public double Branch_C_Tech
        {
            get { return _Branch_C_Tech; }
            set { double pc; _Branch_C_Tech = fromPercent(value, Branch_stoutness, out pc); percentC12Br = pc; }
        }
        public double CCORS
        {
            get { return _CCORS; }
            set { double pc; _CCORS = fromPercent(value, Branch_stoutness, out pc); percentCCORS = pc; }
        }
        public double Long_weld_branch
        {
            get { return _Long_weld_branch; }
            set { checkWeld(value); _Long_weld_branch = value; }
        }
        public double Branch_l1 { get; set; }
        public double Branch_l2 { get; set; }
        public double Pad_Diameter { get; set; }
        public double Pad_stoutness { get; set; }
        public double Pad_width { get; set; }
        public double Pad_l1 { get; set; }
        public double Pad_l2 { get; set; }
        public double Hole
        {
            get { return _Hole; }
            set { checkNotNeg(value, ResErrors.negHole); _Hole = value; }
        }
        public double Neck_radius { get; set; }
        public double Neck_height { get; set; }
        public double Neck_d { get; set; }
        public double Neck_h { get; set; }
        public double Neck_Stoutness { get; set; }
        public double Pipe_Length { get; set; }
        public double Tmin { get; set; }
        public double T1min { get; set; }
        public double Main_Diameter_Connection { get; set; }
        public double Branch_Diameter_Connection { get; set; }
        public bool TeePipeDin { get; set; }
        public bool TeeBrDin { get; set; }
        public TeeType Tee_type { get; set; }
        public EndType End_type { get; set; }
        public double End_Stoutness { get; set; }
        public double Eq_Stoutness { get; set; }
        public double Counterbore_Stoutness { get; set; }
        public double Radius_Counterbore { get; set; }
        /// <summary>
        /// Written by the matching allowance setter from fromPercent's out value; as public
        /// properties they are saved by XmlSerializer with the rest of the element.
        /// </summary>
        public double percentC11 { get; set; }
        public double percentC12 { get; set; }
        public double percentCCOR { get; set; }
        public double percentC11Br { get; set; }
        public double percentC12Br { get; set; }
        public double percentCCORS { get; set; }
        public double percentOuterC12 { get; set; }
        public double percentInnerC12 { get; set; }
        public double percentNeutralC12 { get; set; }
        public bool skchecked { get; set; }
        public bool sk0checked { get; set; }
        /// <summary>
        /// Elbow sets this to Sr + C.
        /// </summary>
        public double Main_Stoutness_Calced { get; set; }
        /// <summary>
        /// Elbow keeps the smallest [p] over the sides it checks; if no side has a positive wall,
        /// it stays 0.
        /// </summary>
        public double Pressure_Calced { get; set; }
        /// <summary>
        /// Rounded to two decimals: p = 10, Da = 219, φ = 1, [σ] = 150 gives 2190/310 = 7.0645,
        /// stored as 7.06.
        /// </summary>
        public double Sr { get; set; }
        /// <summary>
        /// Elbow sets this to Sr + c2.
        /// </summary>
        public double Sdop { get; set; }
        public double S0 { get; set; }
        public double Skdop { get; set; }
        public double Pressure_HTest { get; set; }
        public double Branch_stoutness_Calced { get; set; }
        public double Branch_Pressure_Calced { get; set; }
        public double Cone_Stoutness_Calced { get; set; }
        /// <summary>
        /// Elbow stores NaN for a side it skips, either the inner side when noInnerAls is set or
        /// any side without a positive weld factor.
        /// </summary>
        public double Outer_Stoutness_Calced { get; set; }
        public double Inner_Stoutness_Calced { get; set; }
        public double Neutral_Stoutness_Calced { get; set; }
        public double End_Stoutness_Calced { get; set; }
        public double Counterbore_Stoutness_Calced { get; set; }
        /// <summary>
        /// EN ovality tolerance in percent: 8 when R/Do ≤ 2.5, else 5.
        /// </summary>
        public double AllowOval { get; set; }
        public double D0divD { get; set; }
        /// <summary>
        /// (s - c11 - c2)/Da; s = 20, c11 = 1, c2 = 1, Da = 60 gives 0.3, above the 0.25 limit, so
        /// the check fails.
        /// </summary>
        public double SdivD { get; set; }
        /// <summary>
        /// Printed on the right of the table 3.3 comparison texts.
        /// </summary>
        public double Manuf_Stoutness { get; set; }
        public double Used_Stoutness { get; set; }
        public double Manuf_BrStoutness { get; set; }
        public double Used_BrStoutness { get; set; }
        public double br3313 { get; set; }
        /// <summary>
        /// Elbow.SetResult writes Error rather than Result, with codes such as "missed data" and
        /// "outof 3313".
        /// </summary>
        public string Result { get; set; } = string.Empty;
        public string Error { get; set; } = string.Empty;
        public string Condition { get; set; } = string.Empty;
        /// <summary>
        /// Each failed applicability check appends ", " when this text is non-empty.
        /// </summary>
        public string Labelcondparam { get; set; } = string.Empty;
        public string Labelcondcompare { get; set; } = string.Empty;
        public System.Drawing.Color LabelcondwordsColor { get; set; }
        public string Label3313compare { get; set; } = string.Empty;
        public string LabelBr3313compare { get; set; } = string.Empty;
        public string Labelcalcedparam { get; set; } = string.Empty;
        public string LabelcalcedparamOut { get; set; } = string.Empty;
        public string LabelcalcedparamInn { get; set; } = string.Empty;
        public string LabelSP { get; set; } = string.Empty;
        public string LabelSPOut { get; set; } = string.Empty;
        public string LabelSPInn { get; set; } = string.Empty;
        public string LabelSPunit { get; set; } = string.Empty;
        public string LabelSPOutunit { get; set; } = string.Empty;
        public string LabelSPInnunit { get; set; } = string.Empty;
        public string SP { get; set; } = string.Empty;
        public string SPOut { get; set; } = string.Empty;
        public string SPInn { get; set; } = string.Empty;
        public string Labelfinalcompare { get; set; } = string.Empty;
        public string LabelfinalcompareOut { get; set; } = string.Empty;
        public string LabelfinalcompareInn { get; set; } = string.Empty;
        public string Labelresultwords { get; set; } = string.Empty;
        public string LabelresultwordsOut { get; set; } = string.Empty;
        public string LabelresultwordsInn { get; set; } = string.Empty;
        public System.Drawing.Color LabelresultwordsColor { get; set; }
        public System.Drawing.Color LabelresultwordsColorOut { get; set; }
        public System.Drawing.Color LabelresultwordsColorInn { get; set; }
        public string sklabel { get; set; } = string.Empty;
        public string sksymbols { get; set; } = string.Empty;
        public string skparam { get; set; } = string.Empty;
        public string skunit { get; set; } = string.Empty;
        public string skcompare { get; set; } = string.Empty;
        public string skwords { get; set; } = string.Empty;
        public System.Drawing.Color skwordscolor { get; set; }
        public string sk0label { get; set; } = string.Empty;
        public string sk0symbols { get; set; } = string.Empty;
        public string sk0param { get; set; } = string.Empty;
        public string sk0unit { get; set; } = string.Empty;
        public string sk0compare { get; set; } = string.Empty;
        public string sk0words { get; set; } = string.Empty;
        public System.Drawing.Color sk0wordscolor { get; set; }
        public string pdop_param { get; set; } = string.Empty;
        public string pdopsymbol { get; set; } = string.Empty;
        public string textbox_pdop { get; set; } = string.Empty;
        public string pdopunit { get; set; } = string.Empty;
        public string pHID_param { get; set; } = string.Empty;
        public string pHIDsymbol { get; set; } = string.Empty;
        public string textbox_pHID { get; set; } = string.Empty;
        public string pHIDunit { get; set; } = string.Empty;
        public string SdivDresult { get; set; } = string.Empty;
        public string Repcond { get; set; } = string.Empty;

        /// <summary>
        /// A reference; Elbow.DeepCopy rebuilds it, K and Y so a copy does not share them, and any
        /// new reference-type member needs the same treatment in each DeepCopy.
        /// </summary>
        public XmlSerializableDictionary<string, string> CalcInfo { get; set; } = new XmlSerializableDictionary<string, string>();
        /// <summary>
        /// Replaced with a new list each time Elbow.CalcCondition runs its applicability checks.
        /// </summary>
        public List<string[]> RepConds { get; set; } = new List<string[]>();
        /// <summary>
        /// Elbow.SetKY assigns fresh arrays; for R/Da = 1.5 it gives K = 7/8 = 0.875 outer, 5/4 =
        /// 1.25 inner and 1 neutral.
        /// </summary>
        public double[] K { get; set; } = new double[3];
        /// <summary>
        /// Each Y is held at 1 or more, and the inner value equals the outer.
        /// </summary>
        public double[] Y { get; set; } = new double[3];
        public bool automaxhs { get; set; }
        public bool automaxbn { get; set; }
        /// <summary>Цвет итоговой строки в Excel (OLE), задаётся pipefinalwords().</summary>
        public int GridColor { get; set; }

        /// <summary>
        /// Internal fields are not written by XmlSerializer, so teec and warpic are not kept across
        /// a save and load.
        /// </summary>
        internal TeeCalc teec;
        internal wartype warpic = wartype.none;

        /// <summary>Начало текста невыполненной проверки по табл. 3.3 (новая труба).</summary>
        internal string Mes3313 { get { return ResCond.pipe3313nomfail; } }
        /// <summary>
        /// The passing text shared by the new-pipe and in-service checks.
        /// </summary>
        internal string Mes3313ok { get { return ResCond.Mes3313ok; } }
        /// <summary>Начало текста невыполненной проверки по табл. 3.3 (труба в эксплуатации).</summary>
        internal string Mes3313usd { get { return ResCond.pipe3313usdfail; } }

        #endregion

        #region переопределяемые

        /// <summary>
        /// Elbow's override does nothing.
        /// </summary>
        public abstract void CalcCTech(double val);

        /// <summary>
        /// The base returns 0 without calculating; Elbow's override also returns 0 and reports
        /// through properties and exceptions.
        /// </summary>
        internal virtual double Calculate()
        {
            return 0;
        }

        /// <summary>
        /// Elbow throws BadCondExeptionException listing the missing symbols; st turns the
        /// applicability checks on.
        /// </summary>
        internal abstract void CalcCondition(bool st);

        /// <summary>
        /// Elbow runs Calculate instead under EN.
        /// </summary>
        internal abstract void CalculateForFED();

        /// <summary>
        /// Elbow clears Label3313compare and acts only under Norms.rd.
        /// </summary>
        internal abstract void CheckFor3313RD(bool ch);

        /// <summary>
        /// The copy is made from val, not from the instance the call is made on.
        /// </summary>
        internal abstract AbstrElement DeepCopy(AbstrElement val);

        internal abstract void setAlstress(double value);

        /// <summary>
        /// Stores the dictionary as given, without copying.
        /// </summary>
        internal abstract void SetCalcInfo(XmlSerializableDictionary<string, string> arr);

        /// <summary>
        /// Records a result code; Elbow puts it in Error.
        /// </summary>
        internal abstract void SetResult(string res);

        /// <summary>
        /// Elbow returns without change when Mat is empty or AlStress is not positive; otherwise it
        /// scales Pressure_Calced by AlStress_HTest / AlStress.
        /// </summary>
        internal abstract void CalculateHtestPres();

        #endregion
    }
}
