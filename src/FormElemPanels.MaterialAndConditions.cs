/*
 * Keeps the form's material and type combo boxes in step with the current element, lays out the
 * panels for each element kind, and binds text boxes, combo boxes, check boxes and labels to the
 * shared binding source. It also keeps a copy of the last element of each kind, builds the help
 * and license menu, and runs form loading, where registry-stored settings are restored and the
 * detail menu is opened. Leave handlers parse year and temperature input into currentelem and
 * colour the box: PeachPuff for accepted, Aquamarine for empty, IndianRed for rejected. The
 * allowable stress setters look up values only once a material, a temperature and a year are all
 * present.
 */
using Elements.Errors;
using Microsoft.Win32;
using SentinelNET;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Elements
{
    public partial class FormElemPanels : Form
    {
        /// <summary>
        /// Works in two directions. For an element loaded from a project or restored as the last
        /// one, the combo boxes are set from the element. For any other element, the element takes
        /// the user's combo selections. Index 0 of each combo stands for nothing chosen, so every
        /// branch tests for it.
        /// </summary>
        private void changeMatandType()
        {            
            
            
            // Element to controls: each combo is set to the element's stored value, or to index 0
            // when that value is not listed.
            if (currentelem.isFromProjOrLast())
            {
                
                // The type combo is changed only when it differs. A null type, or one missing from
                // the list, falls back to index 0.
                if (!MTYPcomboBox.SelectedItem.ToString().Equals(currentelem.Mat_Type))
                {
                    if (currentelem.Mat_Type == null || !MTYPcomboBox.Items.Contains(currentelem.Mat_Type))
                    {
                        MTYPcomboBox.SelectedIndex = 0;
                    }
                    else MTYPcomboBox.SelectedItem = currentelem.Mat_Type;
                }
                // Resets to index 0 first, so that a material not found by the case-insensitive
                // search stays unselected.
                MatcomboBox.SelectedIndex = 0;
                for (int i = 0; i < MatcomboBox.Items.Count; ++i)
                {
                    if (MatcomboBox.Items[i].ToString().Equals(currentelem.Mat, StringComparison.OrdinalIgnoreCase))
                    {
                        MatcomboBox.SelectedIndex = i;
                        break;
                    }
                }
                // Only tees and ends carry a second material. Every other kind has its branch and
                // pad material strings cleared.
                if (!(currentelem is Tee) && !(currentelem is End))
                {
                    BranchMatcomboBox.SelectedItem = 0; PadMatcomboBox.SelectedItem = 0;
                    currentelem.Mat_Branch = string.Empty; currentelem.Mat_Pad = string.Empty;
                }
                else if (currentelem is Tee)
                {
                    // For a tee, a branch or pad material missing from its list resets both that
                    // material combo and its type combo to index 0.
                    if (BranchMatcomboBox.Items.Contains(currentelem.Mat_Branch))
                        BranchMatcomboBox.SelectedItem = currentelem.Mat_Branch;
                    else { BranchMatcomboBox.SelectedIndex = 0; MTYPBrcomboBox.SelectedIndex = 0; }
                    if (PadMatcomboBox.Items.Contains(currentelem.Mat_Pad))
                        PadMatcomboBox.SelectedItem = currentelem.Mat_Pad;
                    else { PadMatcomboBox.SelectedIndex = 0; MTYPPdccomboBox.SelectedIndex = 0; }
                }
                else if (currentelem is End)
                {
                    // An end keeps its own material in the branch combo, the same one
                    // SetEndAlloubleStress reads.
                    if (BranchMatcomboBox.Items.Contains(currentelem.Mat_End))
                        BranchMatcomboBox.SelectedItem = currentelem.Mat_End;
                    else { BranchMatcomboBox.SelectedIndex = 0; MTYPBrcomboBox.SelectedIndex = 0; }
                }
            }            
            else
            {
                // Controls to element. The bend type comes from the norm family: UNIFORM for EN
                // norms, GNR for the others.
                switch (currentelem.isEN())
                {
                    case false: currentelem.Bend_type = BendType.GNR; break;
                    case true: currentelem.Bend_type = BendType.UNIFORM; break;
                }

                // Nothing is stored and nothing is selected, so there is nothing to sync.
                if (currentelem.Mat_Type == string.Empty && currentelem.Mat == string.Empty && MatcomboBox.SelectedIndex == 0 && MTYPcomboBox.SelectedIndex == 0)
                    return;
                else if((currentelem.Mat_Type == string.Empty && currentelem.Mat == string.Empty && MatcomboBox.SelectedIndex > 0) || MTYPcomboBox.SelectedIndex > 1)
                {
                    // The type is copied only from index 2 onward. Indexes 0 and 1 never overwrite
                    // Mat_Type.
                    if (MTYPcomboBox.SelectedIndex > 1) currentelem.Mat_Type = MTYPcomboBox.SelectedItem.ToString();
                    if(MatcomboBox.SelectedIndex > 0)
                    {
                        currentelem.Mat = MatcomboBox.SelectedItem.ToString();
                        // WinForms raises SelectedIndexChanged only when the index really changes.
                        // Stepping to 0 and back to the same index makes the change handlers run
                        // again for the material that is already chosen.
                        int a = MatcomboBox.SelectedIndex;
                        MatcomboBox.SelectedIndex = 0;
                        MatcomboBox.SelectedIndex = a;
                    }
                }
                else if(!currentelem.Mat.Equals(string.Empty) && MatcomboBox.SelectedItem.ToString().Equals(currentelem.Mat))
                {
                    // The element's material is still the selected one. Its stored type is
                    // restored only if the type combo is at the placeholder and the list holds
                    // that type.
                    if (MTYPcomboBox.SelectedIndex == 0 && MTYPcomboBox.Items.Contains(currentelem.Mat_Type))
                        MTYPcomboBox.SelectedItem = currentelem.Mat_Type;
                }
                else if (!currentelem.Mat.Equals(string.Empty) && !MatcomboBox.SelectedItem.ToString().Equals(currentelem.Mat))
                {
                    // Same restore as the previous branch, for when the material combo shows
                    // another material than the element.
                    if (MTYPcomboBox.SelectedIndex == 0 && MTYPcomboBox.Items.Contains(currentelem.Mat_Type))
                        MTYPcomboBox.SelectedItem = currentelem.Mat_Type;
                }

                // Branch and pad materials exist only for tees, so every other kind stops here.
                if (!(currentelem is Tee)) return;

                // Empty branch and no selection: nothing to take over, but the pad check below
                // still runs.
                if(currentelem.Mat_Branch == string.Empty && BranchMatcomboBox.SelectedIndex == 0)
                { }
                else if(currentelem.Mat_Branch == string.Empty && BranchMatcomboBox.SelectedIndex > 0)
                {
                    // The first branch choice is stored. When it equals the main material, the
                    // branch type follows the main type and the main allowable stress is reused.
                    // Otherwise the index is stepped to 0 and back so the change handlers run.
                    currentelem.Mat_Branch = BranchMatcomboBox.SelectedItem.ToString();
                    if (currentelem.Mat_Branch.Equals(currentelem.Mat))
                    {
                        MTYPBrcomboBox.SelectedIndex = MTYPcomboBox.SelectedIndex;
                        currentelem.Branch_AlStress = currentelem.AlStress;
                    }
                    else { int a = BranchMatcomboBox.SelectedIndex; BranchMatcomboBox.SelectedIndex = 0; BranchMatcomboBox.SelectedIndex = a; ; }
                }
                else if(!currentelem.Mat_Branch.Equals(string.Empty) && BranchMatcomboBox.SelectedIndex > 0)
                {
                    // A stored branch material is re-selected if it is still listed, otherwise the
                    // combo is reset.
                    if(BranchMatcomboBox.Items.Contains(currentelem.Mat_Branch))
                       BranchMatcomboBox.SelectedItem = currentelem.Mat_Branch;
                    else { BranchMatcomboBox.SelectedIndex = 0; }
                }
                // The pad follows the same pattern as the branch: nothing to do, adopt the first
                // choice, or re-select the stored one.
                if (currentelem.Mat_Pad == string.Empty && PadMatcomboBox.SelectedIndex == 0)
                    return;
                else if(currentelem.Mat_Pad == string.Empty && PadMatcomboBox.SelectedIndex > 0)
                {
                    // Stores the first pad selection. A pad matching the main material copies the
                    // main type index and allowable stress below.
                    currentelem.Mat_Pad = PadMatcomboBox.SelectedItem.ToString();
                    
                    if (currentelem.Mat_Pad.Equals(currentelem.Mat))
                    {
                        MTYPPdccomboBox.SelectedIndex = MTYPcomboBox.SelectedIndex;
                        currentelem.Pad_AlStress = currentelem.AlStress;
                    }
                    else { int a = PadMatcomboBox.SelectedIndex; PadMatcomboBox.SelectedIndex = 0; PadMatcomboBox.SelectedIndex = a; }
                }
                else if(!currentelem.Mat_Pad.Equals(string.Empty) && PadMatcomboBox.SelectedIndex > 0)
                {
                    // The stored pad material is shown again if listed, otherwise the combo drops
                    // to the placeholder.
                    if (PadMatcomboBox.Items.Contains(currentelem.Mat_Pad))
                        PadMatcomboBox.SelectedItem = currentelem.Mat_Pad;
                    else { PadMatcomboBox.SelectedIndex = 0; }
                }
                
                
            }
        }
        
        /// <summary>
        /// Every text change in CCORbox reruns its unit conversion.
        /// </summary>
        private void CCOR_ifNeg(object sender, EventArgs e)
        {
            ConvertUnitsCCOR();
        }
        /// <summary>
        /// Every text change in C11box reruns its unit conversion.
        /// </summary>
        private void C11_ifNeg(object sender, EventArgs e)
        {
            ConvertUnitsC11();
        }
        
        /// <summary>
        /// A positive percentC11 is written into Main_CT with its sign flipped. For example,
        /// percentC11 = 12.5 gives Main_CT = -12.5. ResetC12 does the same for percentC12 and
        /// Main_C_Tech.
        /// </summary>
        internal void ResetC11() { if (currentelem.percentC11 > 0) currentelem.Main_CT = -currentelem.percentC11; }
        internal void ResetC12() { if (currentelem.percentC12 > 0) currentelem.Main_C_Tech = -currentelem.percentC12; }
        /// <summary>
        /// Shows, hides and sizes the panels for the kind of currentelem, then centres the form
        /// vertically.
        /// </summary>
        internal void RelocatePanels()
        {
            this.AutoSize = true;
            // If the grid window is gone and no quick load is running, the current project is
            // cleared.
            if ((grid == null || grid.IsDisposed) && !AbstrElement.QuickLoad)
            {
                ClearCurrentProj();
            }


            // Only a tee under a norm other than Norms.en10 lets panelMat grow to show its branch
            // and pad rows.
            panelMat.AutoSize = (currentelem is Tee && !currentelem.Norm.Equals(Norms.en10));
            // EN tees have no place for panelFi, so it is taken out of the layout.
            if (currentelem is Tee && currentelem.isEN() && panelofpanels.Controls.Contains(panelFi))
            {
                panelofpanels.Controls.Remove(panelFi);
            }

            resizePanelMat();

            panelResults.AutoSize = true;
            // C12box is editable and bound only for reducers. For other kinds it is unbound,
            // emptied and coloured like panelGeom.
            if(currentelem is Reducer)
            {
                C12box.Enabled = true;
                RebindSourceToTB(C12box);
                C12box.BackColor = Color.PeachPuff;
            }
            else
            {
                C12box.Enabled = false;
                ClearBindsourceTB(C12box);
                C12box.Clear();
                C12box.BackColor = panelGeom.BackColor;
            }
            // Elbows and ends get no tolerance panel. For the other kinds it is put into cell (0,
            // 6) of panelofpanels when missing.
            if (!(currentelem is Elbow) && !(currentelem is End))
            {
                if (!Controls.Contains(panelToler))
                {
                    panelofpanels.Controls.Add(panelToler, 0, 6);
                }
                if (!(currentelem is Tee))
                {
                    // Non-tees get a fixed tolerance panel that ends 4 pixels below C11box. Tees
                    // keep its own sizing.
                    panelToler.AutoSize = false;
                    panelToler.Size = new Size(panelGeom.Width, C11box.Bottom + 4);
                }

                panelParams.Size = new Size(panelGeom.Width, panelParams.Height);


                labelpiperes.Text = ResReport.resultsHead;
            }
            // Centres vertically in the primary screen's working area. For example, Bottom 1040
            // and Height 600 give Y = 520 - 300 = 220.
            Location = new Point(Location.X, Screen.PrimaryScreen.WorkingArea.Bottom / 2 - this.Height / 2);
        }

        /// <summary>
        /// Folds panelMat to the main material type row for pipes, elbows, reducers and EN10 tees.
        /// For those it also unchecks and hides the filter box. Ends keep the branch type row.
        /// </summary>
        private void resizePanelMat()
        {
            if(currentelem is Pipe || currentelem is Elbow || currentelem is Reducer || (currentelem is Tee && currentelem.Norm.Equals(Norms.en10)))
            {
                AllFiltercheckBox.Checked = false; AllFiltercheckBox.Enabled = AllFiltercheckBox.Visible = false;
                panelMat.Size = new Size(panelMat.Width, MTYPcomboBox.Bottom + 4);
            }
            else if(currentelem is Tee && !currentelem.Norm.Equals(Norms.en10))
            {
                // For a tee outside EN10 the filter box is shown and checked, so the branch and
                // pad rows are offered.
                AllFiltercheckBox.Enabled = AllFiltercheckBox.Visible = true;
                AllFiltercheckBox.Checked = true;
            }
            else if(currentelem is End)
            {
                panelMat.Size = new Size(panelMat.Width, MTYPBrcomboBox.Bottom + 4);
            }
        }
        /// <summary>
        /// Checked shows the branch and pad rows of an RD/EN tee; unchecked folds panelMat up to the
        /// main material type row, as resizePanelMat does for the other elements.
        /// </summary>
        private void AllFiltercheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The kind and norm are tested again, so checking the box while another element kind
            // is shown still leaves the panel folded.
            panelMat.AutoSize = AllFiltercheckBox.Checked && currentelem is Tee && !currentelem.Norm.Equals(Norms.en10);
            if (!panelMat.AutoSize) panelMat.Size = new Size(panelMat.Width, MTYPcomboBox.Bottom + 4);
        }
        /// <summary>
        /// Moves the results panel to the right of panelInfo. Minimum, maximum and current size are
        /// then set equal, which fixes the form at that size.
        /// </summary>
        private void replaceResultsToRight()
        {
            panelResults.Location = new Point(panelInfo.Right + 4, panelInfo.Top);

            // Width ends 5 pixels past the results panel. Height ends 40 pixels below the
            // calculate button.
            this.MaximumSize = new Size(panelResults.Right + 5,
                Calcbutton.Bottom + 40);
            this.MinimumSize = this.Size = this.MaximumSize;
            panelResults.Size = new Size(labelcondcompare.Right+2, panelParams.Bottom);
        }
        internal void SetCurrentProjName(string name)
        {
            currentprojlabel.Text = name;
        }
        /// <summary>
        /// The binding property comes from the control's Tag: either a string, or a string array
        /// whose element 1 is the name. Any other Tag leaves an empty name, and the method returns
        /// without touching existing bindings. RebindSourceToChckB, RebindOnValidSourceToTB and the
        /// ComboBox overload read Tag the same way.
        /// </summary>
        internal void RebindSourceToTB(TextBox tb)
        {
            string prop = string.Empty;
            if(tb.Tag is string)
            {
                prop = tb.Tag.ToString();
            }
            else if (tb.Tag is Array)
            {
                string[] s = (string[])tb.Tag;
                prop = s[1];
            }
            if (prop.Length == 0) return;
            tb.DataBindings.Clear();
            tb.BackColor = Color.PeachPuff;
            // With DataSourceUpdateMode.Never the box only displays the source value. Edits reach
            // the element through the Leave handlers, not through the binding.
            tb.DataBindings.Add("Text", this.source, prop, true, DataSourceUpdateMode.Never);
            Round(tb);
            // After the box's own Leave handler the bound controls show what the element derived.
            tb.Leave -= ShowResults;
            // Removing before adding keeps exactly one ShowResults handler, however often the box
            // is rebound.
            tb.Leave += ShowResults;
        }
        internal void RebindSourceToChckB(CheckBox cb)
        {
            string prop = string.Empty;
            if (cb.Tag is string)
            {
                prop = cb.Tag.ToString();
            }
            else if (cb.Tag is Array)
            {
                string[] s = (string[])cb.Tag;
                prop = s[1];
            }            
            if (prop.Length == 0) return;
            cb.DataBindings.Clear();
            // OnPropertyChanged writes every toggle straight back to the source. Formatting is off
            // for a bool.
            cb.DataBindings.Add("Checked", this.source, prop, false, DataSourceUpdateMode.OnPropertyChanged);
        }
        internal void ClearBindsourceTB(TextBox tb)
        {
            tb.DataBindings.Clear();
        }
        internal void RebindOnValidSourceToTB(TextBox tb)
        {
            string prop = string.Empty;
            if (tb.Tag is string)
            {
                prop = tb.Tag.ToString();
            }
            else if (tb.Tag is Array)
            {
                string[] s = (string[])tb.Tag;
                prop = s[1];
            }
            if (prop.Length == 0) return;
            tb.DataBindings.Clear();
            // Unlike RebindSourceToTB, the typed value is written back to the source when the box
            // validates.
            tb.DataBindings.Add("Text", this.source, prop, true, DataSourceUpdateMode.OnValidation);
        }
        internal void RebindSourceToTB(ComboBox tb)
        {
            string prop = string.Empty;
            if (tb.Tag is string)
            {
                prop = tb.Tag.ToString();
            }
            else if (tb.Tag is Array)
            {
                string[] s = (string[])tb.Tag;
                prop = s[1];
            }
            if (prop.Length == 0) return;
            tb.DataBindings.Clear();
            // Binds SelectedItem one way. Choosing an item does not write to the source through
            // this binding.
            tb.DataBindings.Add("SelectedItem", this.source, prop, true, DataSourceUpdateMode.Never);
        }
        internal void RebindSourceToTB(Label lbl, string prop)
        {
            lbl.DataBindings.Clear();
            // The property name is passed in, because labels carry no Tag-based property. The
            // binding is one way.
            lbl.DataBindings.Add("Text", this.source, prop, true, DataSourceUpdateMode.Never);
        }
        
        /// <summary>
        /// Keeps a copy of currentelem as the last element of its kind, so its entries can be
        /// restored later. AbstrElement.SavingLast is true during the copy.
        /// </summary>
        internal void SavePanelsForLastElem()
        {
            AbstrElement.SavingLast = true;
            // The first matching kind wins. A new instance of that kind takes the values through
            // ConvertFrom. CalcInfo is then cleared, so only inputs are kept, not results. An
            // element of none of these kinds is not saved.
            if (currentelem is Pipe)
            {
                AbstrElement lst = new Pipe();
                lst.ConvertFrom(currentelem);
                lastpipe = lst; lastpipe.CalcInfo = null;
            }

            else if (currentelem is Elbow)
            {
                AbstrElement lst = new Elbow();
                lst.ConvertFrom(currentelem);
                lastbend = lst; lastbend.CalcInfo = null;
            }

            else if (currentelem is Reducer)
            {
                AbstrElement lst = new Reducer();
                lst.ConvertFrom(currentelem);
                lasttaper = lst; lasttaper.CalcInfo = null;
            }

            else if (currentelem is Tee)
            {
                AbstrElement lst = new Tee();
                lst.ConvertFrom(currentelem);
                lasttee = lst; lasttee.CalcInfo = null;
            }

            else if (currentelem is End)
            {
                AbstrElement lst = new End();
                lst.ConvertFrom(currentelem);
                lastend = lst; lastend.CalcInfo = null;
            }

            else if (currentelem is Unknownelem)
            {
                AbstrElement lst = new Unknownelem();
                lst.ConvertFrom(currentelem);
                lastunknown = lst; lastunknown.CalcInfo = null;
            }
            AbstrElement.SavingLast = false;
        }
        private void LicenseOperationClick(object sender, EventArgs e)
        {
            // The menu item's Tag holds the LicenseOperations value, set in makeAboutToolstrip.
            LicenseOperations op = (LicenseOperations)((ToolStripMenuItem)sender).Tag;
            bool errorWinShown = false;

            this.Cursor = Cursors.WaitCursor;

            // Update refreshes the key. Fingerprint and Imprint both create a C2V, with the flag
            // true only for Fingerprint.
            bool res = op == LicenseOperations.Update
                ? Sentinel.UpdateKey(out errorWinShown, Handle)
                :   Sentinel.CreateC2V(op == LicenseOperations.Fingerprint, out errorWinShown, Handle);

            this.Cursor = this.DefaultCursor;

            // The library's last error is shown only when the call failed and no error window has
            // been shown already.
            if (!res && !errorWinShown)
                MessageBox.Show(Sentinel.LastErrorMessage, string.Empty, MessageBoxButtons.OKCancel);
        }
        /// <summary>
        /// Builds the help, about and license items under aboutbutton. The three license sub-items
        /// all go to LicenseOperationClick, which tells them apart by Tag.
        /// </summary>
        private void makeAboutToolstrip()
        {
            cmenu = new ToolStrip();

            ToolStripMenuItem helpItem = new ToolStripMenuItem(ResAbout.help);
            helpItem.Click += new EventHandler(Help_Click);
            ToolStripMenuItem aboutItem = new ToolStripMenuItem(ResAbout.about);
            aboutItem.Click += new EventHandler(about_Click);
            ToolStripMenuItem licItem = new ToolStripMenuItem(ResAbout.lic);
            ToolStripMenuItem licItemUpdate = new ToolStripMenuItem(ResAbout.update);
            ToolStripMenuItem licItemImplt = new ToolStripMenuItem(ResAbout.keyimp);
            ToolStripMenuItem licItemFP = new ToolStripMenuItem(ResAbout.finger);

            licItemUpdate.Name = "itemLicenseUpdate";
            licItemUpdate.Tag = LicenseOperations.Update;
            licItemUpdate.Click += new EventHandler(LicenseOperationClick);
            licItemImplt.Name = "itemLicenseKeyImprint";
            licItemImplt.Tag = LicenseOperations.Imprint;
            licItemImplt.Click += new EventHandler(LicenseOperationClick);
            licItemFP.Name = "itemLicenseFingerprint";
            licItemFP.Tag = LicenseOperations.Fingerprint;
            licItemFP.Click += new EventHandler(LicenseOperationClick);
            licItem.DropDownItems.AddRange(new ToolStripItem[] { licItemUpdate, licItemImplt, licItemFP });
            licItem.Name = "itemHelpLicense";


            aboutbutton.DropDownItems.AddRange(new ToolStripItem[] {helpItem, aboutItem, licItem});

            aboutbutton.Text = ResReport.abouttool;
            optionbutton.Text = ResReport.optool;

        }
        private void Help_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, helppath);
        }
        /// <summary>
        /// Creates the detail menu on first use. First is true only then, and ChangePanels is
        /// subscribed just once. On later calls First is false.
        /// </summary>
        internal void button4_Click(object sender, EventArgs e)
        {
            if (menu == null)
            {
                menu = new FormDetailMenu();
                menu.First = true;
                menu.Parentload = GetLoadButton();
                menu.DetailChanged += ChangePanels;
            }
            else
            {
                menu.First = false;
            }
            // Without a license key the menu's load option is disabled every time it opens.
            if (!Sentinel.KeyPresent)
            {
                menu.DisableLoad();
            }
            // The current element is saved as the last of its kind before the modal menu can
            // replace it.
            SavePanelsForLastElem();
            menu.ShowDialog();
            // After the dialog closes, a pipe element gets the menu's pipe setup.
            if (currentelem is Pipe)
                menu.SetPipe();
        }
        internal void FormElemPanels_Load(object sender, EventArgs e)
        {
            // Without a license key the title is marked demo and the load, add, save, grid,
            // last-report and fold buttons are disabled.
            if (!Sentinel.KeyPresent)
            {
                this.Text = this.Text + " demo";
                Loadbutton.Enabled = Addbutton.Enabled = Savebutton.Enabled = buttonShowGrid.Enabled
                    = LastRepbutton.Enabled = button2.Enabled = false;
            }
            maxwith = Math.Max(panelMat.Width, panelToler.Width);
            // Material combos are ten font heights wide and one font height tall. For example,
            // Font.Height 15 gives 150 by 15.
            NormcomboBox.Size = new System.Drawing.Size((int)Math.Round(this.Font.Height * 10.0),
                this.Font.Height - 0);
            MatcomboBox.Size = PadMatcomboBox.Size = BranchMatcomboBox.Size = NormcomboBox.Size;
            MTYPcomboBox.Size = MTYPBrcomboBox.Size = MTYPPdccomboBox.Size = NormcomboBox.Size;
            panelResults.AutoSize = false;

            // Text changes in C11box and CCORbox trigger their unit conversions. Calculate and
            // Clear both refresh the results.
            C11box.TextChanged += C11_ifNeg;
            CCORbox.TextChanged += CCOR_ifNeg;
            Calcbutton.Click += ShowResults;
            Clearbutton.Click += ShowResults;
            // Coming back to the form, or re-enabling it after a modal dialog, runs
            // BackFromDialog.
            Activated += BackFromDialog;
            EnabledChanged += BackFromDialog;

            // Tool buttons are made square, with the height of Clearbutton.
            Calcbutton.Size = LastRepbutton.Size = button2.Size = Addbutton.Size = Savebutton.Size
                = Loadbutton.Size = warpic.Size = 
                      new Size(Clearbutton.Height, Clearbutton.Height);

            optionbutton.Size = new Size(Clearbutton.Height - 5, Clearbutton.Height - 5);
            aboutbutton.Size = new Size(Clearbutton.Height + 5, Clearbutton.Height - 5);

            // The three type combos start at index 0, the placeholder that changeMatandType reads
            // as nothing chosen.
            MTYPcomboBox.SelectedIndex = MTYPBrcomboBox.SelectedIndex = MTYPPdccomboBox.SelectedIndex = 0;


            // Double buffering is applied to each button and result control and to the form
            // itself.
            foreach (Control ctrl in panelButtons.Controls)
            {
                SetDoubleBuffered(ctrl);
            }
            foreach (Control ctrl in panelResults.Controls)
            {
                SetDoubleBuffered(ctrl);
            }
            DoubleBuffered = true;

                       
            // Lines the temperature and pressure boxes and their labels up with the columns of the
            // year and allowable stress row.
            this.textBoxTemp.Location = new Point(this.textBoxYear.Left, this.textBoxTemp.Top);
            this.textBoxPres.Location = new Point(this.textBoxAlstress.Left, this.textBoxPres.Top);
            this.label28.Location = new Point(label29.Left, label28.Top);
            this.label4.Location = new Point(label3.Left, label4.Top);
            this.label30.Location = new Point(labelsigma.Left, label30.Top);
            this.label5.Location = new Point(labelstressunit.Left, label5.Top);
            this.label9.Location = new Point(textBoxTemp.Left - 2, label9.Top);
            this.label34.Location = new Point(textBoxPres.Left, label34.Top);

            this.buttonShowGrid.Size = new Size(Infobutton.Width, Infobutton.Height);

            // Must run last: it restores registry settings and may open the detail menu or start a
            // load.
            FirstShowMenu();
        }
        private void AddTooltips()
        {
            ToolTip toolTip = new ToolTip();
            // Delays are in milliseconds: a tip shows after 1 s, stays 5 s, and 0.5 s passes
            // between tips when moving from one control to another.
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 1000;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;

            // Set up the ToolTip text for the buttons.
            toolTip.SetToolTip(this.Calcbutton, ResReport.calctool);
            toolTip.SetToolTip(this.LastRepbutton, ResReport.lastreptool);
            toolTip.SetToolTip(this.button2, ResReport.foldtool);
            toolTip.SetToolTip(this.Loadbutton, ResReport.loadstoptool);
            toolTip.SetToolTip(this.Addbutton, ResReport.addtool);
            toolTip.SetToolTip(this.Savebutton, ResReport.savetool);
            toolTip.SetToolTip(this.Clearbutton, ResReport.cleartool);
            toolTip.SetToolTip(this.Menubutton, ResReport.menutool);
            toolTip.SetToolTip(this.Infobutton, ResReport.infotool);
            toolTip.SetToolTip(this.buttonShowGrid, ResReport.gridtool);
           
            // Centres the form on the primary screen. For example, Right 1920 and Width 800 give X
            // = 960 - 400 = 560.
            Location = new Point(Screen.PrimaryScreen.WorkingArea.Right / 2 - this.Width / 2, Screen.PrimaryScreen.WorkingArea.Bottom / 2 - this.Height / 2);
        }
        /// <summary>
        /// Each registry section is first created or opened with the form's current values as
        /// defaults. The stored values are then pushed back into the form by tag.
        /// </summary>
        internal void FirstShowMenu()
        {
            calcinfo = new FormInfo();
            regsaver = new RegisrtySaver();
            optform.Owner = this;

            regsaver.CreateOrOpenRegInfo(calcinfo.GetData());
            calcinfo.SetDataByTag(regsaver.GetRegInfo());

            regsaver.CreateOrOpenRegOptions(optform.GetData());
            optform.SetDataByTag(regsaver.GetRegOptions());

            regsaver.CreateOrOpenRegNorms();
            regsaver.GetRegNorm();
            // A stored norm index is used only if it is below the combo's item count. Otherwise
            // the norm falls back to en.
            if (regsaver.GetRegNorm() < NormcomboBox.Items.Count)
                NormcomboBox.SelectedIndex = regsaver.GetRegNorm();
            else NormcomboBox.SelectedItem = en;
            regsaver.CloseRegistry();
            makeAboutToolstrip();
            // On the first show the detail menu is opened by clicking Menubutton.
            if (menu == null)
            {
                Menubutton.PerformClick();
            }
            // A non-empty Loadbutton.Tag asks for a load at startup. Without a key the user is
            // told, the request is dropped and the menu is shown instead.
            if (Loadbutton.Tag != null && Loadbutton.Tag.ToString().Length > 0)
            {
                if (!Sentinel.KeyPresent)
                {
                    MessageBox.Show(ResErrors.nolicensenoload);
                    Loadbutton.Tag = null;
                    Menubutton.PerformClick();
                }
                else PerformLoad();
            }
        }
        internal void BaseButton_Click(object sender, EventArgs e)
        {
            // Creates the CSV window on first use or after it was closed. Otherwise only the path
            // field is refreshed. Then the data is parsed again and the window shown.
            if (parsedBaseWindow == null || parsedBaseWindow.IsDisposed)
            {
                parsedBaseWindow = new CsvParser(matbaseSql.getPath(), this);
            }
            else
            {
                path = matbaseSql.getPath();
            }           
            
            parsedBaseWindow.TryParseDataAndDrawGrid();
            parsedBaseWindow.Show();
        }    
        /// <summary>
        /// Writes the year to the pipe or the bend, depending on the menu choice. Any other choice
        /// changes nothing.
        /// </summary>
        internal void SetYear(double ye)
        {
            if (menu.Detailchoice.Equals(ResDetType.pipe))
            {
                pipe.Year = ye;
            }
            else if (menu.Detailchoice.Equals(ResDetType.elbow))
            {
                bend.Year = ye;
            }
        }
        internal void SetAlloubleStress(ComboBox box, double stress)
        {
            // The element's allowable stress is cleared first, so any early return leaves it at 0.
            currentelem.AlStress = 0.0;
            // Index 0 (placeholder) and -1 (no selection) mean no material. A NaN temperature or
            // year also stops the lookup.
            if (box.SelectedIndex <= 0) return;
            if (double.IsNaN(currentelem.Temperature)) return;
            if (double.IsNaN(currentelem.Year)) return;

            string text = box.SelectedItem.ToString();
                        
            // The material name, temperature and year of currentelem are looked up in matbaseData,
            // and the result goes to CheckLoadedAlstress.
            AlStressGetter alstressGetter = new AlStressGetter(matbaseData, text, currentelem.Temperature, currentelem.Year);
            stress = alstressGetter.GetAlloubleStress();
            CheckLoadedAlstress(stress);
        }
        internal void SetStress(ComboBox box, double stress)
        {
            // Same guards and lookup as SetAlloubleStress, but currentelem's stress is left
            // unchanged.
            if (box.SelectedIndex <= 0) return;
            if (double.IsNaN(currentelem.Temperature)) return;
            if (double.IsNaN(currentelem.Year)) return;

            string text2 = box.SelectedItem.ToString();
            stress = 0.0;
            AlStressGetter alstressGetter = new AlStressGetter(matbaseData, text2, currentelem.Temperature, currentelem.Year);
            stress = alstressGetter.GetAlloubleStress();
        }
        internal void SetBrAlloubleStress(ComboBox box, double stress)
        {
            // Branch allowable stress. The material is read from BranchMatcomboBox, and
            // temperature and year are parsed from textBoxTemp and textBoxYear with the app's
            // number format.
            currentelem.Branch_AlStress = 0.0;
            if (box.SelectedIndex <= 0) return;
            if (double.IsNaN(currentelem.Temperature)) return;
            if (double.IsNaN(currentelem.Year)) return;

            string text2 = BranchMatcomboBox.SelectedItem.ToString();
            AlStressGetter alstressGetter = new AlStressGetter(matbaseData, text2, double.Parse(textBoxTemp.Text, Culture.GetNumFormatInfo()), double.Parse(textBoxYear.Text, Culture.GetNumFormatInfo()));
            stress = alstressGetter.GetAlloubleStress();
            CheckLoadedBrAlstress(stress);
            // Also records the interpolation temperature borders for the branch material.
            currentelem.TopInterpolTempBorderBr = alstressGetter.TopInterpolTempBorder;
            currentelem.BottomInterpolTempBorderBr = alstressGetter.BottomInterpolTempBorder;
        }
        internal void SetEndAlloubleStress(ComboBox box, double stress)
        {
            // End allowable stress. Like changeMatandType, it takes the end material from
            // BranchMatcomboBox.
            currentelem.End_AlStress = 0.0;
            if (box.SelectedIndex <= 0) return;
            if (double.IsNaN(currentelem.Temperature)) return;
            if (double.IsNaN(currentelem.Year)) return;

            string text2 = BranchMatcomboBox.SelectedItem.ToString();

            AlStressGetter alstressGetter = new AlStressGetter(matbaseData, text2, double.Parse(textBoxTemp.Text, Culture.GetNumFormatInfo()), double.Parse(textBoxYear.Text, Culture.GetNumFormatInfo()));
            stress = alstressGetter.GetAlloubleStress();
            CheckLoadedEndAlstress(stress);
        }
        internal void SetPadAlloubleStress(ComboBox box, double stress)
        {
            // Pad allowable stress, from PadMatcomboBox and the temperature and year text boxes,
            // handed to CheckLoadedPdAlstress.
            currentelem.Pad_AlStress = 0.0;
            if (box.SelectedIndex <= 0) return;
            if (double.IsNaN(currentelem.Temperature)) return;
            if (double.IsNaN(currentelem.Year)) return;
            

            string text2 = PadMatcomboBox.SelectedItem.ToString();

            AlStressGetter alstressGetter = new AlStressGetter(matbaseData, text2, double.Parse(textBoxTemp.Text, Culture.GetNumFormatInfo()), double.Parse(textBoxYear.Text, Culture.GetNumFormatInfo()));
            stress = alstressGetter.GetAlloubleStress();            
            CheckLoadedPdAlstress(stress);
        }
        internal void textBoxYear_Leave(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;
            // Only boxes the user edited are processed. After parsing, an empty box turns
            // Aquamarine, a rejected one stays IndianRed, and any other turns PeachPuff.
            if (!box.Modified) return;
            year_tb(sender, e, box);
            if (box.TextLength == 0)
            {
                box.BackColor = Color.Aquamarine;
            }
            else
            {
                if (box.BackColor == Color.IndianRed) return;
                box.BackColor = Color.PeachPuff;
            }
        }
        private void year_tb(object sender, EventArgs e, TextBox box)
        {
            // General_Leave fills temp through ref. It starts as NaN, which counts as no value.
            double temp = double.NaN;
            General_Leave(ref temp, sender, e);
            try
            {

                // An unchanged value is skipped, unless the box is in error, so a corrected entry
                // is always tried again.
                if (currentelem.Year == temp && box.BackColor != Color.IndianRed)
                {
                    return;
                }
                // The setter may throw ArgumentException for a value it rejects, which is handled
                // below.
                currentelem.Year = temp;
                if (double.IsNaN(currentelem.Year))
                {
                    return;
                }
                // Shows the value rounded to two decimals in the current culture. For example,
                // 12.3456 shows as 12.35.
                box.Text = Math.Round(currentelem.Year, 2).ToString();
                box.BackColor = Color.PeachPuff;
            }
            catch (ArgumentException ex)
            {
                Logger.writeException(ex);
                string mes = ResErrors.incorval + ex.Message;
                // The message is shown unless MatbaseDBuser reports the first error. The
                // first-error check is then turned off, and focus returns to the box so it can be
                // corrected.
                if (!MatbaseDBuser.isFirstError())
                {
                    MesgShowOnlySlow(mes);
                }
                MatbaseDBuser.stopFirstErrorControl();
                box.Focus();
                box.BackColor = Color.IndianRed;
            }
        }
        // The same as year_tb, for the design temperature.
        private void temp_tb(object sender, EventArgs e, TextBox box)
        {
            double temp = double.NaN;
            General_Leave(ref temp, sender, e);
            try
            {
                // Unchanged temperatures are skipped unless the box is marked as an error.
                if (currentelem.Temperature == temp && box.BackColor != Color.IndianRed) return;
                currentelem.Temperature = temp;
                if (double.IsNaN(currentelem.Temperature)) return;
                box.Text = Math.Round(currentelem.Temperature, 2).ToString();
                box.BackColor = Color.PeachPuff;
            }
            catch (ArgumentException ex)
            {
                Logger.writeException(ex);
                if (!MatbaseDBuser.isFirstError()) MesgShowOnlySlow(ResErrors.incorval + ex.Message);
                MatbaseDBuser.stopFirstErrorControl();
                box.Focus();
                box.BackColor = Color.IndianRed;
            }
        }
        // The same as year_tb, for the hydro-test temperature.
        private void temp_thb(object sender, EventArgs e, TextBox box)
        {
            double temp = double.NaN;
            General_Leave(ref temp, sender, e);
            try
            {
                // The hydro-test temperature goes into HTest_Temperature, with the same skip,
                // rounding and error colouring.
                if (currentelem.HTest_Temperature == temp && box.BackColor != Color.IndianRed) return;
                currentelem.HTest_Temperature = temp;
                if (double.IsNaN(currentelem.HTest_Temperature)) return;
                box.Text = Math.Round(currentelem.HTest_Temperature, 2).ToString();
                box.BackColor = Color.PeachPuff;
            }
            catch (ArgumentException ex)
            {
                Logger.writeException(ex);
                if (!MatbaseDBuser.isFirstError()) MesgShowOnlySlow(ResErrors.incorval + ex.Message);
                MatbaseDBuser.stopFirstErrorControl();
                box.Focus();
                box.BackColor = Color.IndianRed;
            }
        }
        /// <summary>
        /// Messages are suppressed during AbstrElement.QuickLoad, so a batch load does not stop at
        /// dialogs.
        /// </summary>
        internal void MesgShowOnlySlow(string mes)
        {
            if(!AbstrElement.QuickLoad)
                MessageBox.Show(mes);
        }
        internal void textBoxTemp_Leave(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;
            // Same flow as textBoxYear_Leave, using temp_tb for the design temperature.
            if (!box.Modified) return;
            temp_tb(sender, e, box);
            if (box.TextLength == 0)
            {
                box.BackColor = Color.Aquamarine;
            }
            else
            {
                if (box.BackColor == Color.IndianRed) return;
                box.BackColor = Color.PeachPuff;
            }
        }
        internal void textBoxHTemp_Leave(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;
            // Same flow as textBoxYear_Leave, using temp_thb for the hydro-test temperature.
            if (!box.Modified) return;
            temp_thb(sender, e, box);
            if (box.TextLength == 0)
            {
                box.BackColor = Color.Aquamarine;
            }
            else
            {
                if (box.BackColor == Color.IndianRed) return;
                box.BackColor = Color.PeachPuff;
            }
        }
        internal void SetTemp(double v)
        {
            // Writes straight to currentelem, unlike SetYear and SetPres, which go through the
            // menu choice.
            currentelem.Temperature = v;
        }
        internal void SetPres(double v)
        {
            // The pressure goes to the pipe or bend field chosen in the menu. Other choices ignore
            // it.
            if (menu.Detailchoice.Equals(ResDetType.pipe))
            {
                pipe.Pressure = v;
            }
            else if (menu.Detailchoice.Equals(ResDetType.elbow))
            {
                bend.Pressure = v;
            }
        }
        private double GetPres()
        {
            // Reads the pressure of the pipe or bend chosen in the menu, and returns 0 for any
            // other choice.
            if (menu.Detailchoice.Equals(ResDetType.pipe))
            {
                return pipe.Pressure;
            }
            else if (menu.Detailchoice.Equals(ResDetType.elbow))
            {
                return bend.Pressure;
            }
            else return 0;
        }
    }
}
