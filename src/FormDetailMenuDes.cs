/*
 * Builds the menu layout: five top-docked detail buttons that share one Click handler, plus load,
 * exit and close buttons anchored to the bottom.
 */
using System.Windows.Forms;

namespace Elements
{
    partial class FormDetailMenu
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each detail button has DialogResult OK, so when the form is shown with ShowDialog, a
        /// click also closes it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDetailMenu));
            this.buttonPipe = new System.Windows.Forms.Button();
            this.buttonBend = new System.Windows.Forms.Button();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.buttonTaper = new System.Windows.Forms.Button();
            this.buttonTee = new System.Windows.Forms.Button();
            this.buttonEnd = new Button();
            this.SuspendLayout();

            // buttonPipe
            this.buttonPipe.AllowDrop = true;
            this.buttonPipe.AutoSize = true;
            this.buttonPipe.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonPipe.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonPipe.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.buttonPipe.Location = new System.Drawing.Point(8, 8);
            this.buttonPipe.Name = "buttonPipe";
            this.buttonPipe.Padding = new System.Windows.Forms.Padding(38, 15, 38, 15);
            this.buttonPipe.Margin = new System.Windows.Forms.Padding(8);
            this.buttonPipe.Size = new System.Drawing.Size(338, 77);
            this.buttonPipe.TabIndex = 0;
            this.buttonPipe.Text = "Труба";
            this.buttonPipe.UseVisualStyleBackColor = false;
            this.buttonPipe.Click += new System.EventHandler(this.buttonDetail_Click);

            this.buttonBend.AllowDrop = true;
            this.buttonBend.AutoSize = true;
            this.buttonBend.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonBend.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonBend.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.buttonBend.Location = new System.Drawing.Point(8, 85);
            this.buttonBend.Name = "buttonBend";
            this.buttonBend.Padding = new System.Windows.Forms.Padding(38, 15, 38, 15);
            this.buttonBend.Margin = new System.Windows.Forms.Padding(8);
            this.buttonBend.Size = new System.Drawing.Size(338, 77);
            this.buttonBend.TabIndex = 1;
            this.buttonBend.Text = "Отвод";
            this.buttonBend.UseVisualStyleBackColor = false;
            this.buttonBend.Click += new System.EventHandler(this.buttonDetail_Click);
            // buttonLoad
            // 
            this.buttonLoad.AllowDrop = true;
            this.buttonLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonLoad.AutoSize = true;
            this.buttonLoad.BackColor = System.Drawing.Color.SandyBrown;
            this.buttonLoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonLoad.Location = new System.Drawing.Point(8, 379);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Padding = new System.Windows.Forms.Padding(8);
            this.buttonLoad.Margin = new System.Windows.Forms.Padding(8);
            this.buttonLoad.Size = new System.Drawing.Size(177, 55);
            this.buttonLoad.TabIndex = 10;
            this.buttonLoad.Text = "Загрузить...";
            this.buttonLoad.UseVisualStyleBackColor = false;
            this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.AllowDrop = true;
            this.buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExit.AutoSize = true;
            this.buttonExit.BackColor = System.Drawing.Color.OrangeRed;
            this.buttonExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonExit.Location = new System.Drawing.Point(301, 391);
            this.buttonExit.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.buttonExit.Size = new System.Drawing.Size(44, 43);
            this.buttonExit.TabIndex = 12;
            this.buttonExit.Text = "X";
            this.buttonExit.UseVisualStyleBackColor = false;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // button1
            // 
            this.button1.AllowDrop = true;
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.AutoSize = true;
            this.button1.BackColor = System.Drawing.Color.LightYellow;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.button1.Location = new System.Drawing.Point(258, 391);
            this.button1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button1.Name = "button1";
            this.button1.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button1.Size = new System.Drawing.Size(42, 43);
            this.button1.TabIndex = 11;
            this.button1.Text = "_";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // buttonTaper
            // 
            this.buttonTaper.AllowDrop = true;
            this.buttonTaper.AutoSize = true;
            this.buttonTaper.BackColor = System.Drawing.Color.Bisque;
            this.buttonTaper.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonTaper.Dock = DockStyle.Top;
            this.buttonTaper.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.buttonTaper.Location = new System.Drawing.Point(8, 162);
            this.buttonTaper.Name = "buttonTaper";
            this.buttonTaper.Padding = new System.Windows.Forms.Padding(38, 15, 38, 15);
            this.buttonTaper.Margin = new System.Windows.Forms.Padding(8);
            this.buttonTaper.Size = new System.Drawing.Size(338, 77);
            this.buttonTaper.TabIndex = 2;
            this.buttonTaper.Text = "Переход";
            this.buttonTaper.UseVisualStyleBackColor = false;
            this.buttonTaper.Click += new System.EventHandler(this.buttonDetail_Click);
            // 
            // buttonTee
            this.buttonTee.AllowDrop = true;
            this.buttonTee.AutoSize = true;
            this.buttonTee.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.buttonTee.BackColor = System.Drawing.Color.Bisque;
            this.buttonTee.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonTee.Dock = DockStyle.Top;
            this.buttonTee.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.buttonTee.Location = new System.Drawing.Point(8, 239);
            this.buttonTee.Name = "buttonTee";
            this.buttonTee.Padding = new System.Windows.Forms.Padding(38, 15, 38, 15);
            this.buttonTee.Margin = new System.Windows.Forms.Padding(8);
            this.buttonTee.Size = new System.Drawing.Size(338, 69);
            this.buttonTee.TabIndex = 3;
            this.buttonTee.Text = "Тройник";
            this.buttonTee.UseVisualStyleBackColor = false;
            this.buttonTee.Click += new System.EventHandler(this.buttonDetail_Click);

            // buttonEnd
            this.buttonEnd.AllowDrop = true;
            this.buttonEnd.AutoSize = true;
            this.buttonEnd.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.buttonEnd.BackColor = System.Drawing.Color.Bisque;
            this.buttonEnd.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonEnd.Dock = DockStyle.Top;
            this.buttonEnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.buttonEnd.Location = new System.Drawing.Point(8, 308);
            this.buttonEnd.Name = "buttonEnd";
            this.buttonEnd.Padding = new System.Windows.Forms.Padding(38, 15, 38, 15);
            this.buttonEnd.Margin = new System.Windows.Forms.Padding(8);
            this.buttonEnd.Size = new System.Drawing.Size(338, 69);
            this.buttonEnd.TabIndex = 13;
            this.buttonEnd.Text = "Донышко";
            this.buttonEnd.UseVisualStyleBackColor = false;
            this.buttonEnd.Click += new System.EventHandler(this.buttonDetail_Click);

            // FormDetailMenu
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Bisque;
            this.ClientSize = new System.Drawing.Size(354, 440);
            this.ControlBox = false;
            this.Controls.Add(this.buttonEnd);
            this.Controls.Add(this.buttonTee);
            this.Controls.Add(this.buttonTaper);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.buttonLoad);
            this.Controls.Add(this.buttonBend);
            this.Controls.Add(this.buttonPipe);            
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDetailMenu";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Leave += new System.EventHandler(this.FormDetailMenu_Leave);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Button buttonPipe;
        private Button buttonBend;
        private Button buttonLoad;
        private Button buttonExit;
        private Button button1;
        private Button buttonTaper;
        private Button buttonTee;
        private Button buttonEnd;
    }
}
