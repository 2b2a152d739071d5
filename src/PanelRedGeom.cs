/*
 * Builds a table panel of input boxes for a part made of a cylindrical and a conical section: two
 * diameters, two wall thicknesses, two lengths, a weld factor and an angle, with a picture in the
 * last column. Each box has its Leave, TextChanged and KeyDown events wired to the owning
 * FormElemPanels, which is also asked to rebind the box to its data source. The butonDIn toggle
 * switches both diameter boxes between outer-diameter and inner-diameter meaning by swapping their
 * tags, captions, Leave handlers and the picture, and then rebinding them. Leaving a diameter box
 * runs CalcAlphaOrLength, which asks the parent form to compute either the angle or the cone
 * length. Which of the two is computed depends on which box is read-only or empty, and the parent
 * form sets that through the Block and Unblock methods.
 */
using System.Drawing;
using System.Windows.Forms;
using Elements.Properties;

namespace Elements
{
    internal class PanelRedGeom : TableLayoutPanel
    {
        /// <summary>
        /// Thickness boxes for the cylindrical part (row 3) and the conical part (row 4). Their
        /// TextChanged events share the parent's pipeS_TCH handler.
        /// </summary>
        private TextBox pipeS, coneS;
        private Label pipeSlabel,coneSlabel;
        /// <summary>
        /// Larger and smaller diameter boxes (rows 1 and 2). What they mean depends on butonDIn,
        /// and their Leave handlers are swapped when it toggles.
        /// </summary>
        private TextBox pipeD, pipeD0;
        private Label Dsymbol, D0symbol;
        private TextBox alpha;
        private Label alphalabel;
        private TextBox pipeL1, coneL2;
        private Label  L1label, L2label;
        private Label pipeDlabel, pipeD0label;
        private TextBox jw;
        private Label jwsymbol;
        /// <summary>
        /// Picture in column 5 that spans every row. Its image follows the butonDIn state.
        /// </summary>
        private PictureBox pipePic;
        /// <summary>
        /// The owning form, taken from Parent in the constructor. Nearly every handler and every
        /// rebind goes through it, so the panel cannot work without it.
        /// </summary>
        private FormElemPanels parentform;
        /// <summary>
        /// Toggle drawn as a button. When checked, the diameter boxes hold inner diameters (D, D0);
        /// when unchecked, outer diameters (Da, Da0).
        /// </summary>
        private CheckBox butonDIn;
        private Button butonjw;
        /// <summary>
        /// The panel sets its own Parent before building anything, because CreatePanel and the
        /// create methods read parentform.currentelem and subscribe parent handlers, so parentform
        /// must already be set.
        /// </summary>
        internal PanelRedGeom(FormElemPanels that)
        {
            Parent = that;
            parentform = Parent as FormElemPanels;

            // Double buffering with user paint reduces flicker when the many child controls
            // redraw.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            CreatePanel();

            // This assignment runs after CreatePanel, so it replaces the Single border style set
            // there and the panel ends up with no cell borders.
            CellBorderStyle = TableLayoutPanelCellBorderStyle.None;

        }
        /// <summary>
        /// Assigning Checked raises CheckedChanged when the value differs, which swaps tags,
        /// captions, handlers and the image. It does not raise Click, so currentelem.Dinchecked is
        /// not written and no recalculation runs.
        /// </summary>
        internal void setDinCheck(bool din)
        {
            butonDIn.Checked = din;
        }
        /// <summary>
        /// Re-links every input box and the toggle to the parent form's data source, for example
        /// after the current element changes. The list must cover every box that the create methods
        /// bind.
        /// </summary>
        internal void Rebind()
        {
            parentform.RebindSourceToTB(pipeD);
            parentform.RebindSourceToTB(pipeD0);
            parentform.RebindSourceToTB(jw);
            parentform.RebindSourceToTB(pipeL1);
            parentform.RebindSourceToTB(coneL2);           
            parentform.RebindSourceToTB(pipeS);
            parentform.RebindSourceToTB(coneS);
            parentform.RebindSourceToTB(alpha);
            parentform.RebindSourceToChckB(butonDIn);
        }
       
        /// <summary>
        /// Column layout: 0 holds captions, 1 holds the toggle, 2 holds symbols such as "e1 =", 3
        /// holds input boxes, 4 holds units or the weld button, and 5 holds the picture. The rows
        /// run from 0 (the heading) to 8 (alpha).
        /// </summary>
        private void CreatePanel()
        {
            Margin = new Padding(2);
            Tag = "//Геометрия перехода";

            BackColor = SystemColors.ButtonHighlight;
            ColumnCount = 6;
            ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            // RowCount is 10 while only five row styles are added, and the controls occupy rows 0
            // to 8. The rows without an explicit style use the table's default sizing.
            RowCount = 10;
            RowStyles.Add(new RowStyle());
            RowStyles.Add(new RowStyle());
            RowStyles.Add(new RowStyle());
            RowStyles.Add(new RowStyle());
            RowStyles.Add(new RowStyle());
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowOnly;
            CellBorderStyle= TableLayoutPanelCellBorderStyle.Single;
            
            Label Geometrylabel = new Label()
            {
                Parent = this,
                AutoSize = true,
                Anchor = AnchorStyles.Left,
                Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204))),
                Name = "Geometrylabel",
                Size = new Size(81, 15),
                TabIndex = 1012,
                Text = ResReport.Geometrylabel
            };
            Controls.Add(Geometrylabel, 0, 0);
            // createLargeD must run first because it creates butonDIn, and createLessD reads
            // butonDIn.Checked to choose the initial tag, caption and Leave handler of the
            // smaller-diameter box.
            createLargeD();
            createLessD();
            createS();
            createConeS();
            createL1fields();
            createL2fields();
            createjwfields();
            createalpha();

            // The initial image follows butonDIn's current state, the same as the diameter
            // captions. It is corrected again when Checked is assigned below.
            pipePic = new PictureBox()
            {
                Parent = this,
                BorderStyle = BorderStyle.None,
                Image = butonDIn.Checked ? Resources.reduserInnEN : Resources.reduserEN, 

                Anchor = AnchorStyles.Bottom,
                Name = "reduserEND",
                SizeMode = PictureBoxSizeMode.StretchImage,
                TabIndex = 1021,
                TabStop = false
            };
            // The picture is made square, with a side equal to the vertical distance from the
            // heading label to the alpha box. For example, Tops of 3 and 203 give a 200 by 200
            // picture. This needs alpha to exist, so createalpha must come before this line.
            var size = alpha.Top - Geometrylabel.Top;
            pipePic.Size = new Size(size, size);
            pipePic.Margin = new Padding(5);
            // Spanning 10 rows keeps the picture beside all of the input rows in column 5.
            SetRowSpan(pipePic, 10);
            Controls.Add(pipePic, 5, 0);
            // This assignment comes after pipePic and the D0 controls exist, because a change of
            // value raises ButonDIn_CheckedChanged, which uses them and calls ClearResults. If the
            // element's state matches the current one, no event is raised and the states chosen by
            // the create methods stay in place.
            butonDIn.Checked = parentform.currentelem.IsDinchecked();
             
            // The loop runs last, so it replaces every margin set earlier with 2, including the 5
            // given to pipePic.
            foreach (Control c in Controls)
            {
                c.Margin = new Padding(2);
            }
           
           
        }

        /// <summary>
        /// Angle row (row 8). Its ReadOnlyChanged is forwarded to the parent, and CalcAlphaOrLength
        /// reads its ReadOnly and length to decide what to compute.
        /// </summary>
        private void createalpha()
        {
            alpha = new TextBox()
            {
                BackColor = Color.PeachPuff,
                Name = "taperalpha",
                Size = new Size(58, 20),
                TabIndex = 49,
                Tag = new[] { "ALPHA", "Alpha" }
            };
            // The parent's handlers are subscribed before the rebind, so any text set by the
            // binding already goes through taperalpha_TCH.
            alpha.Leave += parentform.taperalpha_Leave;
            alpha.TextChanged += parentform.taperalpha_TCH;
            alpha.ReadOnlyChanged += parentform.ReadOnlyChanged;
            alpha.KeyDown += parentform.Enter_KeyDown;
            parentform.RebindSourceToTB(alpha);

            Controls.Add(alpha, 3, 8);
            Label taperalphalabel = new Label()
            {
                AutoSize = true,
                Name = "taperalphalabel",
                Text = ResReport.alpha
            };
            Controls.Add(taperalphalabel, 0, 8);
            Label alphasymbol = new Label()
            {
                AutoSize = true,
                Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204))),
                Name = "alphasymbol",
                Text = "alpha ="
            };
            Controls.Add(alphasymbol, 2, 8);
            Label alphaunits = new Label()
            {
                Name = "alphaunits ",
                AutoSize = true,
                Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204))),
                Text = ResReport.angleunit
            };
            Controls.Add(alphaunits, 4, 8);
        }

        /// <summary>
        /// Conical-part thickness row (row 4). It has its own Leave handler but shares pipeS_TCH
        /// with the cylindrical thickness box.
        /// </summary>
        private void createConeS()
        {
            Label pipeSunits = new Label()
            {
                Parent = this,
                Anchor = AnchorStyles.Left,
                Name = "coneSunits",
                AutoSize = true,
                Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204))),
                Size = new Size(25, 15),
                TabIndex = 1012,
                Text = ResReport.lengthunit
            };
            Controls.Add(pipeSunits, 4, 4);

            coneS = new TextBox()
            {
                Parent = this,
                Anchor = AnchorStyles.Left,
                BackColor = Color.PeachPuff,
                Name = "coneS",
                TabIndex = 43,
                Size = new Size(58, 20),
                Tag = new[] { "TC", "Cone_Stoutness" }
            };
            coneS.Leave += parentform.coneS_Leave;
            coneS.TextChanged += parentform.pipeS_TCH;
            parentform.RebindSourceToTB(coneS);
            coneS.KeyDown += parentform.Enter_KeyDown;
            Controls.Add(coneS, 3, 4);
            Label coneSsymbol = new Label()
            {
                Parent = this,
                Anchor = AnchorStyles.Right,
                AutoSize = true,
                Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204))),
                Name = "coneSsymbol",
                TabIndex = 1023,
                Text = "e2 ="
            };
            Controls.Add(coneSsymbol, 2, 4);
            coneSlabel = new Label()
            {
                Parent = this,
                Anchor = AnchorStyles.Left,
                AutoSize = true,
                Name = "coneSlabel",
                Size = new Size(91, 13),
                TabIndex = 1018,
                Text = "Толщина конической части"
            };
            Controls.Add(coneSlabel, 0, 4);
        }

        /// <summary>
        /// Cylindrical-part thickness row (row 3). Its Tag pair is the same kind of name pair given
        /// to every input box here.
        /// </summary>
        private void createS()
        {
            pipeS = new TextBox()
            {
                Parent = this,
                Anchor = AnchorStyles.Left,
                BackColor = Color.PeachPuff,
                Name = "pipeS",
                TabIndex = 43,
                Size = new Size(58, 20),
                Tag = new[] { "T", "Main_Stoutness" }
            };
            pipeS.Leave += parentform.pipeS_Leave;
            pipeS.TextChanged += parentform.pipeS_TCH;
            parentform.RebindSourceToTB(pipeS);
            pipeS.KeyDown += parentform.Enter_KeyDown;
            Controls.Add(pipeS, 3, 3);
            Label Sunits = new Label()
            {
                Parent = this,
                Anchor = AnchorStyles.Left,
                Name = "Sunits",
                AutoSize = true,
                Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204))),
                Size = new Size(25, 15),
                TabIndex = 1012,
                Text = ResReport.lengthunit
            };
            Controls.Add(Sunits, 4, 3);
            pipeSlabel = new Label()
            {
                Parent = this,
                Anchor = AnchorStyles.Left,
                AutoSize = true,
                Name = "pipeSlabel",
                Size = new Size(91, 13),
                TabIndex = 1018,
                Text = "Толщина цилиндр. части"
            };
            Controls.Add(pipeSlabel, 0, 3);
            Label Ssymbol = new Label()
            {
                Parent = this,
                Anchor = AnchorStyles.Right,
                AutoSize = true,
                Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204))),
                Name = "Ssymbol",
                TabIndex = 1023,
                Text = "e1 ="
            };
            Controls.Add(Ssymbol, 2, 3);
        }

        /// <summary>
        /// Builds the larger-diameter row (row 1) and the butonDIn toggle in column 1. The initial
        /// tag, caption, symbol and Leave handler all follow the toggle's Checked state at this
        /// point.
        /// </summary>
        private void createLargeD()
        {			
			butonDIn = new CheckBox()
            {
                Anchor = AnchorStyles.None,
                FlatStyle = FlatStyle.Standard,
				Appearance = Appearance.Button,
                AutoSize = false,
				Image = Resources.Dout,
                Name = "checkboxDIn",
                Size = new Size(23, 23),
                Text = string.Empty,
                UseVisualStyleBackColor = true,
				TabIndex = 46,
                Margin=new Padding(2),
			};
			// CheckedChanged fires for every change of state, including assignments from code.
			// Click fires only for user clicks and records the state on the element.
			butonDIn.CheckedChanged += ButonDIn_CheckedChanged;
			butonDIn.Click += ButonDIn_Click;
            // The toggle is bound here, before pipeD's properties are chosen from its Checked
            // value below.
            parentform.RebindSourceToChckB(butonDIn);
            Controls.Add(butonDIn, 1, 1);
            pipeDlabel = new Label()
            {
                Parent = this,
                Anchor = AnchorStyles.Left,
                Name = "label7",
                AutoSize = true,
                Size = new Size(101, 13),
                TabIndex = 1013,
                UseMnemonic = false,
                Text = butonDIn.Checked ? ResReport.D :"Больший наружный диаметр"
            };
            Controls.Add(pipeDlabel, 0, 1);            
            // The anchor set in the initializer is replaced here, so the toggle sits against the
            // right edge of its cell, next to the symbol column.
            butonDIn.Anchor=AnchorStyles.Right;
            Dsymbol = new Label()
            {
                Parent = this,
                Anchor = AnchorStyles.Right,
                AutoSize = true,
                Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204))),
                Name = "Dsymbol",
                Size = new Size(26, 15),
                TabIndex = 1022,
                Text = butonDIn.Checked ? "D =" : "Da ="
            };
            Controls.Add(Dsymbol, 2, 1);
            pipeD = new TextBox()
            {
                Parent = this,
                Anchor = AnchorStyles.Left,
                BackColor = Color.PeachPuff,
                Name = "pipeD",
                TabIndex = 42,
                Size = new Size(58, 20),
                Tag = butonDIn.Checked ? new[] { "D", "Inner_Diameter" } : new[] { "DA", "Main_Diameter" }
            };
            pipeD.TextChanged += pipeD_TCH;
            // Only one of the two parent Leave handlers is attached here, chosen by the current
            // mode. ButonDIn_CheckedChanged later swaps it for the other one.
            pipeD.Leave += butonDIn.Checked ? parentform.taperD_Leave : (System.EventHandler)parentform.pipeDa_Leave;
            // CalcAlphaOrLength is subscribed after the parent's Leave handler, and multicast
            // delegates run in subscription order. The parent therefore processes the diameter
            // before the angle or length is recalculated.
            pipeD.Leave += CalcAlphaOrLength;
            pipeD.KeyDown += parentform.Enter_KeyDown;
            parentform.RebindSourceToTB(pipeD);
            Controls.Add(pipeD, 3, 1);
            Label Dunits = new Label()
            {
                Parent = this,
                Anchor = AnchorStyles.Left,
                AutoSize = true,
                Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204))),
                Name = "Dunits",
                TabIndex = 1012,
                Text = ResReport.lengthunit
            };
            Controls.Add(Dunits, 4, 1);
        }

        /// <summary>
        /// Chooses one dependent quantity to recompute, giving alpha priority. If alpha is
        /// read-only or empty, it calls calcAlpha. Otherwise, if coneL2 is read-only or empty, it
        /// calls calcTLength. If both hold values and both are editable, it does nothing. For
        /// example, alpha "15" with coneL2 empty calls calcTLength, and both empty calls only
        /// calcAlpha.
        /// </summary>
        void CalcAlphaOrLength(object sender, System.EventArgs e)
        {
            if (alpha.ReadOnly || alpha.TextLength == 0)
            {
                parentform.calcAlpha();
            }
            else if (coneL2.ReadOnly || coneL2.TextLength == 0)
            {
                parentform.calcTLength();
            }
        }

        /// <summary>
        /// By the time Click is raised, CheckBox has already toggled Checked, so the element
        /// receives the new state. The recalculation then uses the diameters as the new mode reads
        /// them.
        /// </summary>
        void ButonDIn_Click(object sender, System.EventArgs e)
		{	
			parentform.currentelem.Dinchecked = butonDIn.Checked;
            CalcAlphaOrLength(null, System.EventArgs.Empty);
        }

		/// <summary>
		/// Results are cleared first because a mode change alters what both diameters mean. In each
		/// branch, the old parent handler and CalcAlphaOrLength are removed and then added again in
		/// order. Removing a handler that is not subscribed does nothing. Adding them in this order
		/// keeps each handler subscribed once, with the parent handler ahead of the recalculation.
		/// </summary>
		void ButonDIn_CheckedChanged(object sender, System.EventArgs e)
		{
            parentform.ClearResults();
            if (butonDIn.Checked)
			{				
				butonDIn.Image = Resources.Din;
                pipePic.Image =  Resources.reduserInnEN;
                // The tags change before the rebind at the end of this method, so the rebinding
                // sees the new name pairs for both boxes.
                pipeD.Tag = new[]{"D","Inner_Diameter"};
				D0symbol.Text = "D0 =";
                pipeD0.Tag = new[]{"D0","MinTaperDiameter"};
                pipeD0.Leave -= parentform.pipeminDA_Leave;
                pipeD0.Leave -= CalcAlphaOrLength;
                pipeD0.Leave += parentform.pipeminD_Leave;
                pipeD0.Leave += CalcAlphaOrLength;
                pipeD.Leave -= parentform.pipeDa_Leave;
                pipeD.Leave -= CalcAlphaOrLength;
                pipeD.Leave += parentform.taperD_Leave;
                pipeD.Leave += CalcAlphaOrLength;
                pipeDlabel.Text = ResReport.D;
                pipeD0label.Text = ResReport.D0;
                Dsymbol.Text = "D =";
            }
			else
			{
				butonDIn.Image= Resources.Dout;
                pipePic.Image = Resources.reduserEN;
                pipeD.Tag = new[]{"DA","Main_Diameter"};
				D0symbol.Text = "Da0 =";
                pipeD0.Tag = new[]{"DA0","MainTaperDiameter"};
                pipeD0.Leave -= parentform.pipeminD_Leave;
                pipeD0.Leave -= CalcAlphaOrLength;
                pipeD0.Leave += parentform.pipeminDA_Leave;
                pipeD0.Leave += CalcAlphaOrLength;
                pipeDlabel.Text = "Больший наружный диаметр";
                pipeD0label.Text = "Меньший наружный диаметр";
                pipeD.Leave -= parentform.taperD_Leave;
                pipeD.Leave -= CalcAlphaOrLength;
                pipeD.Leave += parentform.pipeDa_Leave;
                pipeD.Leave += CalcAlphaOrLength;
                Dsymbol.Text = "Da =";
            }
            // Both diameter boxes are rebound in either branch, so they show the values that
            // belong to the newly selected mode.
            parentform.RebindSourceToTB(pipeD);
            parentform.RebindSourceToTB(pipeD0);
		}

		/// <summary>
		/// Builds the smaller-diameter row (row 2). Like createLargeD, it picks the tag, symbol,
		/// caption and Leave handler from butonDIn, so it must run after the toggle exists.
		/// </summary>
		private void createLessD()
        {
            pipeD0 = new TextBox()
            {
                Parent = this,
                Anchor = AnchorStyles.Left,
                BackColor = Color.PeachPuff,
                Name = "pipeD0",
                TabIndex = 42,
                Size = new Size(58, 20),
                Tag = butonDIn.Checked ? new[] { "D0", "MinTaperDiameter" } : new[] { "DA0", "MainTaperDiameter" }
            };
            pipeD0.TextChanged += pipeD0_TCH;
            // As with pipeD, the parent's Leave handler comes before CalcAlphaOrLength, and the
            // same order is restored when the mode toggles.
            pipeD0.Leave += butonDIn.Checked ? parentform.pipeminD_Leave : (System.EventHandler)parentform.pipeminDA_Leave;
            pipeD0.Leave += CalcAlphaOrLength;
            pipeD0.KeyDown += parentform.Enter_KeyDown;
            Controls.Add(pipeD0, 3, 2);
            D0symbol = new Label()
            {
                Parent = this,
                Anchor = AnchorStyles.Right,
                AutoSize = true,
                Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204))),
                Name = "D0symbol",
                Size = new Size(26, 15),
                TabIndex = 1022,
				Text = butonDIn.Checked ? "D0 ="  : "Da0 =",
			};
            Controls.Add(D0symbol, 2, 2);
            pipeD0label = new Label()
            {
                Parent = this,
                Anchor = AnchorStyles.Left,
                Name = "label7",
                AutoSize = true,
                Size = new Size(101, 13),
                TabIndex = 1013,
                UseMnemonic = false,
                Text = butonDIn.Checked ? ResReport.D0:"Меньший наружный диаметр"
            };
            Controls.Add(pipeD0label, 0, 2);
            parentform.RebindSourceToTB(pipeD0);
            Label D0units = new Label()
            {
                Parent = this,
                Anchor = AnchorStyles.Left,
                AutoSize = true,
                Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204))),
                Name = "Dunits",
                TabIndex = 1012,
                Text = ResReport.lengthunit
            };
            Controls.Add(D0units, 4, 2);
        }

        /// <summary>
        /// Weld-factor row (row 7). The caption spans columns 0 and 1 because this row has no
        /// toggle, and the button sits in the units column, where a unit label would otherwise go.
        /// </summary>
        private void createjwfields()
        {
            jw = new TextBox()
            {
                Parent = this,
                Anchor = AnchorStyles.Left,
                BackColor = Color.PeachPuff,
                Name = "jw",
                TabIndex = 47,
                Size = new Size(58, 20),
                Tag = new[] { "FI", "Long_weld_durability" }
            };
            jw.Leave += parentform.pipejw_Leave;
            jw.TextChanged += parentform.pipejw_TCH;
            parentform.RebindSourceToTB(jw);
            jw.KeyDown += parentform.Enter_KeyDown;
            Controls.Add(jw, 3, 7);
            Label pipejwlabel = new Label()
            {
                Parent = this,
                Anchor = AnchorStyles.Left,
                AutoSize = true,
                Name = "pipejwlabel",
                Size = new Size(156, 26),
                TabIndex = 1014,
                Text = ResReport.jw
            };
            SetColumnSpan(pipejwlabel, 2);
            Controls.Add(pipejwlabel, 0, 7);
            jwsymbol = new Label()
            {
                Parent = this,
                Anchor = AnchorStyles.Right,
                AutoSize = true,
                Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204))),
                Name = "jwsymbol",
                TabIndex = 1015,
                Text = "z ="
            };
            Controls.Add(jwsymbol, 2, 7);
            // Small button that opens a dialog for picking the weld factor. Its Tag holds a plain
            // string rather than the name pair used by the input boxes.
            butonjw = new Button() {                
                Anchor = AnchorStyles.None,
                FlatStyle = FlatStyle.Standard,
                AutoSize = false,
				Size = new Size(23, 23),                
                Name = "butonjw",
                BackgroundImage = Properties.Resources.mask,
				BackgroundImageLayout=ImageLayout.Stretch,
                TabStop=true,
                Tag = "skchecked",
                Text = string.Empty,
                UseVisualStyleBackColor = true,
                TabIndex = 45,
            };
            Controls.Add(butonjw, 4, 7);
            butonjw.Click += butonjw_Click;
        }

        /// <summary>
        /// Cylinder length row (row 5). Its TextChanged also goes to the shared pipeS_TCH handler.
        /// </summary>
        private void createL1fields()
        {
            pipeL1 = new TextBox()
            {
                Parent = this,
                Anchor = AnchorStyles.Left,
                BackColor = Color.PeachPuff,
                Name = "pipeL1",
                TabIndex = 43,
                Size = new Size(58, 20),
                Tag = new[] { "L1", "Cylinder_Length" }
            };
            pipeL1.Leave += parentform.Cleng_Leave;
            pipeL1.TextChanged += parentform.pipeS_TCH;
            Controls.Add(pipeL1, 3, 5);
            
            parentform.RebindSourceToTB(pipeL1);
            pipeL1.KeyDown += parentform.Enter_KeyDown; ;
            Label L1label = new Label()
            {
                AutoSize = true,
                Name = "L1label",
                Size = new Size(91, 13),
                TabIndex = 1018,
                Text = "Длина цилиндр. части"
            };
            Controls.Add(L1label, 0, 5);
            Label L1units = new Label()
            {
                Name = "L1units",
                AutoSize = true,
                Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204))),
                Size = new Size(25, 15),
                TabIndex = 1012,
                Text = ResReport.lengthunit
            };
            Controls.Add(L1units, 4, 5);
            Label L1symbol = new Label()
            {
                AutoSize = true,
                Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204))),
                Name = "L1symbol",
                Size = new Size(25, 15),
                TabIndex = 1023,
                Text = "L1 ="
            };
            Controls.Add(L1symbol, 2, 5);

        }

        /// <summary>
        /// Reports the current diameter mode, where true means the diameters are inner (D, D0).
        /// </summary>
        internal bool isInnerDchecked()
        {
            return butonDIn.Checked;
        }

        /// <summary>
        /// Cone length row (row 6). Like alpha, it forwards ReadOnlyChanged, and CalcAlphaOrLength
        /// reads its ReadOnly and length.
        /// </summary>
        private void createL2fields()
        {
            coneL2 = new TextBox()
            {
                Parent = this,
                BackColor = Color.PeachPuff,
                Name = "coneL2",
                TabIndex = 45,
                Size = new Size(58, 20),
                Tag = new[] { "L2", "TLength" }
            };
            coneL2.Leave += parentform.taperl_Leave;
            coneL2.TextChanged += parentform.taperl_TCH;
            parentform.RebindSourceToTB(coneL2);
            coneL2.KeyDown += parentform.Enter_KeyDown;
            coneL2.ReadOnlyChanged += parentform.ReadOnlyChanged;
            Controls.Add(coneL2, 3, 6);

            Label L2label = new Label()
            {
                AutoSize = true,
                Name = "L2label",
                Size = new Size(91, 13),
                TabIndex = 1018,
                Text = "Длина конуса"
            };
            Controls.Add(L2label, 0, 6);
            Label L2units = new Label()
            {
                Name = "L2units",
                AutoSize = true,
                Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204))),
                Size = new Size(25, 15),
                TabIndex = 1012,
                Text = ResReport.lengthunit
            };
            Controls.Add(L2units, 4, 6);
            Label L2symbol = new Label()
            {
                AutoSize = true,
                Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204))),
                Name = "L2symbol",
                Size = new Size(25, 15),
                TabIndex = 1023,
                Text = "L2 ="
            };
            Controls.Add(L2symbol, 2, 6);
        }		

		/// <summary>
		/// Opens the modal dialog for the element's norm: one for en, one for both pnae variants,
		/// and one for rd. For any other norm nothing opens. A jwset of zero or less leaves
		/// Long_weld_durability unchanged, so closing the dialog without a choice keeps the old
		/// value.
		/// </summary>
		private void butonjw_Click(object sender, System.EventArgs e)
		{
			if(parentform.currentelem.Norm==Norms.en){
				var f = new FormjwEN();
				f.ShowDialog();
				if(f.jwset > 0)
					parentform.currentelem.Long_weld_durability=f.jwset;
			}
			else if ( parentform.currentelem.Norm==Norms.pnae || parentform.currentelem.Norm==Norms.pnae2021){
				var f = new FormjwPNAE();
				f.ShowDialog();
				if(f.jwset > 0)
					parentform.currentelem.Long_weld_durability=f.jwset;				
			}
			else if (parentform.currentelem.Norm==Norms.rd){
				var f = new FormjwRD();
				f.ShowDialog();
				if(f.jwset > 0)
					parentform.currentelem.Long_weld_durability=f.jwset;				
			}
		}

		private void butonDIn_Click(object sender, System.EventArgs e)
		{
			parentform.currentelem.skchecked=butonDIn.Checked;
		}

        /// <summary>
        /// Setting ReadOnly raises ReadOnlyChanged on the box, which is forwarded to the parent. A
        /// read-only alpha also makes CalcAlphaOrLength compute the angle.
        /// </summary>
        internal void BlockAlpha()
        {
            alpha.ReadOnly = true;
        }
        internal void Unblockalpha()
        {
            alpha.ReadOnly = false;
        }
        /// <summary>
        /// A read-only coneL2 makes CalcAlphaOrLength compute the length, provided alpha is
        /// editable and holds a value.
        /// </summary>
        internal void BlockLength()
        {
            coneL2.ReadOnly = true;
        }
        internal void UnblockLength()
        {
            coneL2.ReadOnly = false;
        }

        /// <summary>
        /// Formats only text set from code: setting Text resets Modified to false, while user
        /// typing sets it to true, so edits in progress are left alone. Empty text is skipped
        /// before Round and Clearnan. After them, a read-only box takes the panel's colour, text
        /// emptied by them turns the box Aquamarine, and an IndianRed box keeps that colour. Any
        /// other box returns to PeachPuff.
        /// </summary>
        internal void pipeD_TCH(object sender, System.EventArgs e)
        {
            var tb = sender as TextBox;
            if (tb.Modified)
            {
                return;
            }
            if (tb.TextLength == 0)
            {
                return;
            }
            Culture.Round(tb);            
            Culture.Clearnan(tb);
            if (tb.ReadOnly)
            {
                tb.BackColor = tb.Parent.BackColor;
                return;
            }
            if (tb.TextLength == 0)
            {
                tb.BackColor = Color.Aquamarine;
                return;
            }
            // IndianRed is checked last, so the read-only and emptied states still override it,
            // while a box that is only being reformatted keeps its red colour.
            if (tb.BackColor == Color.IndianRed)
            {
                return;
            }
            tb.BackColor = Color.PeachPuff;
        }
        /// <summary>
        /// Same sequence as pipeD_TCH, applied to the smaller-diameter box: code-set text only,
        /// empty text skipped, rounding and cleaning first, and then the same colour rules in the
        /// same order.
        /// </summary>
        internal void pipeD0_TCH(object sender, System.EventArgs e)
        {
            var tb = sender as TextBox;
            if (tb.Modified)
            {
                return;
            }
            if (tb.TextLength == 0)
            {
                return;
            }
            Culture.Round(tb);
            Culture.Clearnan(tb);
            if (tb.ReadOnly)
            {
                tb.BackColor = tb.Parent.BackColor;
                return;
            }
            if (tb.TextLength == 0)
            {
                tb.BackColor = Color.Aquamarine;
                return;
            }
            if (tb.BackColor == Color.IndianRed)
            {
                return;
            }
            tb.BackColor = Color.PeachPuff;
        }

    }
}
