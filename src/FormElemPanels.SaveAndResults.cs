/*
 * Serialises the project's elements into lists of "KEY:value;" records for saving, and runs the
 * element panel's clear, material choice, allowable-stress reconciliation and bound-control
 * refresh. Nearly everything works on the shared currentelem and on the controls bound to it
 * through source. A material picked in a combo box is set on the element and its allowable stress
 * is looked up in the materials base, then weighed against a stress loaded from file by the
 * CheckLoaded* checks. Clearbutton_Click swaps the element for a fresh one of the same kind,
 * keeping its norm and material data, and empties the results. The last group of methods lets
 * integration tests fill the form, press its buttons and read back calculated values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Linq.Expressions;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Data.SQLite;

namespace Elements
{
    public partial class FormElemPanels:Form
    {
        /// <summary>
        /// Сохранить в файл информацию о деталях всей проги
        /// </summary>
        internal List<List<object>> SaveProjelemsToFile(SortSearchibleBindlist<AbstrElement> projelems)
        {
            // Two inner lists are added per element: first its calculation record, then its input
            // record. The result therefore has twice as many entries as projelems, and an empty
            // projelems gives an empty list.
            List<List<object>> list = new List<List<object>>();
            List<Object> props;
            // Every record ends with this separator, so a field reads as "KEY:value;" and a line
            // can be split on ';' and then on ':'.
            var sep = ";";
            if (calcinfo == null)
            {
                calcinfo = new FormInfo();
            }
            // Elements are written in the order of the binding list, so the saved order matches
            // the project list.
            foreach (var el in projelems)
            {
                
                props = new List<object>();
                // The first item of the calculation list is the character '#', not a string. It is
                // followed by one "KEY:value;" entry for each CalcInfo entry.
                props.Add('#');
                //расчёт 
                foreach (var key in el.CalcInfo.Keys)//сохраняет все свойства
                {
                    var proper = String.Empty;
                    if (el.CalcInfo.TryGetValue(key, out proper))
                        props.Add(key.ToUpper() + ":" + proper + sep);
                }
                list.Add(props);
                //тип детали
                props = new List<object>();
                // The full type name is used, for example "Elements.Pipe".
                var typ = el.GetType().ToString();
                // "Elements." is 9 characters long, so "Elements.Pipe" becomes "PIPE" and the
                // record is "$PIPE;". A type name without "Elements" is written unchanged and not
                // upper-cased.
                if (typ.Contains("Elements"))
                {
                    typ = typ.Substring(9).ToUpper();
                }
                props.Add("$" + typ + sep);
                //стандарт
                props.Add(NormcomboBox.Tag.ToString().ToUpper() + ":" + el.Norm.ToString() + sep);
                //материал
                props.Add(MatcomboBox.Tag.ToString().ToUpper() + ":" + el.Mat + sep);
                object[] objs;
                // MTYPcomboBox.Tag has to be an object[] whose first item is the key for the
                // material type. Any other Tag makes objs null, and the next line then throws.
                objs = MTYPcomboBox.Tag as object[];
                addtag(objs[0].ToString(), ref props, el.Mat_Type, sep);
                // These keys come from the boxes' Tags through addtag, which takes the first item
                // of a string[] Tag. Year, temperature and pressure are written in every record.
                addtag(textBoxAlstress.Tag, ref props, el.AlStress, sep);
                addtag(textBoxPres.Tag, ref props, el.Pressure, sep);
                addtag(textBoxTemp.Tag, ref props, el.Temperature, sep);
                addtag(textBoxYear.Tag, ref props,el.Year, sep);
                // Each allowance is written either as a percentage or as an absolute value, and
                // the sign tells which. A percentC11 of 10 is written as -10, while a zero
                // percentage writes the absolute Main_CT, for example 1.2. The same sign rule is
                // used for CCOR, C12 and every wall and branch allowance below.
                if (el.percentC11 > 0)
                {
                    addtag(C11box.Tag, ref props, -(el.percentC11), sep);
                }
                else
                {
                    addtag(C11box.Tag, ref props, el.Main_CT, sep);
                }

                if (el.percentCCOR > 0)
                {
                    addtag(CCORbox.Tag, ref props, -(el.percentCCOR), sep);
                }
                else
                {
                    addtag(CCORbox.Tag, ref props, el.CCOR, sep);
                }
                // A reducer gets no DA record; its diameters go under D and D0 in the reducer
                // block.
                if (!(el is Reducer)) { adddoublefield("DA", ref props, el.Main_Diameter, sep); }
                // An end cap under an EN norm has no T record; every other element writes its main
                // wall thickness.
                if (!((el is End) && el.isEN()))  adddoublefield("T",ref props, el.Main_Stoutness, sep);
                if (el.percentC12 > 0)
                {
                    addtag(C12box.Tag, ref props, -(el.percentC12), sep);
                }
                else
                {
                    addtag(C12box.Tag, ref props, el.Main_C_Tech, sep);
                }

                {
                    // FI and SK are written for every element type.
                    adddoublefield("FI", ref props, el.Long_weld_durability, sep);
                    adddoublefield("SK", ref props, el.Sk, sep);
                }
                //спец. поля для колена
                if (el is Elbow || el is Unknownelem)
                {
                    addtag("ELBTYP", ref props, el.Bend_type.ToString(), sep);
                    adddoublefield("R", ref props, el.Radius, sep);
                    // Each elbow is written by its own norm and wall choices, whichever panel is
                    // shown; an unknown element gets every key.
                    if(el is Elbow)
                    {
                        // Under these norms, each wall (outer, neutral, inner) is written either
                        // as a measured minimum thickness or as its C12 allowance. The choice
                        // follows the element's own check (bound to the panel's box), so the
                        // loader has to accept either key.
                        if (el.Norm.Equals(Norms.rd) ||el.Norm.Equals(Norms.pnae)  || el.Norm.Equals(Norms.pnae2021))
                        {
                            // The ovality goes under A here and under U in the EN branch, so the
                            // same field has two keys depending on the norm.
                            adddoublefield("A", ref props, el.Oval, sep);
                            // The outer, neutral and inner walls each produce exactly one key. It
                            // is SOUT, SNEU or SINN when the wall's minimum check is set, and
                            // otherwise C12OUT, C12NEU or C12INN.
                            if (el.s1minchecked)  adddoublefield("SOUT", ref props, el.Outer_Stoutness, sep);
                            else
                            {
                                if (el.percentOuterC12 > 0)
                                {
                                    adddoublefield("C12OUT", ref props, -(el.percentOuterC12), sep);
                                }
                                else
                                {
                                    adddoublefield("C12OUT", ref props, el.Outer_C_Tech, sep);
                                }
                            }
                            if (el.s3minchecked) adddoublefield("SNEU", ref props, el.Neutral_Stoutness, sep);
                            else
                            {
                                if (el.percentNeutralC12 > 0)
                                {
                                    adddoublefield("C12NEU", ref props, -(el.percentNeutralC12), sep);
                                }
                                else
                                {
                                    adddoublefield("C12NEU", ref props, el.Neutral_C_Tech, sep);
                                }
                            }
                            if (el.s2minchecked)  adddoublefield("SINN", ref props, el.Inner_Stoutness, sep);
                            else
                            {
                                if (el.percentInnerC12 > 0)
                                {
                                    adddoublefield("C12INN", ref props, -(el.percentInnerC12), sep);
                                }
                                else
                                {
                                    adddoublefield("C12INN", ref props, el.Inner_C_Tech, sep);
                                }
                            }
                            
                            // FI1 and FI2 hold the outer and inner longitudinal weld factors. They
                            // are written only for these norms and for an Unknownelem.
                            adddoublefield("FI1", ref props, el.Long_weld_durability_Out, sep);
                            adddoublefield("FI2", ref props, el.Long_weld_durability_Inn, sep);
                        }
                        else
                        {
                            //EN13480-3
                            adddoublefield("U", ref props, el.Oval, sep);
                            // Under EN only the outer and inner walls are written, always as both
                            // a thickness and an allowance. There is no neutral-wall record.
                            adddoublefield("EOEXT", ref props, el.Outer_Stoutness, sep);
                            adddoublefield("EOINT", ref props, el.Inner_Stoutness, sep);
                            props.Remove("FI");
                            // The outer weld factor goes under F here; an EN tee also uses F, for
                            // its pipe length.
                            adddoublefield("F", ref props, el.Long_weld_durability_Out, sep);
                            if (el.percentOuterC12 > 0)
                            {
                                adddoublefield("C12OUT", ref props, -(el.percentOuterC12), sep);
                            }
                            else
                            {
                                adddoublefield("C12OUT", ref props, el.Outer_C_Tech, sep);
                            }
                            if (el.percentInnerC12 > 0)
                            {
                                adddoublefield("C12INN", ref props, -(el.percentInnerC12), sep);
                            }
                            else
                            {
                                adddoublefield("C12INN", ref props, el.Inner_C_Tech, sep);
                            }
                        }
                    }
                    else
                    {
                        // An Unknownelem writes all three walls, all three allowances, both weld
                        // factors and the ovality without checking norm or wall choices.
                        adddoublefield("SINN", ref props, el.Inner_Stoutness, sep);
                        adddoublefield("SOUT", ref props, el.Outer_Stoutness, sep);
                        adddoublefield("SNEU", ref props, el.Neutral_Stoutness, sep);
                        if (el.percentOuterC12 > 0)
                        {
                            adddoublefield("C12OUT", ref props, -(el.percentOuterC12), sep);
                        }
                        else
                        {
                            adddoublefield("C12OUT", ref props, el.Outer_C_Tech, sep);
                        }
                        if (el.percentInnerC12 > 0)
                        {
                            adddoublefield("C12INN", ref props, -(el.percentInnerC12), sep);
                        }
                        else
                        {
                            adddoublefield("C12INN", ref props, el.Inner_C_Tech, sep);
                        }
                        if (el.percentNeutralC12 > 0)
                        {
                            adddoublefield("C12NEU", ref props, -(el.percentNeutralC12), sep);
                        }
                        else
                        {
                            adddoublefield("C12NEU", ref props, el.Neutral_C_Tech, sep);
                        }
                        adddoublefield("FI1", ref props, el.Long_weld_durability_Out, sep);
                        adddoublefield("FI2", ref props, el.Long_weld_durability_Inn, sep);
                        adddoublefield("A", ref props, el.Oval, sep);
                    }
                  
                }
                //спец. поля для перехода
                if (el is Reducer || el is Unknownelem)
                {
                    // Inner diameter, length, cone angle and smaller taper diameter are written
                    // together for a reducer or an unknown element.
                    adddoublefield("D", ref props, el.Inner_Diameter, sep);
                    adddoublefield("L", ref props, el.TLength, sep);
                    adddoublefield("ALPHA", ref props, el.Alpha, sep);
                    adddoublefield("D0", ref props, el.MinTaperDiameter, sep);
                }
                //спец. поля для тройника
                if (el is Tee || el is Unknownelem)
                {
                    // The branch and pad materials are written for every tee, whatever the norm.
                    addtag(BranchMatcomboBox.Tag.ToString(), ref props, el.Mat_Branch, sep);
                    addtag(PadMatcomboBox.Tag.ToString(), ref props, el.Mat_Pad, sep);
                    // Under en10 the tee type is written and the branch and pad allowable stresses
                    // are not. Under other norms the reverse holds, so exactly one of TEETYP or
                    // SIGMAS/SIGMAN is present.
                    if (el.Norm.Equals(Norms.en10))
                    {
                        addtag("TEETYP", ref props, el.Tee_type.ToString(), sep);
                    }
                    if (!el.Norm.Equals(Norms.en10))
                    {
                        adddoublefield("SIGMAS", ref props, el.Branch_AlStress, sep);
                        adddoublefield("SIGMAN", ref props, el.Pad_AlStress, sep);
                    }
                    // The branch allowances CS11, CS12 and CORRS follow the same sign rule:
                    // negative means a percentage, otherwise the absolute value.
                    if (el.percentC11Br > 0)
                    {
                        adddoublefield("CS11",ref props, -(el.percentC11Br), sep);
                    }
                    else
                    {
                        adddoublefield("CS11", ref props, el.Branch_CT, sep);
                    }
                    if (el.percentC12Br > 0)
                    {
                        adddoublefield("CS12", ref props, -(el.percentC12Br), sep);
                    }
                    else
                    {
                        adddoublefield("CS12", ref props, el.Branch_C_Tech, sep);
                    }
                    if (el.percentCCORS > 0)
                    {
                        adddoublefield("CORRS", ref props, -(el.percentCCORS), sep);
                    }
                    else
                    {
                        adddoublefield("CORRS", ref props, el.CCORS, sep);
                    }
                    // The same slot holds the hole diameter DH outside EN norms and the pipe
                    // length F under EN.
                    if (!el.isEN())
                        adddoublefield("DH", ref props, el.Hole, sep);
                    else adddoublefield("F", ref props, el.Pipe_Length, sep);
                    adddoublefield("DS", ref props, el.Branch_diameter, sep);
                    adddoublefield("SS", ref props, el.Branch_stoutness, sep);
                    // The branch height goes under HS outside en10 and the neck height under G
                    // under en10.
                    if (!el.Norm.Equals(Norms.en10))
                    {
                        adddoublefield("HS", ref props, el.Branch_heigh, sep);
                    }
                    else
                    {
                        adddoublefield("G", ref props, el.Neck_height, sep);
                    }
                    adddoublefield("FIS", ref props, el.Long_weld_branch, sep);
                    adddoublefield("RC", ref props, el.Neck_radius, sep);
                    if (el.Norm.Equals(Norms.en10))
                    {
                        // The connection diameters of the main pipe and the branch are written
                        // only under en10.
                        adddoublefield("DCON", ref props, el.Main_Diameter_Connection, sep);
                        adddoublefield("D1CON", ref props, el.Branch_Diameter_Connection, sep);
                    }
                    // Branch lengths L1S/L2S and pad lengths L1N/L2N are written only outside EN
                    // norms.
                    if (!el.isEN())
                    {
                        adddoublefield("L1S", ref props, el.Branch_l1, sep);
                        adddoublefield("L2S", ref props, el.Branch_l2, sep);
                    }
                    adddoublefield("DNC", ref props, el.Pad_Diameter, sep);
                    // Either pad thickness and width, or the two minimum thicknesses TMIN and
                    // T1MIN, are written, chosen by the element's norm name.
                    if (!el.NormName.Equals(en10))
                    {
                        adddoublefield("SNC", ref props, el.Pad_stoutness, sep);
                        adddoublefield("BN", ref props, el.Pad_width, sep);
                    }                   
                    else
                    {
                        adddoublefield("TMIN", ref props, el.Tmin, sep);
                        adddoublefield("T1MIN", ref props, el.T1min, sep);
                    }
                    if (!el.isEN())
                    {
                        adddoublefield("L1N", ref props, el.Pad_l1, sep);
                        adddoublefield("L2N", ref props, el.Pad_l2, sep);
                    }
                    
                }
                //спец. поля для донышка
                if (el is End || el is Unknownelem)
                {
                    // The end-cap material is written under MATE, the key the loaders read it from.
                    addtag("MATE", ref props, el.Mat_End, sep);
                    // The end-cap type is written by its enum name, as the elbow and tee types
                    // are.
                    addtag("ENDTYP", ref props, el.End_type.ToString(), sep);
                    adddoublefield("SIGMAE", ref props, el.End_AlStress, sep);
                    
                    adddoublefield("SE", ref props, el.End_Stoutness, sep);
                    adddoublefield("SCOU", ref props, el.Counterbore_Stoutness, sep);
                    adddoublefield("RCOU", ref props, el.Radius_Counterbore, sep);
                    adddoublefield("LCY", ref props, el.Cylinder_Length, sep);
                    if(el.isEN())
                    {
                        // The equivalent thickness EQS is written only for EN end caps.
                        adddoublefield("EQS", ref props, el.Eq_Stoutness, sep);
                    }
                    
                }
                // The input record is added after the calculation record, so each element appears
                // as a "#" list followed by a "$" list.
                list.Add(props);
            }
            return list;
        }
        /// <summary>
        /// Adds a "KEY:value;" record. The key is a tag text, or the first item of a box's
        /// {KEY, Property} tag.
        /// </summary>
        private void addtag(object tag, ref List<object> props, object value, string sep)
        {
            // A tag {"DA", "Main_Diameter"} gives the key "DA", and a plain string tag "DA" gives
            // the same key. Any other tag object is written through ToString.
            string key = tag is string[] ? ((string[])tag)[0] : tag.ToString();
            props.Add(key + ":" + value + sep);
        }
        /// <summary>
        /// The double is joined to the string using the current culture, so under a culture with a
        /// comma separator 0.8 is written as "0,8".
        /// </summary>
        private void adddoublefield(string key, ref List<object> props, double value, string sep)
        {
            props.Add(key + ":" + value + sep);
        }
        public string GetCurrentDetail()
        {
            // Returns the detail kind currently chosen in the menu, not the type of currentelem.
            return menu.Detailchoice;
        }
        internal void Clearbutton_Click(object sender, EventArgs e)
        {
            var norm = currentelem.NormName;
            var stnorm = currentelem.Norm;
            // Material, stresses, material type and interpolation borders are read before the
            // reset and written back at the end, so a clear empties geometry and results but keeps
            // the material choice.
            var mat = currentelem.Mat;
            var alstr = currentelem.AlStress;
            var mtype= currentelem.Mat_Type;
            var topint = currentelem.TopInterpolTempBorder;
            var botint = currentelem.BottomInterpolTempBorder;
            var matbr = currentelem.Mat_Branch;
            var alstrbr = currentelem.Branch_AlStress;
            var matpd = currentelem.Mat_Pad;
            var alstrpad = currentelem.Pad_AlStress;
            // Only the first matching type test runs. An element of none of these types is not
            // replaced, but its saved material fields are still written back.
            if(currentelem is Pipe)
            {
                pipe = new Pipe();
                pipe.NormName = currentelem.NormName;
                pipe.Norm = currentelem.Norm;
                // The fresh element is copied into the existing currentelem. Afterwards lastpipe
                // refers to that same object and not to the new Pipe.
                currentelem.ConvertFrom(pipe);
                lastpipe = currentelem;
                // The C11 and CCOR unit choices are reset together with the values, so the boxes
                // and their units agree again.
                ConvertUnitsC11();
                ConvertUnitsCCOR();
            }
            else if (currentelem is Elbow)
            {
                bend = new Elbow();
                bend.NormName = currentelem.NormName;
                bend.Norm = currentelem.Norm;
                currentelem.ConvertFrom(bend);
                // After the copy the elbow's main wall thickness is set to zero as well.
                currentelem.Main_Stoutness = 0;
                lastbend = currentelem;
                // panelGeom must be a PanelBendGeom while an elbow is current; otherwise pan is
                // null and the next call throws.
                var pan = (panelGeom as PanelBendGeom);
                pan.ConveerUnitsC11();
                pan.ConvertUnitsC12inn();
                pan.ConvertUnitsC12neu();
                pan.ConvertUnitsC12out();
                pan.setGNRtype();
            }
            else if (currentelem is Reducer)
            {
                taper = new Reducer();
                taper.NormName = currentelem.NormName;
                taper.Norm = currentelem.Norm;
                currentelem.ConvertFrom(taper);
                lasttaper = currentelem;
                ConvertUnitsC11();
                ConvertUnitsCCOR();
                // The reducer's angle and length boxes become editable again after the reset.
                taperalpha.ReadOnly = taperL.ReadOnly =  false;
            }
            else if (currentelem is Tee)
            {
                tee = new Tee();
                tee.NormName = currentelem.NormName;
                tee.Norm = currentelem.Norm;
                // The tee's automatic-height and automatic-width choices are carried over to the
                // fresh tee, as are its norm and norm name.
                tee.automaxhs = currentelem.automaxhs;
                tee.automaxbn = currentelem.automaxbn;
                currentelem.ConvertFrom(tee);
                lasttee = currentelem;
                ConvertUnitsC11();
                ConvertUnitsCCOR();
                // On top of the main-pipe units, a tee also resets the units of its branch
                // allowances.
                ResetC11Brunits();
                ResetCCORSunits();
            }
            else if (currentelem is Unknownelem)
            {
                unknown = new Unknownelem();
                unknown.NormName = currentelem.NormName;
                unknown.Norm = currentelem.Norm;
                currentelem.ConvertFrom(unknown);
                lastunknown = currentelem;
                // The template object is dropped once copied; lastunknown keeps the cleared
                // element.
                unknown = null;
                ConvertUnitsC11();
                ConvertUnitsCCOR();
                // Resetting an unknown element also sets the menu's detail choice to the unknown
                // kind.
                menu.Detailchoice = ResDetType.unkn;
            }
            else if (currentelem is End)
            {
                end = new End();
                end.NormName = currentelem.NormName;
                end.Norm = currentelem.Norm;
                // An end cap keeps its type, plate material and plate stress through the clear, on
                // top of the values restored below.
                end.End_type = currentelem.End_type;
                end.Mat_End = currentelem.Mat_End;
                end.End_AlStress = currentelem.End_AlStress;
                currentelem.ConvertFrom(end);
                lastend = currentelem;
                end = null;
                ConvertUnitsC11();
                ConvertUnitsCCOR();
            }
            // The values saved at the start are written back only after ConvertFrom, so the copy
            // from the fresh element cannot overwrite them.
            currentelem.Mat = mat;
            currentelem.AlStress = alstr;
            currentelem.TopInterpolTempBorder = topint;
            currentelem.BottomInterpolTempBorder = botint;
            currentelem.Mat_Type = mtype;
            currentelem.Mat_Branch = matbr;
            currentelem.Branch_AlStress = alstrbr;
            currentelem.Mat_Pad = matpd;
            currentelem.Pad_AlStress = alstrpad;
            // Results are emptied last, after the element has its restored material data.
            ClearResults();
            // The results panel is shrunk to end 3 pixels below the condition-parameter label,
            // hiding the lower result rows until a calculation fills them again.
            panelResults.Size = new Size(maxwith,
                labelcondparam.Bottom+3);
            // The project label is emptied only when no project grid is open, that is when grid is
            // null or already disposed.
            if (grid == null || (grid!=null && grid.IsDisposed)) currentprojlabel.Text = string.Empty;
        }
        /// <summary>
        /// Empties the result texts of the current element before or after a calculation (the
        /// calculation appends to them with +=) and removes the warning icon. The error code set
        /// by SetResult is kept.
        /// </summary>
        internal void ClearResults()
        {
            var el = currentelem;
            // Every result text, including the outer and inner variants and the sk, sk0, pdop and
            // pHID groups, is set to the empty string.
            el.Result = string.Empty;
            el.SP = el.SPOut = el.SPInn = string.Empty;
            el.Labelcalcedparam = el.LabelcalcedparamOut = el.LabelcalcedparamInn = string.Empty;
            el.LabelSP = el.LabelSPOut = el.LabelSPInn = string.Empty;
            el.LabelSPunit = el.LabelSPOutunit = el.LabelSPInnunit = string.Empty;
            el.Labelfinalcompare = el.LabelfinalcompareOut = el.LabelfinalcompareInn = string.Empty;
            el.Labelresultwords = el.LabelresultwordsOut = el.LabelresultwordsInn = string.Empty;
            el.Labelcondparam = el.Labelcondcompare = el.Label3313compare = string.Empty;
            el.sklabel = el.sksymbols = el.skparam = el.skunit = el.skcompare = el.skwords = string.Empty;
            el.sk0label = el.sk0symbols = el.sk0param = el.sk0unit = el.sk0compare = el.sk0words = string.Empty;
            el.pdop_param = el.pdopsymbol = el.textbox_pdop = el.pdopunit = string.Empty;
            el.pHID_param = el.pHIDsymbol = el.textbox_pHID = el.pHIDunit = string.Empty;
            // The verdict colours are set back to black, so the next calculation starts from the
            // neutral colour.
            el.LabelresultwordsColor = el.LabelresultwordsColorOut = el.LabelresultwordsColorInn = Color.Black;
            el.skwordscolor = el.sk0wordscolor = Color.Black;
            warpic.Image = null;
            // Only the controls of the results panel re-read the element, and since keep is null
            // none of them is skipped.
            ReadBoundValues(panelResults, null);
        }
        /// <summary>
        /// The element raises no change events, so every control bound to it re-reads its value:
        /// after a calculation or a clear (attached to Calcbutton and Clearbutton in
        /// FormElemPanels_Load), when a bound box has been left (values the element derived from
        /// it, see RebindSourceToTB) and back from a dialog (values it set, BackFromDialog).
        /// ClearResults re-reads the result controls only.
        /// </summary>
        private void ShowResults(object sender, EventArgs e)
        {
            // A box left with its value taken (not rejected) holds no untaken text any more, as
            // on Windows, where setting Text clears Modified.
            TextBox left = sender as TextBox;
            if (left != null && left.BackColor != Color.IndianRed) left.Modified = false;
            // The whole form re-reads, skipping only the box the user has just left (sender).
            ReadBoundValues(this, sender);
        }
        /// <summary>
        /// Back from a dialog (Windows activates the form again, Mono enables it again), the bound
        /// controls re-read once no dialog is open and the code that opened it has stored its
        /// value (Mono runs the form's messages before ShowDialog returns).
        /// </summary>
        private void BackFromDialog(object sender, EventArgs e)
        {
            // A disabled form is still inside the dialog, so the refresh is left for the later
            // enable.
            if (!Enabled) return;
            Application.Idle -= ReadAfterDialog;
            // Removing the handler before adding it keeps at most one ReadAfterDialog subscribed,
            // however often the form is activated or enabled.
            Application.Idle += ReadAfterDialog;
        }
        private void ReadAfterDialog(object sender, EventArgs e)
        {
            // While any modal form is open the handler stays subscribed and tries again on the
            // next idle.
            if (Application.OpenForms.Cast<Form>().Any(f => f.Modal)) return;
            // It unsubscribes itself before reading, so each return from a dialog refreshes the
            // form only once.
            Application.Idle -= ReadAfterDialog;
            if (!IsDisposed) ShowResults(sender, e);
        }
        // The box being left (keep) and a box with text not yet taken or rejected (Modified) keep
        // their text; NaN shows as an empty box.
        private void ReadBoundValues(Control parent, object keep)
        {
            // Every control in the tree is visited, depth first.
            foreach (Control c in parent.Controls)
            {
                TextBox tb = c as TextBox;
                // A skipped control is not re-read, but its children still are, because the
                // recursive call below sits outside the test.
                if (c != keep && !(tb != null && tb.Modified))
                {
                    foreach (Binding b in c.DataBindings)
                        if (b.DataSource == source) b.ReadValue();
                    if (tb != null) Clearnan(tb);
                }
                // The recursion uses the same keep, so only the one box is excluded anywhere in
                // the tree.
                ReadBoundValues(c, keep);
            }
        }
        internal void buttonabout_Click(object sender, EventArgs e)
        {

        }
        internal void about_Click(object sender, EventArgs e)
        {
            // One about window is created on first use and shown modally again on later clicks.
            if (about == null)
                about = new Formabout();
            about.ShowDialog();
        }
        internal void MatcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var c = sender as ComboBox;
            // Year and the material-type box are enabled on every change, before any other check.
            textBoxYear.Enabled = true;
            MTYPcomboBox.Enabled = true;
            // Before the menu exists, only the two controls above are enabled.
            if (menu == null)
            {
            }
            else
            {
                // An index of -1 (no selection) changes nothing.
                if (c.SelectedIndex < 0) return;
                // TakeBaseMaterial returns at once for index 0, so only a base material reaches
                // the stress lookup.
                TakeBaseMaterial(c);
                // Under en10 the material is taken, but the stress boxes and the type box are left
                // as they are.
                if (currentelem.Norm.Equals(Norms.en10)) return;
                // Index 0 is the no-base-material item: the stress is typed in, so both stress
                // boxes become editable and the hydro-test stress is reset to zero.
                if (c.SelectedIndex == 0)
                {
                    currentelem.AlStress_HTest = 0;
                    textBoxAlstress.ReadOnly = false;
                    textBoxAlstressH.ReadOnly = false;
                    // The type box is disabled under the en norm and enabled under the others.
                    MTYPcomboBox.Enabled = !(currentelem.Norm == Norms.en);
                    // A stored material type found in the list stays selected; an empty or unknown
                    // type falls back to item 0.
                    if (!String.IsNullOrEmpty(currentelem.Mat_Type) && MTYPcomboBox.Items.Contains(currentelem.Mat_Type))
                    {
                        
                    }
                    else
                        MTYPcomboBox.SelectedIndex = 0;
                }
                else
                {
                    // The element's material is set only when it differs from the chosen item.
                    if (!currentelem.Mat.Equals(MatcomboBox.SelectedItem.ToString()))
                    {
                        currentelem.Mat = MatcomboBox.SelectedItem.ToString();
                    }
                    if (currentelem.Mat_Type == null)//если при создании ТД тип не выбирался
                    {
                        // A missing type selects item 0; a stored type in the list is selected
                        // again; any other type also falls back to item 0.
                        MTYPcomboBox.SelectedIndex = 0;
                    }
                    else if (MTYPcomboBox.Items.Contains(currentelem.Mat_Type))
                    {
                            MTYPcomboBox.SelectedItem = currentelem.Mat_Type;
                    }
                    else MTYPcomboBox.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// Проверка наличие загруженного значения допускаемого напряжения и его применение
        /// </summary>
        private void CheckLoadedAlstress()
        {
            // A loaded stress of zero means that no stress came from a file, so there is nothing
            // to reconcile.
            if (currentelem.loadAlStress == 0)
            {
                return;
            }
            else if(currentelem.AlStress!=currentelem.loadAlStress)
            {
                // During a quick load no question is asked. The loaded stress wins, the box turns
                // red and the result records a stress mismatch code.
                if (AbstrElement.QuickLoad)
                {
                    currentelem.AlStress = currentelem.loadAlStress;
                    textBoxAlstress.BackColor = Color.IndianRed;
                    currentelem.SetResult("diffrnt strss");
                    return;
                }
                // The user is asked whether to keep the computed stress. Yes keeps it, and No
                // keeps the loaded one but empties the material.
                var b = MessageBox.Show("Загруженное напряжение: " + currentelem.loadAlStress.ToString() + " МПа " +
                    "\nВычисленное напряжение для "+ currentelem.Mat +": " + currentelem.AlStress.ToString() + " МПа \nИспользовать вычисленное? \nПри сохранении загруженного значения материал детали (корпуса) будет сброшен во избежание конфликта с базой материалов.", "", MessageBoxButtons.YesNo);
                if(b == DialogResult.Yes)
                {
                    // Zeroing loadAlStress marks the loaded value as settled, so the question is
                    // not asked again.
                    currentelem.loadAlStress = 0;
                    textBoxAlstress.ReadOnly = true;
                }
                else
                {
                    var buf = currentelem.loadAlStress;
                    currentelem.loadAlStress = 0;
                    // The loaded stress replaces the computed one. The material is emptied and the
                    // box reset to item 0, so the stress is no longer tied to a base material;
                    // TakeBaseMaterial does nothing for index 0.
                    currentelem.AlStress = buf;
                    textBoxAlstress.BackColor = Color.PeachPuff;
                    currentelem.Mat = String.Empty;
                    MatcomboBox.SelectedIndex = 0;
                }
            }
            else
            {
                // Equal stresses need no question; the loaded value is just marked settled.
                currentelem.loadAlStress = 0;
                return;
            }
        }
        /// <summary>
        /// Проверка наличие загруженного значения допускаемого напряжения и его применение
        /// </summary>
        private void CheckLoadedAlstress(double str)
        {
            // With no loaded stress the looked-up value str is applied and the box made read-only.
            // When BaseStress gave 0, for example before a temperature is entered, the stress
            // becomes 0.
            if (currentelem.loadAlStress == 0)
            {
                currentelem.AlStress = str;
                textBoxAlstress.ReadOnly = true;
                return;
            }
            else if (str != currentelem.loadAlStress)
            {
                // A quick load keeps the loaded stress without asking and flags the box and the
                // result, as in the overload above.
                if (AbstrElement.QuickLoad)
                {
                    currentelem.AlStress = currentelem.loadAlStress;
                    textBoxAlstress.BackColor = Color.IndianRed;
                    currentelem.SetResult("diffrnt strss");
                    return;
                }
                // For example, with 150 loaded and 147 looked up, Yes gives AlStress 147 and No
                // gives 150 with the material emptied.
                var b = MessageBox.Show("Загруженное напряжение: " + currentelem.loadAlStress.ToString() + " МПа " +
                    "\nВычисленное напряжение для " + currentelem.Mat + ": " + str.ToString() + " МПа \nИспользовать вычисленное? \nПри сохранении загруженного значения материал детали (корпуса) будет сброшен во избежание конфлиста с базой материалов.", "", MessageBoxButtons.YesNoCancel);
                if(b == DialogResult.Yes)
                {
                    currentelem.loadAlStress = 0;
                    currentelem.AlStress = str;
                    textBoxAlstress.ReadOnly = true;
                }
                else if(b == DialogResult.No)
                {
                    var buf = currentelem.loadAlStress;
                    currentelem.loadAlStress = 0;
                    currentelem.AlStress = buf;
                    // After No the stress box stays editable and turns peach, marking a stress
                    // typed or loaded rather than looked up.
                    textBoxAlstress.ReadOnly = false;
                    textBoxAlstress.BackColor = Color.PeachPuff;
                    currentelem.Mat = String.Empty;
                    MatcomboBox.SelectedIndex = 0;
                }
                else
                {
                    // On Cancel, loadAlStress and AlStress keep their values, so the same question
                    // comes again at the next lookup.
                    return;
                }
            }
            else
            {
                // Equal values: the loaded stress is marked settled and the looked-up value
                // applied.
                currentelem.loadAlStress = 0;
                currentelem.AlStress = str;
                textBoxAlstress.ReadOnly = true;
                return;
            }
            
        }
        /// <summary>
        /// Проверка наличие загруженного значения допускаемого напряжения ветви и его применение
        /// </summary>
        private void CheckLoadedBrAlstress(double str)
        {
            // Same reconciliation as for the main stress, applied to the tee branch's stress, its
            // loaded value and the branch boxes.
            if (currentelem.loadbrAlStress == 0)
            {
                currentelem.Branch_AlStress = str;
                textBoxBrAlstr.ReadOnly = true;
                return;
            }
            else if (str != currentelem.loadbrAlStress)
            {
                // During a quick load the loaded branch stress wins, with a red box and its own
                // result code.
                if (AbstrElement.QuickLoad)
                {
                    currentelem.Branch_AlStress = currentelem.loadbrAlStress;
                    textBoxBrAlstr.BackColor = Color.IndianRed;
                    currentelem.SetResult("diffrnt br strss");
                    return;
                }
                var b = MessageBox.Show("Загруженное напряжение: " + currentelem.loadbrAlStress.ToString() + " МПа " +
                    "\nВычисленное напряжение для " + currentelem.Mat_Branch + ": " + str.ToString() + " МПа \nИспользовать вычисленное? \nПри сохранении загруженного значения материал детали (корпуса) будет сброшен во избежание конфлиста с базой материалов.", "", MessageBoxButtons.YesNoCancel);
                if (b == DialogResult.Yes)
                {
                    currentelem.loadbrAlStress = 0;
                    currentelem.Branch_AlStress = str;
                    textBoxBrAlstr.ReadOnly = true;
                }
                else if (b == DialogResult.No)
                {
                    // On No the loaded branch stress is kept, the branch material emptied and the
                    // branch box reset to item 0.
                    var buf = currentelem.loadbrAlStress;
                    currentelem.loadbrAlStress = 0;
                    currentelem.Branch_AlStress = buf;
                    textBoxBrAlstr.ReadOnly = false;
                    textBoxBrAlstr.BackColor = Color.PeachPuff;
                    currentelem.Mat_Branch = String.Empty;
                    BranchMatcomboBox.SelectedIndex = 0;
                }
                else
                {
                    // On Cancel the loaded branch stress stays pending for the next lookup.
                    return;
                }
            }
            else
            {
                currentelem.loadbrAlStress = 0;
                currentelem.Branch_AlStress = str;
                textBoxBrAlstr.ReadOnly = true;
                return;
            }

        }
        /// <summary>
        /// Проверка наличие загруженного значения допускаемого напряжения донышка и его применение
        /// </summary>
        private void CheckLoadedEndAlstress(double str)
        {
            // The end cap's plate stress is shown in the branch stress box, the same box
            // TakeBaseMaterial refreshes for an end cap.
            if (currentelem.loadendAlStress == 0)
            {
                currentelem.End_AlStress = str;
                textBoxBrAlstr.ReadOnly = true;
                return;
            }
            else if (str != currentelem.loadendAlStress)
            {
                // During a quick load the loaded plate stress wins, with a red box and its own
                // result code.
                if (AbstrElement.QuickLoad)
                {
                    currentelem.End_AlStress = currentelem.loadendAlStress;
                    textBoxBrAlstr.BackColor = Color.IndianRed;
                    currentelem.SetResult("diffrnt end strss");
                    return;
                }
                var b = MessageBox.Show("Загруженное напряжение: " + currentelem.loadendAlStress.ToString() + " МПа " +
                    "\nВычисленное напряжение для " + currentelem.Mat_End + ": " + str.ToString() + " МПа \nИспользовать вычисленное? \nПри сохранении загруженного значения материал донышка будет сброшен во избежание конфлиста с базой материалов.", "", MessageBoxButtons.YesNoCancel);
                if (b == DialogResult.Yes)
                {
                    currentelem.loadendAlStress = 0;
                    currentelem.End_AlStress = str;
                    textBoxBrAlstr.ReadOnly = true;
                }
                else if (b == DialogResult.No)
                {
                    var buf = currentelem.loadendAlStress;
                    currentelem.loadendAlStress = 0;
                    currentelem.End_AlStress = buf;
                    textBoxBrAlstr.ReadOnly = false;
                    textBoxBrAlstr.BackColor = Color.PeachPuff;
                    // The plate material lives in the branch material box for an end cap, so that
                    // box is the one reset to item 0.
                    currentelem.Mat_End = String.Empty;
                    BranchMatcomboBox.SelectedIndex = 0;
                }
                else
                {
                    // On Cancel the loaded plate stress stays pending for the next lookup.
                    return;
                }
            }
            else
            {
                currentelem.loadendAlStress = 0;
                currentelem.End_AlStress = str;
                textBoxBrAlstr.ReadOnly = true;
                return;
            }

        }
        /// <summary>
        /// Проверка наличие загруженного значения допускаемого напряжения накладки и его применение
        /// </summary>
        private void CheckLoadedPdAlstress(double str)
        {
            // Same reconciliation for the tee's pad, using the pad stress, its loaded value and
            // the pad boxes.
            if (currentelem.loadpdAlStress == 0)
            {
                currentelem.Pad_AlStress = str;
                textBoxPadAlstr.ReadOnly = true;
                return;
            }
            else if (str != currentelem.loadpdAlStress)
            {
                // During a quick load the loaded pad stress wins, with a red box and its own
                // result code.
                if (AbstrElement.QuickLoad)
                {
                    currentelem.Pad_AlStress = currentelem.loadpdAlStress;
                    textBoxPadAlstr.BackColor = Color.IndianRed;
                    currentelem.SetResult("diffrnt pd strss");
                    return;
                }
                var b = MessageBox.Show("Загруженное напряжение: " + currentelem.loadpdAlStress.ToString() + " МПа " +
                    "\nВычисленное напряжение для " + currentelem.Mat_Pad + ": " + str.ToString() + " МПа \nИспользовать вычисленное? \nПри сохранении загруженного значения материал детали (корпуса) будет сброшен во избежание конфлиста с базой материалов.", "", MessageBoxButtons.YesNoCancel);
                if (b == DialogResult.Yes)
                {
                    currentelem.loadpdAlStress = 0;
                    currentelem.Pad_AlStress = str;
                    textBoxPadAlstr.ReadOnly = true;
                }
                else if (b == DialogResult.No)
                {
                    var buf = currentelem.loadpdAlStress;
                    currentelem.loadpdAlStress = 0;
                    currentelem.Pad_AlStress = buf;
                    textBoxPadAlstr.ReadOnly = false;
                    textBoxPadAlstr.BackColor = Color.PeachPuff;
                    // On No the loaded pad stress is kept, the pad material emptied and the pad
                    // box reset to item 0.
                    currentelem.Mat_Pad = String.Empty;
                    PadMatcomboBox.SelectedIndex = 0;
                }
                else
                {
                    return;
                }
            }
            else
            {
                currentelem.loadpdAlStress = 0;
                currentelem.Pad_AlStress = str;
                textBoxPadAlstr.ReadOnly = true;
                return;
            }

        }
        private static bool IsEmpty(string s)
        {
            // Null, the empty string and whitespace-only text all count as empty.
            return String.IsNullOrWhiteSpace(s);
        }
        internal void MatBrcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var c = sender as ComboBox;
            textBoxYear.Enabled = true;
            if (menu == null)
            {
            }
            else
            {
                // An index of -1 returns; TakeBaseMaterial handles a base material for the tee
                // branch or the end-cap plate.
                if (c.SelectedIndex < 0) return;
                TakeBaseMaterial(c);
                if (c.SelectedIndex == 0)
                {
                    // Index 0 resets the hydro-test stress of the tee branch or of the end-cap
                    // plate, depending on the element type.
                    if (currentelem is Tee)
                    {
                        currentelem.BR_AlStress_HTest = 0;
                    }
                    else if (currentelem is End)
                    {
                        currentelem.End_AlStress_HTest = 0;
                    }
                    textBoxBrAlstr.ReadOnly = false;
                    textBoxBrAlstrH.ReadOnly = false;
                    textBoxBrAlstr.TabStop = true;
                    // The type box is reset to item 0 and enabled, so a material typed in by hand
                    // can take any type.
                    MTYPBrcomboBox.SelectedIndex = 0;
                    MTYPBrcomboBox.Enabled = true;
                }
                else
                {
                    // Item 0 is selected first. The type handler ignores it, so the stored type
                    // survives and is then selected again below.
                    MTYPBrcomboBox.SelectedIndex = 0;
                    double str = 0;
                    string mat = String.Empty;
                    if (currentelem is Tee)
                    {
                        str = currentelem.Branch_AlStress;
                        mat = currentelem.Mat_Branch;
                        // Without a stored branch type the box stays on item 0 and the handler
                        // returns.
                        if (currentelem.Mat_Type_Br == null)
                        {
                            MTYPBrcomboBox.SelectedIndex = 0;
                            return;
                        }
                        else if (MTYPBrcomboBox.Items.Contains(currentelem.Mat_Type_Br))
                        {
                            MTYPBrcomboBox.SelectedItem = currentelem.Mat_Type_Br;
                        }
                        else MTYPBrcomboBox.SelectedIndex = 0;
                    }
                    else
                    {
                        str = currentelem.End_AlStress;
                        mat = currentelem.Mat_End;
                        // For an end cap the stored plate type is used instead of the branch type.
                        if (currentelem.Mat_Type_End == null)
                        {
                            MTYPBrcomboBox.SelectedIndex = 0;
                            return;
                        }
                        else if (MTYPBrcomboBox.Items.Contains(currentelem.Mat_Type_End))
                        {
                            MTYPBrcomboBox.SelectedItem = currentelem.Mat_Type_End;
                        }
                        else MTYPBrcomboBox.SelectedIndex = 0;
                    }

                }
            }
        }
        internal void MatPdcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var c = sender as ComboBox;
            textBoxYear.Enabled = true;
            if (menu == null)
            {
            }
            else
            {
                // An index of -1 returns; TakeBaseMaterial handles a base pad material.
                if (c.SelectedIndex < 0) return;
                TakeBaseMaterial(c);
                if (c.SelectedIndex == 0)
                {
                    // Index 0: the pad's hydro-test stress is reset, its stress boxes become
                    // editable and the type box goes back to item 0.
                    currentelem.Pad_AlStress_HTest = 0;
                    textBoxPadAlstr.ReadOnly = false;
                    textBoxPadAlstrH.ReadOnly = false;
                    textBoxPadAlstr.TabStop = true;
                    MTYPPdccomboBox.SelectedIndex = 0;
                    MTYPPdccomboBox.Enabled = true;
                }
                else
                {
                    // The pad material is set only when it differs from the chosen item.
                    if (!currentelem.Mat_Pad.Equals(PadMatcomboBox.SelectedItem.ToString()))
                    {
                        currentelem.Mat_Pad = PadMatcomboBox.SelectedItem.ToString();
                    }
                    // A stored pad type in the list is selected again; a missing or unknown one
                    // gives item 0.
                    if (currentelem.Mat_Type_Pd == null)//если при создании ТД тип не выбирался
                    {
                        MTYPPdccomboBox.SelectedIndex = 0;
                    }
                    else if (MTYPPdccomboBox.Items.Contains(currentelem.Mat_Type_Pd))
                    {
                        MTYPPdccomboBox.SelectedItem = currentelem.Mat_Type_Pd;
                    }
                    else MTYPPdccomboBox.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Allowable stress of a base material at the element's temperature and service life;
        /// 0 without a material, a temperature or a service life not yet entered (as the element's
        /// own lookup, which waits for a service life above 0).
        /// </summary>
        private double BaseStress(ComboBox box)
        {
            // !(Year > 0) is also true for a NaN year, so a year not yet entered returns 0 just as
            // a year of 0 does.
            if (box.SelectedIndex <= 0 || double.IsNaN(currentelem.Temperature) || !(currentelem.Year > 0)) return 0;
            // The lookup is keyed by the norm's name, the material's text, the temperature and the
            // service life.
            double str = matbaseSql.getAlstress(currentelem.Norm.ToString(), box.SelectedItem.ToString(), currentelem.Temperature, currentelem.Year);
            // as after the other lookups, the next error shows its message again
            MatbaseDBuser.stopFirstErrorControl();
            return str;
        }
        /// <summary>
        /// A base material chosen in a combo box, by the user or by the program (the materials
        /// window, the element base, an element made current), is set on the element and takes
        /// its allowable stress from the materials base through the CheckLoaded* checks. Called
        /// from the boxes' SelectedIndexChanged. Tee: the branch box holds the branch material;
        /// end cap: the material of its plate.
        /// </summary>
        private void TakeBaseMaterial(ComboBox box)
        {
            // Index 0 (no base material) and -1 (no selection) change nothing, so resetting a box
            // to item 0 inside a CheckLoaded* check does not come back here.
            if (box.SelectedIndex <= 0) return;
            string mat = box.SelectedItem.ToString();
            double str = BaseStress(box);
            // The material is set before the check, because a No answer in the check empties it
            // again.
            if (box == MatcomboBox) { currentelem.Mat = mat; CheckLoadedAlstress(str); ShowStress(textBoxAlstress); }
            else if (box == PadMatcomboBox) { currentelem.Mat_Pad = mat; CheckLoadedPdAlstress(str); ShowStress(textBoxPadAlstr); }
            else if (currentelem is End) { currentelem.Mat_End = mat; CheckLoadedEndAlstress(str); ShowStress(textBoxBrAlstr); }
            else { currentelem.Mat_Branch = mat; CheckLoadedBrAlstress(str); ShowStress(textBoxBrAlstr); }
        }
        // The stress box is rebound to show the new value in its read-only colour.
        private void ShowStress(TextBox box)
        {
            RebindSourceToTB(box);
            ReadOnlyChanged(box, EventArgs.Empty);
        }
        /// <summary>
        /// A material picked by the user clears the results. A base material and its stress came
        /// with SelectedIndexChanged (TakeBaseMaterial); index 0 empties the material and leaves
        /// the stress to be typed in.
        /// </summary>
        internal void MatcomboBox_SelectionChangeCommitted_1(object sender, EventArgs e)
        {
            // Results are emptied for any committed pick, before the index test.
            ClearResults();
            // A base material was already taken in SelectedIndexChanged, so only item 0 is handled
            // here.
            if (MatcomboBox.SelectedIndex > 0) return;
            currentelem.Mat = string.Empty;
            ShowStress(textBoxAlstress);
        }
        // Tee: the branch material; end cap: the material of its plate.
        internal void MatBrcomboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ClearResults();
            if (BranchMatcomboBox.SelectedIndex > 0) return;
            // For an end cap item 0 empties the plate material, otherwise the branch material.
            if (currentelem is End) currentelem.Mat_End = string.Empty;
            else currentelem.Mat_Branch = string.Empty;
            ShowStress(textBoxBrAlstr);
        }
        internal void MatPdcomboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ClearResults();
            // Item 0 empties the pad material and refreshes the pad stress box.
            if (PadMatcomboBox.SelectedIndex > 0) return;
            currentelem.Mat_Pad = string.Empty;
            ShowStress(textBoxPadAlstr);
        }
        // Items 0 and 1 ("Не определен", "Границы в базе") leave the type empty, as changeMatandType.
        internal void MTYPcomboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ClearResults();
            // For example, item 2 stores its text as the type, while item 0 or 1 stores the empty
            // string.
            currentelem.Mat_Type = MTYPcomboBox.SelectedIndex > 1 ? MTYPcomboBox.SelectedItem.ToString() : string.Empty;
        }
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        // The branch (tee) or plate (end cap) material type; the reset to item 0 in
        // MatBrcomboBox_SelectedIndexChanged keeps the stored type.
        private void MTYPBrcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items 0 and 1 leave the stored type unchanged instead of clearing it.
            if (MTYPBrcomboBox.SelectedIndex <= 1) return;
            // The chosen type goes to the branch for a tee and to the plate for an end cap; other
            // elements store nothing.
            if (currentelem is Tee) currentelem.Mat_Type_Br = MTYPBrcomboBox.SelectedItem.ToString();
            else if (currentelem is End) currentelem.Mat_Type_End = MTYPBrcomboBox.SelectedItem.ToString();
        }

        internal void label1_Click(object sender, EventArgs e)
        {

        }

        internal void panelToler_Paint(object sender, PaintEventArgs e)
        {

        }

        internal void FormElemPanels_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys arriving from a combo box are ignored, so Alt+C there does not start a
            // calculation.
            if (sender is ComboBox)
            {
                return;
            }
            else if (e.KeyCode == Keys.C && e.Alt)
            {
                // KeyPreview is turned off before the calculation, so from then on keys go to the
                // focused control without passing through the form first; it is not turned back on
                // here.
                KeyPreview = false;
                Calcbutton.PerformClick();
            }
        }
        internal Button GetLoadButton()
        {
            return Loadbutton;
        }

        /// <summary>
        /// Writes st into every TextBox on the geometry panel whose Tag, or the first item of its
        /// string-array Tag, equals "T", and writes val
        /// into both C11 and CCOR. Throws if the panel is not created.
        /// </summary>
        internal void AddC(string val, string st)
        {
            if(panelGeom!=null)
            {
                foreach(Control c in panelGeom.Controls)
                {
                    if(c is TextBox)
                    {
                        // Both a plain "T" tag and a string[] tag whose first item is "T", such as
                        // the tags that SetDefaultPipe reads, are accepted.
                        if((c.Tag as string[])?.FirstOrDefault() == "T" || "T".Equals(c.Tag))
                        {
                            
                            // For example, AddC("2", "10") writes "10" into each thickness box and
                            // "2" into both C11 and CCOR. With no thickness box on the panel, C11
                            // and CCOR stay untouched.
                            c.Text = st;
                            C11box.Text = val;
                            CCORbox.Text = val;
                        }
                    }
                }
            }
            else
            {
                throw new NullReferenceException("null panelgeom.");
            }
        }
        internal void Add_C11_C12_CCOR(string c11, string c12, string ccor)
        {
            // A null argument leaves its box as it is; c12 is not written to any box.
            if(c11!=null)
            {
                C11box.Text = c11;
            }
            if (ccor != null)
            {
                CCORbox.Text = ccor;
            }
       }
        internal void Add_Year_Temp_pres(string y, string temp, string pres)
        {
            // Only non-null arguments are written, so a caller can set any one of year,
            // temperature and pressure alone.
            if(y!=null)
            {
                textBoxYear.Text = y;
            }
            if (temp != null)
            {
                textBoxTemp.Text = temp;
            }
            if (pres != null)
            {
                textBoxPres.Text = pres;
            }
        }
        internal void RunCalc()
        {
            // Runs the calculate button's click handlers as a user click would.
            Calcbutton.PerformClick();
        }
        internal void ClearForm()
        {
            // Runs the clear button's click handlers, with the same reset as a user click.
            Clearbutton.PerformClick();
        }
        internal void SetDefaultPipe()
        {
            // The form is cleared first, so the sample values below land on a fresh element.
            Clearbutton.PerformClick();
            NormcomboBox.SelectedIndex = 0;
            // Item 0 is the no-base-material item, so the first base material is picked only when
            // the list holds one.
            if(MatcomboBox.Items.Count>1)
            MatcomboBox.SelectedIndex = 1;
            // C11 is "1,2" and CCOR "-5". Both are texts written with a comma decimal separator.
            Add_C11_C12_CCOR("1,2", null, "-5");
            Add_Year_Temp_pres("120", "250", "10");
            foreach (Control c in panelGeom.Controls)
            {
                if (!(c is TextBox))
                {
                    continue;
                }
                else
                {
                    // Only boxes with an array Tag are filled; its first item names the field.
                    if (!(c.Tag is Array))
                    {
                        continue;
                    }
                    var d = c.Tag as string[];
                    // The sample pipe has wall T 12, outer diameter DA 325, weld factor FI "0,8"
                    // and SK 6.
                    if (d[0].Equals("T"))
                    {
                        c.Text = "12";
                    }
                    if (d[0].Equals("DA"))
                    {
                        c.Text = "325";
                    }
                    if (d[0].Equals("FI"))
                    {
                        c.Text = "0,8";
                    }
                    if (d[0].Equals("SK"))
                    {
                        c.Text = "6";
                    }
                }
            }
        }
        internal void SetDefaultPipe(out double pcalc, out double scalc)
        {
            SetDefaultPipe();
            // After filling the form, fixed reference values for this sample pipe's calculated
            // wall (scalc) and allowable pressure (pcalc) are handed back; pcalc has the two
            // decimals that Pcalc rounds to.
            scalc = 14.49;
            pcalc = 7.82;
        }
        /// <summary>
        /// The sample pipe under PNAE with the first base material.
        /// </summary>
        internal void SetPnaeWithMat()
        {
            SetDefaultPipe();
            // The norm is switched to item 1 after the sample is filled, and the first base
            // material is then picked again under that norm.
            NormcomboBox.SelectedIndex = 1;
            if (MatcomboBox.Items.Count > 1)
                MatcomboBox.SelectedIndex = 1;
        }
        // A detail picked in the element base.
        internal void SetDetailFromDB()
        {
            // Clicking the element-base button lets the user pick a detail.
            BDbutton.PerformClick();
        }
        // The calculated wall of a pipe, -1 for another element.
        internal double PipeScalc()
        {
            // -1 marks an element that is not a pipe; the calculated wall itself is not negative.
            if (!(currentelem is Pipe)) return -1;
            return currentelem.Main_Stoutness_Calced;
        }
        // The calculated allowable pressure, rounded as the results show it.
        internal double Pcalc()
        {
            // For example, 7.8249 is returned as 7.82.
            return Math.Round(currentelem.Pressure_Calced, 2);
        }
        private void TestComboBox_Click(object sender, EventArgs e)
        {
            // The test runner is created on first use and kept for later choices.
            if (integrtest == null)
                integrtest = new IntegrTest(this);
        }
        /// <summary>
        /// Runs the integration test named by the item (item 0 is the caption; items 12 and 14 have
        /// no test).
        /// </summary>
        private void TestComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The runner is created first, so a choice made without a prior click still finds it.
            TestComboBox_Click(sender, e);
            switch (TestComboBox.SelectedIndex)
            {
                case 1: integrtest.TestFieldsOnChar(); break;
                case 2: integrtest.TestFieldsOnNegative(); break;
                case 3: integrtest.TestOnToleranceOnNegatrive(); break;
                case 4: integrtest.TestOnPoint(); break;
                case 5: integrtest.TestOnComma(); break;
                case 6: integrtest.TestOnCalcWithEmptyFields(); break;
                case 7: integrtest.TestPositiveCalc(); break;
                case 8: integrtest.TestPositiveDetailFromBase(); break;
                // Item 9 runs two save tests one after the other; items 15 and 16 both run the
                // load test.
                case 9: integrtest.TestOnPositiveSave(); integrtest.TestOnSaveEmptyFields(); break;
                case 10: integrtest.TestOnYearAndTempBorders(); break;
                case 11: integrtest.SetDefaultPipe(); break;
                case 13: integrtest.TestCalculation(); break;
                case 15:
                case 16: integrtest.TestLoad(); break;
            }
        }
    }
}
