/*
 * Builds a six-column, five-row table of pipe inputs for its FormElemPanels parent: diameter, wall
 * thickness, weld factor and sk, each with a label, a symbol and a unit. The four text boxes and
 * the sk toggle are bound through the parent form's RebindSourceToTB and RebindSourceToChckB, and
 * their Leave, TextChanged and KeyDown events go to the parent's handlers. setENpipe switches
 * symbols, picture and the sk flag by the current element's Norm. The sk toggle enables or
 * disables the sk box through CheckedSK. The weld button opens a norm-specific dialog that writes
 * Long_weld_durability straight into the element.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elements
{
    /// <summary>
    /// Панель "Геометрия" для окна "Участок сложный"
    /// </summary>
    class PanelPipeGeom : TableLayoutPanel
    {
        TextBox pipeS, pipeD, pipejw;
        /// <summary>
        /// Labels whose texts setENpipe swaps between the EN and default terminology.
        /// </summary>
        Label Dsymbol, jwsymbol, pipeSlabel, Ssymbol;
        PictureBox pipePic;
        /// <summary>
        /// Taken from Parent in the constructor. CreatePanel dereferences it and its currentelem,
        /// so a null form throws during construction.
        /// </summary>
        FormElemPanels parentform = null;// форма, на которой размещена панель
        /// <summary>
        /// Editable and bound only while butonSK is checked; CheckedSK unbinds, empties and
        /// disables it otherwise.
        /// </summary>
        TextBox pipesk;
        CheckBox butonSK;
        Button butonjw;
        /// <summary>
        /// Parent must be set before CreatePanel, because CreatePanel subscribes the parent form's
        /// handlers and reads parentform.currentelem while building the controls. The
        /// double-buffering styles are set before any child exists.
        /// </summary>
        internal PanelPipeGeom(FormElemPanels that)
        {
            this.Parent = that;
            this.parentform = this.Parent as FormElemPanels;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            CreatePanel();
            // CreatePanel sets Single cell borders; this runs after it, so the finished panel has
            // no cell borders.
            this.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
        }

        /// <summary>
        /// Выполняет привязку источников данных элемента к полям и кнопкам интерфейса.
        /// </summary>
        internal void Rebind()
        {
            // Repeats the same binding calls CreatePanel makes for each input, so the controls can
            // be re-attached to the parent form's source without rebuilding the panel.
            parentform.RebindSourceToTB(this.pipeD);
            parentform.RebindSourceToTB(this.pipejw);
            parentform.RebindSourceToTB(this.pipeS);
            parentform.RebindSourceToTB(this.pipesk);
            parentform.RebindSourceToChckB(this.butonSK);
        }
        /// <summary>
        /// Устанавливает английскую терминологию, если выбрана ENV 1993-1-6
        /// </summary>
        internal void setENpipe()
        {
            // Each ternary picks the EN text when Norm is en and the default text for every other
            // norm; the same default texts are the ones CreatePanel sets initially.
            this.Dsymbol.Text = parentform.currentelem.Norm == Norms.en ? "Do =" : "Da =";
            this.jwsymbol.Text = parentform.currentelem.Norm == Norms.en ? "z =" : "φw =";
            this.pipeSlabel.Text = parentform.currentelem.Norm == Norms.en ? ResReport.Sen : ResReport.S;
            this.Ssymbol.Text = parentform.currentelem.Norm == Norms.en ? "eord =" : "s =";
            // Under EN the sk flag is always forced off. For other norms it is only switched on
            // when Sk > 0, never off: with Sk = 0 a flag that was already true stays true.
            if (parentform.currentelem.Norm.Equals(Norms.en))
            {
                parentform.currentelem.skchecked = false;
            }
            else
            {
                if (parentform.currentelem.Sk > 0)
                {
                    parentform.currentelem.skchecked = true;
                }
            }
            // Disabling the toggle under EN keeps the user from turning sk back on after the flag
            // was cleared above.
            this.butonSK.Enabled = parentform.currentelem.Norm == Norms.en ? false : true;
            // The picture is swapped between the pipeEN and pipe3 resources; pipe3 is also the
            // image CreatePanel loads.
            this.pipePic.Image = parentform.currentelem.Norm == Norms.en ? Properties.Resources.pipeEN : Properties.Resources.pipe3;
        }
        void CreatePanel()
        {

            // Layout used below: column 0 holds names, column 1 the sk toggle, column 2 symbols,
            // column 3 text boxes and column 4 units or the weld button. Column 5 holds the
            // picture spanning all five rows.
            Margin = new Padding(2);
            Tag = "//Геометрия трубы";
            BackColor = SystemColors.ButtonHighlight;
            ColumnCount = 6;
            ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            RowCount = 5;
            RowStyles.Add(new RowStyle());
            RowStyles.Add(new RowStyle());
            RowStyles.Add(new RowStyle());
            RowStyles.Add(new RowStyle());
            RowStyles.Add(new RowStyle());
            this.AutoSize = true;
            // GrowOnly lets the auto-sized panel widen or heighten to fit its cells but never
            // shrink back.
            AutoSizeMode = AutoSizeMode.GrowOnly;
            CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            //1 РЯД1------------------------
            Label Geometrylabel = new Label();
            {
                // The cell is chosen by Controls.Add(control, column, row); the row number is the
                // second index.
                this.Controls.Add(Geometrylabel, 0, 0);
                Geometrylabel.Parent = this;
                Geometrylabel.AutoSize = true;
                Geometrylabel.Anchor = AnchorStyles.Left;
                Geometrylabel.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
                Geometrylabel.Location = new System.Drawing.Point(3, 3);
                Geometrylabel.Name = "Geometrylabel";
                Geometrylabel.Size = new System.Drawing.Size(81, 15);
                Geometrylabel.TabIndex = 1012;
                Geometrylabel.Text = ResReport.Geometrylabel;
            }
            //2 РЯД1------------------------
            this.pipeD = new TextBox();
            {
                this.Controls.Add(this.pipeD, 3, 1);
                this.pipeD.Anchor = AnchorStyles.Left;
                this.pipeD.Parent = this;
                this.pipeD.BackColor = Color.PeachPuff;
                this.pipeD.Location = new Point(274, 32);
                this.pipeD.Name = "pipeD";
                this.pipeD.Size = new Size(58, 20);
                this.pipeD.TabIndex = 42;
                // As for each of the four boxes, Tag, the parent form's Leave and TextChanged
                // handlers and Enter_KeyDown are attached, and RebindSourceToTB is called on the
                // box.
                this.pipeD.Tag = new string[2] { "DA", "Main_Diameter" };
                this.pipeD.Leave += new EventHandler(this.parentform.pipeDa_Leave);
                this.pipeD.TextChanged += new EventHandler(this.parentform.pipeD_TCH);
                this.pipeD.KeyDown+= parentform.Enter_KeyDown;
                parentform.RebindSourceToTB(pipeD);
            }
            //2 РЯД2------------------------
            this.pipeS = new TextBox();
            {
                this.Controls.Add(this.pipeS, 3, 2);
                this.pipeS.Anchor = AnchorStyles.Left;
                this.pipeS.Parent=this;
                this.pipeS.BackColor = Color.PeachPuff;
                // Locations chain from pipeD: pipeS is 25 px below it, pipejw 25 px below pipeS,
                // and pipesk 35 px below pipejw, all sharing pipeD's Left.
                this.pipeS.Location = new Point(this.pipeD.Left, this.pipeD.Top+25);
                this.pipeS.Name = "pipeS";
                this.pipeS.Size = new Size(58, 20);
                this.pipeS.TabIndex = 43;
                this.pipeS.Tag = new string[2] { "T", "Main_Stoutness" };
                this.pipeS.Leave += this.parentform.pipeS_Leave;
                this.pipeS.TextChanged += new EventHandler(this.parentform.pipeS_TCH);
                this.parentform.RebindSourceToTB(this.pipeS);
                this.pipeS.KeyDown += parentform.Enter_KeyDown;
            }
            //2 РЯД3------------------------
            this.pipejw = new TextBox();
            {
                this.Controls.Add(this.pipejw, 3, 3);
                this.pipejw.Anchor = AnchorStyles.Left;
                this.pipejw.Parent = this;
                this.pipejw.BackColor = Color.PeachPuff;
                this.pipejw.Location = new Point(this.pipeD.Left, this.pipeS.Top + 25);
                this.pipejw.Name = "jw";
                this.pipejw.Size = new Size(58, 20);
                this.pipejw.TabIndex = 44;
                this.pipejw.Tag = new string[2] { "FI", "Long_weld_durability" };
                this.pipejw.Leave += this.parentform.pipejw_Leave;
                this.pipejw.TextChanged += new EventHandler(this.parentform.pipejw_TCH);
                this.parentform.RebindSourceToTB(this.pipejw);
                this.pipejw.KeyDown += parentform.Enter_KeyDown;
            }
            //2 РЯД4------------------
            this.pipesk = new TextBox();
            {
                // pipesk starts enabled and bound. The Checked toggling on butonSK further down
                // runs CheckedSK, which leaves it disabled and empty unless the element's sk flag
                // is set.
                this.Controls.Add(this.pipesk, 3, 4);
                this.pipesk.Anchor = AnchorStyles.Left;
                this.pipesk.Parent = this;
                this.pipesk.BackColor = Color.PeachPuff;
                this.pipesk.Location = new Point(this.pipeD.Left, this.pipejw.Top +35);
                this.pipesk.Name = "pipesk";
                this.pipesk.Size = new Size(58, 20);
                this.pipesk.TabIndex = 47;
                this.pipesk.Tag = new string[2] { "SK", "Sk" };
                this.pipesk.Leave += this.parentform.pipesk_Leave;
                this.pipesk.TextChanged += new EventHandler(parentform.pipesk_TCH);
                this.parentform.RebindSourceToTB(pipesk);
                this.pipesk.Margin = new Padding(2);
                this.pipesk.KeyDown += parentform.Enter_KeyDown;
            }

            //3 РЯД1------------------------
            Label label7 = new Label();
            {
                this.Controls.Add(label7, 0, 1);
                label7.Anchor = AnchorStyles.Left;
                label7.Parent = this;
                label7.AutoSize = true;
                label7.Location = new Point(11, this.pipeD.Top);
                label7.Name = "label7";
                label7.Size = new Size(101, 13);
                label7.TabIndex = 1013;
                label7.Text = ResReport.Da;
                label7.UseMnemonic = false;
            }
            // Dsymbol, jwsymbol, pipeSlabel and Ssymbol are kept in fields because setENpipe
            // rewrites their Text later; the other labels are locals.
            this.Dsymbol = new Label();
            {
                this.Controls.Add(this.Dsymbol, 2, 1);
                // Symbols are anchored right so they sit against the text boxes in column 3; unit
                // labels are anchored left on the other side.
                this.Dsymbol.Anchor = AnchorStyles.Right;
                label7.Parent = this;
                this.Dsymbol.Parent = this;
                this.Dsymbol.AutoSize = true;
                this.Dsymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
                this.Dsymbol.Name = "Dsymbol";
                this.Dsymbol.Size = new System.Drawing.Size(26, 15);
                this.Dsymbol.Location = new Point(this.pipeD.Left - 35, this.pipeD.Top);
                this.Dsymbol.TabIndex = 1022;
                this.Dsymbol.Text = "Da =";
            }
            //3 РЯД4------------------
            Label label19 = new Label();
            {
                this.Controls.Add(label19, 0, 4);
                label19.Anchor = AnchorStyles.Left;
                label7.Parent = this;
                label19.Parent = this;
                label19.AutoSize = true;
                label19.Location = new Point(11, this.pipesk.Top);
                label19.Name = "label7";
                label19.Size = new Size(101, 13);
                label19.TabIndex = 1013;
                label19.Text = ResReport.Sk;
                label19.UseMnemonic = false;
                label19.Margin = new Padding(2);
            }
            Label Sksymbol = new Label();
            {
                this.Controls.Add(Sksymbol, 2, 4);
                Sksymbol.Anchor = AnchorStyles.Right;
                Sksymbol.Parent = this;
                Sksymbol.AutoSize = true;
                Sksymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
                Sksymbol.Name = "Sksymbol";
                Sksymbol.Size = new System.Drawing.Size(26, 15);
                Sksymbol.Location = new Point(this.pipesk.Left -32, this.pipesk.Top);
                Sksymbol.TabIndex = 1022;
                Sksymbol.Text = "sk =";
                Sksymbol.Margin = new Padding(2);
            }
            Label Skunits = new Label();
            {
                this.Controls.Add(Skunits, 4, 4);
                Skunits.Anchor = AnchorStyles.Left;
                Skunits.Parent = this;
                Skunits.AutoSize = true;
                Skunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
                Skunits.Name = "Skunits";
                Skunits.Size = new System.Drawing.Size(25, 15);
                Skunits.Location = new Point(this.pipesk.Right, this.pipesk.Top);
                Skunits.TabIndex = 1012;
                // Sk, D and S units all use the same ResReport.lengthunit text.
                Skunits.Text = ResReport.lengthunit;
                Skunits.Margin = new Padding(2);
            }

            Label Dunits = new Label();
            {
                this.Controls.Add(Dunits, 4, 1);
                Dunits.Parent = this;
                Dunits.Anchor = AnchorStyles.Left;
                Dunits.AutoSize = true;
                Dunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
                Dunits.Name = "Dunits";
                Dunits.Size = new System.Drawing.Size(25, 15);
                Dunits.Location = new Point(this.pipeD.Right, this.pipeD.Top);
                Dunits.TabIndex = 1012;
                Dunits.Text = ResReport.lengthunit;
            }


            //4 РЯД3------------------
            Label label38 = new Label();
            {
                this.Controls.Add(label38, 0, 3);
                // Spanning columns 0 and 1 is possible because row 3 uses nothing else in column
                // 1; butonSK occupies column 1 only in row 4.
                this.SetColumnSpan(label38, 2);
                label38.Anchor = AnchorStyles.Left;
                label7.Parent = this;
                label38.Parent = this;
                label38.AutoSize = true;
                label38.Location = new Point(11, this.pipejw.Top);
                label38.Name = "pipejwlabel";
                label38.Size = new System.Drawing.Size(156, 26);
                label38.TabIndex = 1014;
                label38.Text = ResReport.jw;
            }
            this.jwsymbol = new Label();
            {
                this.Controls.Add(this.jwsymbol, 2, 3);
                this.jwsymbol.Anchor = AnchorStyles.Right;
                this.jwsymbol.Parent = this;
                this.jwsymbol.AutoSize = true;
                this.jwsymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
                this.jwsymbol.Name = "jwsymbol";
                this.jwsymbol.Size = new System.Drawing.Size(29, 15);
                this.jwsymbol.Location = new Point(this.pipejw.Left - 37, this.pipejw.Top);
                this.jwsymbol.TabIndex = 1015;
                this.jwsymbol.Text = "φw =";
            }
            //5 РЯД2------------------------
            this.pipeSlabel = new Label();
            {
                this.Controls.Add(this.pipeSlabel, 0, 2);
                this.pipeSlabel.Anchor = AnchorStyles.Left;
                this.pipeSlabel.Parent = this;
                this.pipeSlabel.AutoSize = true;
                this.pipeSlabel.Location = new Point(11, this.pipeS.Top);
                this.pipeSlabel.Name = "pipeSlabel";
                this.pipeSlabel.Size = new Size(91, 13);
                this.pipeSlabel.TabIndex = 1018;
                this.pipeSlabel.Text = ResReport.S;
            }
            Label Sunits = new Label();
            {
                this.Controls.Add(Sunits, 4, 2);
                Sunits.Parent = this;
                Sunits.Anchor = AnchorStyles.Left;
                Sunits.Location = new Point(this.pipeS.Right, this.pipeS.Top);
                Sunits.Name = "Sunits";
                Sunits.TabIndex = 1019;
                Sunits.AutoSize = true;
                Sunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
                Sunits.Size = new System.Drawing.Size(25, 15);
                Sunits.TabIndex = 1012;
                Sunits.Text = ResReport.lengthunit;
            }
            this.Ssymbol = new Label();
            {
                this.Controls.Add(this.Ssymbol, 2, 2);
                this.Ssymbol.Parent = this;
                this.Ssymbol.Anchor = AnchorStyles.Right;
                this.Ssymbol.AutoSize = true;
                this.Ssymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)(204));
                this.Ssymbol.Name = "Ssymbol";
                this.Ssymbol.Size = new System.Drawing.Size(25, 15);
                this.Ssymbol.Location = new Point(this.pipeS.Left - 27, this.pipeS.Top);
                this.Ssymbol.TabIndex = 1023;
                this.Ssymbol.Text = "s =";
            }
            //РЯД 1-4-------------------
            this.pipePic = new PictureBox();
            {

                this.Controls.Add(this.pipePic, 5, 0);
                this.pipePic.Parent = this;
                this.pipePic.BorderStyle = BorderStyle.None;
                this.pipePic.Image = global::Elements.Properties.Resources.pipe3;
                this.pipePic.Anchor = AnchorStyles.Bottom;
                this.pipePic.Name = "pipePic";
                // Height runs from the top of the heading to the bottom of the sk symbol, and
                // width is 1.5 times it with Math.Round's default to-even rounding. For example h
                // = 100 gives w = 150, and h = 101 gives 151.5, which rounds to 152.
                int h = Sksymbol.Bottom - Geometrylabel.Top;
                int w = (int)Math.Round(h * 1.5);
                this.pipePic.Size = new Size(w, h);
                this.pipePic.Margin = new Padding(15);
                // StretchImage scales both pipe3 and pipeEN to this fixed box without keeping
                // their proportions.
                this.pipePic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                this.pipePic.TabIndex = 1021;
                this.pipePic.TabStop = false;
                // Spanning all five rows lets the picture sit beside every input row in column 5.
                this.SetRowSpan(this.pipePic, 5);
            }
            this.butonSK = new CheckBox();
            {
                this.Controls.Add(this.butonSK, 1, 4);
                this.butonSK.Anchor = AnchorStyles.None;
                this.butonSK.FlatStyle = FlatStyle.Standard;
                // Button appearance makes the checkbox look like a small square button; its state
                // is shown by the orange or tan BackColor set in CheckedSK.
                this.butonSK.Appearance = Appearance.Button;
                this.butonSK.AutoSize = false;
                // The offset is twice the font size truncated, e.g. 8.25 pt gives 16.5, truncated
                // to 16 px right of label19.
                this.butonSK.Location = new Point(label19.Right + Convert.ToInt32(Math.Truncate(Font.Size * 2)), label19.Top);
                this.butonSK.Margin = new Padding(1);
                this.butonSK.Name = "checkboxSK";
                // The toggle is a square two pixels smaller than the sk box, e.g. 18 × 18 for a 20
                // px high box.
                this.butonSK.Size = new Size(pipesk.Height - 2, pipesk.Height - 2);
                this.butonSK.Tag = "skchecked";
                this.butonSK.Text = String.Empty;
                this.butonSK.UseVisualStyleBackColor = true;
                this.butonSK.Click += new EventHandler(ButonSK_Click);
                // Both handlers are attached before the Checked changes below, so each change runs
                // CheckedSK. Setting Checked in code raises no Click, so ButonSK_Click does not
                // copy these states into the element.
                this.butonSK.CheckedChanged += new EventHandler(CheckedSK);
                this.butonSK.Checked = true;//зачем-то нужно дважды изменить состояние
                // After true then false, CheckedSK has run in both branches: pipesk was bound and
                // enabled, then unbound, cleared and disabled.
                this.butonSK.Checked = false;
                this.butonSK.TabIndex = 46;
                this.butonSK.Margin = new Padding(2);
                // If IsSkchecked returns true, CheckedSK runs again and re-enables and re-binds
                // pipesk. If it returns false, Checked does not change, no event fires, and pipesk
                // stays disabled.
                this.butonSK.Checked = this.parentform.currentelem.IsSkchecked();
                this.parentform.RebindSourceToChckB(this.butonSK);
                // Right anchoring replaces the None set above and pushes the toggle to the right
                // edge of column 1, next to the sk symbol.
                this.butonSK.Anchor = AnchorStyles.Right;
            }

            this.butonjw = new Button();
            {
                // Row 3 has no units label, so the weld button takes column 4 beside the φw box.
                this.Controls.Add(this.butonjw, 4, 3);
                this.butonjw.FlatStyle = FlatStyle.Standard;
                this.butonjw.AutoSize = false;
                this.butonjw.Name = "butonjw";
                this.butonjw.BackgroundImage = global::Elements.Properties.Resources.mask;
                this.butonjw.BackgroundImageLayout = ImageLayout.Stretch;
                // Sized like the sk toggle, two pixels under the height of its text box.
                this.butonjw.Size = new Size(pipejw.Height - 2, pipejw.Height - 2);
                this.butonjw.TabStop = true;
                this.butonjw.Tag = "skchecked";
                this.butonjw.Text = String.Empty;
                this.butonjw.UseVisualStyleBackColor = true;
                this.butonjw.Click += new EventHandler(butonjw_Click);
                this.butonjw.Anchor = AnchorStyles.None;
                this.butonjw.TabIndex = 45;
            }
            // Runs last and overrides every margin set above, including 15 px on the picture and 1
            // px on the sk toggle, so all children end with 2 px.
            foreach (Control c in this.Controls)
            {
                c.Margin = new Padding(2);
            }
        }

        /// <summary>
        /// The dialog is picked by the current element's Norm: en uses FormjwEN, pnae and pnae2021
        /// use FormjwPNAE, and rd uses FormjwRD. Any other norm opens nothing.
        /// </summary>
        private void butonjw_Click(object sender, EventArgs e)
        {
            if (parentform.currentelem.Norm == Norms.en)
            {
                var f = new FormjwEN();
                f.ShowDialog();
                // The value goes into the element, not into pipejw. A jwset of zero or less leaves
                // Long_weld_durability unchanged.
                if (f.jwset > 0) parentform.currentelem.Long_weld_durability = f.jwset;
            }
            else if (parentform.currentelem.Norm == Norms.pnae || parentform.currentelem.Norm == Norms.pnae2021)
            {
                var f = new FormjwPNAE();
                f.ShowDialog();
                if (f.jwset > 0) parentform.currentelem.Long_weld_durability = f.jwset;
            }
            else if (parentform.currentelem.Norm == Norms.rd)
            {
                var f = new FormjwRD();
                f.ShowDialog();
                if (f.jwset > 0) parentform.currentelem.Long_weld_durability = f.jwset;
            }
        }


        /// <summary>
        /// При нажатии сохраняет состояние галочки Sk в текущем элементе
        /// </summary>
        private void ButonSK_Click(object sender, EventArgs e)
        {
            // Copies the toggle's state into the element. This handler runs only on user clicks,
            // since changes to Checked made in code raise no Click.
            parentform.currentelem.skchecked = butonSK.Checked;
        }
        /// <summary>
        /// при изменении состояния светим тэкст-бокс иначе гасим
        /// </summary>
        internal void CheckedSK(Object sender, EventArgs e)
        {
            // sender must be a CheckBox; any other sender makes s null and s.Checked throws.
            CheckBox s = sender as CheckBox;
            if (s.Checked)
            {//разрешено редактировать
                // Checked state: the toggle turns orange, and pipesk is enabled, re-bound and
                // given the same PeachPuff as the other inputs.
                s.BackColor = Color.Orange;
                pipesk.Enabled = true;
                parentform.RebindSourceToTB(pipesk);
                pipesk.BackColor = Color.PeachPuff;
            }
            else if (!s.Checked)
            {//запрещено редактировать
                // Unchecked state: the toggle turns tan, pipesk is disabled and unbound before its
                // text is emptied, then takes the panel's background colour.
                s.BackColor = Color.Tan;
                pipesk.Enabled = false;
                parentform.ClearBindsourceTB(pipesk);
                pipesk.Clear();
                pipesk.BackColor = this.BackColor;
            }
        }
    }
}
