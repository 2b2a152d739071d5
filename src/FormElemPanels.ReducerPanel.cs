/*
 * Builds the geometry input panel for a reducer under the RD-style layout, or swaps in a
 * PanelRedGeom for EN, and keeps the current element's reducer settings in step with the inputs.
 * setPanelRedRD replaces panelGeom with a hand-built Panel and lays out text boxes for the
 * diameters, wall thickness, angle, length and weld factor. Each box gets a two-string Tag, its
 * event handlers and a RebindSourceToTB call. ButonDIn_CheckedChanged switches the two diameter
 * boxes between inner and outer mode by changing their tags, labels and Leave handlers, then
 * rebinds them. The remaining members choose a style per norm, add or remove norm entries in
 * NormcomboBox by element type, and pick a weld factor through a norm-specific dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace Elements
{
    public partial class FormElemPanels : Form
    {
        private void TaperDlabel_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs on every toggle of butonDIn, whether by user or code, and once directly from
        /// setPanelRedRD. In both branches each Leave handler is removed before it is added.
        /// Removing a delegate that is not attached does nothing in C#, so repeated toggles never
        /// attach a handler twice. Re-adding PipeD_rd_Leave after the mode handler keeps it last in
        /// the invocation order.
        /// </summary>
        private void ButonDIn_CheckedChanged(object sender, EventArgs e)
        {
            // Results are cleared on both branches, before any field changes.
            ClearResults();
            if (butonDIn.Checked)
            {
                // Inner-diameter mode: the tags become D and D0 and the long labels come from
                // ResReport.
                butonDIn.Image = Properties.Resources.Din;
                taperD.Tag = new string[] { "D", "Inner_Diameter" };
                taperDmin.Tag = new string[] { "D0", "MinTaperDiameter" };
                Dminsymbol.Text = "D0 =";
                Dsymbol.Text = "D =";
                taperDlabel.Text = ResReport.D;
                taperDminlabel.Text = ResReport.D0;
                taperDmin.Leave -= pipeminDA_Leave;
                taperDmin.Leave -= PipeD_rd_Leave;
                taperDmin.Leave += pipeminD_Leave;
                taperDmin.Leave += PipeD_rd_Leave;
                taperD.Leave -= pipeDa_Leave;
                taperD.Leave -= PipeD_rd_Leave;
                taperD.Leave += taperD_Leave;
                taperD.Leave += PipeD_rd_Leave;
            }
            else
            {
                // Outer-diameter mode: the tags become DA and DA0, and the long labels use fixed
                // texts instead of ResReport entries.
                butonDIn.Image = Properties.Resources.Dout;
                Dminsymbol.Text = "Da0= ";
                Dsymbol.Text = "Da= ";
                taperD.Tag = new string[] { "DA", "Main_Diameter" };
                taperDmin.Tag = new string[] { "DA0", "MainTaperDiameter" };
                taperDmin.Leave -= pipeminD_Leave;
                taperDmin.Leave -= PipeD_rd_Leave;
                taperDmin.Leave += pipeminDA_Leave;
                taperDmin.Leave += PipeD_rd_Leave;
                taperDlabel.Text = "Больший наружный диаметр";
                taperDminlabel.Text = "Меньший наружный диаметр";
                taperD.Leave -= taperD_Leave;
                taperD.Leave -= PipeD_rd_Leave;
                taperD.Leave += pipeDa_Leave;
                taperD.Leave += PipeD_rd_Leave;
            }
            // Both boxes are rebound only after their tags and handlers have been switched.
            RebindSourceToTB(taperD);
            RebindSourceToTB(taperDmin);
        }

        /// <summary>
        /// For a CheckBox, CheckedChanged is raised before Click, so Checked already holds the new
        /// state here. Assigning Checked from code raises CheckedChanged but not Click, so
        /// currentelem.Dinchecked is written only from user clicks.
        /// </summary>
        private void ButonDIn_Click(object sender, EventArgs e)
        {
            currentelem.Dinchecked = butonDIn.Checked;
            ResetAlphaOrL();
        }
        

        /// <summary>
        /// Rebuilds panelGeom from scratch. It drops the old panel from panelofpanels, creates a
        /// label and inputs for each quantity, wires handlers and bindings, and puts the new panel
        /// back into the same table cell. Fields such as taperD, taperDmin, taperalpha, taperL,
        /// butonDIn and the symbol labels are reassigned, so other handlers that use them see the
        /// new controls. Locals such as taperS and taperjw are reachable only through the panel's
        /// Controls.
        /// </summary>
        private void setPanelRedRD()
        {
            panelofpanels.Controls.Remove(panelGeom);
            panelGeom = new Panel();

            panelGeom.Parent = this;
            panelGeom.Location = new Point(14, panelParams.Bottom + 5);
            panelGeom.BackColor = panelParams.BackColor;
            panelGeom.Name = "panelGeom";
            panelGeom.TabIndex = 40;
            panelGeom.Tag = "//Геометрия перехода";
            ToolTip toolTipGeom = new ToolTip();

            // This label is created first because its width sets the input column's x position.
            // Its vertical position is set later, once taperjw has been placed.
            Label taperjwlabel = new Label();
            panelGeom.Controls.Add(taperjwlabel);
            taperjwlabel.Parent = panelGeom;
            taperjwlabel.AutoSize = true;
            taperjwlabel.Name = "taperjwlabel";
            taperjwlabel.Size = new System.Drawing.Size(156, 26);
            taperjwlabel.TabIndex = 1014;
            taperjwlabel.Text = ResReport.jw;

            taperD = new TextBox();
            panelGeom.Controls.Add(taperD);
            taperD.Parent = panelGeom;
            taperD.BackColor = Color.PeachPuff;
            // The input column starts at 1.2 times the label width, but never left of x = 320. For
            // example, a 300 px label gives round(360) = 360, while a 200 px label gives 240,
            // which is raised to 320.
            taperD.Location = new Point(Math.Max((int)Math.Round(taperjwlabel.Width * 1.2), 320), 29);
            taperD.Name = "taperD";
            taperD.Size = new Size(58, 20);
            taperD.TabIndex = 41;
            taperD.Tag = new string[] { "D", "Inner_Diameter" };
            taperD.KeyDown += Enter_KeyDown;
            taperD.TextChanged += taperD_TCH;

            taperDmin = new TextBox();
            panelGeom.Controls.Add(taperDmin);
            taperDmin.Parent = panelGeom;
            taperDmin.BackColor = Color.PeachPuff;
            // Each later box sits 2 px below the bottom of the one above it, in the same column as
            // taperD.
            taperDmin.Location = new Point(taperD.Left, taperD.Bottom + 2);
            taperDmin.Name = "taperDmin";
            taperDmin.Size = new Size(58, 20);
            taperDmin.TabIndex = 42;
            taperDmin.Tag = new string[] { "D0", "MinTaperDiameter" };
            taperDmin.TextChanged += pipeminD_TCH;
            taperDmin.KeyDown += Enter_KeyDown;

            TextBox taperS = new TextBox();
            panelGeom.Controls.Add(taperS);
            taperS.Parent = panelGeom;
            taperS.BackColor = Color.PeachPuff;
            taperS.Location = new Point(taperD.Left, taperDmin.Bottom + 2);
            taperS.Name = "taperS";
            taperS.Size = new Size(58, 20);
            taperS.TabIndex = 43;
            taperS.Tag = new string[] { "T", "Main_Stoutness" };
            taperS.KeyDown += Enter_KeyDown;
            taperS.Leave += pipeS_Leave;
            taperS.TextChanged += pipeS_TCH;
            // The rebind runs after the handlers are attached, and the same order is used for the
            // other boxes.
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
            taperalpha.Leave += taperalpha_Leave;

            taperalpha.TextChanged += taperalpha_TCH;
            // Only taperalpha and taperL subscribe to ReadOnlyChanged.
            taperalpha.ReadOnlyChanged += ReadOnlyChanged;
            taperalpha.KeyDown += Enter_KeyDown;
            RebindSourceToTB(taperalpha);

            toolTipGeom.SetToolTip(taperalpha, ResReport.talphatool);
            taperL = new TextBox();
            panelGeom.Controls.Add(taperL);
            taperL.Parent = panelGeom;
            taperL.BackColor = Color.PeachPuff;
            taperL.Location = new Point(taperD.Left, taperalpha.Bottom + 2);
            taperL.Name = "taperL";
            taperL.Size = new Size(58, 20);
            taperL.TabIndex = 45;
            taperL.Tag = new string[] { "L", "TLength" };
            taperL.Leave += taperl_Leave;
           
            taperL.TextChanged += taperl_TCH;
            taperL.KeyDown += Enter_KeyDown;
            taperL.ReadOnlyChanged += ReadOnlyChanged;
            toolTipGeom.SetToolTip(taperL, ResReport.tLtool);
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
            taperjw.Leave += pipejw_Leave;
            taperjw.TextChanged += pipejw_TCH;
            taperjw.KeyDown += Enter_KeyDown;
            RebindSourceToTB(taperjw);
            Button butonjw = new Button();
            butonjw.FlatStyle = FlatStyle.Standard;
            
            butonjw.AutoSize = false;
            butonjw.Name = "butonjw";
            
            butonjw.BackgroundImage = Properties.Resources.mask;
            butonjw.BackgroundImageLayout = ImageLayout.Stretch;
            // Square button 2 px smaller than the text box height, placed 3 px right of the box
            // and 1 px below its top.
            butonjw.Size = new Size(taperjw.Height - 2, taperjw.Height - 2);
            butonjw.Location = new System.Drawing.Point(taperjw.Right + 3, taperjw.Top + 1);
            panelGeom.Controls.Add(butonjw);
            butonjw.TabStop = true;
            // Unlike the text boxes, this button's Tag is a plain string, not a two-string array.
            butonjw.Tag = "skchecked";
            butonjw.Text = string.Empty;
            butonjw.UseVisualStyleBackColor = true;
            butonjw.Click += butonjw_Click;
            butonjw.Anchor = AnchorStyles.Top | AnchorStyles.Left;


            Label Geometrylabel = new Label();
            panelGeom.Controls.Add(Geometrylabel);
            Geometrylabel.Parent = panelGeom;
            Geometrylabel.AutoSize = true;
            Geometrylabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            Geometrylabel.Location = new Point(3, 3);
            Geometrylabel.Name = "Geometrylabel";
            Geometrylabel.Size = new Size(81, 15);
            Geometrylabel.TabIndex = 1012;
            Geometrylabel.Text = ResReport.redgeom;

            taperDlabel = new Label();
            panelGeom.Controls.Add(taperDlabel);
            taperDlabel.Parent = panelGeom;
            taperDlabel.AutoSize = true;

            // Each long label starts at x = 11 and shares its box's Top, so label and box line up
            // row by row.
            taperDlabel.Location = new Point(11, taperD.Top);
            taperDlabel.Name = "label7";
            taperDlabel.Size = new Size(101, 13);
            taperDlabel.TabIndex = 1013;
            taperDlabel.Text = ResReport.D;
            taperDlabel.UseMnemonic = false;

            Dsymbol = new Label();
            panelGeom.Controls.Add(Dsymbol);
            Dsymbol.Parent = panelGeom;
            Dsymbol.AutoSize = true;
            Dsymbol.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            Dsymbol.Size = new Size(26, 15);
            // The symbol labels sit a fixed distance left of the input column, and the gap grows
            // with the symbol's text: 32 for s, 33 for L, 36 for D, 46 for D0, 48 for φw and 68
            // for alpha.
            Dsymbol.Location = new Point(taperD.Left - 36, taperD.Top);
            Dsymbol.Name = "Dsymbol";

            Dsymbol.TabIndex = 1022;
            Dsymbol.Text = "D =";

            Label Dunits = new Label();
            panelGeom.Controls.Add(Dunits);
            Dunits.Parent = panelGeom;
            Dunits.AutoSize = true;
            Dunits.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            // Unit labels start exactly at the box's right edge.
            Dunits.Location = new Point(taperD.Right, taperD.Top);
            Dunits.Name = "Dunits";
            Dunits.Size = new Size(25, 15);
            Dunits.TabIndex = 1012;
            Dunits.Text = ResReport.lengthunit;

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
            Dminsymbol.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            Dminsymbol.Size = new Size(26, 15);
            Dminsymbol.Location = new Point(taperDmin.Left - 46, taperDmin.Top);
            Dminsymbol.Name = "Dminsymbol";

            Dminsymbol.TabIndex = 1022;
            Dminsymbol.Text = "D0 =";

            Label Dminunits = new Label();
            panelGeom.Controls.Add(Dminunits);
            Dminunits.Parent = panelGeom;
            Dminunits.AutoSize = true;
            Dminunits.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            Dminunits.Location = new Point(taperDmin.Right, taperDmin.Top);
            Dminunits.Name = "Dminunits";
            Dminunits.Size = new Size(25, 15);
            Dminunits.TabIndex = 1012;
            Dminunits.Text = ResReport.lengthunit;

            // taperjw now exists, so the label first created for measuring can be moved onto its
            // row.
            taperjwlabel.Location = new Point(11, taperjw.Top);
            Label jwsymbol = new Label();
            panelGeom.Controls.Add(jwsymbol);
            jwsymbol.Parent = panelGeom;
            jwsymbol.AutoSize = true;
            jwsymbol.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            jwsymbol.Name = "jwsymbol";
            jwsymbol.Size = new Size(29, 15);
            jwsymbol.Location = new Point(taperjw.Left - 48, taperjw.Top);

            jwsymbol.TabIndex = 1015;
            jwsymbol.Text = "φw =";

            Label taperalphalabel = new Label();
            panelGeom.Controls.Add(taperalphalabel);
            taperalphalabel.Parent = panelGeom;
            taperalphalabel.AutoSize = true;

            taperalphalabel.Location = new Point(11, taperalpha.Top);
            taperalphalabel.Name = "taperalphalabel";
            taperalphalabel.Size = new Size(156, 26);
            taperalphalabel.TabIndex = 1014;
            taperalphalabel.Text = ResReport.alpha;

            Label alphasymbol = new Label();
            panelGeom.Controls.Add(alphasymbol);
            alphasymbol.Parent = panelGeom;
            alphasymbol.AutoSize = true;
            alphasymbol.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            alphasymbol.Name = "alphasymbol";
            alphasymbol.Size = new Size(29, 15);
            alphasymbol.Location = new Point(taperalpha.Left - 68, taperalpha.Top);

            alphasymbol.TabIndex = 1015;
            alphasymbol.Text = "alpha =";

            Label alphaunits = new Label();
            panelGeom.Controls.Add(alphaunits);
            alphaunits.Parent = panelGeom;
            alphaunits.Location = new Point(taperalpha.Right, taperalpha.Top);
            alphaunits.Name = "alphaunits ";
            alphaunits.TabIndex = 1019;
            alphaunits.AutoSize = true;
            alphaunits.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            alphaunits.Size = new Size(25, 15);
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
            Sunits.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            Sunits.Size = new Size(25, 15);
            Sunits.TabIndex = 1012;
            Sunits.Text = ResReport.lengthunit;

            Label Ssymbol = new Label();
            panelGeom.Controls.Add(Ssymbol);
            Ssymbol.Parent = panelGeom;
            Ssymbol.AutoSize = true;
            Ssymbol.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            Ssymbol.Location = new Point(taperS.Left - 32, taperS.Top);
            Ssymbol.Name = "Ssymbol";
            Ssymbol.Size = new Size(25, 15);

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
            Lunits.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            Lunits.Size = new Size(25, 15);
            Lunits.TabIndex = 1012;
            Lunits.Text = ResReport.lengthunit;

            Label Lsymbol = new Label();
            panelGeom.Controls.Add(Lsymbol);
            Lsymbol.Parent = panelGeom;
            Lsymbol.AutoSize = true;
            Lsymbol.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            // taperLlabel.Top was set from taperL.Top, so this matches the L row.
            Lsymbol.Location = new Point(taperL.Left - 33, taperLlabel.Top);
            Lsymbol.Name = "Lsymbol";
            Lsymbol.Size = new Size(25, 15);

            Lsymbol.TabIndex = 1023;
            Lsymbol.Text = "L =";

            butonDIn = new CheckBox();
            butonDIn.Parent = panelGeom;
            panelGeom.Controls.Add(butonDIn);
            butonDIn.FlatStyle = FlatStyle.Standard;
            butonDIn.Appearance = Appearance.Button;
            butonDIn.AutoSize = false;
            butonDIn.Image = Properties.Resources.Din;
            butonDIn.Margin = new Padding(1);
            butonDIn.Name = "checkboxDIn";
            butonDIn.Size = new System.Drawing.Size(23, 23);
            // The toggle sits 5 px left of the "D =" symbol and 2 px higher, so the 23 px button
            // is roughly centred on the row.
            butonDIn.Location = new Point(Dsymbol.Left - butonDIn.Width - 5, Dsymbol.Top - 2);

            butonDIn.Text = string.Empty;
            butonDIn.UseVisualStyleBackColor = true;
            // CheckedChanged is attached before the checked state is synced below, so that sync
            // applies the matching mode.
            butonDIn.CheckedChanged += ButonDIn_CheckedChanged;
            butonDIn.TabIndex = 46;
            butonDIn.Margin = new Padding(2);
            butonDIn.Click += ButonDIn_Click;
            RebindSourceToChckB(butonDIn);
            // Setting Checked to the value it already holds raises no CheckedChanged. When the
            // states already match, the handler is called directly; otherwise the assignment
            // raises it. In both cases the mode tags, labels and Leave handlers are applied once,
            // matching currentelem.Dinchecked.
            if (butonDIn.Checked == currentelem.Dinchecked)
            {
                ButonDIn_CheckedChanged(null, EventArgs.Empty);
            }
            else
            {
                butonDIn.Checked = currentelem.Dinchecked;
            }
            RebindSourceToTB(taperD);
            RebindSourceToTB(taperDmin);

            PictureBox taperPic = new PictureBox();
            panelGeom.Controls.Add(taperPic);
            taperPic.Parent = panelGeom;
            taperPic.BorderStyle = BorderStyle.None;
            taperPic.Image = Properties.Resources.taper3;
            taperPic.Location = new Point(Dminunits.Right + 15, 10);
            taperPic.Name = "taperPic";
            // The picture is as tall as the bottom of the weld-factor row and 1.2 times as wide.
            // For example, a bottom of 170 gives a 204 x 170 image, placed 15 px right of the D0
            // units label.
            taperPic.Size = new Size((int)Math.Round(taperjw.Bottom * 1.2, 0), taperjw.Bottom);
            taperPic.SizeMode = PictureBoxSizeMode.StretchImage;
            taperPic.TabIndex = 1021;
            taperPic.TabStop = false;

            // The panel goes back into column 0, row 5 of panelofpanels, the cell the removed
            // panel held. AutoSize and Dock are set after it has been added.
            panelofpanels.Controls.Add(panelGeom, 0, 5);
            panelGeom.BorderStyle = BorderStyle.FixedSingle;
            panelGeom.AutoSize = true;
            panelGeom.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Replaces panelGeom with a PanelRedGeom built for this form, but only when the current
        /// panel is not one already. An existing PanelRedGeom is left untouched, with its controls
        /// and state.
        /// </summary>
        private void setPanelRedEn()
        {
            if (panelGeom is PanelRedGeom)
            {

            }
            else
            {
                // The old panel is removed before the new one is created, so the table cell at
                // column 0, row 5 is free for it.
                panelofpanels.Controls.Remove(panelGeom);
                this.panelGeom = new PanelRedGeom(this);
                panelGeom.Parent = this;
                panelGeom.Location = new Point(14, panelParams.Bottom + 5);
                panelGeom.Name = "panelGeom";
                panelGeom.TabIndex = 40;
                panelGeom.Tag = "//Геометрия перехода";
                panelGeom.BorderStyle = BorderStyle.FixedSingle;
                panelofpanels.Controls.Add(panelGeom, 0, 5);
                panelGeom.Dock = DockStyle.Fill;
            }
        }

        private void PipeD_rd_Leave(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// The checks are separate ifs and each norm value matches at most one of them. pnae and
        /// pnae2021 both get the RD style, en10 gets the EN10 style and en gets the EN style. Any
        /// other norm, rd included, calls no style method here.
        /// </summary>
        private void setNormStyle()
        {
            
                if (currentelem.Norm.Equals(Norms.pnae )|| currentelem.Norm.Equals(Norms.pnae2021))
                {
                    setRDStyle();
                }
                if (currentelem.Norm.Equals(Norms.en10))
                {
                setEN10Style();
                }
                if (currentelem.Norm.Equals(Norms.en))
                {
                    setENStyle();
                }
            
        }

        
        /// <summary>
        /// Keeps NormcomboBox in line with the element type. The enb entry is present only for an
        /// Elbow, and the en10 entry only for a Tee. The Contains checks stop an entry from being
        /// added twice when this runs again for the same element type.
        /// </summary>
        private void AddNormEnb()
        {
            if (currentelem is Elbow)
            {
                if (!NormcomboBox.Items.Contains(enb))
                {
                    NormcomboBox.Items.Add(enb);
                }
            }
            else
            {
                if (NormcomboBox.Items.Contains(enb))
                {
                    NormcomboBox.Items.Remove(enb);
                }
            }
                    if (currentelem is Tee)
            {
                if (!NormcomboBox.Items.Contains(en10))
                {
                    NormcomboBox.Items.Add(en10);
                }
            }
            else
            {
                if (NormcomboBox.Items.Contains(en10))
                {
                    NormcomboBox.Items.Remove(en10);
                }
            }
        }

        /// <summary>
        /// The dialog's value is written back only when it is positive; otherwise chooseFi returns
        /// the current value, so the property keeps it.
        /// </summary>
        private void butonjw_Click(object sender, EventArgs e)
        {
            currentelem.Long_weld_durability = chooseFi(currentelem.Long_weld_durability);
        }
        /// <summary>
        /// Shows the weld-factor dialog that matches the element's norm and returns its jwset when
        /// that is greater than zero. Otherwise it returns fi unchanged. For example, with fi = 0.9
        /// and a dialog closed with jwset = 0, the result is 0.9. Norms other than en, pnae,
        /// pnae2021 and rd return fi without showing any dialog. Each dialog is disposed by its
        /// using block after being read.
        /// </summary>
        internal double chooseFi (double fi)
        {
            if (currentelem.Norm == Norms.en)
            {   using (FormjwEN formj = new FormjwEN())
                {
                    // ShowDialog blocks until the form closes, so jwset is read only after the
                    // user has finished.
                    formj.ShowDialog();
                    if (formj.jwset > 0)
                    {
                        return formj.jwset;
                    }
                    else
                    {
                        return fi;
                    }
                }
            }
            else if (currentelem.Norm == Norms.pnae || currentelem.Norm == Norms.pnae2021)
            {
                using (FormjwPNAE formj = new FormjwPNAE())
                {
                    formj.ShowDialog();
                    if (formj.jwset > 0)
                    {
                        return formj.jwset;
                    }
                    else
                    {
                        return fi;
                    }
                }
            }
            else if (currentelem.Norm == Norms.rd)
            {
                using (FormjwRD formj = new FormjwRD())
                {
                    formj.ShowDialog();
                    if (formj.jwset > 0)
                    {
                        return formj.jwset;
                    }
                    else
                    {
                        return fi;
                    }
                }
            }
            else
            {
                return fi;
            }
        }
        
        /// <summary>
        /// Rebinds the pipe geometry panel. This is only valid while panelGeom holds a
        /// PanelPipeGeom, since the cast result is used directly.
        /// </summary>
        internal void pipegeomRebind()
        {
            PanelPipeGeom a = panelGeom as PanelPipeGeom;
            a.Rebind();
        }

        /// <summary>
        /// Same rule as pipegeomRebind, but for a PanelBendGeom.
        /// </summary>
        internal void bendgeomRebind()
        {
            PanelBendGeom a = panelGeom as PanelBendGeom;
            a.Rebind();

        }

        /// <summary>
        /// Copies the clicked checkbox's state into currentelem.sk0checked. The box is taken from
        /// sender, so any CheckBox wired to this handler updates the same flag.
        /// </summary>
        private void ButonSk0_Click(object sender, EventArgs e)
        {
            CheckBox button = sender as CheckBox;
            currentelem.sk0checked = button.Checked;
        }

        /// <summary>
        /// Same pattern as ButonSk0_Click, but it writes currentelem.skchecked.
        /// </summary>
        private void ButonSK_Click(object sender, EventArgs e)
        {
            CheckBox button = sender as CheckBox;
            currentelem.skchecked = button.Checked;
        }

        /// <summary>
        /// box.SelectedItem must not be null here, because ToString is called on it. The box and
        /// str are then passed on to SetStress.
        /// </summary>
        private void SetMat(ComboBox box, string mat, double str)
        {
            mat = box.SelectedItem.ToString();
            SetStress(box, str);
        }
    }
}
