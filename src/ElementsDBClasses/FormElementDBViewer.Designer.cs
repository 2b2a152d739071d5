namespace Elements.ElementsDBClasses
{
    partial class FormElementDBViewer
    {
        private System.ComponentModel.IContainer components = null;
        
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormElementDBViewer));
            this.detailsGridView = new System.Windows.Forms.DataGridView();
            this.docsListBox = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxPath = new System.Windows.Forms.TextBox();
            this.paramlabel = new System.Windows.Forms.Label();
            this.dropbutton = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.ReloadAndCloseButton = new System.Windows.Forms.Button();
            this.OpenFileDialButton = new System.Windows.Forms.Button();
            this.dbpanel = new System.Windows.Forms.TableLayoutPanel();
            this.MFilter = new System.Windows.Forms.TextBox();
            this.Mflabel = new System.Windows.Forms.Label();
            this.AllFiltercheckBox = new System.Windows.Forms.CheckBox();
            this.Rflabel = new System.Windows.Forms.Label();
            this.SFilter = new System.Windows.Forms.TextBox();
            this.Sflabel = new System.Windows.Forms.Label();
            this.Dflabel1 = new System.Windows.Forms.Label();
            this.DFilter = new System.Windows.Forms.TextBox();
            this.RFilter = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.detailsGridView)).BeginInit();
            this.dbpanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // detailsGridView
            // 
            this.detailsGridView.AllowUserToAddRows = false;
            this.detailsGridView.AllowUserToDeleteRows = false;
            this.detailsGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.detailsGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.detailsGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.detailsGridView.BackgroundColor = System.Drawing.SystemColors.Info;
            this.detailsGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.detailsGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dbpanel.SetColumnSpan(this.detailsGridView, 10);
            this.detailsGridView.Location = new System.Drawing.Point(175, 32);
            this.detailsGridView.Margin = new System.Windows.Forms.Padding(0);
            this.detailsGridView.MultiSelect = false;
            this.detailsGridView.Name = "detailsGridView";
            this.detailsGridView.ReadOnly = true;
            this.detailsGridView.RowHeadersWidth = 51;
            this.detailsGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.detailsGridView.Size = new System.Drawing.Size(775, 289);
            this.detailsGridView.TabIndex = 6;
            this.detailsGridView.VirtualMode = true;
            this.detailsGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.detailsGridView_CellDoubleClick);
            this.detailsGridView.SizeChanged += new System.EventHandler(this.detailsGridView_SizeChanged);
            // 
            // docsListBox
            // 
            this.docsListBox.BackColor = System.Drawing.SystemColors.Info;
            this.dbpanel.SetColumnSpan(this.docsListBox, 2);
            this.docsListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.docsListBox.FormattingEnabled = true;
            this.docsListBox.HorizontalScrollbar = true;
            this.docsListBox.ItemHeight = 16;
            this.docsListBox.Location = new System.Drawing.Point(0, 32);
            this.docsListBox.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.docsListBox.Name = "docsListBox";
            this.docsListBox.Size = new System.Drawing.Size(172, 289);
            this.docsListBox.TabIndex = 5;
            this.docsListBox.SelectedIndexChanged += new System.EventHandler(this.docsListBox_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.dbpanel.SetColumnSpan(this.label1, 2);
            this.label1.Location = new System.Drawing.Point(88, 368);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Путь к базе:";
            // 
            // textBoxPath
            // 
            this.textBoxPath.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxPath.BackColor = System.Drawing.SystemColors.Info;
            this.dbpanel.SetColumnSpan(this.textBoxPath, 8);
            this.textBoxPath.Location = new System.Drawing.Point(179, 365);
            this.textBoxPath.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxPath.Name = "textBoxPath";
            this.textBoxPath.Size = new System.Drawing.Size(681, 22);
            this.textBoxPath.TabIndex = 11;
            this.textBoxPath.Tag = "DETAILBASE";
            this.textBoxPath.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxPath.TextChanged += new System.EventHandler(this.textBoxPath_TextChanged);
            this.textBoxPath.DoubleClick += new System.EventHandler(this.textBoxPath_DoubleClick);
            // 
            // paramlabel
            // 
            this.paramlabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.paramlabel.AutoSize = true;
            this.dbpanel.SetColumnSpan(this.paramlabel, 10);
            this.paramlabel.Location = new System.Drawing.Point(179, 8);
            this.paramlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.paramlabel.Name = "paramlabel";
            this.paramlabel.Size = new System.Drawing.Size(131, 16);
            this.paramlabel.TabIndex = 4;
            this.paramlabel.Text = "Параметры поиска";
            // 
            // dropbutton
            // 
            this.dropbutton.BackColor = System.Drawing.Color.Transparent;
            this.dropbutton.BackgroundImage = Elements.Properties.Resources.remov;
            this.dropbutton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.dropbutton.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.dropbutton.Location = new System.Drawing.Point(43, 2);
            this.dropbutton.Margin = new System.Windows.Forms.Padding(2);
            this.dropbutton.Name = "dropbutton";
            this.dropbutton.Size = new System.Drawing.Size(30, 28);
            this.dropbutton.TabIndex = 2;
            this.dropbutton.UseVisualStyleBackColor = false;
            this.dropbutton.Click += new System.EventHandler(this.dropbutton_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImage = Elements.Properties.Resources.addn;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.Location = new System.Drawing.Point(2, 2);
            this.button1.Margin = new System.Windows.Forms.Padding(2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(30, 28);
            this.button1.TabIndex = 1;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // ReloadAndCloseButton
            // 
            this.ReloadAndCloseButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ReloadAndCloseButton.BackColor = System.Drawing.Color.Red;
            this.ReloadAndCloseButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ReloadAndCloseButton.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ReloadAndCloseButton.Location = new System.Drawing.Point(904, 362);
            this.ReloadAndCloseButton.Margin = new System.Windows.Forms.Padding(4);
            this.ReloadAndCloseButton.Name = "ReloadAndCloseButton";
            this.ReloadAndCloseButton.Size = new System.Drawing.Size(42, 28);
            this.ReloadAndCloseButton.TabIndex = 13;
            this.ReloadAndCloseButton.Text = "OK";
            this.ReloadAndCloseButton.UseVisualStyleBackColor = false;
            this.ReloadAndCloseButton.Click += new System.EventHandler(this.ReloadAndCloseButton_Click);
            // 
            // OpenFileDialButton
            // 
            this.OpenFileDialButton.BackColor = System.Drawing.Color.LightBlue;
            this.OpenFileDialButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OpenFileDialButton.BackgroundImage")));
            this.OpenFileDialButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.OpenFileDialButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OpenFileDialButton.Location = new System.Drawing.Point(868, 362);
            this.OpenFileDialButton.Margin = new System.Windows.Forms.Padding(4);
            this.OpenFileDialButton.Name = "OpenFileDialButton";
            this.OpenFileDialButton.Size = new System.Drawing.Size(28, 28);
            this.OpenFileDialButton.TabIndex = 12;
            this.OpenFileDialButton.UseVisualStyleBackColor = false;
            this.OpenFileDialButton.Click += new System.EventHandler(this.textBoxPath_DoubleClick);
            // 
            // dbpanel
            // 
            this.dbpanel.BackColor = System.Drawing.Color.LightBlue;
            this.dbpanel.ColumnCount = 12;
            this.dbpanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.dbpanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.dbpanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.dbpanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.dbpanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.dbpanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.dbpanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.dbpanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.dbpanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.dbpanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.dbpanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.dbpanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.dbpanel.Controls.Add(this.button1, 0, 0);
            this.dbpanel.Controls.Add(this.ReloadAndCloseButton, 11, 3);
            this.dbpanel.Controls.Add(this.MFilter, 9, 2);
            this.dbpanel.Controls.Add(this.Mflabel, 8, 2);
            this.dbpanel.Controls.Add(this.AllFiltercheckBox, 0, 2);
            this.dbpanel.Controls.Add(this.dropbutton, 1, 0);
            this.dbpanel.Controls.Add(this.label1, 0, 3);
            this.dbpanel.Controls.Add(this.Rflabel, 6, 2);
            this.dbpanel.Controls.Add(this.docsListBox, 0, 1);
            this.dbpanel.Controls.Add(this.detailsGridView, 2, 1);
            this.dbpanel.Controls.Add(this.SFilter, 5, 2);
            this.dbpanel.Controls.Add(this.Sflabel, 4, 2);
            this.dbpanel.Controls.Add(this.Dflabel1, 2, 2);
            this.dbpanel.Controls.Add(this.DFilter, 3, 2);
            this.dbpanel.Controls.Add(this.textBoxPath, 2, 3);
            this.dbpanel.Controls.Add(this.paramlabel, 2, 0);
            this.dbpanel.Controls.Add(this.OpenFileDialButton, 10, 3);
            this.dbpanel.Controls.Add(this.RFilter, 7, 2);
            this.dbpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbpanel.Location = new System.Drawing.Point(7, 6);
            this.dbpanel.Margin = new System.Windows.Forms.Padding(0);
            this.dbpanel.Name = "dbpanel";
            this.dbpanel.RowCount = 4;
            this.dbpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.dbpanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.dbpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.dbpanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.dbpanel.Size = new System.Drawing.Size(950, 394);
            this.dbpanel.TabIndex = 19;
            // 
            // MFilter
            // 
            this.MFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.MFilter.BackColor = System.Drawing.SystemColors.Info;
            this.MFilter.Location = new System.Drawing.Point(633, 332);
            this.MFilter.Margin = new System.Windows.Forms.Padding(4);
            this.MFilter.Name = "MFilter";
            this.MFilter.Size = new System.Drawing.Size(66, 22);
            this.MFilter.TabIndex = 10;
            this.MFilter.Tag = "MF";
            this.MFilter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.MFilter.Leave += new System.EventHandler(this.FilterBox_Leave);
            // 
            // Mflabel
            // 
            this.Mflabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Mflabel.AutoSize = true;
            this.Mflabel.BackColor = System.Drawing.Color.PeachPuff;
            this.Mflabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Mflabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Mflabel.Location = new System.Drawing.Point(578, 332);
            this.Mflabel.Margin = new System.Windows.Forms.Padding(4);
            this.Mflabel.Name = "Mflabel";
            this.Mflabel.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Mflabel.Size = new System.Drawing.Size(47, 22);
            this.Mflabel.TabIndex = 16;
            this.Mflabel.Text = "mat =";
            this.Mflabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Mflabel.TextChanged += new System.EventHandler(this.FilterBox_Leave);
            this.Mflabel.Click += new System.EventHandler(this.Mlabel_Click);
            // 
            // AllFiltercheckBox
            // 
            this.AllFiltercheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.AllFiltercheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.AllFiltercheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AllFiltercheckBox.BackgroundImage")));
            this.AllFiltercheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.AllFiltercheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.AllFiltercheckBox.Location = new System.Drawing.Point(0, 321);
            this.AllFiltercheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.AllFiltercheckBox.Name = "AllFiltercheckBox";
            this.AllFiltercheckBox.Size = new System.Drawing.Size(41, 37);
            this.AllFiltercheckBox.TabIndex = 18;
            this.AllFiltercheckBox.TabStop = false;
            this.AllFiltercheckBox.UseVisualStyleBackColor = true;
            this.AllFiltercheckBox.CheckedChanged += new System.EventHandler(this.AllFiltercheckBox_CheckedChanged);
            // 
            // Rflabel
            // 
            this.Rflabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Rflabel.AutoSize = true;
            this.Rflabel.BackColor = System.Drawing.Color.PeachPuff;
            this.Rflabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Rflabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Rflabel.Location = new System.Drawing.Point(445, 331);
            this.Rflabel.Margin = new System.Windows.Forms.Padding(4);
            this.Rflabel.MinimumSize = new System.Drawing.Size(52, 23);
            this.Rflabel.Name = "Rflabel";
            this.Rflabel.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Rflabel.Size = new System.Drawing.Size(52, 23);
            this.Rflabel.TabIndex = 14;
            this.Rflabel.Text = "R =";
            this.Rflabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Rflabel.TextChanged += new System.EventHandler(this.FilterBox_Leave);
            this.Rflabel.Click += new System.EventHandler(this.flabel_Click);
            // 
            // SFilter
            // 
            this.SFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SFilter.BackColor = System.Drawing.SystemColors.Info;
            this.SFilter.Location = new System.Drawing.Point(372, 332);
            this.SFilter.Margin = new System.Windows.Forms.Padding(4);
            this.SFilter.Name = "SFilter";
            this.SFilter.Size = new System.Drawing.Size(65, 22);
            this.SFilter.TabIndex = 8;
            this.SFilter.Tag = "SF";
            this.SFilter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.SFilter.Leave += new System.EventHandler(this.FilterBox_Leave);
            // 
            // Sflabel
            // 
            this.Sflabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Sflabel.AutoSize = true;
            this.Sflabel.BackColor = System.Drawing.Color.PeachPuff;
            this.Sflabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Sflabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Sflabel.Location = new System.Drawing.Point(312, 331);
            this.Sflabel.Margin = new System.Windows.Forms.Padding(4);
            this.Sflabel.MinimumSize = new System.Drawing.Size(52, 23);
            this.Sflabel.Name = "Sflabel";
            this.Sflabel.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Sflabel.Size = new System.Drawing.Size(52, 23);
            this.Sflabel.TabIndex = 12;
            this.Sflabel.Text = "S =";
            this.Sflabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Sflabel.TextChanged += new System.EventHandler(this.FilterBox_Leave);
            this.Sflabel.Click += new System.EventHandler(this.flabel_Click);
            // 
            // Dflabel1
            // 
            this.Dflabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Dflabel1.AutoSize = true;
            this.Dflabel1.BackColor = System.Drawing.Color.PeachPuff;
            this.Dflabel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Dflabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Dflabel1.Location = new System.Drawing.Point(179, 331);
            this.Dflabel1.Margin = new System.Windows.Forms.Padding(4);
            this.Dflabel1.MinimumSize = new System.Drawing.Size(52, 23);
            this.Dflabel1.Name = "Dflabel1";
            this.Dflabel1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Dflabel1.Size = new System.Drawing.Size(52, 23);
            this.Dflabel1.TabIndex = 10;
            this.Dflabel1.Text = "Dn =";
            this.Dflabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Dflabel1.TextChanged += new System.EventHandler(this.FilterBox_Leave);
            this.Dflabel1.Click += new System.EventHandler(this.flabel_Click);
            // 
            // DFilter
            // 
            this.DFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DFilter.BackColor = System.Drawing.SystemColors.Info;
            this.DFilter.Location = new System.Drawing.Point(239, 332);
            this.DFilter.Margin = new System.Windows.Forms.Padding(4);
            this.DFilter.Name = "DFilter";
            this.DFilter.Size = new System.Drawing.Size(65, 22);
            this.DFilter.TabIndex = 7;
            this.DFilter.Tag = "DF";
            this.DFilter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.DFilter.Leave += new System.EventHandler(this.FilterBox_Leave);
            // 
            // RFilter
            // 
            this.RFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.RFilter.BackColor = System.Drawing.SystemColors.Info;
            this.RFilter.Enabled = false;
            this.RFilter.Location = new System.Drawing.Point(505, 332);
            this.RFilter.Margin = new System.Windows.Forms.Padding(4);
            this.RFilter.Name = "RFilter";
            this.RFilter.Size = new System.Drawing.Size(65, 22);
            this.RFilter.TabIndex = 9;
            this.RFilter.Tag = "RF";
            this.RFilter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.RFilter.Leave += new System.EventHandler(this.FilterBox_Leave);
            // 
            // FormElementDBViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(964, 406);
            this.Controls.Add(this.dbpanel);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(713, 393);
            this.Name = "FormElementDBViewer";
            this.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Text = "База стандартов и ТУ на изготовление деталей";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormElementDBViewer_FormClosing);
            this.Load += new System.EventHandler(this.FormElementDBViewer_Load);
            this.Click += new System.EventHandler(this.flabel_Click);
            ((System.ComponentModel.ISupportInitialize)(this.detailsGridView)).EndInit();
            this.dbpanel.ResumeLayout(false);
            this.dbpanel.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView detailsGridView;
        private System.Windows.Forms.ListBox docsListBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxPath;
        private System.Windows.Forms.Label paramlabel;
        private System.Windows.Forms.Button ReloadAndCloseButton;
        private System.Windows.Forms.Button OpenFileDialButton;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button dropbutton;
        private System.Windows.Forms.TableLayoutPanel dbpanel;
        private System.Windows.Forms.TextBox MFilter;
        private System.Windows.Forms.Label Mflabel;
        private System.Windows.Forms.CheckBox AllFiltercheckBox;
        private System.Windows.Forms.Label Rflabel;
        private System.Windows.Forms.TextBox SFilter;
        private System.Windows.Forms.Label Sflabel;
        private System.Windows.Forms.Label Dflabel1;
        private System.Windows.Forms.TextBox DFilter;
        private System.Windows.Forms.TextBox RFilter;
    }
}
