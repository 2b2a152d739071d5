/*
 * Builds a pipeline part from a dictionary of key/value strings read from a project and handles
 * programmatic text changes in a few input boxes. SetloaddataToElem first picks the concrete
 * AbstrElement subclass from the "$" key, then reads the norm code, stresses and materials,
 * geometry, loads and allowances, and finally the tee-only and end-cap-only keys. Each value goes
 * through element.Validate, whose ArgumentException marks bad text, and most keys are removed from
 * projdic once accepted, so the caller is left with the entries that were not consumed. Missing or
 * invalid required values become NaN or 0.0 and raise the static AbstrElement.stop flag. The
 * TextChanged handlers share the form's currentelem and return early when the box already shows
 * the stored value.
 */
using Elements.Errors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Elements
{
    /// <summary>
    /// Форма ввода данных детали трубопровода.
    /// </summary>
    public partial class FormElemPanels : Form
    {
        /// <summary>
        /// Загрузка из словаря projdic в объект - текущую деталь трубопровода.
        /// </summary>
        /// <param name="projdic">Словарь пар ключ - значение (значения строки)</param>
        /// <returns>Результат загрузки - текущий или пустой объект - деталь трубопровода,
        /// в зависимости от значения полного выполнения
        /// или ошибок в загружаемом словаре</returns>
        /// 
        internal AbstrElement SetloaddataToElem(Dictionary<string, string> projdic)
        {
            // Stays null unless the part is an elbow and the form's panelGeom is a PanelBendGeom;
            // the minimum-wall checkbox calls further down run only when it is set.
            PanelBendGeom panelbendgeom = null;
            // Left null only on the early-return path where the "$" key is absent.
            AbstrElement element = null;
            string str = string.Empty;

            // загрузка типа элемента
            if(projdic.TryGetValue("$", out str))
            {
                // The input is lower-cased before each comparison, so "Pipe" and "PIPE" pick the
                // same class, provided the ResDetType value itself is lower-case.
                if(str.ToString().ToLower().Equals(ResDetType.pipe)) element = new Pipe();
                else if(str.ToString().ToLower().Equals(ResDetType.elbow)) element = new Elbow();
                else if(str.ToString().ToLower().Equals(ResDetType.reducer)) element = new Reducer();
                else if(str.ToString().ToLower().Equals(ResDetType.tee)) element = new Tee();
                else if(str.ToString().ToLower().Equals(ResDetType.end)) element = new End();
                else
                {
                    // An unrecognised type is reported but does not raise stop: loading goes on
                    // into an Unknownelem, so the caller still gets an object back.
                    MesgShowOnlySlow(ResErrors.notype);
                    element = new Unknownelem();
                }
            }
            else
            {
                // Without the "$" key no class can be chosen, so the method raises stop and
                // returns null instead of an element; callers must handle the null.
                MesgShowOnlySlow(ResErrors.nodollar);
                AbstrElement.stop = true;
                return null;
            }

            // The downcast is done once here so that later blocks only need a null check before
            // they toggle the S1/S2/S3 minimum-wall checkboxes.
            if(element is Elbow && panelGeom is PanelBendGeom) panelbendgeom = panelGeom as PanelBendGeom;

            str = string.Empty;

            // Информация о расчете и расчетчике
            element.CalcInfo.Clear();
            // CalcInfo is cleared just above, so each Add here meets an empty collection. These
            // five keys are copied but not removed from projdic, unlike almost every key read
            // below.
            if(projdic.TryGetValue("USER", out str)) element.CalcInfo.Add("USER", str);
            if(projdic.TryGetValue("CLIENT", out str)) element.CalcInfo.Add("CLIENT", str);
            if(projdic.TryGetValue("PROJECT", out str)) element.CalcInfo.Add("PROJECT", str);
            if(projdic.TryGetValue("TITLE", out str)) element.CalcInfo.Add("TITLE", str);
            if(projdic.TryGetValue("ADDINFO", out str)) element.CalcInfo.Add("ADDINFO", str);

            // загрузка кода нормативного документа
            if(projdic.TryGetValue("CODE", out str))
            {
                // Each recognised code is compared case-insensitively and copied into NormName;
                // "pnae2021" is the one branch that assigns the field without Clone().ToString().
                // An unknown code shows a message and raises stop, but NormName is left as the new
                // element had it.
                if(str.Equals("rd", StringComparison.OrdinalIgnoreCase)) element.NormName = rd.Clone().ToString();
                else if(str.ToString().Equals("pnae", StringComparison.OrdinalIgnoreCase))
                    element.NormName = pnae.Clone().ToString();
                else if(str.ToString().Equals("pnae2021", StringComparison.OrdinalIgnoreCase))
                    element.NormName = pnae2021;
                else if(str.ToString().Equals("en", StringComparison.OrdinalIgnoreCase))
                    element.NormName = en.Clone().ToString();
                else if(str.ToString().Equals("enb", StringComparison.OrdinalIgnoreCase))
                    element.NormName = enb.Clone().ToString();
                else if(str.ToString().Equals("en10", StringComparison.OrdinalIgnoreCase))
                    element.NormName = en10.Clone().ToString();
                else { MesgShowOnlySlow(ResErrors.undefnormsproj); AbstrElement.stop = true; }
                // The Remove sits outside the if/else chain, so CODE is consumed even when its
                // value matched no norm.
                projdic.Remove("CODE");
            }


            // загрузка допускаемых напряжений и материалов
            bool isEN = (element is Elbow && element.isEN());
            // isEN is computed after the CODE block, so element.isEN() sees the NormName just
            // loaded. It can only be true for an elbow, and it chooses the EN key set (F,
            // EOINT/EOEXT, U) over the other set (FI/FI1/FI2, SINN/SOUT, A) in the blocks below.
            try
            {
                // SIGMA is required: a missing key or text that Validate rejects both give
                // AlStress 0.0 and raise stop. Unlike most keys, an empty string is still passed
                // to Validate here.
                if(projdic.TryGetValue("SIGMA", out str))
                {
                    element.AlStress = element.Validate(str.ToString());
                    projdic.Remove("SIGMA");
                }
                else { element.AlStress = 0.0; AbstrElement.stop = true; }
            }
            catch(ArgumentException) { element.AlStress = 0.0; AbstrElement.stop = true; }

            // loadAlStress copies AlStress only when a material is present. Example: SIGMA=150
            // with MAT given gives loadAlStress 150; the same SIGMA without MAT leaves
            // loadAlStress at 0.0.
            element.loadAlStress = 0.0;
            if(projdic.TryGetValue("MAT", out str)) // материал
            {
                element.Mat = str.ToString().ToUpper();
                projdic.Remove("MAT");
                // This relies on AlStress having been assigned in the SIGMA block above; moving
                // the MAT block earlier would copy a stale value.
                element.loadAlStress = element.AlStress;
            }
            // The material type is stored upper-case. It can be overwritten a few lines down by
            // the key named in MTYPcomboBox.Tag.
            if(projdic.TryGetValue("MTYP", out str)) // тип материала
            {
                element.Mat_Type = str.ToString().ToUpper();
                projdic.Remove("MTYP");
            }
            // The branch allowable stress is optional: a missing or invalid SIGMAS gives 0.0
            // without raising stop.
            if(projdic.TryGetValue("SIGMAS", out str))
            {
                try
                {
                    element.Branch_AlStress = element.Validate(str.ToString());
                    projdic.Remove("SIGMAS");
                }
                catch(ArgumentException) { element.Branch_AlStress = 0.0; }
            }
            else element.Branch_AlStress = 0.0;
            // Same rule as loadAlStress: loadbrAlStress takes Branch_AlStress only when MATS is
            // present, otherwise it stays 0.0.
            element.loadbrAlStress = 0.0;
            if(projdic.TryGetValue("MATS", out str)) // материал штуцера
            {
                element.Mat_Branch = str.ToString().ToUpper();
                projdic.Remove("MATS");
                element.loadbrAlStress = element.Branch_AlStress;
            }
            // The pad allowable stress follows the branch pattern: optional, 0.0 on a missing key
            // or bad text, and no stop.
            if(projdic.TryGetValue("SIGMAN", out str))
            {
                try
                {
                    element.Pad_AlStress = element.Validate(str.ToString());
                    projdic.Remove("SIGMAN");
                }
                catch(ArgumentException) { element.Pad_AlStress = 0.0; }
            }
            else element.Pad_AlStress = 0.0;
            // loadpdAlStress takes Pad_AlStress only when MATN is present.
            element.loadpdAlStress = 0.0;
            if(projdic.TryGetValue("MATN", out str)) // материал укрепляющей накладки
            {
                element.Mat_Pad = str.ToString().ToUpper();
                projdic.Remove("MATN");
                element.loadpdAlStress = element.Pad_AlStress;
            }
            // A missing or empty ELBTYP falls through to the else branch, which picks the default
            // from element.isEN() for every element type, not only elbows.
            if(projdic.TryGetValue("ELBTYP", out str) && str.Length > 0) // тип отвода - гнутый/сварной
            {
                try
                {
                    BendType type = BendType.GNR; // по умолчанию
                    // If TryParse fails, Bend_type keeps whatever the new element had and ELBTYP
                    // stays in projdic. Only a missing or empty ELBTYP gets the UNIFORM/GNR default.
                    if(Enum.TryParse(str, true, out type))
                    {
                        // Enum.TryParse here ignores case, so "uniform" and "UNIFORM" both match;
                        // a numeric string is also accepted by Enum.TryParse even when no member
                        // has that value.
                        element.Bend_type = type;
                        projdic.Remove("ELBTYP");
                    }
                }
                catch(ArgumentException)
                {
                    AbstrElement.stop = true;
                    // The catch uses the same default rule as the missing-key branch, but it also
                    // raises stop.
                    element.Bend_type = element.isEN() ? BendType.UNIFORM : BendType.GNR; // для EN - UNIFORM, для других - GNR
                }
            }
            else element.Bend_type = element.isEN() ? BendType.UNIFORM : BendType.GNR; // для EN - UNIFORM, для других - GNR

            // The extra material-type key name is taken from the first entry of MTYPcomboBox.Tag,
            // which must be an object[] with at least one element; otherwise these two lines throw
            // before any geometry is read.
            object[] arr = MTYPcomboBox.Tag as object[];
            string mtyp = arr[0].ToString().ToUpper();
            // When this key is present it overrides the MTYP value stored above, because it runs
            // later and writes the same Mat_Type property.
            if(projdic.TryGetValue(mtyp, out str)) // тип материала
            {
                element.Mat_Type = str.ToString().ToUpper();
                projdic.Remove(mtyp);
            }

            // DA, the main outer diameter, is required for every element type. A missing, empty or
            // rejected value gives NaN and raises stop; the same pattern repeats for D, T, PRES,
            // TEMP, TAU, C11, ALPHA and D0.
            if(projdic.TryGetValue("DA", out str) && str.Length > 0)
            {
                try
                {
                    element.Main_Diameter = element.Validate(str.ToString());
                    projdic.Remove("DA");
                }
                catch(ArgumentException)
                {
                    AbstrElement.stop = true;
                    element.Main_Diameter = double.NaN;
                }
            }
            else { element.Main_Diameter = double.NaN; AbstrElement.stop = true; }
            // The inner diameter D follows the required-key pattern of DA.
            if(projdic.TryGetValue("D", out str) && str.Length > 0)
            {
                try
                {
                    element.Inner_Diameter = element.Validate(str.ToString());
                    projdic.Remove("D");
                }
                catch(ArgumentException)
                {
                    AbstrElement.stop = true;
                    element.Inner_Diameter = double.NaN;
                }
            }
            else { element.Inner_Diameter = double.NaN; AbstrElement.stop = true; }

            // SK is optional: a missing key gives NaN without stop, but text that Validate rejects
            // does raise stop. A value of exactly 0.0 clears skchecked; any other value leaves
            // that flag as it was.
            if(projdic.TryGetValue("SK", out str) && str.Length > 0)
            {
                try
                {
                    element.Sk = element.Validate(str.ToString());
                    projdic.Remove("SK");
                    if(element.Sk == 0.0) { element.skchecked = false; }
                }
                catch(ArgumentException)
                {
                    AbstrElement.stop = true;
                    element.Sk = double.NaN;
                }
            }
            else { element.Sk = double.NaN; }
            // SK0 follows the same rule as SK, with sk0checked cleared on 0.0.
            if(projdic.TryGetValue("SK0", out str) && str.Length > 0)
            {
                try
                {
                    element.Sk0 = element.Validate(str.ToString());
                    projdic.Remove("SK0");
                    if(element.Sk0 == 0.0) { element.sk0checked = false; }
                }
                catch(ArgumentException)
                {
                    AbstrElement.stop = true;
                    element.Sk0 = double.NaN;
                }
            }
            else { element.Sk0 = double.NaN; }

            // In EN mode the single weld factor F goes into Long_weld_durability_Out and the other
            // two factors are forced to 0.0. A missing F sets _Out to NaN and raises stop;
            // rejected text raises stop and sets Long_weld_durability to NaN.
            if(isEN)
            {
                if(projdic.TryGetValue("F", out str) && str.Length > 0) // коэффициент прочности продольного сварного шва (EN)
                {
                    try
                    {
                        element.Long_weld_durability_Out = element.Validate(str.ToString());
                        element.Long_weld_durability = element.Long_weld_durability_Inn = 0.0;
                        projdic.Remove("F");
                        // FI, FI1 and FI2 are discarded in EN mode so they do not remain in
                        // projdic as unconsumed entries.
                        projdic.Remove("FI");
                        projdic.Remove("FI1");
                        projdic.Remove("FI2");
                    }
                    catch(ArgumentException)
                    {
                        AbstrElement.stop = true;
                        element.Long_weld_durability = double.NaN;
                    }
                }
                else { element.Long_weld_durability_Out = double.NaN; AbstrElement.stop = true; }
            }
            else
            {
                // Outside EN mode FI, FI1 and FI2 are all required for every element type: each
                // missing or rejected value gives NaN and raises stop, including for pipes,
                // reducers, tees and end caps.
                if(projdic.TryGetValue("FI", out str) && str.Length > 0) // коэффициент прочности продольного сварного шва
                {
                    try
                    {
                        element.Long_weld_durability = element.Validate(str.ToString());
                        projdic.Remove("FI");
                    }
                    catch(ArgumentException)
                    {
                        AbstrElement.stop = true;
                        element.Long_weld_durability = double.NaN;
                    }
                }
                else { element.Long_weld_durability = double.NaN; AbstrElement.stop = true; }

                // FI1 is the factor for the outer side of the bend and is stored in
                // Long_weld_durability_Out.
                if(projdic.TryGetValue("FI1", out str) && str.Length > 0) // коэффициент прочности продольного шва с наружной стороны отвода
                {
                    try
                    {
                        element.Long_weld_durability_Out = element.Validate(str.ToString());
                        projdic.Remove("FI1");
                    }
                    catch(ArgumentException)
                    {
                        AbstrElement.stop = true;
                        element.Long_weld_durability_Out = double.NaN;
                    }
                }
                else { element.Long_weld_durability_Out = double.NaN; AbstrElement.stop = true; }

                // FI2 is the factor for the inner side of the bend and is stored in
                // Long_weld_durability_Inn.
                if(projdic.TryGetValue("FI2", out str) && str.Length > 0) // коэффициент прочности продольного шва с внутренней стороны отвода
                {
                    try
                    {
                        element.Long_weld_durability_Inn = element.Validate(str.ToString());
                        projdic.Remove("FI2");
                    }
                    catch(ArgumentException)
                    {
                        AbstrElement.stop = true;
                        element.Long_weld_durability_Inn = double.NaN;
                    }
                }
                else { element.Long_weld_durability_Inn = double.NaN; AbstrElement.stop = true; }
            }
            // T is skipped only for an end cap whose element.isEN() is true; there the equivalent
            // thickness EQS plays its role below. For every other part T is required.
            if(!(element is End && element.isEN()))
            {
                if(projdic.TryGetValue("T", out str) && str.Length > 0)
                {
                    try
                    {
                        element.Main_Stoutness = element.Validate(str.ToString());
                        projdic.Remove("T");
                    }
                    catch(ArgumentException)
                    {
                        AbstrElement.stop = true;
                        element.Main_Stoutness = double.NaN;
                    }
                }
                else { element.Main_Stoutness = double.NaN; AbstrElement.stop = true; }
            }

            // R is required only for elbows. For other types a missing R is ignored, and rejected
            // text leaves Radius unchanged with R still in projdic.
            if(projdic.TryGetValue("R", out str) && str.Length > 0)
            {
                try
                {
                    element.Radius = element.Validate(str.ToString());
                    projdic.Remove("R");
                }
                catch(ArgumentException)
                {
                    if(element is Elbow) { element.Radius = double.NaN; AbstrElement.stop = true; }
                }
            }
            else if(element is Elbow) { element.Radius = double.NaN; AbstrElement.stop = true; }

            // установка состояния доп. окошек с минимальной толщиной стенки
            if(element is Elbow && panelbendgeom != null && !AbstrElement.QuickLoad)
            {
                // сначала отключаем окошки
                panelbendgeom.setS1minChecked(false);
                // All three minimum-wall checkboxes are cleared first, so that only those whose
                // thickness key is accepted below get re-checked. This reset is skipped when
                // AbstrElement.QuickLoad is set or there is no bend panel.
                panelbendgeom.setS2minChecked(false);
                panelbendgeom.setS3minChecked(false);
            }

            // In EN mode EOINT and EOEXT are optional and never raise stop or touch the
            // checkboxes. A missing key leaves the thickness as the new element had it, and
            // rejected text gives NaN.
            if(isEN)
            {
                if(projdic.TryGetValue("EOINT", out str) && str.Length > 0) // EN: толщина стенки со стороны ВНУТРИ отвода после гибки
                {
                    try
                    {
                        element.Inner_Stoutness = element.Validate(str.ToString());
                        projdic.Remove("EOINT");
                    }
                    catch(ArgumentException) { element.Inner_Stoutness = double.NaN; }
                }
                if(projdic.TryGetValue("EOEXT", out str) && str.Length > 0) // EN: толщина стенки со стороны НАРУЖИ отвода после гибки
                {
                    try
                    {
                        element.Outer_Stoutness = element.Validate(str.ToString());
                        projdic.Remove("EOEXT");
                    }
                    catch(ArgumentException) { element.Outer_Stoutness = double.NaN; }
                }
            }
            else
            {
                // Accepting SINN also removes C12INN, so the inner technological allowance read
                // later finds no key and becomes 0.0. Example: SINN=8 with C12INN=0.5 gives
                // Inner_Stoutness 8 and Inner_C_Tech 0.0. Success also checks the S2 minimum-wall
                // box.
                if(projdic.TryGetValue("SINN", out str) && str.Length > 0) // толщина стенки со стороны ВНУТРИ отвода после гибки
                {
                    try
                    {
                        element.Inner_Stoutness = element.Validate(str.ToString());
                        projdic.Remove("SINN");
                        projdic.Remove("C12INN");

                        // установка доп. окошка с минимальной толщиной стенки
                        if(element is Elbow && panelbendgeom != null && !AbstrElement.QuickLoad)
                            panelbendgeom.setS2minChecked(true);
                    }
                    catch(ArgumentException)
                    {
                        // Rejected text only blanks the value for elbows; other types keep their
                        // existing Inner_Stoutness and no stop is raised.
                        if(element is Elbow) element.Inner_Stoutness = double.NaN;
                    }
                }
                else if(element is Elbow) element.Inner_Stoutness = double.NaN;

                // SOUT mirrors SINN for the outer side: on success it removes C12OUT, so
                // Outer_C_Tech later becomes 0.0, and it checks the S1 box.
                if(projdic.TryGetValue("SOUT", out str) && str.Length > 0) // толщина стенки со стороны НАРУЖИ отвода после гибки
                {
                    try
                    {
                        element.Outer_Stoutness = element.Validate(str.ToString());
                        projdic.Remove("SOUT");
                        projdic.Remove("C12OUT");

                        // установка доп. окошка с минимальной толщиной стенки
                        if(element is Elbow && panelbendgeom != null && !AbstrElement.QuickLoad)
                            panelbendgeom.setS1minChecked(true);
                    }
                    catch(ArgumentException)
                    {
                        if(element is Elbow) element.Outer_Stoutness = double.NaN;
                    }
                }
                else if(element is Elbow) element.Outer_Stoutness = double.NaN;
            }

            // SNEU is read in both EN and non-EN mode. On success it removes C12NEU and checks the
            // S3 box; for elbows a missing or rejected value becomes NaN, without stop.
            if(projdic.TryGetValue("SNEU", out str) && str.Length > 0) // минимальная толщина стенки после гибки в нейтральной плоскости
            {
                try
                {
                    element.Neutral_Stoutness = element.Validate(str.ToString());
                    projdic.Remove("SNEU");
                    projdic.Remove("C12NEU");

                    // установка доп. окошка с минимальной толщиной стенки
                    if(element is Elbow && panelbendgeom != null && !AbstrElement.QuickLoad)
                        panelbendgeom.setS3minChecked(true);
                }
                catch(ArgumentException)
                {
                    if(element is Elbow) element.Neutral_Stoutness = double.NaN;
                }
            }
            else if(element is Elbow) element.Neutral_Stoutness = double.NaN;


            // Ovality U (EN) or A (other norms) is required only for elbows. Rejected text is
            // swallowed without stop, so Oval keeps its prior value and the key stays in projdic.
            if(isEN)
            {
                if(projdic.TryGetValue("U", out str) && str.Length > 0) // овальность отвода (EN)
                {
                    try
                    {
                        element.Oval = element.Validate(str.ToString());
                        projdic.Remove("U");
                    }
                    catch(ArgumentException) { }
                }
                else if(element is Elbow) { element.Oval = double.NaN; AbstrElement.stop = true; }
            }
            else
            {
                if(projdic.TryGetValue("A", out str) && str.Length > 0) // Овальность поперечного сечения
                {
                    try
                    {
                        element.Oval = element.Validate(str.ToString());
                        projdic.Remove("A");
                    }
                    catch(ArgumentException) { }
                }
                else if(element is Elbow) { element.Oval = double.NaN; AbstrElement.stop = true; }
            }


            // Pressure, temperature and service life (PRES, TEMP, TAU) are all required for every
            // element type.
            if(projdic.TryGetValue("PRES", out str) && str.Length > 0) // давление
            {
                try
                {
                    element.Pressure = element.Validate(str.ToString());
                    projdic.Remove("PRES");
                }
                catch(ArgumentException)
                {
                    AbstrElement.stop = true;
                    element.Pressure = double.NaN;
                }
            }
            else { element.Pressure = double.NaN; AbstrElement.stop = true; }
            if(projdic.TryGetValue("TEMP", out str) && str.Length > 0) // температура
            {
                try
                {
                    element.Temperature = element.Validate(str.ToString());
                    projdic.Remove("TEMP");
                }
                catch(ArgumentException)
                {
                    AbstrElement.stop = true;
                    element.Temperature = double.NaN;
                }
            }
            else { element.Temperature = double.NaN; AbstrElement.stop = true; }
            if(projdic.TryGetValue("TAU", out str) && str.Length > 0) // срок эксплуатации
            {
                try
                {
                    element.Year = element.Validate(str.ToString());
                    projdic.Remove("TAU");
                }
                catch(ArgumentException)
                {
                    AbstrElement.stop = true;
                    element.Year = double.NaN;
                }
            }
            else
            {
                element.Year = double.NaN;
                AbstrElement.stop = true;
            }


            // C11 is required for every element type, not only pipes.
            if(projdic.TryGetValue("C11", out str) && str.Length > 0) // прибавка на компенсацию минтолщины стенки для трубы
            {
                try
                {
                    element.Main_CT = element.Validate(str.ToString());
                    projdic.Remove("C11");
                }
                catch(ArgumentException)
                {
                    AbstrElement.stop = true;
                    element.Main_CT = double.NaN;
                }
            }
            else { element.Main_CT = double.NaN; AbstrElement.stop = true; }
            // технологическая прибавка для перехода
            if(element is Reducer)
            {
                // C12 is read only for reducers. An empty or missing value means no allowance
                // (0.0, no stop), while rejected text gives NaN and raises stop.
                if(projdic.TryGetValue("C12", out str) && str.Length > 0) // технологическая прибавка к толщине стенки
                {
                    try
                    {
                        element.Main_C_Tech = element.Validate(str.ToString());
                        projdic.Remove("C12");
                    }
                    catch(ArgumentException)
                    {
                        AbstrElement.stop = true;
                        element.Main_C_Tech = double.NaN;
                    }
                }
                else { element.Main_C_Tech = 0.0; } // обработка пустой технологической прибавки
            }

            // The three bend-side allowances never raise stop: a missing or rejected value becomes
            // 0.0. For non-EN input with SOUT/SINN/SNEU accepted, the matching C12 key was already
            // removed above, so it ends up 0.0 here too.
            if(projdic.TryGetValue("C12OUT", out str) && str.Length > 0) // технологическая прибавка для наружной стороны отвода
            {
                try
                {
                    element.Outer_C_Tech = element.Validate(str.ToString());
                    projdic.Remove("C12OUT");
                }
                catch(ArgumentException) { element.Outer_C_Tech = 0.0; }
            }
            else { element.Outer_C_Tech = 0.0; } // обработка пустой прибавки на компенсацию минтолщины стенки наружн. обр. отвода

            if(projdic.TryGetValue("C12INN", out str) && str.Length > 0) // технологическая прибавка для внутренней стороны отвода
            {
                try
                {
                    element.Inner_C_Tech = element.Validate(str.ToString());
                    projdic.Remove("C12INN");
                }
                catch(ArgumentException) { element.Inner_C_Tech = 0.0; }
            }
            else { element.Inner_C_Tech = 0.0; } // обработка пустой прибавки на компенсацию минтолщины стенки внутр. обр. отвода

            if(projdic.TryGetValue("C12NEU", out str) && str.Length > 0) // технологическая прибавка для нейтральной плоскости отвода
            {
                try
                {
                    element.Neutral_C_Tech = element.Validate(str.ToString());
                    projdic.Remove("C12NEU");
                }
                catch(ArgumentException) { element.Neutral_C_Tech = 0.0; }
            }
            else { element.Neutral_C_Tech = 0.0; } // обработка пустой прибавки на компенсацию минтолщины стенки нейтральной обр. отвода

            // CORR is optional (a missing key gives NaN, no stop), but rejected text raises stop.
            if(projdic.TryGetValue("CORR", out str) && str.Length > 0) // прибавка на коррозию
            {
                try
                {
                    element.CCOR = element.Validate(str.ToString());
                    projdic.Remove("CORR");
                }
                catch(ArgumentException)
                {
                    AbstrElement.stop = true;
                    element.CCOR = double.NaN;
                }
            }
            else { element.CCOR = double.NaN; }

            // Pipe length L is optional: a missing key gives NaN without stop.
            if(projdic.TryGetValue("L", out str) && str.Length > 0) // длина трубы
            {
                try
                {
                    element.TLength = element.Validate(str.ToString());
                    projdic.Remove("L");
                }
                catch(ArgumentException)
                {
                    AbstrElement.stop = true;
                    element.TLength = double.NaN;
                }
            }
            else element.TLength = double.NaN;
            // ALPHA and D0 below are required for every element type: a missing key raises stop
            // even when the part is not an elbow or a reducer.
            if(projdic.TryGetValue("ALPHA", out str) && str.Length > 0) // угол гиба отвода
            {
                try
                {
                    element.Alpha = element.Validate(str.ToString());
                    projdic.Remove("ALPHA");
                }
                catch(ArgumentException)
                {
                    AbstrElement.stop = true;
                    element.Alpha = double.NaN;
                }
            }
            else { element.Alpha = double.NaN; AbstrElement.stop = true; }
            if(projdic.TryGetValue("D0", out str) && str.Length > 0) // диаметр перехода
            {
                try
                {
                    element.MinTaperDiameter = element.Validate(str.ToString());
                    projdic.Remove("D0");
                }
                catch(ArgumentException)
                {
                    AbstrElement.stop = true;
                    element.MinTaperDiameter = double.NaN;
                }
            }
            else { element.MinTaperDiameter = double.NaN; AbstrElement.stop = true; }

            // The whole tee-only block is skipped for other types, so their branch and pad
            // properties keep whatever the new element had.
            if(element is Tee)
            {
                // TEETYP is read only when the tee's Norm equals Norms.en10, a check made after
                // the CODE block above; for other norms Tee_type is not touched at all. An
                // unparsable TEETYP leaves Tee_type unchanged and the key in projdic.
                if(element.Norm.Equals(Norms.en10))
                {
                    TeeType teetype = TeeType.A;
                    if(projdic.TryGetValue("TEETYP", out str) && str.Length > 0) // тип тройника
                    {
                        try
                        {
                            if(Enum.TryParse(str, true, out teetype))
                            {
                                element.Tee_type = teetype;
                                projdic.Remove("TEETYP");
                            }
                        }
                        catch(ArgumentException)
                        {
                            AbstrElement.stop = true;
                            element.Tee_type = TeeType.A;
                        }
                    }
                    else element.Tee_type = TeeType.A;
                }

                // The branch diameter DS is optional: a missing key gives NaN without stop,
                // rejected text raises stop.
                if(projdic.TryGetValue("DS", out str) && str.Length > 0) // диаметр штуцера
                {
                    try
                    {
                        element.Branch_diameter = element.Validate(str.ToString());
                        projdic.Remove("DS");
                    }
                    catch(ArgumentException)
                    {
                        AbstrElement.stop = true;
                        element.Branch_diameter = double.NaN;
                    }
                }
                else element.Branch_diameter = double.NaN;
                // For tees F is the branch outlet length. There is no clash with the EN weld
                // factor F, because isEN can only be true for elbows.
                if(projdic.TryGetValue("F", out str) && str.Length > 0) // вылет штуцера
                {
                    try
                    {
                        element.Pipe_Length = element.Validate(str.ToString());
                        projdic.Remove("F");
                    }
                    catch(ArgumentException)
                    {
                        AbstrElement.stop = true;
                        element.Pipe_Length = double.NaN;
                    }
                }
                else element.Pipe_Length = double.NaN;

                // TMIN and T1MIN are optional minimum wall thicknesses: NaN when missing, stop
                // only on rejected text.
                if(projdic.TryGetValue("TMIN", out str) && str.Length > 0) // допускаемая минимальная толщина стенки корпуса тройника
                {
                    try
                    {
                        element.Tmin = element.Validate(str.ToString());
                        projdic.Remove("TMIN");
                    }
                    catch(ArgumentException)
                    {
                        AbstrElement.stop = true;
                        element.Tmin = double.NaN;
                    }
                }
                else { element.Tmin = double.NaN; }
                if(projdic.TryGetValue("T1MIN", out str) && str.Length > 0) // допускаемая минимальная толщина стенки штуцера
                {
                    try
                    {
                        element.T1min = element.Validate(str.ToString());
                        projdic.Remove("T1MIN");
                    }
                    catch(ArgumentException)
                    {
                        AbstrElement.stop = true;
                        element.T1min = double.NaN;
                    }
                }
                else { element.T1min = double.NaN; }

                // SS must be loaded before the DH block, which derives the hole from it.
                if(projdic.TryGetValue("SS", out str) && str.Length > 0) // толщина стенки штуцера
                {
                    try
                    {
                        element.Branch_stoutness = element.Validate(str.ToString());
                        projdic.Remove("SS");
                    }
                    catch(ArgumentException)
                    {
                        AbstrElement.stop = true;
                        element.Branch_stoutness = double.NaN;
                    }
                }
                else { element.Branch_stoutness = double.NaN; }
                // An explicit DH wins; rejected DH text gives 0.0 rather than the derived value.
                if(projdic.TryGetValue("DH", out str) && str.Length > 0) // диаметр отверстия в штуцере
                {
                    try
                    {
                        element.Hole = element.Validate(str.ToString());
                        projdic.Remove("DH");
                    }
                    catch(ArgumentException) { element.Hole = 0.0; }
                }
                else
                {
                    // Without DH the hole is the branch bore, DS minus two walls. Example: DS=219,
                    // SS=8 gives 219 - 16 = 203. If either value is NaN or not positive, or 2*SS
                    // >= DS (DS=10, SS=6), Hole becomes 0.0, since comparisons with NaN are false.
                    if(element.Branch_diameter > 0.0 && element.Branch_stoutness > 0.0 && 2.0 * element.Branch_stoutness < element.Branch_diameter)
                        element.Hole = element.Branch_diameter - 2.0 * element.Branch_stoutness;
                    else element.Hole = 0.0;
                }
                // HS and G follow the optional pattern: NaN when missing, stop only on rejected
                // text.
                if(projdic.TryGetValue("HS", out str) && str.Length > 0) // высота штуцера
                {
                    try
                    {
                        element.Branch_heigh = element.Validate(str.ToString());
                        projdic.Remove("HS");
                    }
                    catch(ArgumentException)
                    {
                        AbstrElement.stop = true;
                        element.Branch_heigh = double.NaN;
                    }
                }
                else { element.Branch_heigh = double.NaN; }

                if(projdic.TryGetValue("G", out str) && str.Length > 0) // высота горловины тройника
                {
                    try
                    {
                        element.Neck_height = element.Validate(str.ToString());
                        projdic.Remove("G");
                    }
                    catch(ArgumentException)
                    {
                        AbstrElement.stop = true;
                        element.Neck_height = double.NaN;
                    }
                }
                else { element.Neck_height = double.NaN; }

                // From FIS onward every tee value is fully optional: a missing key or rejected
                // text gives NaN and never raises stop.
                if(projdic.TryGetValue("FIS", out str) && str.Length > 0) // коэффициент прочности сварного шва штуцера
                {
                    try
                    {
                        element.Long_weld_branch = element.Validate(str.ToString());
                        projdic.Remove("FIS");
                    }
                    catch(ArgumentException) { element.Long_weld_branch = double.NaN; }
                }
                else { element.Long_weld_branch = double.NaN; }

                if(projdic.TryGetValue("CS11", out str) && str.Length > 0) // значение прибавка на компенсацию на минимальное утонение стенки штуцера
                {
                    try
                    {
                        element.Branch_CT = element.Validate(str.ToString());
                        projdic.Remove("CS11");
                    }
                    catch(ArgumentException) { element.Branch_CT = double.NaN; }
                }
                else { element.Branch_CT = double.NaN; }
                if(projdic.TryGetValue("CS12", out str) && str.Length > 0) // технологическая прибавка для штуцера
                {
                    try
                    {
                        element.Branch_C_Tech = element.Validate(str.ToString());
                        projdic.Remove("CS12");
                    }
                    catch(ArgumentException) { element.Branch_C_Tech = double.NaN; }
                }
                else { element.Branch_C_Tech = double.NaN; }
                if(projdic.TryGetValue("CORRS", out str) && str.Length > 0) // значение прибавки на компенсацию на коррозию в штуцере
                {
                    try
                    {
                        element.CCORS = element.Validate(str.ToString());
                        projdic.Remove("CORRS");
                    }
                    catch(ArgumentException) { element.CCORS = double.NaN; }
                }
                else { element.CCORS = double.NaN; }

                // The branch distances L1S and L2S give NaN on a missing key or bad text, without
                // stop.
                if(projdic.TryGetValue("L1S", out str) && str.Length > 0) // расстояние
                {
                    try
                    {
                        element.Branch_l1 = element.Validate(str.ToString());
                        projdic.Remove("L1S");
                    }
                    catch(ArgumentException)
                    {
                        element.Branch_l1 = double.NaN;
                    }
                }
                else { element.Branch_l1 = double.NaN; }
                if(projdic.TryGetValue("L2S", out str) && str.Length > 0) // расстояние
                {
                    try
                    {
                        element.Branch_l2 = element.Validate(str.ToString());
                        projdic.Remove("L2S");
                    }
                    catch(ArgumentException)
                    {
                        element.Branch_l2 = double.NaN;
                    }
                }
                else { element.Branch_l2 = double.NaN; }

                // The reinforcing pad values DNC, SNC, BN and the neck radius RC follow the same
                // no-stop NaN rule.
                if(projdic.TryGetValue("DNC", out str) && str.Length > 0) // наружный диаметр накладки
                {
                    try
                    {
                        element.Pad_Diameter = element.Validate(str.ToString());
                        projdic.Remove("DNC");
                    }
                    catch(ArgumentException) { element.Pad_Diameter = double.NaN; }
                }
                else { element.Pad_Diameter = double.NaN; }
                if(projdic.TryGetValue("SNC", out str) && str.Length > 0) // толщина накладки
                {
                    try
                    {
                        element.Pad_stoutness = element.Validate(str.ToString());
                        projdic.Remove("SNC");
                    }
                    catch(ArgumentException) { element.Pad_stoutness = double.NaN; }
                }
                else { element.Pad_stoutness = double.NaN; }

                if(projdic.TryGetValue("BN", out str) && str.Length > 0) // ширина накладки
                {
                    try
                    {
                        element.Pad_width = element.Validate(str.ToString());
                        projdic.Remove("BN");
                    }
                    catch(ArgumentException) { element.Pad_width = double.NaN; }
                }
                else { element.Pad_width = double.NaN; }
                if(projdic.TryGetValue("RC", out str) && str.Length > 0) // радиус горловины
                {
                    try
                    {
                        element.Neck_radius = element.Validate(str.ToString());
                        projdic.Remove("RC");
                    }
                    catch(ArgumentException) { element.Neck_radius = double.NaN; }
                }
                else { element.Neck_radius = double.NaN; }

                if(projdic.TryGetValue("L1N", out str) && str.Length > 0) // расстояние
                {
                    try
                    {
                        element.Pad_l1 = element.Validate(str.ToString());
                        projdic.Remove("L1N");
                    }
                    catch(ArgumentException) { element.Pad_l1 = double.NaN; }
                }
                else { element.Pad_l1 = double.NaN; }
                if(projdic.TryGetValue("L2N", out str) && str.Length > 0) // расстояние
                {
                    try
                    {
                        element.Pad_l2 = element.Validate(str.ToString());
                        projdic.Remove("L2N");
                    }
                    catch(ArgumentException) { element.Pad_l2 = double.NaN; }
                }
                else { element.Pad_l2 = double.NaN; }

                // DCON and D1CON, the connection diameters, are optional and fall back to NaN.
                if(projdic.TryGetValue("DCON", out str) && str.Length > 0) // диаметр основной трубы тройника в месте присоединения
                {
                    try
                    {
                        element.Main_Diameter_Connection = element.Validate(str.ToString());
                        projdic.Remove("DCON");
                    }
                    catch(ArgumentException) { element.Main_Diameter_Connection = double.NaN; }
                }
                else { element.Main_Diameter_Connection = double.NaN; }

                if(projdic.TryGetValue("D1CON", out str) && str.Length > 0) // диаметр штуцера тройника в месте присоединения
                {
                    try
                    {
                        element.Branch_Diameter_Connection = element.Validate(str.ToString());
                        projdic.Remove("D1CON");
                    }
                    catch(ArgumentException) { element.Branch_Diameter_Connection = double.NaN; }
                }
                else { element.Branch_Diameter_Connection = double.NaN; }
            }

            // The end-cap block reuses the stress/material pattern: SIGMAE is optional with 0.0 as
            // fallback, and loadendAlStress copies End_AlStress only when MATE is present.
            if(element is End)
            {
                if(projdic.TryGetValue("SIGMAE", out str)) // допускаемые напряжения для заглушки
                {
                    try
                    {
                        element.End_AlStress = element.Validate(str.ToString());
                        projdic.Remove("SIGMAE");
                    }
                    catch(ArgumentException) { element.End_AlStress = 0.0; }
                }
                else element.End_AlStress = 0.0;
                element.loadendAlStress = 0.0;
                if(projdic.TryGetValue("MATE", out str)) // материал заглушки
                {
                    element.Mat_End = str.ToString().ToUpper();
                    projdic.Remove("MATE");
                    element.loadendAlStress = element.End_AlStress;
                }

                // ENDTYP defaults to type1 when missing or empty; an unparsable value leaves
                // End_type as the new element had it and keeps the key in projdic.
                EndType endtype = EndType.type1;
                if(projdic.TryGetValue("ENDTYP", out str) && str.Length > 0)
                {
                    try
                    {
                        if(Enum.TryParse(str, true, out endtype))
                        {
                            element.End_type = endtype;
                            projdic.Remove("ENDTYP");
                        }
                    }
                    catch(ArgumentException) { element.End_type = EndType.type1; }
                }
                else element.End_type = EndType.type1;


                // The actual end-cap wall SE is optional and never raises stop.
                if(projdic.TryGetValue("SE", out str) && str.Length > 0) // исполнительная толщина стенки заглушки
                {
                    try
                    {
                        element.End_Stoutness = element.Validate(str.ToString());
                        projdic.Remove("SE");
                    }
                    catch(ArgumentException) { element.End_Stoutness = double.NaN; }
                }
                else { element.End_Stoutness = double.NaN; }
                // The equivalent thickness stands for T in an EN end cap, so it is required there;
                // a missing or invalid one raises stop.
                if(projdic.TryGetValue("EQS", out str) && str.Length > 0)
                {
                    try
                    {
                        element.Eq_Stoutness = element.Validate(str.ToString());
                        projdic.Remove("EQS");
                    }
                    catch(ArgumentException)
                    {
                        AbstrElement.stop = true;
                        element.Eq_Stoutness = double.NaN;
                    }
                }
                else { element.Eq_Stoutness = double.NaN; if(element.isEN()) AbstrElement.stop = true; }

                #region параметры заглушки по EN
                // The EN end-cap values SCOU, RCOU and LCY are all optional: a missing key or
                // rejected text gives NaN without stop.
                str = string.Empty;
                if(projdic.TryGetValue("SCOU", out str) && str.Length > 0) // толщина стенки в зоне расточки
                {
                    try
                    {
                        element.Counterbore_Stoutness = element.Validate(str.ToString());
                        projdic.Remove("SCOU");
                    }
                    catch(ArgumentException)
                    {
                        element.Counterbore_Stoutness = double.NaN;
                    }
                }
                else { element.Counterbore_Stoutness = double.NaN; }

                if(projdic.TryGetValue("RCOU", out str) && str.Length > 0) // радиус перехода в зоне расточки
                {
                    try
                    {
                        element.Radius_Counterbore = element.Validate(str.ToString());
                        projdic.Remove("RCOU");
                    }
                    catch(ArgumentException) { element.Radius_Counterbore = double.NaN; }
                }
                else { element.Radius_Counterbore = double.NaN; }

                if(projdic.TryGetValue("LCY", out str) && str.Length > 0) // длина цилиндрической части
                {
                    try
                    {
                        element.Cylinder_Length = element.Validate(str.ToString());
                        projdic.Remove("LCY");
                    }
                    catch(ArgumentException) { element.Cylinder_Length = double.NaN; }
                }
                else { element.Cylinder_Length = double.NaN; }
                #endregion
            }
            // The element is returned even when stop was raised. This method only ever sets
            // AbstrElement.stop to true and never clears it, so the caller must reset it before
            // loading and check it afterwards.
            return element;
        }



        // изменение содержимого поля времени эксплуатации год - label
        internal void textBoxYear_TextChanged(object sender, EventArgs e)
        {
            // TextBox.Modified is true after user typing and false after a programmatic Text
            // change, so only changes made in code, such as loading, are handled here; the
            // Modified branch does nothing.
            TextBox box = sender as TextBox;
            if(box.Modified)
            {

            }
            else
            {
                // The box is left alone when it is empty, or when it already shows the stored Year
                // as ToString gives it and Year is not NaN.
                if(box.TextLength == 0) return;
                if(currentelem.Year.ToString().Equals(box.Text) && !double.IsNaN(currentelem.Year)) return;

                // Round comes before Clearnan; both delegate to Culture. The emptiness test below
                // sees the text after both calls, so a box left empty gets the Aquamarine colour.
                Round(box);
                Clearnan(box);
                // Пустое поле
                if(box.ReadOnly) { box.BackColor = box.Parent.BackColor; }
                else if(box.TextLength == 0) { box.BackColor = System.Drawing.Color.Aquamarine; }
                else
                {
                    // A box already coloured IndianRed keeps that colour; any other non-empty,
                    // editable box becomes PeachPuff.
                    if(box.BackColor == System.Drawing.Color.IndianRed) return;
                    box.BackColor = System.Drawing.Color.PeachPuff;
                }
            }
        }

        // изменение содержимого поля температуры торцевого/гидроисп. - label
        internal void textBoxHTemp_TextChanged(object sender, EventArgs e)
        {
            // Same flow as the year handler, but the HTest_Temperature comparison has no NaN
            // check, so a stored NaN that matches the text also returns early.
            TextBox box = sender as TextBox;
            if(box.Modified)
            {

            }
            else
            {
                if(box.TextLength == 0) return;
                if(currentelem.HTest_Temperature.ToString().Equals(box.Text)) return;

                Round(box);
                Clearnan(box);
                // Пустое поле
                if(box.ReadOnly) { box.BackColor = box.Parent.BackColor; }
                else if(box.TextLength == 0) { box.BackColor = System.Drawing.Color.Aquamarine; }
                else
                {
                    if(box.BackColor == System.Drawing.Color.IndianRed) return;
                    box.BackColor = System.Drawing.Color.PeachPuff;
                }
            }
        }

        // изменение содержимого полей температуры и давления - как для года
        internal void textBoxTemp_TextChanged(object sender, EventArgs e)
        {
            // Temperature skips user edits and empty text, and skips text equal to the stored
            // non-NaN value; other changes go on to General_Tch.
            TextBox box = sender as TextBox;
            if (box.Modified || box.TextLength == 0) return;
            if (currentelem.Temperature.ToString().Equals(box.Text) && !double.IsNaN(currentelem.Temperature)) return;
            General_Tch(sender, e);
        }

        internal void textBoxPres_TextChanged(object sender, EventArgs e)
        {
            // Pressure uses the same early-return rules as temperature before calling General_Tch.
            TextBox box = sender as TextBox;
            if (box.Modified || box.TextLength == 0) return;
            if (currentelem.Pressure.ToString().Equals(box.Text) && !double.IsNaN(currentelem.Pressure)) return;
            General_Tch(sender, e);
        }

        // округление числа в поле ввода и очистка поля от NaN
        internal void Round(TextBox tb)
        {
            // Thin wrapper so the handlers in this form can call rounding without naming Culture.
            Culture.Round(tb);
        }

        internal void Clearnan(TextBox tb)
        {
            // Thin wrapper over Culture.Clearnan, called after Round in the year and
            // test-temperature handlers.
            Culture.Clearnan(tb);
        }
    }
}
