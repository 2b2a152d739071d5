/*
 * Loads one element from a dictionary of project entries into the form: the "$" entry picks which
 * element type is created as currentelem, and every later step reads further keys into that
 * object's properties. Each numeric entry goes through currentelem.Validate, is stored on the
 * element, and is removed from the dictionary only if it is accepted, so after the call the
 * dictionary holds only entries that were not consumed. A missing or rejected value becomes NaN,
 * or 0 for some optional quantities, and a value needed for the chosen type also sets the static
 * AbstrElement.stop flag. The norm, material and material-type combo boxes and the elbow geometry
 * panel's minimum-wall checkboxes are updated while the data is read. The order of the sections
 * matters: the type must exist before anything is written, and some wall-thickness entries remove
 * allowance entries that are read later.
 */
namespace Elements
{
    using Elements.Errors;
    using Elements.Properties;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class FormElemPanels : Form
    {
        /// <summary>
        /// Changes both the form and the dictionary passed in, since accepted keys are removed from
        /// projdic. The method only ever sets AbstrElement.stop to true and never sets it back to
        /// false, so a false value has to come from somewhere else before the load. The only early
        /// return is for a dictionary with no "$" entry.
        /// </summary>
        internal void SetloaddataToCurrentelem(Dictionary<string, string> projdic)
        {

            // Stays null unless the new element is an Elbow and the form's panelGeom is a
            // PanelBendGeom; the SINN, SOUT and SNEU steps check for null before using it.
            PanelBendGeom panelBendGeom = null;

            #region Тип детали
            string elname;
            // The "$" value is lower-cased before it is compared with the ResDetType strings, so
            // "PIPE" and "pipe" select the same branch when the resource is lower case.
            if (projdic.TryGetValue("$", out elname))
            {
                if (elname.ToString().ToLower().Equals(ResDetType.pipe))
                {

                    // Every branch follows the same steps: it creates a new instance, stores it
                    // both in its type-specific field and in currentelem, sets the matching last*
                    // field to null, and points menu.Detailchoice at that type.
                    pipe = new Pipe();
                    currentelem = pipe;
                    lastpipe = null;
                    menu.Detailchoice = ResDetType.pipe;
                }
                else if (elname.ToString().ToLower().Equals(ResDetType.elbow))
                {
                    bend = new Elbow();
                    currentelem = bend;
                    lastbend = null;
                    menu.Detailchoice = ResDetType.elbow;
                }
                else if (elname.ToString().ToLower().Equals(ResDetType.reducer))
                {
                    taper = new Reducer();
                    currentelem = taper;
                    lasttaper = null;
                    menu.Detailchoice = ResDetType.reducer;
                }
                else if (elname.ToString().ToLower().Equals(ResDetType.tee))
                {
                    tee = new Tee();
                    currentelem = tee;
                    lasttee = null;
                    menu.Detailchoice = ResDetType.tee;
                }
                else if (elname.ToString().ToLower().Equals(ResDetType.end))
                {
                    end = new End();
                    currentelem = end;
                    lastend = null;
                    menu.Detailchoice = ResDetType.end;
                }
                else
                {
                    // An unknown type still gets an Unknownelem, so currentelem is never null in
                    // the sections below. The rest of the data is still read, and the stop flag
                    // marks the load as failed.
                    MesgShowOnlySlow(ResErrors.notype);
                    unknown = new Unknownelem();
                    currentelem = unknown;
                    lastunknown = null;
                    menu.Detailchoice = ResDetType.unkn;
                    AbstrElement.stop = true;
                }
            }
            else
            {
                // Without "$", nothing else is read, and currentelem keeps whatever element it
                // pointed to before this call.
                MesgShowOnlySlow(ResErrors.nodollar);
                AbstrElement.stop = true;
                return;
            }
            // The cast is done once here so that the elbow-only checkbox calls further down can
            // reach the bend geometry panel.
            if (currentelem is Elbow && panelGeom is PanelBendGeom)
            {
                panelBendGeom = panelGeom as PanelBendGeom;
            }
            #endregion

            #region Нормы
            string what;
            // Unlike "$", the CODE value is compared case-sensitively, so "RD" does not match
            // "rd". Each recognised code sets NormName, selects a fixed index in NormcomboBox and
            // calls setNormAndAddMats. If there is no CODE entry, the element's norm is not set
            // here at all.
            if (projdic.TryGetValue("CODE", out what))
            {
                string mesgundefnorm = ResErrors.undefnormsproj;

                if (what.ToString().Equals("rd"))
                {
                    currentelem.NormName = rd.Clone().ToString();
                    NormcomboBox.SelectedIndex = 0;
                    setNormAndAddMats();
                }
                else if (what.ToString().Equals("pnae"))
                {
                    currentelem.NormName = pnae;
                    NormcomboBox.SelectedIndex = 1;
                    setNormAndAddMats();
                }
                else if (what.ToString().Equals("pnae2021"))
                {
                    currentelem.NormName = pnae2021;
                    NormcomboBox.SelectedIndex = 2;
                    setNormAndAddMats();
                }
                else if (what.ToString().Equals("en"))
                {
                    currentelem.NormName = en;
                    NormcomboBox.SelectedIndex = 3;
                    setNormAndAddMats();
                }
                else if (what.ToString().Equals("enb"))
                {
                    currentelem.NormName = enb;
                    NormcomboBox.SelectedIndex = 4;
                    setNormAndAddMats();
                }
                else if (what.ToString().Equals("en10"))
                {
                    currentelem.NormName = en10;
                    NormcomboBox.SelectedIndex = 4;
                    setNormAndAddMats();
                }
                else
                {

                    // An unrecognised code sets the Norm property to Norms.rd rather than
                    // NormName, does not change NormcomboBox, shows the undefined-norms message
                    // and stops the load.
                    currentelem.Norm = Norms.rd;
                    MesgShowOnlySlow(mesgundefnorm);
                    AbstrElement.stop = true;
                }

                // CODE is removed whether or not it was recognised, so an unknown code does not
                // remain as a leftover entry.
                projdic.Remove("CODE");

            }
            #endregion

            #region Материалы

            // The main material name is upper-cased. If MatcomboBox already lists it, the combo
            // simply selects it and SIGMA is neither read nor removed. If it is not listed, the
            // allowable stress must come from SIGMA. A missing or rejected SIGMA gives an AlStress
            // of 0 and stops the load, because the element has no other source for its stress.
            if (projdic.TryGetValue("MAT", out what))
            {
                {

                    currentelem.Mat = what.ToString().ToUpper();
                    projdic.Remove("MAT");
                    if (MatcomboBox.Items.Contains(currentelem.Mat))
                    {
                        MatcomboBox.SelectedItem = currentelem.Mat;
                    }
                    else
                    {
                        if (projdic.TryGetValue("SIGMA", out what))
                        {
                            try
                            {
                                currentelem.AlStress = currentelem.Validate(what.ToString());
                                projdic.Remove("SIGMA");


                            }
                            catch (ArgumentException)
                            {
                                currentelem.AlStress = 0d;
                                AbstrElement.stop = true;
                            }
                        }
                        else
                        {
                            currentelem.AlStress = 0d;
                            AbstrElement.stop = true;
                        }
                    }
                }
            }
            // Reads the branch material the same way as the main material, with two differences: a
            // missing or rejected SIGMAS gives a Branch_AlStress of 0 without stopping the load,
            // and the combo selection is made only for a Tee. As before, SIGMAS is read only when
            // the name is not already in BranchMatcomboBox.
            if (projdic.TryGetValue("MATS", out what))
            {
                {

                    currentelem.Mat_Branch = what.ToString().ToUpper();
                    projdic.Remove("MATS");
                    if (!BranchMatcomboBox.Items.Contains(currentelem.Mat_Branch))
                    {
                        if (projdic.TryGetValue("SIGMAS", out what))
                        {
                            try
                            {
                                currentelem.Branch_AlStress = currentelem.Validate(what.ToString());
                                projdic.Remove("SIGMAS");


                            }
                            catch (ArgumentException )
                            {
                                currentelem.Branch_AlStress = 0d;
                            }
                        }
                        else
                        {
                            currentelem.Branch_AlStress = 0d;
                        }
                    }
                    else
                    {
                        if (currentelem is Tee)
                        {
                            BranchMatcomboBox.SelectedItem = currentelem.Mat_Branch;
                        }
                    }
                }
            }

            // Reads the pad material with the same rules as the branch material, using
            // PadMatcomboBox and SIGMAN. A failure gives a Pad_AlStress of 0 without stopping, and
            // the combo is selected only for a Tee.
            if (projdic.TryGetValue("MATN", out what))
            {
                {

                    currentelem.Mat_Pad = what.ToString().ToUpper();
                    projdic.Remove("MATN");
                    if (!PadMatcomboBox.Items.Contains(currentelem.Mat_Pad))
                    {
                        if (projdic.TryGetValue("SIGMAN", out what))
                        {
                            try
                            {
                                currentelem.Pad_AlStress = currentelem.Validate(what.ToString());
                                projdic.Remove("SIGMAN");


                            }
                            catch (ArgumentException )
                            {
                                currentelem.Pad_AlStress = 0d;
                            }
                        }
                        else
                        {
                            currentelem.Pad_AlStress = 0d;
                        }
                    }
                    else
                    {
                        if (currentelem is Tee)
                        {
                            PadMatcomboBox.SelectedItem = currentelem.Mat_Pad;
                        }
                    }
                }
            }

            // The dictionary key for the material type is not a literal. It is the first element
            // of the object array stored in MTYPcomboBox.Tag, upper-cased to match the upper-case
            // keys in the dictionary.
            object[] o = MTYPcomboBox.Tag as object[];
            string rus = o[0].ToString().ToUpper();
            if (projdic.TryGetValue(rus, out what))
            {
                currentelem.Mat_Type = what.ToString().ToUpper();
                projdic.Remove(rus);
            }

            // The combo is selected only when the element has a non-empty Mat_Type that is also
            // one of the combo items. If the key was absent, Mat_Type keeps the value the new
            // instance started with.
            if (currentelem.Mat_Type.Length > 0 && MTYPcomboBox.Items.Contains(currentelem.Mat_Type))
            {
                MTYPcomboBox.SelectedItem = currentelem.Mat_Type;
            }
            #endregion

            #region Данные режима работы выбранной детали

            // The numeric blocks from here on share one pattern: the key must exist and be
            // non-empty, Validate turns the text into a double, and Validate signals a rejected
            // value by throwing ArgumentException. The key is removed only after Validate returns,
            // so a rejected value stays in the dictionary. DA is required for every type, so a
            // missing or rejected DA sets NaN and stops the load.
            if (projdic.TryGetValue("DA", out what) && what.Length > 0)
            {
                try
                {
                    currentelem.Main_Diameter = currentelem.Validate(what.ToString());
                    projdic.Remove("DA");


                }
                catch (ArgumentException)
                {
                    AbstrElement.stop = true;
                    currentelem.Main_Diameter = Double.NaN;
                }
            }
            else
            {
                currentelem.Main_Diameter = Double.NaN;
                AbstrElement.stop = true;
            }
            // D is required only for a Reducer. For other types a missing or bad D still becomes
            // NaN, but the load is not stopped.
            if (projdic.TryGetValue("D", out what) && what.Length > 0)
            {
                try
                {
                    currentelem.Inner_Diameter = currentelem.Validate(what.ToString());
                    projdic.Remove("D");


                }
                catch (ArgumentException)
                {
                    currentelem.Inner_Diameter = Double.NaN;
                    if (currentelem is Reducer)
                    {
                        AbstrElement.stop = true;
                    }
                }
            }
            else
            {
                currentelem.Inner_Diameter = Double.NaN;
                if (currentelem is Reducer)
                {
                    AbstrElement.stop = true;
                }
            }
            // SK is optional: when it is absent it becomes 0. A present but rejected value becomes
            // NaN, stops the load and sets skchecked.
            if (projdic.TryGetValue("SK", out what) && what.Length > 0)
            {
                try
                {
                    currentelem.Sk = currentelem.Validate(what.ToString());
                    projdic.Remove("SK");


                }
                catch (ArgumentException)
                {
                    AbstrElement.stop = true;
                    currentelem.Sk = Double.NaN;
                    currentelem.skchecked = true;
                }
            }
            else
            {
                currentelem.Sk = 0d;
            }
            // Handles SK0 with the same rules as SK; a rejected value sets sk0checked.
            if (projdic.TryGetValue("SK0", out what) && what.Length > 0)
            {
                try
                {
                    currentelem.Sk0 = currentelem.Validate(what.ToString());
                    projdic.Remove("SK0");


                }
                catch (ArgumentException)
                {
                    AbstrElement.stop = true;
                    currentelem.Sk0 = Double.NaN;
                    currentelem.sk0checked = true;
                }
            }
            else
            {
                currentelem.Sk0 = 0d;
            }
            // FI is required for every element type.
            if (projdic.TryGetValue("FI", out what) && what.Length > 0)
            {
                try
                {
                    currentelem.Long_weld_durability = currentelem.Validate(what.ToString());
                    projdic.Remove("FI");


                }
                catch (ArgumentException)
                {
                    AbstrElement.stop = true;
                    currentelem.Long_weld_durability = Double.NaN;
                }
            }
            else
            {
                currentelem.Long_weld_durability = Double.NaN;
                AbstrElement.stop = true;
            }
            // FI1 and FI2 are stored for every type, but a missing or rejected value stops the
            // load only for an Elbow.
            if (projdic.TryGetValue("FI1", out what) && what.Length > 0)
            {
                try
                {
                    currentelem.Long_weld_durability_Out = currentelem.Validate(what.ToString());
                    projdic.Remove("FI1");


                }
                catch (ArgumentException)
                {
                    currentelem.Long_weld_durability_Out = Double.NaN;
                    if (currentelem is Elbow)
                    {
                        AbstrElement.stop = true;
                    }
                }
            }
            else
            {
                currentelem.Long_weld_durability_Out = Double.NaN;
                if (currentelem is Elbow)
                {
                    AbstrElement.stop = true;
                }
            }
            if (projdic.TryGetValue("FI2", out what) && what.Length > 0)
            {
                try
                {
                    currentelem.Long_weld_durability_Inn = currentelem.Validate(what.ToString());
                    projdic.Remove("FI2");


                }
                catch (ArgumentException)
                {
                    if (currentelem is Elbow)
                    {
                        AbstrElement.stop = true;
                    }
                    currentelem.Long_weld_durability_Inn = Double.NaN;
                }
            }
            else
            {
                currentelem.Long_weld_durability_Inn = Double.NaN;
                if (currentelem is Elbow)
                {
                    AbstrElement.stop = true;
                }
            }

            if (projdic.TryGetValue("T", out what) && what.Length > 0)
            {
                try
                {
                    currentelem.Main_Stoutness = currentelem.Validate(what.ToString());
                    projdic.Remove("T");


                }
                catch (ArgumentException)
                {
                    AbstrElement.stop = true;
                    currentelem.Main_Stoutness = Double.NaN;
                }
            }
            else
            {
                currentelem.Main_Stoutness = Double.NaN;
                // An EN end cap has no T; its wall is EQS, read with the end-cap values below.
                if (!(currentelem is End && currentelem.isEN())) AbstrElement.stop = true;
            }
            // Radius is written only for an Elbow. For any other type, a missing or rejected R
            // leaves Radius as the new instance had it, and the load is not stopped.
            if (projdic.TryGetValue("R", out what) && what.Length > 0)
            {
                try
                {
                    currentelem.Radius = currentelem.Validate(what.ToString());
                    projdic.Remove("R");


                }
                catch (ArgumentException)
                {
                    if (currentelem is Elbow)
                    {

                        currentelem.Radius = Double.NaN;
                        if (currentelem is Elbow)
                        {
                            AbstrElement.stop = true;
                        }
                    }
                }
            }
            else
            {
                if (currentelem is Elbow)
                {

                    currentelem.Radius = Double.NaN;
                    if (currentelem is Elbow)
                    {
                        AbstrElement.stop = true;
                    }
                }
            }
            // All three minimum-wall checkboxes are cleared first. Each one is checked again only
            // if its wall value parses below: SOUT turns on S1, SINN turns on S2 and SNEU turns on
            // S3.
            if (currentelem is Elbow)
            {

                panelBendGeom.setS1minChecked(false);
                panelBendGeom.setS2minChecked(false);
                panelBendGeom.setS3minChecked(false);
            }
            if (projdic.TryGetValue("SINN", out what) && what.Length > 0)
            {
                try
                {
                    // When SINN is accepted, C12INN is removed as well, so the C12INN step further
                    // down finds no entry and sets Inner_C_Tech to 0. For example, with SINN=12
                    // and C12INN=0.5, Inner_Stoutness becomes 12 and Inner_C_Tech becomes 0. If
                    // SINN is rejected, C12INN stays in the dictionary and is read normally.
                    currentelem.Inner_Stoutness = currentelem.Validate(what.ToString());
                    if (panelBendGeom != null) panelBendGeom.setS2minChecked(true);
                    projdic.Remove("SINN");
                    projdic.Remove("C12INN");

                }
                catch (ArgumentException)
                {
                    // A rejected SINN makes Inner_Stoutness NaN only for an Elbow, and it never
                    // stops the load. For other types the property is left unchanged.
                    if (currentelem is Elbow)
                    {


                        currentelem.Inner_Stoutness = Double.NaN;
                    }
                }
            }
            else if (currentelem is Elbow)
            {
                currentelem.Inner_Stoutness = Double.NaN;
            }
            if (projdic.TryGetValue("SOUT", out what) && what.Length > 0)
            {
                try
                {
                    // The outer wall follows the same rule as SINN: when SOUT is accepted, C12OUT
                    // is dropped, so Outer_C_Tech later becomes 0.
                    currentelem.Outer_Stoutness = currentelem.Validate(what.ToString());
                    if (panelBendGeom != null) panelBendGeom.setS1minChecked(true);
                    projdic.Remove("SOUT");
                    projdic.Remove("C12OUT");
                }
                catch (ArgumentException)
                {
                    if (currentelem is Elbow)
                    {


                        currentelem.Outer_Stoutness = Double.NaN;
                    }
                }
            }
            else if (currentelem is Elbow)
            {
                currentelem.Outer_Stoutness = Double.NaN;
            }
            if (projdic.TryGetValue("SNEU", out what) && what.Length > 0)
            {
                try
                {
                    // The neutral wall follows the same rule: when SNEU is accepted, C12NEU is
                    // dropped, so Neutral_C_Tech later becomes 0.
                    currentelem.Neutral_Stoutness = currentelem.Validate(what.ToString());
                    if (panelBendGeom != null) panelBendGeom.setS3minChecked(true);
                    projdic.Remove("SNEU");
                    projdic.Remove("C12NEU");
                }
                catch (ArgumentException)
                {
                    if (currentelem is Elbow)
                    {


                        currentelem.Neutral_Stoutness = Double.NaN;
                    }
                }
            }
            else if (currentelem is Elbow)
            {
                currentelem.Neutral_Stoutness = Double.NaN;
            }


            // Ovality is required only for an Elbow. A missing A on an elbow sets NaN and stops
            // the load, while for other types Oval is not written when A is missing.
            if (projdic.TryGetValue("A", out what) && what.Length > 0)
            {
                try
                {
                    currentelem.Oval = currentelem.Validate(what.ToString());
                    projdic.Remove("A");
                }
                catch (ArgumentException)
                {
                }
            }
            else if (currentelem is Elbow)
            {
                currentelem.Oval = Double.NaN;
                AbstrElement.stop = true;
            }
            // Pressure, temperature and the TAU value stored in Year are required for every type.
            // If any of them is missing or rejected, it becomes NaN and the load stops.
            if (projdic.TryGetValue("PRES", out what) && what.Length > 0)
            {
                try
                {
                    currentelem.Pressure = currentelem.Validate(what.ToString());
                    projdic.Remove("PRES");


                }
                catch (ArgumentException)
                {
                    AbstrElement.stop = true;
                    currentelem.Pressure = Double.NaN;
                }
            }
            else
            {
                currentelem.Pressure = Double.NaN;
                AbstrElement.stop = true;
            }
            if (projdic.TryGetValue("TEMP", out what) && what.Length > 0)
            {
                try
                {
                    currentelem.Temperature = currentelem.Validate(what.ToString());
                    projdic.Remove("TEMP");


                }
                catch (ArgumentException)
                {
                    AbstrElement.stop = true;
                    currentelem.Temperature = Double.NaN;
                }
            }
            else
            {
                currentelem.Temperature = Double.NaN;
                AbstrElement.stop = true;
            }
            if (projdic.TryGetValue("TAU", out what) && what.Length > 0)
            {
                try
                {
                    currentelem.Year = currentelem.Validate(what.ToString());
                    projdic.Remove("TAU");


                }
                catch (ArgumentException)
                {
                    AbstrElement.stop = true;
                    currentelem.Year = Double.NaN;
                }
            }
            else
            {
                currentelem.Year = Double.NaN;
                AbstrElement.stop = true;
            }
            // C11 is optional: when absent it becomes NaN without stopping the load. A present but
            // rejected value does stop the load.
            if (projdic.TryGetValue("C11", out what) && what.Length > 0)
            {
                try
                {
                    currentelem.Main_CT = currentelem.Validate(what.ToString());
                    projdic.Remove("C11");


                }
                catch (ArgumentException)
                {
                    AbstrElement.stop = true;
                    currentelem.Main_CT = Double.NaN;
                }
            }
            else
            {
                currentelem.Main_CT = Double.NaN;
            }
            // The three C12 allowances default to 0 when absent, a different default from C11's
            // NaN. A rejected value sets NaN and stops the load.
            if (projdic.TryGetValue("C12OUT", out what) && what.Length > 0)
            {
                try
                {
                    currentelem.Outer_C_Tech = currentelem.Validate(what.ToString());
                    projdic.Remove("C12OUT");


                }
                catch (ArgumentException)
                {
                    currentelem.Outer_C_Tech = Double.NaN;
                    AbstrElement.stop = true;

                }
            }
            else
            {
                currentelem.Outer_C_Tech = 0d;
            }
            if (projdic.TryGetValue("C12INN", out what) && what.Length > 0)
            {
                try
                {
                    currentelem.Inner_C_Tech = currentelem.Validate(what.ToString());
                    projdic.Remove("C12INN");


                }
                catch (ArgumentException)
                {
                    currentelem.Inner_C_Tech = Double.NaN;
                    AbstrElement.stop = true;
                }
            }
            else
            {
                currentelem.Inner_C_Tech = 0d;
            }
            if (projdic.TryGetValue("C12NEU", out what) && what.Length > 0)
            {
                try
                {
                    currentelem.Neutral_C_Tech = currentelem.Validate(what.ToString());
                    projdic.Remove("C12NEU");


                }
                catch (ArgumentException)
                {
                    currentelem.Neutral_C_Tech = Double.NaN;
                    AbstrElement.stop = true;
                }
            }
            else
            {
                currentelem.Neutral_C_Tech = 0d;
            }
            // CORR that is absent gives NaN without stopping the load; a rejected CORR stops it.
            if (projdic.TryGetValue("CORR", out what) && what.Length > 0)
            {
                try
                {
                    currentelem.CCOR = currentelem.Validate(what.ToString());
                    projdic.Remove("CORR");


                }
                catch (ArgumentException)
                {
                    AbstrElement.stop = true;
                    currentelem.CCOR = Double.NaN;
                }
            }
            else
            {
                currentelem.CCOR = Double.NaN;
            }
            // Length never stops the load when it is missing. A rejected length stops the load
            // only for a Reducer.
            if (projdic.TryGetValue("L", out what) && what.ToString().Length > 0)
            {
                try
                {
                    currentelem.TLength = currentelem.Validate(what.ToString());
                    projdic.Remove("L");


                }
                catch (ArgumentException)
                {
                    if (currentelem is Reducer)
                    {
                        AbstrElement.stop = true;
                    }
                    currentelem.TLength = Double.NaN;
                }
            }
            else
            {
                currentelem.TLength = Double.NaN;

            }
            // ALPHA and D0 are required only for a Reducer. Every type gets NaN when either is
            // missing or rejected.
            if (projdic.TryGetValue("ALPHA", out what) && what.ToString().Length > 0)
            {
                try
                {
                    currentelem.Alpha = currentelem.Validate(what.ToString());
                    projdic.Remove("ALPHA");


                }
                catch (ArgumentException)
                {
                    if (currentelem is Reducer)
                    {
                        AbstrElement.stop = true;
                    }
                    currentelem.Alpha = Double.NaN;
                }
            }
            else
            {
                currentelem.Alpha = Double.NaN;
                if (currentelem is Reducer)
                {
                    AbstrElement.stop = true;
                }
            }
            if (projdic.TryGetValue("D0", out what) && what.Length > 0)
            {
                try
                {
                    currentelem.MinTaperDiameter = currentelem.Validate(what.ToString());
                    projdic.Remove("D0");


                }

                catch (ArgumentException)
                {
                    currentelem.MinTaperDiameter = Double.NaN;
                    if (currentelem is Reducer)
                    {
                        AbstrElement.stop = true;
                    }
                }
            }
            else
            {
                currentelem.MinTaperDiameter = Double.NaN;
                if (currentelem is Reducer)
                {
                    AbstrElement.stop = true;
                }
            }

            // Branch and pad data are read only for a Tee. For every other type, these properties
            // and dictionary keys are left untouched.
            if (currentelem is Tee)
            {
                // Branch diameter, branch wall and HS stop the load only when present and
                // rejected; when absent they become NaN without stopping.
                if (projdic.TryGetValue("DS", out what) && what.Length > 0)
                {
                    try
                    {
                        currentelem.Branch_diameter = currentelem.Validate(what.ToString());
                        projdic.Remove("DS");


                    }
                    catch (ArgumentException)
                    {
                        AbstrElement.stop = true;
                        currentelem.Branch_diameter = Double.NaN;
                    }
                }
                else
                {
                    currentelem.Branch_diameter = Double.NaN;
                }
                if (projdic.TryGetValue("SS", out what) && what.Length > 0)
                {
                    try
                    {
                        currentelem.Branch_stoutness = currentelem.Validate(what.ToString());
                        projdic.Remove("SS");


                    }
                    catch (ArgumentException)
                    {
                        AbstrElement.stop = true;
                        currentelem.Branch_stoutness = Double.NaN;
                    }
                }
                else
                {
                    currentelem.Branch_stoutness = Double.NaN;
                }
                // A rejected DH becomes 0 without stopping the load. Because it is not removed, it
                // also stays in the dictionary.
                if (projdic.TryGetValue("DH", out what) && what.Length > 0)
                {
                    try
                    {
                        currentelem.Hole = currentelem.Validate(what.ToString());
                        projdic.Remove("DH");


                    }
                    catch (ArgumentException)
                    {
                        currentelem.Hole = 0d;
                    }
                }
                else
                {
                    // With no DH entry, the hole is taken as the branch bore, DS minus twice SS,
                    // but only when both are positive and the wall is less than half the diameter.
                    // For example, DS=108 and SS=6 give 108-12=96, while DS=10 and SS=5 fail 10<10
                    // and give 0. A NaN in either value fails the comparisons and also gives 0.
                    if (currentelem.Branch_diameter > 0d && currentelem.Branch_stoutness > 0d && currentelem.Branch_stoutness * 2d < currentelem.Branch_diameter)
                    {
                        currentelem.Hole = currentelem.Branch_diameter - 2d * currentelem.Branch_stoutness;
                    }
                    else currentelem.Hole = 0d;
                }
                if (projdic.TryGetValue("HS", out what) && what.Length > 0)
                {
                    try
                    {
                        currentelem.Branch_heigh = currentelem.Validate(what.ToString());
                        projdic.Remove("HS");


                    }
                    catch (ArgumentException)
                    {
                        AbstrElement.stop = true;
                        currentelem.Branch_heigh = Double.NaN;
                    }
                }
                else
                {
                    currentelem.Branch_heigh = Double.NaN;
                }
                // The remaining branch and pad values never stop the load; a missing or rejected
                // one becomes NaN. These are FIS, CS11, CS12, CORRS, L1S, L2S, DNC, SNC, BN, L1N
                // and L2N.
                if (projdic.TryGetValue("FIS", out what) && what.Length > 0)
                {
                    try
                    {
                        currentelem.Long_weld_branch = currentelem.Validate(what.ToString());
                        projdic.Remove("FIS");


                    }
                    catch (ArgumentException)
                    {
                        currentelem.Long_weld_branch = Double.NaN;
                    }
                }
                else
                {
                    currentelem.Long_weld_branch = Double.NaN;
                }
                if (projdic.TryGetValue("CS11", out what) && what.Length > 0)
                {
                    try
                    {
                        currentelem.Branch_CT = currentelem.Validate(what.ToString());
                        projdic.Remove("CS11");


                    }
                    catch (ArgumentException)
                    {
                        currentelem.Branch_CT = Double.NaN;
                    }
                }
                else
                {
                    currentelem.Branch_CT = Double.NaN;
                }
                if (projdic.TryGetValue("CS12", out what) && what.Length > 0)
                {
                    try
                    {
                        currentelem.Branch_C_Tech = currentelem.Validate(what.ToString());
                        projdic.Remove("CS12");


                    }
                    catch (ArgumentException)
                    {
                        currentelem.Branch_C_Tech = Double.NaN;
                    }
                }
                else
                {
                    currentelem.Branch_C_Tech = Double.NaN;
                }

                if (projdic.TryGetValue("CORRS", out what) && what.Length > 0)
                {
                    try
                    {
                        currentelem.CCORS = currentelem.Validate(what.ToString());
                        projdic.Remove("CORRS");


                    }
                    catch (ArgumentException)
                    {
                        currentelem.CCORS = Double.NaN;
                    }
                }
                else
                {
                    currentelem.CCORS = Double.NaN;
                }
                if (projdic.TryGetValue("L1S", out what) && what.Length > 0)
                {
                    try
                    {
                        currentelem.Branch_l1 = currentelem.Validate(what.ToString());
                        projdic.Remove("L1S");


                    }
                    catch (ArgumentException)
                    {
                        currentelem.Branch_l1 = Double.NaN;
                    }
                }
                else
                {
                    currentelem.Branch_l1 = Double.NaN;
                }
                if (projdic.TryGetValue("L2S", out what) && what.Length > 0)
                {
                    try
                    {
                        currentelem.Branch_l2 = currentelem.Validate(what.ToString());
                        projdic.Remove("L2S");


                    }
                    catch (ArgumentException)
                    {
                        currentelem.Branch_l2 = Double.NaN;
                    }
                }
                else
                {
                    currentelem.Branch_l2 = Double.NaN;
                }
                if (projdic.TryGetValue("DNC", out what) && what.Length > 0)
                {
                    try
                    {
                        currentelem.Pad_Diameter = currentelem.Validate(what.ToString());
                        projdic.Remove("DNC");


                    }
                    catch (ArgumentException)
                    {
                        currentelem.Pad_Diameter = Double.NaN;
                    }
                }
                else
                {
                    currentelem.Pad_Diameter = Double.NaN;
                }
                if (projdic.TryGetValue("SNC", out what) && what.Length > 0)
                {
                    try
                    {
                        currentelem.Pad_stoutness = currentelem.Validate(what.ToString());
                        projdic.Remove("SNC");


                    }
                    catch (ArgumentException)
                    {
                        currentelem.Pad_stoutness = Double.NaN;
                    }
                }
                else
                {
                    currentelem.Pad_stoutness = Double.NaN;
                }
                if (projdic.TryGetValue("BN", out what) && what.Length > 0)
                {
                    try
                    {
                        currentelem.Pad_width = currentelem.Validate(what.ToString());
                        projdic.Remove("BN");


                    }
                    catch (ArgumentException)
                    {
                        currentelem.Pad_width = Double.NaN;
                    }
                }
                else
                {
                    currentelem.Pad_width = Double.NaN;
                }
                if (projdic.TryGetValue("L1N", out what) && what.Length > 0)
                {
                    try
                    {
                        currentelem.Pad_l1 = currentelem.Validate(what.ToString());
                        projdic.Remove("L1N");


                    }
                    catch (ArgumentException)
                    {
                        currentelem.Pad_l1 = Double.NaN;
                    }
                }
                else
                {
                    currentelem.Pad_l1 = Double.NaN;
                }

                if (projdic.TryGetValue("L2N", out what) && what.Length > 0)
                {
                    try
                    {
                        currentelem.Pad_l2 = currentelem.Validate(what.ToString());
                        projdic.Remove("L2N");


                    }
                    catch (ArgumentException)
                    {
                        currentelem.Pad_l2 = Double.NaN;
                    }
                }
                else
                {
                    currentelem.Pad_l2 = Double.NaN;
                }


            }

            // Значения заглушки - как в SetloaddataToElem: отсутствующее или неверное дает NaN
            // (допускаемое напряжение - 0), EQS обязательна только по EN.
            if (currentelem is End)
            {
                // A local helper that makes end-cap keys behave alike. It removes the key only
                // when Validate accepts the value. It returns NaN for an absent, empty or rejected
                // value and does not touch the stop flag itself.
                Func<string, double> endval = key =>
                {
                    string val;
                    if (!projdic.TryGetValue(key, out val) || val.Length == 0) return Double.NaN;
                    try { double d = currentelem.Validate(val); projdic.Remove(key); return d; }
                    catch (ArgumentException) { return Double.NaN; }
                };
                double endstress = endval("SIGMAE");
                // The NaN-to-zero step applies only to the stress itself. The dimensional end-cap
                // values below keep NaN.
                currentelem.End_AlStress = Double.IsNaN(endstress) ? 0d : endstress;
                // loadendAlStress is reset to 0 first. It takes End_AlStress only when a MATE
                // entry exists. For example, SIGMAE=150 with no MATE gives an End_AlStress of 150
                // and a loadendAlStress of 0. MATE is upper-cased but is not checked against any
                // combo box.
                currentelem.loadendAlStress = 0d;
                if (projdic.TryGetValue("MATE", out what))
                {
                    currentelem.Mat_End = what.ToUpper();
                    projdic.Remove("MATE");
                    currentelem.loadendAlStress = currentelem.End_AlStress;
                }
                EndType endtype;
                // ENDTYP is parsed without regard to case. Because Enum.TryParse also accepts
                // numeric text, a number converts to the enum's underlying value. An absent or
                // unparsable entry falls back to EndType.type1, and the key is removed either way.
                currentelem.End_type = projdic.TryGetValue("ENDTYP", out what) && Enum.TryParse(what, true, out endtype) ? endtype : EndType.type1;
                projdic.Remove("ENDTYP");
                currentelem.End_Stoutness = endval("SE");
                currentelem.Eq_Stoutness = endval("EQS");
                // Only EQS can stop an end-cap load, and only under an EN norm. This is the
                // counterpart to skipping the T requirement for EN end caps above. SE, SCOU, RCOU
                // and LCY may all stay NaN.
                if (Double.IsNaN(currentelem.Eq_Stoutness) && currentelem.isEN()) AbstrElement.stop = true;
                currentelem.Counterbore_Stoutness = endval("SCOU");
                currentelem.Radius_Counterbore = endval("RCOU");
                currentelem.Cylinder_Length = endval("LCY");
            }

            #endregion

        }
    }
}
