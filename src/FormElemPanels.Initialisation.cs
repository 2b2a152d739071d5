/*
 * Switches the form's parameter and geometry panels to the detail kind named by a DetailEventArgs,
 * one branch per kind: pipe, elbow, reducer, unknown element, tee and end. Most branches follow
 * the same path. The kind's element is rebuilt from its last edited copy with ConvertFrom and made
 * currentelem. The norm combo is refilled and its selection is matched against the element's
 * NormName. Then materials, types and unit boxes are updated and the geometry panel in
 * panelofpanels is swapped before RelocatePanels runs. The pipe and elbow branches reuse cached
 * panel objects and return early when their panel is already shown. That early return skips
 * SavePanelsForLastElem and the final Dock step, which every other path reaches.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Elements.Properties;


namespace Elements
{
    public partial class FormElemPanels : Form
    {
        /// <summary>
        /// Rebuilds the form for the kind found in e.Detail. The branches are tested in a fixed
        /// order (pipe, elbow, reducer, unknown, tee, end), and only the first kind that e.Detail
        /// contains is handled. If e.Detail matches none of them, only the three calls at the top
        /// and the two steps at the end run.
        /// </summary>
        internal virtual void ChangePanels(DetailEventArgs e)
        {
            // These three calls run for every kind, and they run before any branch reassigns
            // currentelem.
            changeBranchCSandFi_ifTee(e);
            changeMatpanelIfEnd(e);
            changeMatpanelIfTee(e);


            // Pipe branch. It reuses the cached pipegeom panel and stops early when a
            // PanelPipeGeom is already shown.
            if (e.Detail.Contains(ResDetType.pipe))
            {


                // When a last edited pipe exists, a new Pipe object is created and filled from it
                // through ConvertFrom. When lastpipe is null, the existing pipe field is used as
                // it stands.
                if (lastpipe !=null)
                {
                    pipe = new Pipe();
                    pipe.ConvertFrom(lastpipe);
                }
                currentelem = pipe;
                // The current selection is read before AddNorms refills the list, and its text is
                // passed to AddNorms. SelectedItem must not be null at this point, or ToString
                // throws a NullReferenceException.
                string normboxtext = NormcomboBox.SelectedItem.ToString();
                AddNorms(normboxtext);
                // The norm combo is matched to the element. If the element's norm is already the
                // selected item, setNormAndAddMats is called directly. Otherwise the norm is made
                // the selection. In WinForms, assigning a different SelectedItem raises
                // SelectedIndexChanged for any handler attached to the combo.
                if (currentelem.NormName!=null && currentelem.NormName.Length>0 && NormcomboBox.Items.Contains(currentelem.NormName))
                {
                    if (NormcomboBox.SelectedItem!=null && NormcomboBox.SelectedItem.Equals(currentelem.NormName))
                    {
                        setNormAndAddMats();
                    }
                    else
                    {
                        NormcomboBox.SelectedItem = currentelem.NormName;
                    }
                }
                else
                {
                    // The element has no norm, or has one the refilled list does not contain, so
                    // it takes the combo's current selection as its norm.
                    currentelem.NormName = NormcomboBox.SelectedItem.ToString();
                    
                }
                // Materials are added only after the norm is settled. The material and type update
                // and the two unit conversions then read the element with its final norm.
                AddMatsToMatcombobox();
                changeMatandType();
                ConvertUnitsC11();
                ConvertUnitsCCOR();

                // If the pipe geometry panel is already shown, it is only rebound to the new
                // element. The return skips the panel swap, RelocatePanels, SavePanelsForLastElem
                // and the Dock step at the end of the method.
                if (panelGeom is PanelPipeGeom)
                {
                    pipegeomRebind();
                    return;
                }

                // Any other geometry panel is taken out of panelofpanels before the pipe panel
                // goes in.
                if (panelGeom != null)
                {
                    panelofpanels.Controls.Remove(panelGeom);
                }
                // pipegeom is created once and then kept. Later switches back to pipe reuse the
                // same panel object and only rebind it.
                if (pipegeom == null)
                {
                    pipegeom= new PanelPipeGeom(this);
                }
                pipegeom.Rebind();
                // setENpipe runs after Rebind, so it acts on a panel that is already bound to the
                // new element.
                pipegeom.setENpipe();

                panelGeom = pipegeom;
                // This is the (control, column, row) Add overload, so the panel goes to column 0,
                // row 5 of panelofpanels.
                panelofpanels.Controls.Add(panelGeom, 0, 5);
                // Places the panel 5 pixels below the bottom edge of panelParams.
                panelGeom.Location = new Point(14, panelParams.Bottom + 5);
                panelGeom.Name = "panelGeom";
                panelGeom.TabIndex = 40;
                panelGeom.BorderStyle = BorderStyle.FixedSingle;

                // The EN style is applied only for the en norm. Other norms leave the current
                // style in place in this branch.
                if (currentelem.Norm.Equals(Norms.en))
                {
                    setENStyle();
                }

                RelocatePanels();
            }


            //Отвод==================================================================================================
            else if (e.Detail.Contains(ResDetType.elbow))
            {
                // Elbow branch. It follows the pipe pattern: rebuild from lastbend, reconcile the
                // norm, then reuse the cached bendgeom.
                if (lastbend != null)
                {
                    bend = new Elbow();
                    bend.ConvertFrom(lastbend);
                }
                currentelem = bend;
                // AddNormEnb fills the norm list here instead of AddNorms. The previous selection
                // text is not passed in, unlike in the pipe branch.
                AddNormEnb();
                // The norm is reconciled the same way as in the pipe branch. Either it is set
                // directly when already selected, or it is assigned to the combo.
                if (currentelem.NormName != null && currentelem.NormName.Length > 0 && NormcomboBox.Items.Contains(currentelem.NormName))
                {
                    if (NormcomboBox.SelectedItem != null && NormcomboBox.SelectedItem.Equals(currentelem.NormName))
                    {
                        setNormAndAddMats();
                    }
                    else
                    {
                        NormcomboBox.SelectedItem = currentelem.NormName;
                    }
                }
                else
                {
                    // When nothing is selected, the third entry (index 2) is used. The list must
                    // then hold at least three items, or setting SelectedIndex throws
                    // ArgumentOutOfRangeException.
                    if (NormcomboBox.SelectedItem == null)
                    {
                        NormcomboBox.SelectedIndex = 2;
                    }
                    currentelem.NormName = NormcomboBox.SelectedItem.ToString();
                    
                }
                changeMatandType();
                // If a bend panel is already shown, it is only rebound and the method returns.
                // Like the pipe early exit, this skips SavePanelsForLastElem and the Dock step.
                if (panelGeom is PanelBendGeom)
                {
                    PanelBendGeom bendpanel = panelGeom as PanelBendGeom;
                    bendpanel.Rebind();
                    return;
                }
                // The tolerance panel is removed and the results header text switched. This
                // happens only when the bend panel was not already on screen.
                panelofpanels.Controls.Remove(panelToler);
                labelpiperes.Text = ResReport.resultsbendHead;

                if (panelGeom != null)
                {
                    panelofpanels.Controls.Remove(panelGeom);
                }
                // bendgeom is created on first use and kept, so later elbow switches reuse it.
                if (bendgeom == null)
                {
                    bendgeom = new PanelBendGeom(this);
                }
                bendgeom.Rebind();
                panelGeom = bendgeom;
                // AutoSize lets the bend panel grow to fit its own controls instead of keeping a
                // fixed size.
                panelGeom.AutoSize = true;
                panelofpanels.Controls.Add(panelGeom, 0, 5);
                panelGeom.Location = new Point(14, panelParams.Bottom + 5);
                panelGeom.Name = "panelGeom";
                panelGeom.TabIndex = 40;
                // Double buffering is enabled on the bend panel before the style and relocation
                // steps run.
                SetDoubleBuffered(panelGeom);




                // The bend panel has two style paths, en and en10. Any other norm keeps the
                // current style.
                if (currentelem.Norm.Equals(Norms.en))
                {
                    setENStyle();
                }
                else if (currentelem.Norm.Equals(Norms.en10))
                {
                    setEN10Style();
                }
                RelocatePanels();
            }

            //Переход==================================================================================
            else if (e.Detail.Contains(ResDetType.reducer))
            {
                // Reducer branch. It keeps an existing PanelRedGeom only for EN norms. Otherwise
                // it builds a plain Panel here, control by control.
                if (lasttaper != null)
                {
                    taper = new Reducer();
                    taper.ConvertFrom(lasttaper);
                }
                currentelem = taper;
                AddNormEnb();
                // The shown reducer panel is reused only when three things hold: the element has a
                // norm, isEN reports true, and a PanelRedGeom is present. In that case the DIN
                // state is pushed to the panel before Rebind. Unlike the other branches, the norm
                // combo is not reconciled on this path.
                if (currentelem.NormName != null && currentelem.isEN() && panelGeom is PanelRedGeom)
                {
                    PanelRedGeom cs = panelGeom as PanelRedGeom;
                    cs.setDinCheck(currentelem.Dinchecked);
                    cs.Rebind();
                }
                else
                {
                    // Inline build path. The old geometry panel is removed and a new bare Panel
                    // takes its place.
                    panelofpanels.Controls.Remove(panelGeom);
                    panelGeom = new Panel();
                    // The panel is parented to the form until the Controls.Add call near the end
                    // of this path moves it into panelofpanels.
                    panelGeom.Parent = this;

                    panelGeom.Location = new Point(14, panelParams.Bottom + 5);
                    panelGeom.BackColor = panelParams.BackColor;
                    panelGeom.Name = "panelGeom";
                    panelGeom.TabIndex = 40;
                    panelGeom.Tag = "//Геометрия перехода";

                    // One ToolTip instance serves both the alpha box and the L box.
                    ToolTip toolTip1 = new ToolTip();

                    // The jw label is created first because its width sets the column of the text
                    // boxes. Its Location is set later, once taperjw exists.
                    Label taperjwlabel = new Label();
                    panelGeom.Controls.Add(taperjwlabel);
                    taperjwlabel.Parent = panelGeom;
                    taperjwlabel.AutoSize = true;
                    taperjwlabel.Name = "taperjwlabel";
                    taperjwlabel.Size = new Size(156, 26);
                    taperjwlabel.TabIndex = 1014;
                    taperjwlabel.Text = ResReport.jw;

                    taperD = new TextBox();
                    panelGeom.Controls.Add(taperD);
                    taperD.Parent = panelGeom;
                    taperD.BackColor = Color.PeachPuff;
                    // The box column starts at 1.2 times the jw label's width, but never left of x
                    // = 320. For example, a 300-pixel label gives round(360) = 360. A 200-pixel
                    // label gives 240, so the column stays at 320.
                    taperD.Location = new Point(Math.Max((int)Math.Round(taperjwlabel.Width*1.2), 320), 29);
                    taperD.Name = "taperD";
                    taperD.Size = new Size(58, 20);
                    taperD.TabIndex = 41;
                    // Every box in this panel has a Tag of the same shape: a two-string array
                    // holding a short symbol and a longer name.
                    taperD.Tag = new string[] { "D", "Inner_Diameter" };
                    taperD.KeyDown += new KeyEventHandler(Enter_KeyDown);
                    taperD.TextChanged += new EventHandler(taperD_TCH);
                    // The binding is set after the handlers are attached. If the binding writes
                    // the Text, the TextChanged handler above runs.
                    RebindSourceToTB(taperD);

                    taperDmin = new TextBox();
                    panelGeom.Controls.Add(taperDmin);
                    taperDmin.Parent = panelGeom;
                    taperDmin.BackColor = Color.PeachPuff;
                    // Each following box keeps taperD's left edge and sits 2 pixels below the one
                    // before. With 20-pixel boxes starting at y = 29, the rows fall at 29, 51, 73,
                    // 95, 117 and 139.
                    taperDmin.Location = new Point(taperD.Left, taperD.Bottom + 2);
                    taperDmin.Name = "taperDmin";
                    taperDmin.Size = new Size(58, 20);
                    taperDmin.TabIndex = 42;
                    taperDmin.Tag = new string[] { "D0", "MinTaperDiameter" };
                    taperDmin.TextChanged += new EventHandler(pipeminD_TCH);
                    taperDmin.KeyDown += new KeyEventHandler(Enter_KeyDown);
                    RebindSourceToTB(taperDmin);

                    // taperS is held only in a local variable. taperD, taperDmin, taperalpha and
                    // taperL are assigned to fields and stay reachable after this method.
                    TextBox taperS = new TextBox();
                    panelGeom.Controls.Add(taperS);
                    taperS.Parent = panelGeom;
                    taperS.BackColor = Color.PeachPuff;
                    taperS.Location = new Point(taperD.Left, taperDmin.Bottom + 2);
                    taperS.Name = "taperS";
                    taperS.Size = new Size(58, 20);
                    taperS.TabIndex = 43;
                    taperS.Tag = new string[] { "T", "Main_Stoutness" };
                    taperS.KeyDown += new KeyEventHandler(Enter_KeyDown);
                    // The wall-thickness box reuses the pipe's Leave and TextChanged handlers.
                    // Dmin and jw below also use pipe handlers.
                    taperS.Leave += new EventHandler(pipeS_Leave);
                    taperS.TextChanged += new EventHandler(pipeS_TCH);
                    RebindSourceToTB(taperS);

                    taperalpha = new TextBox();
                    panelGeom.Controls.Add(taperalpha);
                    taperalpha.Parent = panelGeom;
                    taperalpha.BackColor = Color.PeachPuff;
                    taperalpha.Location = new Point(taperD.Left, taperS.Bottom + 2);
                    taperalpha.Name = "taperalpha";
                    taperalpha.Size = new Size(58, 20);
                    taperalpha.TabIndex = 44;
                    taperalpha.Tag = new string[] { "ALPHA", "Alpha" };
                    taperalpha.Leave += new EventHandler(taperalpha_Leave);
                    taperalpha.TextChanged += new EventHandler(taperalpha_TCH);
                    // Both alpha and L subscribe to ReadOnlyChanged, so the same handler sees
                    // read-only changes on either box.
                    taperalpha.ReadOnlyChanged += ReadOnlyChanged;
                    taperalpha.KeyDown += new KeyEventHandler(Enter_KeyDown);
                    RebindSourceToTB(taperalpha);
                    toolTip1.SetToolTip(taperalpha, ResReport.talphatool);

                    taperL = new TextBox();
                    panelGeom.Controls.Add(taperL);
                    taperL.Parent = panelGeom;
                    taperL.BackColor = Color.PeachPuff;
                    taperL.Location = new Point(taperD.Left, taperalpha.Bottom + 2);
                    taperL.Name = "taperL";
                    taperL.Size = new Size(58, 20);
                    taperL.TabIndex = 45;
                    taperL.Tag = new string[] { "L", "TLength" };
                    taperL.Leave += new EventHandler(taperl_Leave);
                    taperL.TextChanged += new EventHandler(taperl_TCH);
                    taperL.KeyDown += new KeyEventHandler(Enter_KeyDown);
                    taperL.ReadOnlyChanged += ReadOnlyChanged;
                    toolTip1.SetToolTip(taperL, ResReport.tLtool);
                    RebindSourceToTB(taperL);

                    TextBox taperjw = new TextBox();
                    panelGeom.Controls.Add(taperjw);
                    taperjw.Parent = panelGeom;
                    taperjw.BackColor = Color.PeachPuff;
                    taperjw.Location = new Point(taperD.Left, taperL.Bottom + 2);
                    taperjw.Name = "taperjw";
                    taperjw.Size = new Size(58, 20);
                    taperjw.TabIndex = 46;
                    taperjw.Tag = new string[] { "FI", "Long_weld_durability" };
                    taperjw.Leave += new EventHandler(pipejw_Leave);
                    taperjw.TextChanged += new EventHandler(pipejw_TCH);
                    taperjw.KeyDown += new KeyEventHandler(Enter_KeyDown);
                    RebindSourceToTB(taperjw);

                    // The jw button is a square whose side is taperjw's height minus 2. It sits 3
                    // pixels right of taperjw and 1 pixel below its top, so it lines up inside the
                    // row.
                    Button butonjw = new Button();
                    panelGeom.Controls.Add(butonjw);
                    butonjw.FlatStyle = FlatStyle.Standard;
                    butonjw.AutoSize = false;
                    butonjw.Name = "butonjw";
                    butonjw.BackgroundImage = Properties.Resources.mask;
                    butonjw.BackgroundImageLayout = ImageLayout.Stretch;
                    butonjw.Size = new Size(taperjw.Height - 2, taperjw.Height - 2);
                    butonjw.Location = new Point(taperjw.Right + 3, taperjw.Top + 1);
                    butonjw.TabStop = true;
                    butonjw.Tag = "skchecked";
                    butonjw.Text = string.Empty;
                    butonjw.UseVisualStyleBackColor = true;
                    butonjw.Click += new EventHandler(butonjw_Click);
                    butonjw.Anchor = AnchorStyles.Top | AnchorStyles.Left;

                    // Bold heading at the top-left corner of the panel, at (3, 3).
                    Label Geometrylabel = new Label();
                    panelGeom.Controls.Add(Geometrylabel);
                    Geometrylabel.Parent = panelGeom;
                    Geometrylabel.AutoSize = true;
                    Geometrylabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                    Geometrylabel.Location = new System.Drawing.Point(3, 3);
                    Geometrylabel.Name = "Geometrylabel";
                    Geometrylabel.Size = new System.Drawing.Size(81, 15);
                    Geometrylabel.TabIndex = 1012;
                    Geometrylabel.Text = ResReport.redgeom;

                    // taperDlabel is a field and has a TextChanged handler. It is the only row
                    // label here with one.
                    taperDlabel = new Label();
                    panelGeom.Controls.Add(taperDlabel);
                    taperDlabel.Parent = panelGeom;
                    taperDlabel.AutoSize = true;
                    taperDlabel.Location = new Point(11, taperD.Top);
                    taperDlabel.Name = "label7";
                    taperDlabel.Size = new Size(101, 13);
                    taperDlabel.TabIndex = 1013;
                    taperDlabel.Text = ResReport.D;
                    taperDlabel.UseMnemonic = false;
                    taperDlabel.TextChanged += TaperDlabel_TextChanged;
                    

                    // Symbol labels sit left of their boxes at fixed offsets: 36 for D, 46 for D0,
                    // 48 for φw, 68 for alpha, 32 for s and 33 for L. Unit labels start at each
                    // box's right edge.
                    Dsymbol = new Label();
                    panelGeom.Controls.Add(Dsymbol);
                    Dsymbol.Parent = panelGeom;
                    Dsymbol.AutoSize = true;
                    Dsymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                    Dsymbol.Size = new System.Drawing.Size(26, 15);
                    Dsymbol.Location = new System.Drawing.Point(taperD.Left - 36, taperD.Top);
                    Dsymbol.Name = "Dsymbol";
                    Dsymbol.TabIndex = 1022;
                    Dsymbol.Text = "D =";
                    Label Dunits = new Label();
                    panelGeom.Controls.Add(Dunits);
                    Dunits.Parent = panelGeom;
                    Dunits.AutoSize = true;
                    Dunits.Font = new System.Drawing.Font("Microsoft Sans Serif",
                        9F, System.Drawing.FontStyle.Regular,
                        System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                    Dunits.Location = new Point(taperD.Right, taperD.Top);
                    Dunits.Name = "Dunits";
                    Dunits.Size = new System.Drawing.Size(25, 15);
                    Dunits.TabIndex = 1012;
                    Dunits.Text = ResReport.lengthunit;

                    // The D0 row label is placed at x = 11 and aligned with the top of taperDmin.
                    taperDminlabel = new Label();
                    panelGeom.Controls.Add(taperDminlabel);
                    taperDminlabel.Parent = panelGeom;
                    taperDminlabel.AutoSize = true;
                    taperDminlabel.Location = new Point(11, taperDmin.Top);
                    taperDminlabel.Name = "Dminlabel";
                    taperDminlabel.Size = new Size(101, 13);
                    taperDminlabel.TabIndex = 1013;
                    taperDminlabel.Text = ResReport.D0;
                    taperDminlabel.UseMnemonic = false;

                    Dminsymbol = new Label();
                    panelGeom.Controls.Add(Dminsymbol);
                    Dminsymbol.Parent = panelGeom;
                    Dminsymbol.AutoSize = true;
                    Dminsymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                    Dminsymbol.Size = new System.Drawing.Size(26, 15);
                    Dminsymbol.Location = new System.Drawing.Point(taperDmin.Left - 46, taperDmin.Top);
                    Dminsymbol.Name = "Dminsymbol";
                    Dminsymbol.TabIndex = 1022;
                    Dminsymbol.Text = "D0 =";
                    Label Dminunits = new Label();
                    panelGeom.Controls.Add(Dminunits);
                    Dminunits.Parent = panelGeom;
                    Dminunits.AutoSize = true;
                    Dminunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                    Dminunits.Location = new Point(taperDmin.Right, taperDmin.Top);
                    Dminunits.Name = "Dminunits";
                    Dminunits.Size = new System.Drawing.Size(25, 15);
                    Dminunits.TabIndex = 1012;
                    Dminunits.Text = ResReport.lengthunit;

                    // The jw label is moved now, because taperjw's row position was not known when
                    // the label was created.
                    taperjwlabel.Location = new Point(11, taperjw.Top);

                    Label taperjwsymbol = new Label();
                    panelGeom.Controls.Add(taperjwsymbol);
                    taperjwsymbol.Parent = panelGeom;
                    taperjwsymbol.AutoSize = true;
                    taperjwsymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                    taperjwsymbol.Name = "jwsymbol";
                    taperjwsymbol.Size = new System.Drawing.Size(29, 15);
                    taperjwsymbol.Location = new System.Drawing.Point(taperjw.Left - 48, taperjw.Top);
                    taperjwsymbol.TabIndex = 1015;
                    taperjwsymbol.Text = "φw =";

                    // The remaining row labels also sit at x = 11, on the top of their box.
                    Label alphalabel = new Label();
                    panelGeom.Controls.Add(alphalabel);
                    alphalabel.Parent = panelGeom;
                    alphalabel.AutoSize = true;
                    alphalabel.Location = new Point(11, taperalpha.Top);
                    alphalabel.Name = "taperalphalabel";
                    alphalabel.Size = new Size(156, 26);
                    alphalabel.TabIndex = 1014;
                    alphalabel.Text = ResReport.alpha;

                    Label alphasymbol = new Label();
                    panelGeom.Controls.Add(alphasymbol);
                    alphasymbol.Parent = panelGeom;
                    alphasymbol.AutoSize = true;
                    alphasymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                    alphasymbol.Name = "alphasymbol";
                    alphasymbol.Size = new System.Drawing.Size(29, 15);
                    alphasymbol.Location = new System.Drawing.Point(taperalpha.Left - 68, taperalpha.Top);
                    alphasymbol.TabIndex = 1015;
                    alphasymbol.Text = "alpha =";

                    Label alphaunits = new Label();
                    panelGeom.Controls.Add(alphaunits);
                    alphaunits.Parent = panelGeom;
                    alphaunits.Location = new Point(taperalpha.Right, taperalpha.Top);
                    alphaunits.Name = "alphaunits ";
                    alphaunits.TabIndex = 1019;
                    alphaunits.AutoSize = true;
                    alphaunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                    alphaunits.Size = new System.Drawing.Size(25, 15);
                    alphaunits.TabIndex = 1012;
                    alphaunits.Text = ResReport.angleunit;

                    Label taperSlabel = new Label();
                    panelGeom.Controls.Add(taperSlabel);
                    taperSlabel.Parent = panelGeom;
                    taperSlabel.AutoSize = true;
                    taperSlabel.Location = new Point(11, taperS.Top);
                    taperSlabel.Name = "taperSlabel";
                    taperSlabel.Size = new Size(91, 13);
                    taperSlabel.TabIndex = 1018;
                    taperSlabel.Text = ResReport.S;

                    Label Sunits = new Label();
                    panelGeom.Controls.Add(Sunits);
                    Sunits.Parent = panelGeom;
                    Sunits.Location = new Point(taperS.Right, taperS.Top);
                    Sunits.Name = "Sunits";
                    Sunits.TabIndex = 1019;
                    Sunits.AutoSize = true;
                    Sunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                    Sunits.Size = new System.Drawing.Size(25, 15);
                    Sunits.TabIndex = 1012;
                    Sunits.Text = ResReport.lengthunit;

                    Label Ssymbol = new Label();
                    panelGeom.Controls.Add(Ssymbol);
                    Ssymbol.Parent = panelGeom;
                    Ssymbol.AutoSize = true;
                    Ssymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                    Ssymbol.Location = new System.Drawing.Point(taperS.Left - 32, taperS.Top);
                    Ssymbol.Name = "Ssymbol";
                    Ssymbol.Size = new System.Drawing.Size(25, 15);
                    Ssymbol.TabIndex = 1023;
                    Ssymbol.Text = "s =";

                    Label taperLlabel = new Label();
                    panelGeom.Controls.Add(taperSlabel);
                    taperLlabel.Parent = panelGeom;
                    taperLlabel.AutoSize = true;
                    taperLlabel.Location = new Point(11, taperL.Top);
                    taperLlabel.Name = "taperLlabel";
                    taperLlabel.Size = new Size(91, 13);
                    taperLlabel.TabIndex = 1018;
                    taperLlabel.Text = ResReport.L;

                    Label Lunits = new Label();
                    panelGeom.Controls.Add(Lunits);
                    Lunits.Parent = panelGeom;
                    Lunits.Location = new Point(taperL.Right, taperL.Top);
                    Lunits.Name = "Lunits";
                    Lunits.TabIndex = 1019;
                    Lunits.AutoSize = true;
                    Lunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                    Lunits.Size = new System.Drawing.Size(25, 15);
                    Lunits.TabIndex = 1012;
                    Lunits.Text = ResReport.lengthunit;

                    Label Lsymbol = new Label();
                    panelGeom.Controls.Add(Lsymbol);
                    Lsymbol.Parent = panelGeom;
                    Lsymbol.AutoSize = true;
                    Lsymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                    // The L symbol uses taperLlabel.Top. That value was set to taperL.Top above,
                    // so the symbol lines up with the L row.
                    Lsymbol.Location = new System.Drawing.Point(taperL.Left - 33, taperLlabel.Top);
                    Lsymbol.Name = "Lsymbol";
                    Lsymbol.Size = new System.Drawing.Size(25, 15);
                    Lsymbol.TabIndex = 1023;
                    Lsymbol.Text = "L =";

                    //butonDinCheckBox
                    butonDIn = new CheckBox();
                    // butonDIn is a field. It is a check box drawn as a 23-pixel image button,
                    // placed 5 pixels left of the "D =" symbol and 2 pixels above it.
                    butonDIn.Parent = panelGeom;
                    panelGeom.Controls.Add(butonDIn);
                    butonDIn.FlatStyle = FlatStyle.Standard;
                    butonDIn.Appearance = Appearance.Button;
                    butonDIn.AutoSize = false;
                    butonDIn.Image = Properties.Resources.Din;
                    butonDIn.Margin = new Padding(1);
                    butonDIn.Name = "checkboxDIn";
                    butonDIn.Size = new Size(23, 23);
                    butonDIn.Location = new Point(Dsymbol.Left - butonDIn.Width - 5, Dsymbol.Top - 2);
                    butonDIn.Text = String.Empty;

                    butonDIn.UseVisualStyleBackColor = true;
                    // The check box has both a CheckedChanged handler and a Click handler.
                    // Changing Checked in code raises CheckedChanged but not Click.
                    butonDIn.CheckedChanged += new EventHandler(ButonDIn_CheckedChanged);
                    butonDIn.TabIndex = 46;
                    butonDIn.Margin = new Padding(2);
                    butonDIn.Click += ButonDIn_Click;
                    // The check box is bound before its state is matched to the element's
                    // Dinchecked flag.
                    RebindSourceToChckB(butonDIn);
                    // If the box already shows Dinchecked, assigning Checked would raise no event,
                    // so the handler is called directly with a null sender. Otherwise assigning
                    // Checked raises CheckedChanged. Either way the handler runs once at this
                    // point.
                    if (butonDIn.Checked == currentelem.Dinchecked)
                    {
                        ButonDIn_CheckedChanged(null, EventArgs.Empty);
                    }
                    else
                    {
                        butonDIn.Checked = currentelem.Dinchecked;
                    }
                    //taperPic
                    PictureBox taperPic = new PictureBox();
                    panelGeom.Controls.Add(taperPic);
                    taperPic.Parent = panelGeom;
                    taperPic.BorderStyle = BorderStyle.None;
                    taperPic.Image = Properties.Resources.taper3;
                    // Starts 15 pixels right of the D0 units label, 10 pixels from the top.
                    taperPic.Location = new Point(Dminunits.Right +15, 10);
                    taperPic.Name = "taperPic";
                    taperPic.Size = new Size((int)Math.Round(taperjw.Bottom*1.2,0), taperjw.Bottom);
                    taperPic.SizeMode = PictureBoxSizeMode.StretchImage;
                    taperPic.TabIndex = 1021;
                    taperPic.TabStop = false;

                    // The finished panel goes to column 0, row 5 of panelofpanels, which also
                    // moves it from the form into panelofpanels.
                    panelofpanels.Controls.Add(panelGeom, 0, 5);
                    // The norm combo is reconciled only after the panel's controls exist. When the
                    // norm is already selected, nothing further happens on this path.
                    if (currentelem.NormName != null && currentelem.NormName.Length > 0 && NormcomboBox.Items.Contains(currentelem.NormName))
                    {
                        if (NormcomboBox.SelectedItem != null && NormcomboBox.SelectedItem.Equals(currentelem.NormName))
                        {
                            
                        }
                        else
                        {
                            NormcomboBox.SelectedItem = currentelem.NormName;
                        }
                    }
                    else
                    {
                        // Same fallback as the elbow branch: the third entry is chosen when
                        // nothing is selected.
                        if (NormcomboBox.SelectedItem == null)
                        {
                            NormcomboBox.SelectedIndex = 2;
                        }
                        currentelem.NormName = NormcomboBox.SelectedItem.ToString();
                        // On the build path, the EN style is applied only when the element had no
                        // usable norm and took one from the combo.
                        if (currentelem.isEN())
                        {
                            setENStyle();
                        }
                            
                    }
                }
                // Both reducer paths reach this point. Compared with the pipe branch, the reducer
                // adds the C12 unit conversion.
                changeMatandType();
                ConvertUnitsC11();
                ConvertUnitsCCOR();
                ConvertUnitsC12();
                // The border and AutoSize are set for whichever panel the reducer branch kept or
                // built.
                panelGeom.BorderStyle = BorderStyle.FixedSingle;
                panelGeom.AutoSize = true;
                RelocatePanels();
            }

            //Неизвестный элемент КС==================================================================================
            else if (e.Detail.Contains(ResDetType.unkn))
            {
                // Unknown-element branch. Its geometry panel only holds a heading and a prompt
                // label.
                if (lastunknown != null)
                {
                    unknown = new Unknownelem();
                    unknown.ConvertFrom(lastunknown);
                }
                currentelem = unknown;
                AddNormEnb();
                if (currentelem.NormName != null && currentelem.NormName.Length > 0 &&
                    NormcomboBox.Items.Contains(currentelem.NormName))
                {
                    if (NormcomboBox.SelectedItem != null && NormcomboBox.SelectedItem.Equals(currentelem.NormName))
                    {
                        setNormAndAddMats();
                    }
                    else
                    {
                        NormcomboBox.SelectedItem = currentelem.NormName;
                    }
                }
                else
                {
                    if (NormcomboBox.SelectedItem == null)
                    {
                        NormcomboBox.SelectedIndex = 2;
                    }

                    // A missing or unknown norm falls back to the combo's selection, or to its
                    // third entry when nothing is selected.
                    currentelem.NormName = NormcomboBox.SelectedItem.ToString();
                    if (currentelem.isEN())
                    {
                        setENStyle();
                    }
                }

                changeMatandType();
                // The branch and pad material combos are reset to their first entry. Each must
                // hold at least one item, or setting SelectedIndex throws
                // ArgumentOutOfRangeException.
                BranchMatcomboBox.SelectedIndex = 0;
                PadMatcomboBox.SelectedIndex = 0;
                // A new placeholder panel replaces the old one. It has a fixed size of 609 × 54,
                // and AutoSize is not set.
                panelofpanels.Controls.Remove(panelGeom);
                panelGeom = new Panel();
                panelGeom.Parent = this;
                panelofpanels.Controls.Add(panelGeom, 0, 5);
                panelGeom.Location = new Point(14, panelParams.Bottom + 5);
                panelGeom.Name = "panelGeom";
                panelGeom.TabIndex = 40;
                panelGeom.Size = new Size(609, 54);
                panelGeom.Tag = "//Геометрия отвода";
                panelGeom.BorderStyle = BorderStyle.FixedSingle;

                Label Geometrylabel = new Label();
                panelGeom.Controls.Add(Geometrylabel);
                Geometrylabel.Parent = panelGeom;
                Geometrylabel.AutoSize = true;
                Geometrylabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
                Geometrylabel.Location = new Point(3, 3);
                Geometrylabel.Name = "Geometrylabel";
                Geometrylabel.Size = new Size(81, 15);
                Geometrylabel.TabIndex = 1012;
                Geometrylabel.Text = ResReport.geom;

                Label askforchoosedetail = new Label();
                panelGeom.Controls.Add(askforchoosedetail);
                askforchoosedetail.Parent = panelGeom;
                askforchoosedetail.AutoSize = true;
                askforchoosedetail.Location = new Point(12, 28);
                askforchoosedetail.Name = "askforchoosedetail";
                askforchoosedetail.TabIndex = 1030;
                askforchoosedetail.Text = ResReport.unknow;

                RelocatePanels();



                

            }

            //Тройник=====================================================================================
            else if (e.Detail.Contains(ResDetType.tee))
            {
                // Tee branch. It keeps whatever geometry panel is already shown and rebinds the
                // shared boxes.
                if (lasttee !=null)
                {
                    tee = new Tee();
                    tee.ConvertFrom(lasttee);
                }
                currentelem = tee;
                AddNormEnb();

                if (currentelem.NormName != null && currentelem.NormName.Length > 0 && NormcomboBox.Items.Contains(currentelem.NormName))
                {
                    if (NormcomboBox.SelectedItem != null && NormcomboBox.SelectedItem.Equals(currentelem.NormName))
                    {
                        setNormAndAddMats();
                    }
                    else
                    {
                        NormcomboBox.SelectedItem = currentelem.NormName;
                    }
                }
                else
                {
                    // Fallback for a missing norm. The combo's selection is used, or its third
                    // entry when nothing is selected.
                    if (NormcomboBox.SelectedItem == null)
                    {
                        NormcomboBox.SelectedIndex = 2;
                    }
                    currentelem.NormName = NormcomboBox.SelectedItem.ToString();
                    if (currentelem.isEN())
                    {
                        setENStyle();
                    }
                    // This path picks one of three styles: en, en10, or setRDStyle for any other
                    // norm. It is the only branch in this method that calls setRDStyle.
                    if (currentelem.Norm.Equals(Norms.en))
                    {
                        setENStyle();
                    }
                    else if (currentelem.Norm.Equals(Norms.en10))
                    {
                        setEN10Style();
                    }
                    else
                    {
                        setRDStyle();
                    }
                }

                // The tee keeps the geometry panel that is already shown. The two shared boxes
                // and the tee panel are rebound to the new element.
                changeMatandType();
                // textBoxCS11 and CCORSbox are rebound one at a time, so they follow the new
                // currentelem.
                RebindSourceToTB(textBoxCS11);
                RebindSourceToTB(CCORSbox);
                ldndtee();
                RelocatePanels();
            }
            //Донышко
            else if (e.Detail.Contains(ResDetType.end))
            {
                // End branch. Unlike pipe and elbow, it builds a new PanelEndGeom on every switch
                // instead of caching one.
                if (lastend != null)
                {
                    end = new End();
                    end.ConvertFrom(lastend);
                }
                currentelem = end;
                AddNormEnb();
                if (currentelem.NormName != null && currentelem.NormName.Length > 0 &&
                    NormcomboBox.Items.Contains(currentelem.NormName))
                {
                    if (NormcomboBox.SelectedItem != null && NormcomboBox.SelectedItem.Equals(currentelem.NormName))
                    {
                        setNormAndAddMats();
                    }
                    else
                    {
                        NormcomboBox.SelectedItem = currentelem.NormName;
                    }
                }
                else
                {
                    // The norm fallback is the same as in the other branches: the combo's
                    // selection, or its third entry when nothing is selected.
                    if (NormcomboBox.SelectedItem == null)
                    {
                        NormcomboBox.SelectedIndex = 2;
                    }
                    currentelem.NormName = NormcomboBox.SelectedItem.ToString();
                    if (currentelem.isEN())
                    {
                        setENStyle();
                    }


                }

                changeMatandType();
                // Both the tolerance panel and the current geometry panel are removed before the
                // end panel is added.
                panelofpanels.Controls.Remove(panelToler);
                panelofpanels.Controls.Remove(panelGeom);

                panelGeom = new PanelEndGeom(this);
                panelGeom.Parent = this;
                // SetEType is called on the PanelEndGeom type, not on the new instance, and
                // receives the element's End_type.
                PanelEndGeom.SetEType(currentelem.End_type);

                panelGeom.Location = new Point(14, panelParams.Bottom + 5);
                panelGeom.Name = "panelGeom";
                panelGeom.TabIndex = 40;
                panelGeom.Tag = "//Геометрия донышка";
                panelGeom.BorderStyle = BorderStyle.FixedSingle;
                // Unlike the other branches, the end panel is placed in row 6 of panelofpanels.
                panelofpanels.Controls.Add(panelGeom, 0, 6);
                // The end panel is docked to fill its cell right after it is added.
                panelGeom.Dock = DockStyle.Fill;
                if (currentelem.Norm.Equals(Norms.en))
                {
                    setENStyle();
                }
                
                RelocatePanels();

                
                

            }

            // Every path that did not return early reaches this point. The geometry panel is then
            // docked to fill its cell, using whichever panel the branch left in panelGeom.
            SavePanelsForLastElem();
            panelGeom.Dock = DockStyle.Fill;
        }

    }
}
