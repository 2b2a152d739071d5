namespace Elements
{
    partial class FormAddMaterial
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть освобожден; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddMaterial));
            this.mattb = new System.Windows.Forms.TextBox();
            this.lowtb = new System.Windows.Forms.TextBox();
            this.hitb = new System.Windows.Forms.TextBox();
            this.dPtb = new System.Windows.Forms.TextBox();
            this.normtb = new System.Windows.Forms.TextBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.mat_name = new System.Windows.Forms.Label();
            this.mat_type = new System.Windows.Forms.Label();
            this.top_itr = new System.Windows.Forms.Label();
            this.bottom_itr = new System.Windows.Forms.Label();
            this.mat__norm = new System.Windows.Forms.Label();
            this.mat_dpname = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxYear = new System.Windows.Forms.TextBox();
            this.addcolbutton = new System.Windows.Forms.Button();
            this.delcolbutton = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.mattyptb = new System.Windows.Forms.ComboBox();
            this.addyearsbutton = new System.Windows.Forms.Button();
            this.buttonpath = new System.Windows.Forms.Button();
            this.delrobutton = new System.Windows.Forms.Button();
            this.adrobutton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // mattb
            // 
            this.mattb.Location = new System.Drawing.Point(157, 35);
            this.mattb.Name = "mattb";
            this.mattb.Size = new System.Drawing.Size(121, 22);
            this.mattb.TabIndex = 0;
            this.mattb.Leave += new System.EventHandler(this.mattb_Leave);
            // 
            // lowtb
            // 
            this.lowtb.Location = new System.Drawing.Point(157, 91);
            this.lowtb.Name = "lowtb";
            this.lowtb.Size = new System.Drawing.Size(121, 22);
            this.lowtb.TabIndex = 2;
            this.lowtb.Leave += new System.EventHandler(this.lowtb_Leave);
            // 
            // hitb
            // 
            this.hitb.Location = new System.Drawing.Point(157, 119);
            this.hitb.Name = "hitb";
            this.hitb.Size = new System.Drawing.Size(121, 22);
            this.hitb.TabIndex = 3;
            this.hitb.Leave += new System.EventHandler(this.hitb_Leave);
            // 
            // dPtb
            // 
            this.dPtb.Location = new System.Drawing.Point(157, 147);
            this.dPtb.Name = "dPtb";
            this.dPtb.Size = new System.Drawing.Size(121, 22);
            this.dPtb.TabIndex = 6;
            // 
            // normtb
            // 
            this.normtb.Location = new System.Drawing.Point(157, 7);
            this.normtb.Name = "normtb";
            this.normtb.ReadOnly = true;
            this.normtb.Size = new System.Drawing.Size(121, 22);
            this.normtb.TabIndex = 4;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowDrop = true;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Info;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.GridColor = System.Drawing.SystemColors.Info;
            this.dataGridView1.Location = new System.Drawing.Point(284, 35);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 51;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.Size = new System.Drawing.Size(847, 510);
            this.dataGridView1.TabIndex = 7;
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseClick);
            this.dataGridView1.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_RowHeaderMouseClick);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            // 
            // mat_name
            // 
            this.mat_name.AutoSize = true;
            this.mat_name.Location = new System.Drawing.Point(46, 41);
            this.mat_name.Name = "mat_name";
            this.mat_name.Size = new System.Drawing.Size(106, 16);
            this.mat_name.TabIndex = 8;
            this.mat_name.Text = "имя материала";
            // 
            // mat_type
            // 
            this.mat_type.AutoSize = true;
            this.mat_type.Location = new System.Drawing.Point(45, 69);
            this.mat_type.Name = "mat_type";
            this.mat_type.Size = new System.Drawing.Size(107, 16);
            this.mat_type.TabIndex = 9;
            this.mat_type.Text = "Тип материала";
            // 
            // top_itr
            // 
            this.top_itr.AutoSize = true;
            this.top_itr.Location = new System.Drawing.Point(10, 97);
            this.top_itr.Name = "top_itr";
            this.top_itr.Size = new System.Drawing.Size(142, 16);
            this.top_itr.TabIndex = 10;
            this.top_itr.Text = "ниж.граница интерп.";
            // 
            // bottom_itr
            // 
            this.bottom_itr.AutoSize = true;
            this.bottom_itr.Location = new System.Drawing.Point(5, 125);
            this.bottom_itr.Name = "bottom_itr";
            this.bottom_itr.Size = new System.Drawing.Size(147, 16);
            this.bottom_itr.TabIndex = 11;
            this.bottom_itr.Text = "верх.граница интерп.";
            // 
            // mat__norm
            // 
            this.mat__norm.AutoSize = true;
            this.mat__norm.Location = new System.Drawing.Point(43, 13);
            this.mat__norm.Name = "mat__norm";
            this.mat__norm.Size = new System.Drawing.Size(108, 16);
            this.mat__norm.TabIndex = 12;
            this.mat__norm.Text = "Нормы расчета";
            // 
            // mat_dpname
            // 
            this.mat_dpname.AutoSize = true;
            this.mat_dpname.Location = new System.Drawing.Point(90, 150);
            this.mat_dpname.Name = "mat_dpname";
            this.mat_dpname.Size = new System.Drawing.Size(62, 16);
            this.mat_dpname.TabIndex = 14;
            this.mat_dpname.Text = "имя в dP";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(668, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 16);
            this.label1.TabIndex = 16;
            this.label1.Text = "тыс. часов";
            // 
            // textBoxYear
            // 
            this.textBoxYear.Location = new System.Drawing.Point(551, 7);
            this.textBoxYear.Name = "textBoxYear";
            this.textBoxYear.Size = new System.Drawing.Size(83, 22);
            this.textBoxYear.TabIndex = 15;
            this.textBoxYear.Enter += new System.EventHandler(this.textBoxYear_Enter);
            // 
            // addcolbutton
            // 
            this.addcolbutton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("addcolbutton.BackgroundImage")));
            this.addcolbutton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.addcolbutton.Location = new System.Drawing.Point(640, 7);
            this.addcolbutton.Name = "addcolbutton";
            this.addcolbutton.Size = new System.Drawing.Size(22, 22);
            this.addcolbutton.TabIndex = 17;
            this.addcolbutton.UseVisualStyleBackColor = true;
            this.addcolbutton.Click += new System.EventHandler(this.addcolbutton_Click);
            // 
            // delcolbutton
            // 
            this.delcolbutton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("delcolbutton.BackgroundImage")));
            this.delcolbutton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.delcolbutton.Location = new System.Drawing.Point(523, 7);
            this.delcolbutton.Name = "delcolbutton";
            this.delcolbutton.Size = new System.Drawing.Size(22, 22);
            this.delcolbutton.TabIndex = 18;
            this.delcolbutton.UseVisualStyleBackColor = true;
            this.delcolbutton.Click += new System.EventHandler(this.delcolbutton_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOK.AutoSize = true;
            this.buttonOK.BackColor = System.Drawing.Color.Red;
            this.buttonOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonOK.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.buttonOK.Location = new System.Drawing.Point(236, 517);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(42, 28);
            this.buttonOK.TabIndex = 21;
            this.buttonOK.Text = "ОК";
            this.buttonOK.UseVisualStyleBackColor = false;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // mattyptb
            // 
            this.mattyptb.FormattingEnabled = true;
            this.mattyptb.Items.AddRange(new object[] {
            "CS",
            "CMV",
            "AUS"});
            this.mattyptb.Location = new System.Drawing.Point(157, 63);
            this.mattyptb.Name = "mattyptb";
            this.mattyptb.Size = new System.Drawing.Size(121, 24);
            this.mattyptb.TabIndex = 22;
            // 
            // addyearsbutton
            // 
            this.addyearsbutton.BackColor = System.Drawing.Color.LightSkyBlue;
            this.addyearsbutton.Location = new System.Drawing.Point(908, 7);
            this.addyearsbutton.Name = "addyearsbutton";
            this.addyearsbutton.Size = new System.Drawing.Size(214, 23);
            this.addyearsbutton.TabIndex = 23;
            this.addyearsbutton.Tag = "1";
            this.addyearsbutton.Text = "исключить длит.прочность";
            this.addyearsbutton.UseVisualStyleBackColor = false;
            this.addyearsbutton.Click += new System.EventHandler(this.addyearsbutton_Click);
            // 
            // buttonpath
            // 
            this.buttonpath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonpath.BackColor = System.Drawing.SystemColors.Control;
            this.buttonpath.BackgroundImage = global::Elements.Properties.Resources.papka;
            this.buttonpath.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonpath.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonpath.Enabled = false;
            this.buttonpath.Location = new System.Drawing.Point(250, 371);
            this.buttonpath.Name = "buttonpath";
            this.buttonpath.Size = new System.Drawing.Size(28, 28);
            this.buttonpath.TabIndex = 24;
            this.buttonpath.UseVisualStyleBackColor = false;
            this.buttonpath.Visible = false;
            this.buttonpath.Click += new System.EventHandler(this.buttonpath_Click);
            // 
            // delrobutton
            // 
            this.delrobutton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("delrobutton.BackgroundImage")));
            this.delrobutton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.delrobutton.Location = new System.Drawing.Point(256, 193);
            this.delrobutton.Name = "delrobutton";
            this.delrobutton.Size = new System.Drawing.Size(22, 22);
            this.delrobutton.TabIndex = 25;
            this.delrobutton.UseVisualStyleBackColor = true;
            this.delrobutton.Click += new System.EventHandler(this.delrobutton_Click);
            // 
            // adrobutton
            // 
            this.adrobutton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("adrobutton.BackgroundImage")));
            this.adrobutton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.adrobutton.Location = new System.Drawing.Point(256, 221);
            this.adrobutton.Name = "adrobutton";
            this.adrobutton.Size = new System.Drawing.Size(22, 22);
            this.adrobutton.TabIndex = 26;
            this.adrobutton.UseVisualStyleBackColor = true;
            this.adrobutton.Click += new System.EventHandler(this.adrobutton_Click);
            // 
            // FormAddMaterial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1134, 551);
            this.Controls.Add(this.adrobutton);
            this.Controls.Add(this.delrobutton);
            this.Controls.Add(this.buttonpath);
            this.Controls.Add(this.addyearsbutton);
            this.Controls.Add(this.mattyptb);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.delcolbutton);
            this.Controls.Add(this.addcolbutton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxYear);
            this.Controls.Add(this.mat_dpname);
            this.Controls.Add(this.mat__norm);
            this.Controls.Add(this.bottom_itr);
            this.Controls.Add(this.top_itr);
            this.Controls.Add(this.mat_type);
            this.Controls.Add(this.mat_name);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.dPtb);
            this.Controls.Add(this.normtb);
            this.Controls.Add(this.hitb);
            this.Controls.Add(this.lowtb);
            this.Controls.Add(this.mattb);
            this.Name = "FormAddMaterial";
            this.Text = "Добавление нового материала";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
