namespace Elements
{
    public partial class FormElemPanels : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormElemPanels));
            this.panelParams = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.textBoxHTemp = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxPres = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxTemp = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.labelCalcPar = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxYear = new System.Windows.Forms.TextBox();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.tablepanelinfo = new System.Windows.Forms.TableLayoutPanel();
            this.addinfo = new System.Windows.Forms.TextBox();
            this.Infobutton = new System.Windows.Forms.Button();
            this.buttonShowGrid = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.MatcomboBox = new System.Windows.Forms.ComboBox();
            this.labeltees = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.ccorsun = new System.Windows.Forms.Label();
            this.CCORSbox = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.c11brun = new System.Windows.Forms.Label();
            this.textBoxCS11 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.ccorun = new System.Windows.Forms.Label();
            this.CCORbox = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.c11un = new System.Windows.Forms.Label();
            this.C11box = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.TestComboBox = new System.Windows.Forms.ComboBox();
            this.panelResults = new System.Windows.Forms.TableLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.labelresultword = new System.Windows.Forms.Label();
            this.labelpiperes = new System.Windows.Forms.Label();
            this.labelcalcedparam = new System.Windows.Forms.Label();
            this.labelSP = new System.Windows.Forms.Label();
            this.textBoxSP = new System.Windows.Forms.Label();
            this.labelfinalcompare = new System.Windows.Forms.Label();
            this.labelresultwords = new System.Windows.Forms.Label();
            this.textBoxSPOut = new System.Windows.Forms.Label();
            this.textBoxSPInn = new System.Windows.Forms.Label();
            this.labelcalcedparamOut = new System.Windows.Forms.Label();
            this.labelSPOut = new System.Windows.Forms.Label();
            this.labelSPOutunit = new System.Windows.Forms.Label();
            this.labelSPunit = new System.Windows.Forms.Label();
            this.labelSPInnunit = new System.Windows.Forms.Label();
            this.labelfinalcompareOut = new System.Windows.Forms.Label();
            this.labelfinalcompareInn = new System.Windows.Forms.Label();
            this.labelresultwordsout = new System.Windows.Forms.Label();
            this.labelresultwordsinn = new System.Windows.Forms.Label();
            this.labelSPInn = new System.Windows.Forms.Label();
            this.labelcalcedparamInn = new System.Windows.Forms.Label();
            this.labelskparam = new System.Windows.Forms.Label();
            this.labelcondcompare = new System.Windows.Forms.Label();
            this.skcompare = new System.Windows.Forms.Label();
            this.sksp = new System.Windows.Forms.Label();
            this.skunit = new System.Windows.Forms.Label();
            this.textBoxskres = new System.Windows.Forms.Label();
            this.labelcondwords = new System.Windows.Forms.Label();
            this.skresultwords = new System.Windows.Forms.Label();
            this.textBoxsk0 = new System.Windows.Forms.Label();
            this.sk0unit = new System.Windows.Forms.Label();
            this.sk0compare = new System.Windows.Forms.Label();
            this.sk0words = new System.Windows.Forms.Label();
            this.sk0symbol = new System.Windows.Forms.Label();
            this.sk0param = new System.Windows.Forms.Label();
            this.pdop_param = new System.Windows.Forms.Label();
            this.pdopsymbol = new System.Windows.Forms.Label();
            this.textbox_pdop = new System.Windows.Forms.Label();
            this.pdopunit = new System.Windows.Forms.Label();
            this.pHID_param = new System.Windows.Forms.Label();
            this.pHIDsymbol = new System.Windows.Forms.Label();
            this.textbox_pHID = new System.Windows.Forms.Label();
            this.pHIDunit = new System.Windows.Forms.Label();
            this.labelcondparam = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelsigma = new System.Windows.Forms.Label();
            this.labelstressunit = new System.Windows.Forms.Label();
            this.textBoxAlstress = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.panelMat = new System.Windows.Forms.TableLayoutPanel();
            this.labelbty = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.MTYPcomboBox = new System.Windows.Forms.ComboBox();
            this.labels = new System.Windows.Forms.Label();
            this.BranchMatcomboBox = new System.Windows.Forms.ComboBox();
            this.labelssig = new System.Windows.Forms.Label();
            this.labelssty = new System.Windows.Forms.Label();
            this.MTYPBrcomboBox = new System.Windows.Forms.ComboBox();
            this.labelssigs = new System.Windows.Forms.Label();
            this.textBoxBrAlstr = new System.Windows.Forms.TextBox();
            this.labelssigu = new System.Windows.Forms.Label();
            this.labelb = new System.Windows.Forms.Label();
            this.PadMatcomboBox = new System.Windows.Forms.ComboBox();
            this.labelbsig = new System.Windows.Forms.Label();
            this.labelbsigs = new System.Windows.Forms.Label();
            this.labelbsigu = new System.Windows.Forms.Label();
            this.MTYPPdccomboBox = new System.Windows.Forms.ComboBox();
            this.AllFiltercheckBox = new System.Windows.Forms.CheckBox();
            this.textBoxPadAlstr = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.textBoxAlstressH = new System.Windows.Forms.TextBox();
            this.textBoxBrAlstrH = new System.Windows.Forms.TextBox();
            this.textBoxPadAlstrH = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.NormcomboBox = new System.Windows.Forms.ComboBox();
            this.BDbutton = new System.Windows.Forms.Button();
            this.panelToler = new System.Windows.Forms.TableLayoutPanel();
            this.Cs12Box = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.C12box = new System.Windows.Forms.TextBox();
            this.c12un = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.cs12un = new System.Windows.Forms.Label();
            this.panelNorm = new System.Windows.Forms.TableLayoutPanel();
            this.BaseButton = new System.Windows.Forms.Button();
            this.panelofpanels = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.currentprojlabel = new System.Windows.Forms.Label();
            this.curtxtlabel = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.optionbutton = new System.Windows.Forms.ToolStripButton();
            this.aboutbutton = new System.Windows.Forms.ToolStripDropDownButton();
            this.Clearbutton = new System.Windows.Forms.Button();
            this.panelButtons = new System.Windows.Forms.TableLayoutPanel();
            this.LastRepbutton = new System.Windows.Forms.Button();
            this.warpic = new System.Windows.Forms.PictureBox();
            this.button2 = new System.Windows.Forms.Button();
            this.Loadbutton = new System.Windows.Forms.Button();
            this.Addbutton = new System.Windows.Forms.Button();
            this.Savebutton = new System.Windows.Forms.Button();
            this.Calcbutton = new System.Windows.Forms.Button();
            this.Menubutton = new System.Windows.Forms.Button();
            this.debugpic = new System.Windows.Forms.PictureBox();
            this.panelParams.SuspendLayout();
            this.tablepanelinfo.SuspendLayout();
            this.panelResults.SuspendLayout();
            this.panelMat.SuspendLayout();
            this.panelToler.SuspendLayout();
            this.panelNorm.SuspendLayout();
            this.panelofpanels.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warpic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debugpic)).BeginInit();
            this.SuspendLayout();
            // 
            // panelParams
            // 
            this.panelParams.AutoSize = true;
            this.panelParams.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelParams.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelParams.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelParams.Controls.Add(this.label15);
            this.panelParams.Controls.Add(this.label18);
            this.panelParams.Controls.Add(this.textBoxHTemp);
            this.panelParams.Controls.Add(this.label20);
            this.panelParams.Controls.Add(this.label30);
            this.panelParams.Controls.Add(this.label28);
            this.panelParams.Controls.Add(this.label5);
            this.panelParams.Controls.Add(this.textBoxPres);
            this.panelParams.Controls.Add(this.label34);
            this.panelParams.Controls.Add(this.label4);
            this.panelParams.Controls.Add(this.textBoxTemp);
            this.panelParams.Controls.Add(this.label9);
            this.panelParams.Controls.Add(this.labelCalcPar);
            this.panelParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelParams.Location = new System.Drawing.Point(4, 326);
            this.panelParams.Margin = new System.Windows.Forms.Padding(2);
            this.panelParams.Name = "panelParams";
            this.panelParams.Size = new System.Drawing.Size(1123, 46);
            this.panelParams.TabIndex = 33;
            this.panelParams.Tag = "params";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Arial", 8F);
            this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label15.Location = new System.Drawing.Point(725, 24);
            this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(36, 16);
            this.label15.TabIndex = 1018;
            this.label15.Text = "Th =";
            this.label15.Click += new System.EventHandler(this.label15_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label18.Location = new System.Drawing.Point(826, 21);
            this.label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(25, 18);
            this.label18.TabIndex = 1017;
            this.label18.Text = "°С";
            // 
            // textBoxHTemp
            // 
            this.textBoxHTemp.BackColor = System.Drawing.Color.PeachPuff;
            this.textBoxHTemp.Location = new System.Drawing.Point(769, 19);
            this.textBoxHTemp.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxHTemp.Name = "textBoxHTemp";
            this.textBoxHTemp.Size = new System.Drawing.Size(55, 23);
            this.textBoxHTemp.TabIndex = 38;
            this.textBoxHTemp.Tag = new string[] { "HTEMP", "HTest_Temperature" };
            this.textBoxHTemp.Text = "20";
            this.textBoxHTemp.TextChanged += new System.EventHandler(this.textBoxHTemp_TextChanged);
            this.textBoxHTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Enter_KeyDown);
            this.textBoxHTemp.Leave += new System.EventHandler(this.textBoxHTemp_Leave);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label20.Location = new System.Drawing.Point(744, 2);
            this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(117, 16);
            this.label20.TabIndex = 1016;
            this.label20.Text = "Температура ГИ";
            this.label20.Click += new System.EventHandler(this.label20_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Arial", 8F);
            this.label30.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label30.Location = new System.Drawing.Point(376, 22);
            this.label30.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(27, 16);
            this.label30.TabIndex = 1014;
            this.label30.Text = "p =";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Arial", 8F);
            this.label28.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label28.Location = new System.Drawing.Point(232, 24);
            this.label28.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(28, 16);
            this.label28.TabIndex = 1012;
            this.label28.Text = "T =";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(464, 22);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 17);
            this.label5.TabIndex = 1011;
            this.label5.Text = "МПа";
            // 
            // textBoxPres
            // 
            this.textBoxPres.BackColor = System.Drawing.Color.PeachPuff;
            this.textBoxPres.Location = new System.Drawing.Point(407, 19);
            this.textBoxPres.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxPres.Name = "textBoxPres";
            this.textBoxPres.Size = new System.Drawing.Size(55, 23);
            this.textBoxPres.TabIndex = 37;
            this.textBoxPres.Tag = new string[] { "PRES", "Pressure" };
            this.textBoxPres.Text = "0";
            this.textBoxPres.LocationChanged += new System.EventHandler(this.textBoxPres_LocationChanged);
            this.textBoxPres.TextChanged += new System.EventHandler(this.textBoxPres_TextChanged);
            this.textBoxPres.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Enter_KeyDown);
            this.textBoxPres.Leave += new System.EventHandler(this.textBoxPres_Leave);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label34.Location = new System.Drawing.Point(403, 2);
            this.label34.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(71, 16);
            this.label34.TabIndex = 1010;
            this.label34.Text = "Давление";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(321, 21);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(25, 18);
            this.label4.TabIndex = 43;
            this.label4.Text = "°С";
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // textBoxTemp
            // 
            this.textBoxTemp.BackColor = System.Drawing.Color.PeachPuff;
            this.textBoxTemp.Location = new System.Drawing.Point(264, 19);
            this.textBoxTemp.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxTemp.Name = "textBoxTemp";
            this.textBoxTemp.Size = new System.Drawing.Size(55, 23);
            this.textBoxTemp.TabIndex = 36;
            this.textBoxTemp.Tag = new string[] { "TEMP", "Temperature" };
            this.textBoxTemp.Text = "20";
            this.textBoxTemp.LocationChanged += new System.EventHandler(this.textBoxTemp_LocationChanged);
            this.textBoxTemp.TextChanged += new System.EventHandler(this.textBoxTemp_TextChanged);
            this.textBoxTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Enter_KeyDown);
            this.textBoxTemp.Leave += new System.EventHandler(this.textBoxTemp_Leave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label9.Location = new System.Drawing.Point(261, 2);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(95, 16);
            this.label9.TabIndex = 41;
            this.label9.Text = "Температура";
            // 
            // labelCalcPar
            // 
            this.labelCalcPar.AutoSize = true;
            this.labelCalcPar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.labelCalcPar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCalcPar.Location = new System.Drawing.Point(2, 2);
            this.labelCalcPar.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCalcPar.Name = "labelCalcPar";
            this.labelCalcPar.Size = new System.Drawing.Size(184, 18);
            this.labelCalcPar.TabIndex = 4;
            this.labelCalcPar.Text = "Расчетные параметры";
            // 
            // label29
            // 
            this.label29.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label29.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label29.Location = new System.Drawing.Point(298, 53);
            this.label29.Margin = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(35, 17);
            this.label29.TabIndex = 1013;
            this.label29.Text = "τ0 =";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(394, 53);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 2, 25, 2);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 17);
            this.label3.TabIndex = 40;
            this.label3.Text = "тыс. часов";
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(335, 30);
            this.label12.Margin = new System.Windows.Forms.Padding(2);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(52, 16);
            this.label12.TabIndex = 1054;
            this.label12.Text = "Ресурс";
            // 
            // textBoxYear
            // 
            this.textBoxYear.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.textBoxYear.BackColor = System.Drawing.Color.PeachPuff;
            this.textBoxYear.Location = new System.Drawing.Point(335, 51);
            this.textBoxYear.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxYear.Name = "textBoxYear";
            this.textBoxYear.Size = new System.Drawing.Size(55, 23);
            this.textBoxYear.TabIndex = 29;
            this.textBoxYear.Tag = new string[] { "TAU", "Year" };
            this.textBoxYear.Text = "200";
            this.textBoxYear.TextChanged += new System.EventHandler(this.textBoxYear_TextChanged);
            this.textBoxYear.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Enter_KeyDown);
            this.textBoxYear.Leave += new System.EventHandler(this.textBoxYear_Leave);
            // 
            // panelInfo
            // 
            this.panelInfo.AutoSize = true;
            this.panelInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelInfo.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelInfo.Location = new System.Drawing.Point(4, 126);
            this.panelInfo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size(2, 2);
            this.panelInfo.TabIndex = 10;
            this.panelInfo.Tag = "projectinfo";
            // 
            // tablepanelinfo
            // 
            this.tablepanelinfo.AutoSize = true;
            this.tablepanelinfo.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.tablepanelinfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tablepanelinfo.ColumnCount = 3;
            this.tablepanelinfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tablepanelinfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tablepanelinfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tablepanelinfo.Controls.Add(this.addinfo, 0, 1);
            this.tablepanelinfo.Controls.Add(this.Infobutton, 1, 1);
            this.tablepanelinfo.Controls.Add(this.buttonShowGrid, 2, 1);
            this.tablepanelinfo.Controls.Add(this.label1, 0, 0);
            this.tablepanelinfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablepanelinfo.Location = new System.Drawing.Point(4, 38);
            this.tablepanelinfo.Margin = new System.Windows.Forms.Padding(2);
            this.tablepanelinfo.Name = "tablepanelinfo";
            this.tablepanelinfo.RowCount = 2;
            this.tablepanelinfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablepanelinfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablepanelinfo.Size = new System.Drawing.Size(1123, 56);
            this.tablepanelinfo.TabIndex = 10;
            this.tablepanelinfo.Tag = "projectinfo";
            // 
            // addinfo
            // 
            this.addinfo.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.addinfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addinfo.Location = new System.Drawing.Point(2, 20);
            this.addinfo.Margin = new System.Windows.Forms.Padding(2);
            this.addinfo.MaxLength = 80;
            this.addinfo.Multiline = true;
            this.addinfo.Name = "addinfo";
            this.addinfo.Size = new System.Drawing.Size(1017, 32);
            this.addinfo.TabIndex = 14;
            this.addinfo.Tag = new string[] { "ADDINFO", "Addinfo" };
            this.addinfo.Leave += new System.EventHandler(this.addinfo_Leave_1);
            // 
            // Infobutton
            // 
            this.Infobutton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.Infobutton.AutoSize = true;
            this.Infobutton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Infobutton.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.Infobutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Infobutton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Infobutton.Location = new System.Drawing.Point(1023, 20);
            this.Infobutton.Margin = new System.Windows.Forms.Padding(2);
            this.Infobutton.Name = "Infobutton";
            this.Infobutton.Size = new System.Drawing.Size(56, 28);
            this.Infobutton.TabIndex = 16;
            this.Infobutton.Text = "Инфо";
            this.Infobutton.UseVisualStyleBackColor = false;
            this.Infobutton.Click += new System.EventHandler(this.Infobutton_Click);
            // 
            // buttonShowGrid
            // 
            this.buttonShowGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonShowGrid.BackColor = System.Drawing.Color.Silver;
            this.buttonShowGrid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonShowGrid.BackgroundImage")));
            this.buttonShowGrid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonShowGrid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonShowGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.buttonShowGrid.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonShowGrid.Location = new System.Drawing.Point(1083, 20);
            this.buttonShowGrid.Margin = new System.Windows.Forms.Padding(2);
            this.buttonShowGrid.Name = "buttonShowGrid";
            this.buttonShowGrid.Size = new System.Drawing.Size(36, 25);
            this.buttonShowGrid.TabIndex = 18;
            this.buttonShowGrid.TabStop = false;
            this.buttonShowGrid.UseVisualStyleBackColor = false;
            this.buttonShowGrid.Click += new System.EventHandler(this.buttonShowGrid_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(2, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(195, 18);
            this.label1.TabIndex = 3;
            this.label1.Text = "Комментарий к расчету";
            // 
            // label31
            // 
            this.label31.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label31.AutoSize = true;
            this.label31.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label31.Location = new System.Drawing.Point(2, 26);
            this.label31.Margin = new System.Windows.Forms.Padding(2);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(73, 16);
            this.label31.TabIndex = 1024;
            this.label31.Text = "Материал";
            this.label31.UseMnemonic = false;
            // 
            // MatcomboBox
            // 
            this.MatcomboBox.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.MatcomboBox.Items.AddRange(new object[] { "Не определен" });
            this.MatcomboBox.Location = new System.Drawing.Point(143, 22);
            this.MatcomboBox.Margin = new System.Windows.Forms.Padding(2);
            this.MatcomboBox.Name = "MatcomboBox";
            this.MatcomboBox.Size = new System.Drawing.Size(122, 24);
            this.MatcomboBox.TabIndex = 23;
            this.MatcomboBox.Tag = "MAT";
            this.MatcomboBox.SelectedIndexChanged += new System.EventHandler(this.MatcomboBox_SelectedIndexChanged);
            this.MatcomboBox.SelectionChangeCommitted += new System.EventHandler(this.MatcomboBox_SelectionChangeCommitted_1);
            this.MatcomboBox.TextUpdate += new System.EventHandler(this.Matcombobox_TextUpdate);
            // 
            // labeltees
            // 
            this.labeltees.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labeltees.AutoSize = true;
            this.labeltees.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labeltees.Location = new System.Drawing.Point(179, 43);
            this.labeltees.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labeltees.Name = "labeltees";
            this.labeltees.Size = new System.Drawing.Size(57, 16);
            this.labeltees.TabIndex = 1045;
            this.labeltees.Text = "Корпус:";
            this.labeltees.UseMnemonic = false;
            // 
            // label27
            // 
            this.label27.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Arial", 8F);
            this.label27.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label27.Location = new System.Drawing.Point(778, 71);
            this.label27.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(41, 16);
            this.label27.TabIndex = 1044;
            this.label27.Text = "cs2 =";
            // 
            // ccorsun
            // 
            this.ccorsun.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ccorsun.AutoSize = true;
            this.ccorsun.Font = new System.Drawing.Font("Arial", 8F);
            this.ccorsun.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ccorsun.Location = new System.Drawing.Point(882, 71);
            this.ccorsun.Margin = new System.Windows.Forms.Padding(0, 0, 32, 0);
            this.ccorsun.Name = "ccorsun";
            this.ccorsun.Size = new System.Drawing.Size(27, 16);
            this.ccorsun.TabIndex = 1043;
            this.ccorsun.Text = "мм";
            // 
            // CCORSbox
            // 
            this.CCORSbox.BackColor = System.Drawing.Color.PeachPuff;
            this.CCORSbox.Location = new System.Drawing.Point(824, 68);
            this.CCORSbox.Margin = new System.Windows.Forms.Padding(2);
            this.CCORSbox.Name = "CCORSbox";
            this.CCORSbox.Size = new System.Drawing.Size(55, 23);
            this.CCORSbox.TabIndex = 75;
            this.CCORSbox.Tag = new string[] { "CORRS", "CCORS" };
            this.CCORSbox.Text = "0";
            this.CCORSbox.TextChanged += new System.EventHandler(this.CCORSbox_TextChanged);
            this.CCORSbox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Enter_KeyDown);
            this.CCORSbox.Leave += new System.EventHandler(this.CCORSbox_Leave);
            // 
            // label41
            // 
            this.label41.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label41.AutoSize = true;
            this.label41.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label41.Location = new System.Drawing.Point(173, 71);
            this.label41.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(63, 16);
            this.label41.TabIndex = 1041;
            this.label41.Text = "Штуцер:";
            this.label41.UseMnemonic = false;
            // 
            // label37
            // 
            this.label37.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Arial", 8F);
            this.label37.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label37.Location = new System.Drawing.Point(239, 71);
            this.label37.Margin = new System.Windows.Forms.Padding(0);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(48, 16);
            this.label37.TabIndex = 1038;
            this.label37.Text = "cs11 =";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // c11brun
            // 
            this.c11brun.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.c11brun.AutoSize = true;
            this.c11brun.Font = new System.Drawing.Font("Arial", 8F);
            this.c11brun.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.c11brun.Location = new System.Drawing.Point(350, 71);
            this.c11brun.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.c11brun.Name = "c11brun";
            this.c11brun.Size = new System.Drawing.Size(27, 16);
            this.c11brun.TabIndex = 1037;
            this.c11brun.Text = "мм";
            // 
            // textBoxCS11
            // 
            this.textBoxCS11.BackColor = System.Drawing.Color.PeachPuff;
            this.textBoxCS11.Location = new System.Drawing.Point(290, 68);
            this.textBoxCS11.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxCS11.Name = "textBoxCS11";
            this.textBoxCS11.Size = new System.Drawing.Size(55, 23);
            this.textBoxCS11.TabIndex = 74;
            this.textBoxCS11.Tag = new string[] { "CS11", "Branch_CT" };
            this.textBoxCS11.Text = "0";
            this.textBoxCS11.TextChanged += new System.EventHandler(this.C11Brbox_TextChanged);
            this.textBoxCS11.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Enter_KeyDown);
            this.textBoxCS11.Leave += new System.EventHandler(this.C11Brbox_Leave);
            // 
            // label24
            // 
            this.label24.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Arial", 8F);
            this.label24.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label24.Location = new System.Drawing.Point(785, 43);
            this.label24.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(34, 16);
            this.label24.TabIndex = 1032;
            this.label24.Text = "c2 =";
            // 
            // ccorun
            // 
            this.ccorun.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ccorun.AutoSize = true;
            this.ccorun.Font = new System.Drawing.Font("Arial", 8F);
            this.ccorun.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ccorun.Location = new System.Drawing.Point(883, 43);
            this.ccorun.Margin = new System.Windows.Forms.Padding(1);
            this.ccorun.Name = "ccorun";
            this.ccorun.Size = new System.Drawing.Size(27, 16);
            this.ccorun.TabIndex = 1030;
            this.ccorun.Text = "мм";
            this.ccorun.Click += new System.EventHandler(this.ccorun_Click);
            // 
            // CCORbox
            // 
            this.CCORbox.BackColor = System.Drawing.Color.PeachPuff;
            this.CCORbox.Location = new System.Drawing.Point(824, 40);
            this.CCORbox.Margin = new System.Windows.Forms.Padding(2);
            this.CCORbox.Name = "CCORbox";
            this.CCORbox.Size = new System.Drawing.Size(55, 23);
            this.CCORbox.TabIndex = 73;
            this.CCORbox.Tag = new string[] { "CORR", "CCOR" };
            this.CCORbox.Text = "0";
            this.CCORbox.TextChanged += new System.EventHandler(this.CCORbox_TextChanged);
            this.CCORbox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Enter_KeyDown);
            this.CCORbox.Leave += new System.EventHandler(this.CCORbox_Leave);
            // 
            // label19
            // 
            this.label19.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Arial", 8F);
            this.label19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label19.Location = new System.Drawing.Point(244, 43);
            this.label19.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(41, 16);
            this.label19.TabIndex = 1026;
            this.label19.Text = "c11 =";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // c11un
            // 
            this.c11un.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.c11un.AutoSize = true;
            this.c11un.Font = new System.Drawing.Font("Arial", 8F);
            this.c11un.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.c11un.Location = new System.Drawing.Point(350, 43);
            this.c11un.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.c11un.Name = "c11un";
            this.c11un.Size = new System.Drawing.Size(27, 16);
            this.c11un.TabIndex = 1024;
            this.c11un.Text = "мм";
            // 
            // C11box
            // 
            this.C11box.BackColor = System.Drawing.Color.PeachPuff;
            this.C11box.Location = new System.Drawing.Point(290, 40);
            this.C11box.Margin = new System.Windows.Forms.Padding(2);
            this.C11box.Name = "C11box";
            this.C11box.Size = new System.Drawing.Size(55, 23);
            this.C11box.TabIndex = 71;
            this.C11box.Tag = new string[] { "C11", "Main_CT" };
            this.C11box.Text = "0";
            this.C11box.TextChanged += new System.EventHandler(this.C11box_TextChanged);
            this.C11box.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Enter_KeyDown);
            this.C11box.Leave += new System.EventHandler(this.textBoxC11_Leave);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.panelToler.SetColumnSpan(this.label16, 3);
            this.label16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label16.Font = new System.Drawing.Font("Arial", 8F);
            this.label16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label16.Location = new System.Drawing.Point(241, 3);
            this.label16.Margin = new System.Windows.Forms.Padding(2);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(263, 32);
            this.label16.TabIndex = 1015;
            this.label16.Text = "Отрицательный\n допуск на толщину";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label16.Click += new System.EventHandler(this.label16_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label14.Location = new System.Drawing.Point(3, 1);
            this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(84, 18);
            this.label14.TabIndex = 1013;
            this.label14.Text = "Прибавки";
            this.label14.Click += new System.EventHandler(this.label14_Click);
            // 
            // TestComboBox
            // 
            this.TestComboBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.TestComboBox.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.TestComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TestComboBox.Enabled = false;
            this.TestComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TestComboBox.Items.AddRange(new object[] {
            "Тесты",
            "литера",
            "отрицательное зн",
            "отрицательные прибавки",
            "разделитель точка",
            "разделитель запятая",
            "расчет с пустыми полями",
            "позитив. расчет все нормы",
            "позитив. расчет с деталью из БД",
            "писать onebyone поля, add, save",
            "границы ресурса и температуры",
            "дефолтная труба",
            "дефолтный отвод",
            "пров. расчета P и S(труба)",
            "пров результат в 3 линии",
            "+загрузка проекта, содер. битую строку",
            "+загрузка неполного проекта (в тч с12)"});
            this.TestComboBox.Location = new System.Drawing.Point(225, 623);
            this.TestComboBox.Margin = new System.Windows.Forms.Padding(2);
            this.TestComboBox.Name = "TestComboBox";
            this.TestComboBox.Size = new System.Drawing.Size(92, 24);
            this.TestComboBox.TabIndex = 1028;
            this.TestComboBox.TabStop = false;
            this.TestComboBox.Tag = "ITEST";
            this.TestComboBox.Visible = false;
            this.TestComboBox.SelectedIndexChanged += new System.EventHandler(this.TestComboBox_SelectedIndexChanged);
            this.TestComboBox.Click += new System.EventHandler(this.TestComboBox_Click);
            // 
            // panelResults
            // 
            this.panelResults.AutoScroll = true;
            this.panelResults.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelResults.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelResults.ColumnCount = 6;
            this.panelResults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelResults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelResults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelResults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelResults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelResults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelResults.Controls.Add(this.label7, 1, 0);
            this.panelResults.Controls.Add(this.labelresultword, 2, 0);
            this.panelResults.Controls.Add(this.labelpiperes, 0, 0);
            this.panelResults.Controls.Add(this.labelcalcedparam, 0, 2);
            this.panelResults.Controls.Add(this.labelSP, 1, 2);
            this.panelResults.Controls.Add(this.textBoxSP, 2, 2);
            this.panelResults.Controls.Add(this.labelfinalcompare, 4, 2);
            this.panelResults.Controls.Add(this.labelresultwords, 5, 2);
            this.panelResults.Controls.Add(this.textBoxSPOut, 2, 1);
            this.panelResults.Controls.Add(this.textBoxSPInn, 2, 3);
            this.panelResults.Controls.Add(this.labelcalcedparamOut, 0, 1);
            this.panelResults.Controls.Add(this.labelSPOut, 1, 1);
            this.panelResults.Controls.Add(this.labelSPOutunit, 3, 1);
            this.panelResults.Controls.Add(this.labelSPunit, 3, 2);
            this.panelResults.Controls.Add(this.labelSPInnunit, 3, 3);
            this.panelResults.Controls.Add(this.labelfinalcompareOut, 4, 1);
            this.panelResults.Controls.Add(this.labelfinalcompareInn, 4, 3);
            this.panelResults.Controls.Add(this.labelresultwordsout, 5, 1);
            this.panelResults.Controls.Add(this.labelresultwordsinn, 5, 3);
            this.panelResults.Controls.Add(this.labelSPInn, 1, 3);
            this.panelResults.Controls.Add(this.labelcalcedparamInn, 0, 3);
            this.panelResults.Controls.Add(this.labelskparam, 0, 4);
            this.panelResults.Controls.Add(this.labelcondcompare, 3, 0);
            this.panelResults.Controls.Add(this.skcompare, 4, 4);
            this.panelResults.Controls.Add(this.sksp, 1, 4);
            this.panelResults.Controls.Add(this.skunit, 3, 4);
            this.panelResults.Controls.Add(this.textBoxskres, 2, 4);
            this.panelResults.Controls.Add(this.labelcondwords, 4, 0);
            this.panelResults.Controls.Add(this.skresultwords, 5, 4);
            this.panelResults.Controls.Add(this.textBoxsk0, 2, 5);
            this.panelResults.Controls.Add(this.sk0unit, 3, 5);
            this.panelResults.Controls.Add(this.sk0compare, 4, 5);
            this.panelResults.Controls.Add(this.sk0words, 5, 5);
            this.panelResults.Controls.Add(this.sk0symbol, 1, 5);
            this.panelResults.Controls.Add(this.sk0param, 0, 5);
            this.panelResults.Controls.Add(this.pdop_param, 0, 7);
            this.panelResults.Controls.Add(this.pdopsymbol, 1, 7);
            this.panelResults.Controls.Add(this.textbox_pdop, 2, 7);
            this.panelResults.Controls.Add(this.pdopunit, 3, 7);
            this.panelResults.Controls.Add(this.pHID_param, 0, 8);
            this.panelResults.Controls.Add(this.pHIDsymbol, 1, 8);
            this.panelResults.Controls.Add(this.textbox_pHID, 2, 8);
            this.panelResults.Controls.Add(this.pHIDunit, 3, 8);
            this.panelResults.Controls.Add(this.labelcondparam, 0, 6);
            this.panelResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelResults.Font = new System.Drawing.Font("Arial", 9F);
            this.panelResults.Location = new System.Drawing.Point(4, 466);
            this.panelResults.Margin = new System.Windows.Forms.Padding(2, 2, 2, 32);
            this.panelResults.Name = "panelResults";
            this.panelResults.RowCount = 9;
            this.panelResults.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelResults.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelResults.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelResults.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelResults.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelResults.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelResults.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelResults.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelResults.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelResults.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelResults.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelResults.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelResults.Size = new System.Drawing.Size(1123, 149);
            this.panelResults.TabIndex = 60;
            this.panelResults.Tag = "error";
            this.panelResults.SizeChanged += new System.EventHandler(this.panelResults_SizeChanged);
            this.panelResults.Paint += new System.Windows.Forms.PaintEventHandler(this.panelResults_Paint);
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(174, 0);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(0, 17);
            this.label7.TabIndex = 1017;
            // 
            // labelresultword
            // 
            this.labelresultword.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelresultword.AutoSize = true;
            this.labelresultword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelresultword.Location = new System.Drawing.Point(182, 0);
            this.labelresultword.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelresultword.Name = "labelresultword";
            this.labelresultword.Size = new System.Drawing.Size(0, 17);
            this.labelresultword.TabIndex = 1018;
            // 
            // labelpiperes
            // 
            this.labelpiperes.AutoSize = true;
            this.panelResults.SetColumnSpan(this.labelpiperes, 2);
            this.labelpiperes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelpiperes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.labelpiperes.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelpiperes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelpiperes.Location = new System.Drawing.Point(2, 0);
            this.labelpiperes.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelpiperes.Name = "labelpiperes";
            this.labelpiperes.Size = new System.Drawing.Size(168, 18);
            this.labelpiperes.TabIndex = 0;
            this.labelpiperes.Text = "Результаты расчета";
            this.labelpiperes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelpiperes.TextChanged += new System.EventHandler(this.labelpiperes_TextChanged);
            // 
            // labelcalcedparam
            // 
            this.labelcalcedparam.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelcalcedparam.AutoSize = true;
            this.labelcalcedparam.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelcalcedparam.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelcalcedparam.Location = new System.Drawing.Point(2, 36);
            this.labelcalcedparam.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelcalcedparam.Name = "labelcalcedparam";
            this.labelcalcedparam.Size = new System.Drawing.Size(0, 18);
            this.labelcalcedparam.TabIndex = 1019;
            // 
            // labelSP
            // 
            this.labelSP.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelSP.AutoSize = true;
            this.labelSP.Font = new System.Drawing.Font("Arial", 9F);
            this.labelSP.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelSP.Location = new System.Drawing.Point(160, 36);
            this.labelSP.Margin = new System.Windows.Forms.Padding(0);
            this.labelSP.Name = "labelSP";
            this.labelSP.Size = new System.Drawing.Size(12, 17);
            this.labelSP.TabIndex = 1021;
            this.labelSP.Text = " ";
            this.labelSP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelSP.TextChanged += new System.EventHandler(this.labelSP_TextChanged);
            // 
            // textBoxSP
            // 
            this.textBoxSP.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.textBoxSP.AutoSize = true;
            this.textBoxSP.BackColor = System.Drawing.SystemColors.HighlightText;
            this.textBoxSP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textBoxSP.ForeColor = System.Drawing.Color.Black;
            this.textBoxSP.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBoxSP.Location = new System.Drawing.Point(175, 36);
            this.textBoxSP.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxSP.Name = "textBoxSP";
            this.textBoxSP.Size = new System.Drawing.Size(0, 18);
            this.textBoxSP.TabIndex = 1026;
            this.textBoxSP.Tag = new string[] { "calcres", "SP" };
            this.textBoxSP.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.textBoxSP.TextChanged += new System.EventHandler(this.textBoxSP_TextChanged);
            // 
            // labelfinalcompare
            // 
            this.labelfinalcompare.AutoSize = true;
            this.labelfinalcompare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelfinalcompare.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.labelfinalcompare.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelfinalcompare.Location = new System.Drawing.Point(188, 36);
            this.labelfinalcompare.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelfinalcompare.Name = "labelfinalcompare";
            this.labelfinalcompare.Size = new System.Drawing.Size(12, 18);
            this.labelfinalcompare.TabIndex = 1022;
            this.labelfinalcompare.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelfinalcompare.ForeColorChanged += new System.EventHandler(this.labelfinalcompare_ForeColorChanged);
            // 
            // labelresultwords
            // 
            this.labelresultwords.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelresultwords.AutoSize = true;
            this.labelresultwords.Font = new System.Drawing.Font("Arial", 9F);
            this.labelresultwords.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelresultwords.Location = new System.Drawing.Point(656, 36);
            this.labelresultwords.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.labelresultwords.Name = "labelresultwords";
            this.labelresultwords.Size = new System.Drawing.Size(12, 17);
            this.labelresultwords.TabIndex = 1028;
            this.labelresultwords.Text = " ";
            this.labelresultwords.ForeColorChanged += new System.EventHandler(this.labelresultwords_ForeColorChanged);
            // 
            // textBoxSPOut
            // 
            this.textBoxSPOut.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.textBoxSPOut.AutoSize = true;
            this.textBoxSPOut.BackColor = System.Drawing.SystemColors.HighlightText;
            this.textBoxSPOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textBoxSPOut.ForeColor = System.Drawing.Color.Black;
            this.textBoxSPOut.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBoxSPOut.Location = new System.Drawing.Point(175, 18);
            this.textBoxSPOut.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxSPOut.Name = "textBoxSPOut";
            this.textBoxSPOut.Size = new System.Drawing.Size(0, 18);
            this.textBoxSPOut.TabIndex = 1029;
            this.textBoxSPOut.Tag = new string[] { "calcres", "SPOut" };
            this.textBoxSPOut.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.textBoxSPOut.TextChanged += new System.EventHandler(this.textBoxSPOut_TextChanged);
            // 
            // textBoxSPInn
            // 
            this.textBoxSPInn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.textBoxSPInn.AutoSize = true;
            this.textBoxSPInn.BackColor = System.Drawing.SystemColors.HighlightText;
            this.textBoxSPInn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textBoxSPInn.ForeColor = System.Drawing.Color.Black;
            this.textBoxSPInn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBoxSPInn.Location = new System.Drawing.Point(175, 54);
            this.textBoxSPInn.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxSPInn.Name = "textBoxSPInn";
            this.textBoxSPInn.Size = new System.Drawing.Size(0, 18);
            this.textBoxSPInn.TabIndex = 1030;
            this.textBoxSPInn.Tag = new string[] { "calcres", "SPInn" };
            this.textBoxSPInn.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // labelcalcedparamOut
            // 
            this.labelcalcedparamOut.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelcalcedparamOut.AutoSize = true;
            this.labelcalcedparamOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelcalcedparamOut.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelcalcedparamOut.Location = new System.Drawing.Point(2, 18);
            this.labelcalcedparamOut.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelcalcedparamOut.Name = "labelcalcedparamOut";
            this.labelcalcedparamOut.Size = new System.Drawing.Size(0, 18);
            this.labelcalcedparamOut.TabIndex = 1032;
            // 
            // labelSPOut
            // 
            this.labelSPOut.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelSPOut.AutoSize = true;
            this.labelSPOut.Font = new System.Drawing.Font("Arial", 9F);
            this.labelSPOut.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelSPOut.Location = new System.Drawing.Point(160, 18);
            this.labelSPOut.Margin = new System.Windows.Forms.Padding(0);
            this.labelSPOut.Name = "labelSPOut";
            this.labelSPOut.Size = new System.Drawing.Size(12, 17);
            this.labelSPOut.TabIndex = 1033;
            this.labelSPOut.Text = " ";
            this.labelSPOut.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelSPOut.TextChanged += new System.EventHandler(this.labelSP_TextChanged);
            // 
            // labelSPOutunit
            // 
            this.labelSPOutunit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelSPOutunit.AutoSize = true;
            this.labelSPOutunit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.labelSPOutunit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelSPOutunit.Location = new System.Drawing.Point(182, 18);
            this.labelSPOutunit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelSPOutunit.Name = "labelSPOutunit";
            this.labelSPOutunit.Size = new System.Drawing.Size(0, 18);
            this.labelSPOutunit.TabIndex = 1035;
            this.labelSPOutunit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelSPOutunit.Click += new System.EventHandler(this.labelSPOutunit_Click);
            // 
            // labelSPunit
            // 
            this.labelSPunit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelSPunit.AutoSize = true;
            this.labelSPunit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.labelSPunit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelSPunit.Location = new System.Drawing.Point(182, 36);
            this.labelSPunit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelSPunit.Name = "labelSPunit";
            this.labelSPunit.Size = new System.Drawing.Size(0, 18);
            this.labelSPunit.TabIndex = 1036;
            this.labelSPunit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelSPunit.Click += new System.EventHandler(this.labelSPunit_Click);
            // 
            // labelSPInnunit
            // 
            this.labelSPInnunit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelSPInnunit.AutoSize = true;
            this.labelSPInnunit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.labelSPInnunit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelSPInnunit.Location = new System.Drawing.Point(182, 54);
            this.labelSPInnunit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelSPInnunit.Name = "labelSPInnunit";
            this.labelSPInnunit.Size = new System.Drawing.Size(0, 18);
            this.labelSPInnunit.TabIndex = 1024;
            this.labelSPInnunit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelSPInnunit.Click += new System.EventHandler(this.labelSPInnunit_Click);
            // 
            // labelfinalcompareOut
            // 
            this.labelfinalcompareOut.AutoSize = true;
            this.labelfinalcompareOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelfinalcompareOut.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.labelfinalcompareOut.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelfinalcompareOut.Location = new System.Drawing.Point(188, 18);
            this.labelfinalcompareOut.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelfinalcompareOut.Name = "labelfinalcompareOut";
            this.labelfinalcompareOut.Size = new System.Drawing.Size(12, 18);
            this.labelfinalcompareOut.TabIndex = 1037;
            this.labelfinalcompareOut.Text = " ";
            this.labelfinalcompareOut.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelfinalcompareInn
            // 
            this.labelfinalcompareInn.AutoSize = true;
            this.labelfinalcompareInn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelfinalcompareInn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.labelfinalcompareInn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelfinalcompareInn.Location = new System.Drawing.Point(188, 54);
            this.labelfinalcompareInn.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelfinalcompareInn.Name = "labelfinalcompareInn";
            this.labelfinalcompareInn.Size = new System.Drawing.Size(12, 18);
            this.labelfinalcompareInn.TabIndex = 1038;
            this.labelfinalcompareInn.Text = " ";
            this.labelfinalcompareInn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelresultwordsout
            // 
            this.labelresultwordsout.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelresultwordsout.AutoSize = true;
            this.labelresultwordsout.Font = new System.Drawing.Font("Arial", 9F);
            this.labelresultwordsout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelresultwordsout.Location = new System.Drawing.Point(662, 18);
            this.labelresultwordsout.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.labelresultwordsout.Name = "labelresultwordsout";
            this.labelresultwordsout.Size = new System.Drawing.Size(0, 17);
            this.labelresultwordsout.TabIndex = 1039;
            this.labelresultwordsout.ForeColorChanged += new System.EventHandler(this.labelresultwordsout_ForeColorChanged);
            // 
            // labelresultwordsinn
            // 
            this.labelresultwordsinn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelresultwordsinn.AutoSize = true;
            this.labelresultwordsinn.Font = new System.Drawing.Font("Arial", 9F);
            this.labelresultwordsinn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelresultwordsinn.Location = new System.Drawing.Point(656, 54);
            this.labelresultwordsinn.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.labelresultwordsinn.Name = "labelresultwordsinn";
            this.labelresultwordsinn.Size = new System.Drawing.Size(12, 17);
            this.labelresultwordsinn.TabIndex = 1040;
            this.labelresultwordsinn.Text = " ";
            this.labelresultwordsinn.ForeColorChanged += new System.EventHandler(this.labelresultwordsinn_ForeColorChanged);
            // 
            // labelSPInn
            // 
            this.labelSPInn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelSPInn.AutoSize = true;
            this.labelSPInn.Font = new System.Drawing.Font("Arial", 9F);
            this.labelSPInn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelSPInn.Location = new System.Drawing.Point(160, 54);
            this.labelSPInn.Margin = new System.Windows.Forms.Padding(0);
            this.labelSPInn.Name = "labelSPInn";
            this.labelSPInn.Size = new System.Drawing.Size(12, 17);
            this.labelSPInn.TabIndex = 1034;
            this.labelSPInn.Text = " ";
            this.labelSPInn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelSPInn.TextChanged += new System.EventHandler(this.labelSP_TextChanged);
            this.labelSPInn.Click += new System.EventHandler(this.labelSPInn_Click);
            // 
            // labelcalcedparamInn
            // 
            this.labelcalcedparamInn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelcalcedparamInn.AutoSize = true;
            this.labelcalcedparamInn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelcalcedparamInn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelcalcedparamInn.Location = new System.Drawing.Point(2, 54);
            this.labelcalcedparamInn.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelcalcedparamInn.Name = "labelcalcedparamInn";
            this.labelcalcedparamInn.Size = new System.Drawing.Size(0, 18);
            this.labelcalcedparamInn.TabIndex = 1031;
            // 
            // labelskparam
            // 
            this.labelskparam.AutoSize = true;
            this.labelskparam.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic);
            this.labelskparam.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelskparam.Location = new System.Drawing.Point(2, 72);
            this.labelskparam.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelskparam.Name = "labelskparam";
            this.labelskparam.Size = new System.Drawing.Size(0, 18);
            this.labelskparam.TabIndex = 1044;
            // 
            // labelcondcompare
            // 
            this.labelcondcompare.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelcondcompare.AutoSize = true;
            this.labelcondcompare.ForeColor = System.Drawing.Color.Red;
            this.labelcondcompare.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelcondcompare.Location = new System.Drawing.Point(188, 0);
            this.labelcondcompare.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelcondcompare.Name = "labelcondcompare";
            this.labelcondcompare.Size = new System.Drawing.Size(0, 17);
            this.labelcondcompare.TabIndex = 1042;
            this.labelcondcompare.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // skcompare
            // 
            this.skcompare.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.skcompare.AutoSize = true;
            this.skcompare.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic);
            this.skcompare.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.skcompare.Location = new System.Drawing.Point(194, 72);
            this.skcompare.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.skcompare.Name = "skcompare";
            this.skcompare.Size = new System.Drawing.Size(0, 18);
            this.skcompare.TabIndex = 1045;
            this.skcompare.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sksp
            // 
            this.sksp.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.sksp.AutoSize = true;
            this.sksp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic);
            this.sksp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.sksp.Location = new System.Drawing.Point(170, 72);
            this.sksp.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.sksp.Name = "sksp";
            this.sksp.Size = new System.Drawing.Size(0, 17);
            this.sksp.TabIndex = 1046;
            this.sksp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // skunit
            // 
            this.skunit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.skunit.AutoSize = true;
            this.skunit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic);
            this.skunit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.skunit.Location = new System.Drawing.Point(178, 72);
            this.skunit.Margin = new System.Windows.Forms.Padding(0);
            this.skunit.Name = "skunit";
            this.skunit.Padding = new System.Windows.Forms.Padding(2, 0, 6, 0);
            this.skunit.Size = new System.Drawing.Size(8, 18);
            this.skunit.TabIndex = 1047;
            this.skunit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxskres
            // 
            this.textBoxskres.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxskres.AutoSize = true;
            this.textBoxskres.BackColor = System.Drawing.SystemColors.HighlightText;
            this.textBoxskres.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic);
            this.textBoxskres.ForeColor = System.Drawing.Color.Black;
            this.textBoxskres.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBoxskres.Location = new System.Drawing.Point(175, 72);
            this.textBoxskres.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxskres.Name = "textBoxskres";
            this.textBoxskres.Size = new System.Drawing.Size(0, 18);
            this.textBoxskres.TabIndex = 1048;
            this.textBoxskres.Tag = "skparam";
            this.textBoxskres.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.textBoxskres.TextChanged += new System.EventHandler(this.textBoxskres_TextChanged);
            // 
            // labelcondwords
            // 
            this.labelcondwords.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelcondwords.AutoSize = true;
            this.labelcondwords.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelcondwords.Location = new System.Drawing.Point(204, 0);
            this.labelcondwords.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelcondwords.Name = "labelcondwords";
            this.labelcondwords.Size = new System.Drawing.Size(0, 17);
            this.labelcondwords.TabIndex = 1043;
            this.labelcondwords.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // skresultwords
            // 
            this.skresultwords.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.skresultwords.AutoSize = true;
            this.skresultwords.Font = new System.Drawing.Font("Arial", 9F);
            this.skresultwords.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.skresultwords.Location = new System.Drawing.Point(656, 72);
            this.skresultwords.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.skresultwords.Name = "skresultwords";
            this.skresultwords.Size = new System.Drawing.Size(12, 17);
            this.skresultwords.TabIndex = 1049;
            this.skresultwords.Text = " ";
            // 
            // textBoxsk0
            // 
            this.textBoxsk0.AutoSize = true;
            this.textBoxsk0.Location = new System.Drawing.Point(175, 90);
            this.textBoxsk0.Name = "textBoxsk0";
            this.textBoxsk0.Size = new System.Drawing.Size(0, 17);
            this.textBoxsk0.TabIndex = 1050;
            // 
            // sk0unit
            // 
            this.sk0unit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sk0unit.AutoSize = true;
            this.sk0unit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic);
            this.sk0unit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.sk0unit.Location = new System.Drawing.Point(178, 90);
            this.sk0unit.Margin = new System.Windows.Forms.Padding(0);
            this.sk0unit.Name = "sk0unit";
            this.sk0unit.Padding = new System.Windows.Forms.Padding(2, 0, 6, 0);
            this.sk0unit.Size = new System.Drawing.Size(8, 18);
            this.sk0unit.TabIndex = 1051;
            this.sk0unit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sk0compare
            // 
            this.sk0compare.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.sk0compare.AutoSize = true;
            this.sk0compare.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic);
            this.sk0compare.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.sk0compare.Location = new System.Drawing.Point(194, 90);
            this.sk0compare.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sk0compare.Name = "sk0compare";
            this.sk0compare.Size = new System.Drawing.Size(0, 18);
            this.sk0compare.TabIndex = 1052;
            this.sk0compare.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sk0words
            // 
            this.sk0words.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.sk0words.AutoSize = true;
            this.sk0words.Font = new System.Drawing.Font("Arial", 9F);
            this.sk0words.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.sk0words.Location = new System.Drawing.Point(656, 90);
            this.sk0words.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.sk0words.Name = "sk0words";
            this.sk0words.Size = new System.Drawing.Size(12, 17);
            this.sk0words.TabIndex = 1053;
            this.sk0words.Text = " ";
            // 
            // sk0symbol
            // 
            this.sk0symbol.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sk0symbol.AutoSize = true;
            this.sk0symbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic);
            this.sk0symbol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.sk0symbol.Location = new System.Drawing.Point(4, 90);
            this.sk0symbol.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.sk0symbol.Name = "sk0symbol";
            this.sk0symbol.Size = new System.Drawing.Size(0, 17);
            this.sk0symbol.TabIndex = 1054;
            this.sk0symbol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sk0param
            // 
            this.sk0param.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sk0param.AutoSize = true;
            this.sk0param.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic);
            this.sk0param.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.sk0param.Location = new System.Drawing.Point(0, 90);
            this.sk0param.Margin = new System.Windows.Forms.Padding(0);
            this.sk0param.Name = "sk0param";
            this.sk0param.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sk0param.Size = new System.Drawing.Size(4, 18);
            this.sk0param.TabIndex = 1055;
            this.sk0param.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pdop_param
            // 
            this.pdop_param.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pdop_param.AutoSize = true;
            this.pdop_param.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pdop_param.ForeColor = System.Drawing.Color.Black;
            this.pdop_param.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pdop_param.Location = new System.Drawing.Point(0, 126);
            this.pdop_param.Margin = new System.Windows.Forms.Padding(0);
            this.pdop_param.Name = "pdop_param";
            this.pdop_param.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.pdop_param.Size = new System.Drawing.Size(4, 18);
            this.pdop_param.TabIndex = 1055;
            this.pdop_param.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pdopsymbol
            // 
            this.pdopsymbol.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pdopsymbol.AutoSize = true;
            this.pdopsymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pdopsymbol.ForeColor = System.Drawing.Color.Black;
            this.pdopsymbol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pdopsymbol.Location = new System.Drawing.Point(170, 126);
            this.pdopsymbol.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.pdopsymbol.Name = "pdopsymbol";
            this.pdopsymbol.Size = new System.Drawing.Size(0, 18);
            this.pdopsymbol.TabIndex = 1054;
            this.pdopsymbol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textbox_pdop
            // 
            this.textbox_pdop.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textbox_pdop.AutoSize = true;
            this.textbox_pdop.BackColor = System.Drawing.SystemColors.HighlightText;
            this.textbox_pdop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textbox_pdop.ForeColor = System.Drawing.Color.Black;
            this.textbox_pdop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textbox_pdop.Location = new System.Drawing.Point(175, 126);
            this.textbox_pdop.Margin = new System.Windows.Forms.Padding(0);
            this.textbox_pdop.Name = "textbox_pdop";
            this.textbox_pdop.Size = new System.Drawing.Size(0, 18);
            this.textbox_pdop.TabIndex = 1050;
            this.textbox_pdop.Tag = "textbox_pdo";
            this.textbox_pdop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pdopunit
            // 
            this.pdopunit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pdopunit.AutoSize = true;
            this.pdopunit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pdopunit.ForeColor = System.Drawing.Color.Black;
            this.pdopunit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pdopunit.Location = new System.Drawing.Point(178, 126);
            this.pdopunit.Margin = new System.Windows.Forms.Padding(0);
            this.pdopunit.Name = "pdopunit";
            this.pdopunit.Padding = new System.Windows.Forms.Padding(2, 0, 6, 0);
            this.pdopunit.Size = new System.Drawing.Size(8, 18);
            this.pdopunit.TabIndex = 1051;
            this.pdopunit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pHID_param
            // 
            this.pHID_param.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pHID_param.AutoSize = true;
            this.pHID_param.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pHID_param.ForeColor = System.Drawing.Color.Black;
            this.pHID_param.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pHID_param.Location = new System.Drawing.Point(0, 144);
            this.pHID_param.Margin = new System.Windows.Forms.Padding(0);
            this.pHID_param.Name = "pHID_param";
            this.pHID_param.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.pHID_param.Size = new System.Drawing.Size(4, 18);
            this.pHID_param.TabIndex = 1055;
            this.pHID_param.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pHIDsymbol
            // 
            this.pHIDsymbol.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pHIDsymbol.AutoSize = true;
            this.pHIDsymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pHIDsymbol.ForeColor = System.Drawing.Color.Black;
            this.pHIDsymbol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pHIDsymbol.Location = new System.Drawing.Point(170, 144);
            this.pHIDsymbol.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.pHIDsymbol.Name = "pHIDsymbol";
            this.pHIDsymbol.Size = new System.Drawing.Size(0, 18);
            this.pHIDsymbol.TabIndex = 1054;
            this.pHIDsymbol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textbox_pHID
            // 
            this.textbox_pHID.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textbox_pHID.AutoSize = true;
            this.textbox_pHID.BackColor = System.Drawing.SystemColors.HighlightText;
            this.textbox_pHID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textbox_pHID.ForeColor = System.Drawing.Color.Black;
            this.textbox_pHID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textbox_pHID.Location = new System.Drawing.Point(175, 144);
            this.textbox_pHID.Margin = new System.Windows.Forms.Padding(0);
            this.textbox_pHID.Name = "textbox_pHID";
            this.textbox_pHID.Size = new System.Drawing.Size(0, 18);
            this.textbox_pHID.TabIndex = 1050;
            this.textbox_pHID.Tag = "textbox_pHID";
            this.textbox_pHID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pHIDunit
            // 
            this.pHIDunit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pHIDunit.AutoSize = true;
            this.pHIDunit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pHIDunit.ForeColor = System.Drawing.Color.Black;
            this.pHIDunit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pHIDunit.Location = new System.Drawing.Point(178, 144);
            this.pHIDunit.Margin = new System.Windows.Forms.Padding(0);
            this.pHIDunit.Name = "pHIDunit";
            this.pHIDunit.Padding = new System.Windows.Forms.Padding(2, 0, 6, 0);
            this.pHIDunit.Size = new System.Drawing.Size(8, 18);
            this.pHIDunit.TabIndex = 1051;
            this.pHIDunit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelcondparam
            // 
            this.labelcondparam.AutoSize = true;
            this.panelResults.SetColumnSpan(this.labelcondparam, 6);
            this.labelcondparam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelcondparam.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic);
            this.labelcondparam.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.labelcondparam.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelcondparam.Location = new System.Drawing.Point(2, 108);
            this.labelcondparam.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelcondparam.Name = "labelcondparam";
            this.labelcondparam.Size = new System.Drawing.Size(1117, 18);
            this.labelcondparam.TabIndex = 1041;
            this.labelcondparam.TextChanged += new System.EventHandler(this.labelcondparam_TextChanged);
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.panelMat.SetColumnSpan(this.label6, 2);
            this.label6.Location = new System.Drawing.Point(537, 2);
            this.label6.Margin = new System.Windows.Forms.Padding(2);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(179, 16);
            this.label6.TabIndex = 1054;
            this.label6.Text = "Допускаемое напряжение";
            // 
            // labelsigma
            // 
            this.labelsigma.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelsigma.AutoSize = true;
            this.labelsigma.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelsigma.Location = new System.Drawing.Point(502, 54);
            this.labelsigma.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelsigma.Name = "labelsigma";
            this.labelsigma.Size = new System.Drawing.Size(28, 16);
            this.labelsigma.TabIndex = 1020;
            this.labelsigma.Text = "σ =";
            this.labelsigma.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelstressunit
            // 
            this.labelstressunit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelstressunit.AutoSize = true;
            this.labelstressunit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelstressunit.Location = new System.Drawing.Point(596, 54);
            this.labelstressunit.Margin = new System.Windows.Forms.Padding(2);
            this.labelstressunit.Name = "labelstressunit";
            this.labelstressunit.Size = new System.Drawing.Size(35, 16);
            this.labelstressunit.TabIndex = 1023;
            this.labelstressunit.Text = "МПа";
            this.labelstressunit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxAlstress
            // 
            this.textBoxAlstress.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.textBoxAlstress.BackColor = System.Drawing.Color.PeachPuff;
            this.textBoxAlstress.Location = new System.Drawing.Point(538, 51);
            this.textBoxAlstress.Margin = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.textBoxAlstress.MaxLength = 20;
            this.textBoxAlstress.Name = "textBoxAlstress";
            this.textBoxAlstress.Size = new System.Drawing.Size(55, 23);
            this.textBoxAlstress.TabIndex = 30;
            this.textBoxAlstress.Tag = new string[] { "SIGMA", "AlStress" };
            this.textBoxAlstress.Text = "0";
            this.textBoxAlstress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxAlstress.ReadOnlyChanged += new System.EventHandler(this.ReadOnlyChanged);
            this.textBoxAlstress.TextChanged += new System.EventHandler(this.alstress_TextChanged);
            this.textBoxAlstress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Enter_KeyDown);
            this.textBoxAlstress.Leave += new System.EventHandler(this.alstress_Leave);
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label10.Location = new System.Drawing.Point(2, 10);
            this.label10.Margin = new System.Windows.Forms.Padding(2);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(130, 18);
            this.label10.TabIndex = 1032;
            this.label10.Text = "Нормы расчета";
            // 
            // panelMat
            // 
            this.panelMat.AutoSize = true;
            this.panelMat.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMat.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelMat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMat.ColumnCount = 12;
            this.panelMat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelMat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelMat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.panelMat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelMat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelMat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelMat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelMat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelMat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelMat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelMat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelMat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelMat.Controls.Add(this.labelbty, 0, 6);
            this.panelMat.Controls.Add(this.label13, 0, 0);
            this.panelMat.Controls.Add(this.labelstressunit, 8, 2);
            this.panelMat.Controls.Add(this.label29, 3, 2);
            this.panelMat.Controls.Add(this.label31, 0, 1);
            this.panelMat.Controls.Add(this.textBoxAlstress, 7, 2);
            this.panelMat.Controls.Add(this.label3, 5, 2);
            this.panelMat.Controls.Add(this.labelsigma, 6, 2);
            this.panelMat.Controls.Add(this.label11, 0, 2);
            this.panelMat.Controls.Add(this.MTYPcomboBox, 1, 2);
            this.panelMat.Controls.Add(this.MatcomboBox, 1, 1);
            this.panelMat.Controls.Add(this.labels, 0, 3);
            this.panelMat.Controls.Add(this.BranchMatcomboBox, 1, 3);
            this.panelMat.Controls.Add(this.labelssig, 7, 3);
            this.panelMat.Controls.Add(this.labelssty, 0, 4);
            this.panelMat.Controls.Add(this.MTYPBrcomboBox, 1, 4);
            this.panelMat.Controls.Add(this.labelssigs, 6, 4);
            this.panelMat.Controls.Add(this.textBoxBrAlstr, 7, 4);
            this.panelMat.Controls.Add(this.labelssigu, 8, 4);
            this.panelMat.Controls.Add(this.labelb, 0, 5);
            this.panelMat.Controls.Add(this.PadMatcomboBox, 1, 5);
            this.panelMat.Controls.Add(this.labelbsig, 7, 5);
            this.panelMat.Controls.Add(this.labelbsigs, 6, 6);
            this.panelMat.Controls.Add(this.labelbsigu, 8, 6);
            this.panelMat.Controls.Add(this.MTYPPdccomboBox, 1, 6);
            this.panelMat.Controls.Add(this.AllFiltercheckBox, 2, 2);
            this.panelMat.Controls.Add(this.textBoxYear, 4, 2);
            this.panelMat.Controls.Add(this.label12, 4, 1);
            this.panelMat.Controls.Add(this.textBoxPadAlstr, 7, 6);
            this.panelMat.Controls.Add(this.label21, 9, 2);
            this.panelMat.Controls.Add(this.label22, 9, 4);
            this.panelMat.Controls.Add(this.label23, 9, 6);
            this.panelMat.Controls.Add(this.textBoxAlstressH, 10, 2);
            this.panelMat.Controls.Add(this.textBoxBrAlstrH, 10, 4);
            this.panelMat.Controls.Add(this.textBoxPadAlstrH, 10, 6);
            this.panelMat.Controls.Add(this.label25, 11, 2);
            this.panelMat.Controls.Add(this.label26, 11, 4);
            this.panelMat.Controls.Add(this.label32, 11, 6);
            this.panelMat.Controls.Add(this.label35, 10, 3);
            this.panelMat.Controls.Add(this.label36, 10, 5);
            this.panelMat.Controls.Add(this.label6, 7, 0);
            this.panelMat.Controls.Add(this.label33, 10, 0);
            this.panelMat.Controls.Add(this.label38, 7, 1);
            this.panelMat.Controls.Add(this.label39, 10, 1);
            this.panelMat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMat.Location = new System.Drawing.Point(4, 132);
            this.panelMat.Margin = new System.Windows.Forms.Padding(2);
            this.panelMat.Name = "panelMat";
            this.panelMat.RowCount = 7;
            this.panelMat.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelMat.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelMat.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelMat.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelMat.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelMat.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelMat.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelMat.Size = new System.Drawing.Size(1123, 190);
            this.panelMat.TabIndex = 30;
            this.panelMat.Tag = "Matprops";
            this.panelMat.Paint += new System.Windows.Forms.PaintEventHandler(this.panelMat_Paint);
            this.panelMat.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelMat_Layout);
            // 
            // labelbty
            // 
            this.labelbty.AutoSize = true;
            this.labelbty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelbty.Location = new System.Drawing.Point(2, 162);
            this.labelbty.Margin = new System.Windows.Forms.Padding(2);
            this.labelbty.Name = "labelbty";
            this.labelbty.Size = new System.Drawing.Size(108, 16);
            this.labelbty.TabIndex = 1053;
            this.labelbty.Text = "Тип материала";
            this.labelbty.UseMnemonic = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.panelMat.SetColumnSpan(this.label13, 2);
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label13.Location = new System.Drawing.Point(2, 0);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(223, 18);
            this.label13.TabIndex = 1034;
            this.label13.Text = "Характеристики материала";
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label11.AutoSize = true;
            this.label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label11.Location = new System.Drawing.Point(2, 54);
            this.label11.Margin = new System.Windows.Forms.Padding(2);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(108, 16);
            this.label11.TabIndex = 1025;
            this.label11.Text = "Тип материала";
            this.label11.UseMnemonic = false;
            this.label11.Click += new System.EventHandler(this.label11_Click);
            // 
            // MTYPcomboBox
            // 
            this.MTYPcomboBox.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.MTYPcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MTYPcomboBox.FormattingEnabled = true;
            this.MTYPcomboBox.Items.AddRange(new object[] {
            "Не определен",
            "Границы в базе",
            "CS",
            "CMV",
            "AUS"});
            this.MTYPcomboBox.Location = new System.Drawing.Point(143, 50);
            this.MTYPcomboBox.Margin = new System.Windows.Forms.Padding(2);
            this.MTYPcomboBox.Name = "MTYPcomboBox";
            this.MTYPcomboBox.Size = new System.Drawing.Size(122, 24);
            this.MTYPcomboBox.TabIndex = 24;
            this.MTYPcomboBox.Tag = new object[] { "MTYP", "0" };
            this.MTYPcomboBox.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            this.MTYPcomboBox.SelectionChangeCommitted += new System.EventHandler(this.MTYPcomboBox_SelectionChangeCommitted);
            // 
            // labels
            // 
            this.labels.AutoSize = true;
            this.labels.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labels.Location = new System.Drawing.Point(2, 80);
            this.labels.Margin = new System.Windows.Forms.Padding(2, 4, 2, 0);
            this.labels.Name = "labels";
            this.labels.Size = new System.Drawing.Size(135, 16);
            this.labels.TabIndex = 1044;
            this.labels.Text = "Материал штуцера";
            this.labels.UseMnemonic = false;
            // 
            // BranchMatcomboBox
            // 
            this.BranchMatcomboBox.FormattingEnabled = true;
            this.BranchMatcomboBox.Items.AddRange(new object[] { "Не определен" });
            this.BranchMatcomboBox.Location = new System.Drawing.Point(143, 78);
            this.BranchMatcomboBox.Margin = new System.Windows.Forms.Padding(2);
            this.BranchMatcomboBox.Name = "BranchMatcomboBox";
            this.BranchMatcomboBox.Size = new System.Drawing.Size(122, 24);
            this.BranchMatcomboBox.TabIndex = 25;
            this.BranchMatcomboBox.TabStop = false;
            this.BranchMatcomboBox.Tag = "MATS";
            this.BranchMatcomboBox.SelectedIndexChanged += new System.EventHandler(this.MatBrcomboBox_SelectedIndexChanged);
            this.BranchMatcomboBox.SelectionChangeCommitted += new System.EventHandler(this.MatBrcomboBox_SelectionChangeCommitted);
            this.BranchMatcomboBox.TextUpdate += new System.EventHandler(this.Matcombobox_TextUpdate);
            this.BranchMatcomboBox.EnabledChanged += new System.EventHandler(this.BranchMatcomboBox_EnabledChanged);
            // 
            // labelssig
            // 
            this.labelssig.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelssig.AutoSize = true;
            this.panelMat.SetColumnSpan(this.labelssig, 2);
            this.labelssig.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelssig.Location = new System.Drawing.Point(537, 82);
            this.labelssig.Margin = new System.Windows.Forms.Padding(2);
            this.labelssig.Name = "labelssig";
            this.labelssig.Size = new System.Drawing.Size(76, 16);
            this.labelssig.TabIndex = 1045;
            this.labelssig.Text = "в штуцере";
            // 
            // labelssty
            // 
            this.labelssty.AutoSize = true;
            this.labelssty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelssty.Location = new System.Drawing.Point(2, 106);
            this.labelssty.Margin = new System.Windows.Forms.Padding(2);
            this.labelssty.Name = "labelssty";
            this.labelssty.Size = new System.Drawing.Size(108, 16);
            this.labelssty.TabIndex = 1046;
            this.labelssty.Text = "Тип материала";
            this.labelssty.UseMnemonic = false;
            // 
            // MTYPBrcomboBox
            // 
            this.MTYPBrcomboBox.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.MTYPBrcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MTYPBrcomboBox.FormattingEnabled = true;
            this.MTYPBrcomboBox.Items.AddRange(new object[] {
            "Не определен",
            "Границы в базе",
            "CS",
            "CMV",
            "AUS"});
            this.MTYPBrcomboBox.Location = new System.Drawing.Point(143, 106);
            this.MTYPBrcomboBox.Margin = new System.Windows.Forms.Padding(2);
            this.MTYPBrcomboBox.Name = "MTYPBrcomboBox";
            this.MTYPBrcomboBox.Size = new System.Drawing.Size(122, 24);
            this.MTYPBrcomboBox.TabIndex = 26;
            this.MTYPBrcomboBox.TabStop = false;
            this.MTYPBrcomboBox.Tag = "BMTYP";
            this.MTYPBrcomboBox.SelectedIndexChanged += new System.EventHandler(this.MTYPBrcomboBox_SelectedIndexChanged);
            // 
            // labelssigs
            // 
            this.labelssigs.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelssigs.AutoSize = true;
            this.labelssigs.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelssigs.Location = new System.Drawing.Point(499, 110);
            this.labelssigs.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.labelssigs.Name = "labelssigs";
            this.labelssigs.Size = new System.Drawing.Size(35, 16);
            this.labelssigs.TabIndex = 1048;
            this.labelssigs.Text = "σs =";
            this.labelssigs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxBrAlstr
            // 
            this.textBoxBrAlstr.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.textBoxBrAlstr.BackColor = System.Drawing.Color.PeachPuff;
            this.textBoxBrAlstr.Location = new System.Drawing.Point(537, 107);
            this.textBoxBrAlstr.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxBrAlstr.MaxLength = 20;
            this.textBoxBrAlstr.Name = "textBoxBrAlstr";
            this.textBoxBrAlstr.Size = new System.Drawing.Size(55, 23);
            this.textBoxBrAlstr.TabIndex = 31;
            this.textBoxBrAlstr.Tag = new string[] { "SIGMAS", "Branch_AlStress" };
            this.textBoxBrAlstr.Text = "0";
            this.textBoxBrAlstr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxBrAlstr.ReadOnlyChanged += new System.EventHandler(this.ReadOnlyChanged);
            this.textBoxBrAlstr.TextChanged += new System.EventHandler(this.alstressbr_TextChanged);
            this.textBoxBrAlstr.Leave += new System.EventHandler(this.Branch_alstress_Leave);
            // 
            // labelssigu
            // 
            this.labelssigu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelssigu.AutoSize = true;
            this.labelssigu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelssigu.Location = new System.Drawing.Point(594, 110);
            this.labelssigu.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.labelssigu.Name = "labelssigu";
            this.labelssigu.Size = new System.Drawing.Size(35, 16);
            this.labelssigu.TabIndex = 1050;
            this.labelssigu.Text = "МПа";
            this.labelssigu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelb
            // 
            this.labelb.AutoSize = true;
            this.labelb.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelb.Location = new System.Drawing.Point(2, 134);
            this.labelb.Margin = new System.Windows.Forms.Padding(2);
            this.labelb.Name = "labelb";
            this.labelb.Size = new System.Drawing.Size(137, 16);
            this.labelb.TabIndex = 1052;
            this.labelb.Text = "Материал накладки";
            this.labelb.UseMnemonic = false;
            // 
            // PadMatcomboBox
            // 
            this.PadMatcomboBox.FormattingEnabled = true;
            this.PadMatcomboBox.Items.AddRange(new object[] { "Не определен" });
            this.PadMatcomboBox.Location = new System.Drawing.Point(143, 134);
            this.PadMatcomboBox.Margin = new System.Windows.Forms.Padding(2);
            this.PadMatcomboBox.Name = "PadMatcomboBox";
            this.PadMatcomboBox.Size = new System.Drawing.Size(122, 24);
            this.PadMatcomboBox.TabIndex = 27;
            this.PadMatcomboBox.TabStop = false;
            this.PadMatcomboBox.Tag = "MATN";
            this.PadMatcomboBox.SelectedIndexChanged += new System.EventHandler(this.MatPdcomboBox_SelectedIndexChanged);
            this.PadMatcomboBox.SelectionChangeCommitted += new System.EventHandler(this.MatPdcomboBox_SelectionChangeCommitted);
            this.PadMatcomboBox.TextUpdate += new System.EventHandler(this.Matcombobox_TextUpdate);
            // 
            // labelbsig
            // 
            this.labelbsig.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelbsig.AutoSize = true;
            this.panelMat.SetColumnSpan(this.labelbsig, 2);
            this.labelbsig.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelbsig.Location = new System.Drawing.Point(537, 138);
            this.labelbsig.Margin = new System.Windows.Forms.Padding(2);
            this.labelbsig.Name = "labelbsig";
            this.labelbsig.Size = new System.Drawing.Size(78, 16);
            this.labelbsig.TabIndex = 1055;
            this.labelbsig.Text = "в накладке";
            // 
            // labelbsigs
            // 
            this.labelbsigs.AutoSize = true;
            this.labelbsigs.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelbsigs.Location = new System.Drawing.Point(499, 164);
            this.labelbsigs.Margin = new System.Windows.Forms.Padding(2, 4, 0, 0);
            this.labelbsigs.Name = "labelbsigs";
            this.labelbsigs.Size = new System.Drawing.Size(36, 16);
            this.labelbsigs.TabIndex = 1056;
            this.labelbsigs.Text = "σb =";
            this.labelbsigs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelbsigu
            // 
            this.labelbsigu.AutoSize = true;
            this.labelbsigu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelbsigu.Location = new System.Drawing.Point(594, 164);
            this.labelbsigu.Margin = new System.Windows.Forms.Padding(0, 4, 0, 2);
            this.labelbsigu.Name = "labelbsigu";
            this.labelbsigu.Size = new System.Drawing.Size(35, 16);
            this.labelbsigu.TabIndex = 1057;
            this.labelbsigu.Text = "МПа";
            this.labelbsigu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MTYPPdccomboBox
            // 
            this.MTYPPdccomboBox.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.MTYPPdccomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MTYPPdccomboBox.FormattingEnabled = true;
            this.MTYPPdccomboBox.Items.AddRange(new object[] {
            "Не определен",
            "Границы в базе",
            "CS",
            "CMV",
            "AUS"});
            this.MTYPPdccomboBox.Location = new System.Drawing.Point(143, 162);
            this.MTYPPdccomboBox.Margin = new System.Windows.Forms.Padding(2);
            this.MTYPPdccomboBox.Name = "MTYPPdccomboBox";
            this.MTYPPdccomboBox.Size = new System.Drawing.Size(123, 24);
            this.MTYPPdccomboBox.TabIndex = 28;
            this.MTYPPdccomboBox.TabStop = false;
            this.MTYPPdccomboBox.Tag = "PMTYP";
            // 
            // AllFiltercheckBox
            // 
            this.AllFiltercheckBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.AllFiltercheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.AllFiltercheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AllFiltercheckBox.BackgroundImage")));
            this.AllFiltercheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.AllFiltercheckBox.Checked = true;
            this.AllFiltercheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AllFiltercheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.AllFiltercheckBox.Location = new System.Drawing.Point(270, 53);
            this.AllFiltercheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 6, 2);
            this.AllFiltercheckBox.Name = "AllFiltercheckBox";
            this.AllFiltercheckBox.Size = new System.Drawing.Size(20, 17);
            this.AllFiltercheckBox.TabIndex = 1034;
            this.AllFiltercheckBox.TabStop = false;
            this.AllFiltercheckBox.UseVisualStyleBackColor = true;
            this.AllFiltercheckBox.CheckedChanged += new System.EventHandler(this.AllFiltercheckBox_CheckedChanged);
            // 
            // textBoxPadAlstr
            // 
            this.textBoxPadAlstr.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.textBoxPadAlstr.BackColor = System.Drawing.Color.PeachPuff;
            this.textBoxPadAlstr.Location = new System.Drawing.Point(537, 162);
            this.textBoxPadAlstr.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxPadAlstr.MaxLength = 20;
            this.textBoxPadAlstr.Name = "textBoxPadAlstr";
            this.textBoxPadAlstr.Size = new System.Drawing.Size(55, 23);
            this.textBoxPadAlstr.TabIndex = 32;
            this.textBoxPadAlstr.Tag = new string[] { "SIGMAN", "Pad_AlStress" };
            this.textBoxPadAlstr.Text = "0";
            this.textBoxPadAlstr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxPadAlstr.ReadOnlyChanged += new System.EventHandler(this.ReadOnlyChanged);
            this.textBoxPadAlstr.TextChanged += new System.EventHandler(this.alstresspd_TextChanged);
            this.textBoxPadAlstr.Leave += new System.EventHandler(this.Pad_alstress_Leave);
            // 
            // label21
            // 
            this.label21.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label21.AutoSize = true;
            this.label21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label21.Location = new System.Drawing.Point(720, 54);
            this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(28, 16);
            this.label21.TabIndex = 1058;
            this.label21.Text = "σ =";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label22
            // 
            this.label22.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label22.AutoSize = true;
            this.label22.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label22.Location = new System.Drawing.Point(721, 110);
            this.label22.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(28, 16);
            this.label22.TabIndex = 1059;
            this.label22.Text = "σ =";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label23
            // 
            this.label23.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label23.AutoSize = true;
            this.label23.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label23.Location = new System.Drawing.Point(720, 160);
            this.label23.Margin = new System.Windows.Forms.Padding(0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(28, 16);
            this.label23.TabIndex = 1060;
            this.label23.Text = "σ =";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxAlstressH
            // 
            this.textBoxAlstressH.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.textBoxAlstressH.BackColor = System.Drawing.Color.PeachPuff;
            this.textBoxAlstressH.Location = new System.Drawing.Point(752, 51);
            this.textBoxAlstressH.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxAlstressH.MaxLength = 20;
            this.textBoxAlstressH.Name = "textBoxAlstressH";
            this.textBoxAlstressH.Size = new System.Drawing.Size(55, 23);
            this.textBoxAlstressH.TabIndex = 33;
            this.textBoxAlstressH.TabStop = false;
            this.textBoxAlstressH.Tag = new string[] { "SIGMA", "AlStress_HTest" };
            this.textBoxAlstressH.Text = "0";
            this.textBoxAlstressH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxAlstressH.ReadOnlyChanged += new System.EventHandler(this.ReadOnlyChanged);
            this.textBoxAlstressH.TextChanged += new System.EventHandler(this.alstressH_TextChanged);
            this.textBoxAlstressH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Enter_KeyDown);
            this.textBoxAlstressH.Leave += new System.EventHandler(this.alstressH_Leave);
            // 
            // textBoxBrAlstrH
            // 
            this.textBoxBrAlstrH.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.textBoxBrAlstrH.BackColor = System.Drawing.Color.PeachPuff;
            this.textBoxBrAlstrH.Location = new System.Drawing.Point(752, 107);
            this.textBoxBrAlstrH.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxBrAlstrH.MaxLength = 20;
            this.textBoxBrAlstrH.Name = "textBoxBrAlstrH";
            this.textBoxBrAlstrH.Size = new System.Drawing.Size(55, 23);
            this.textBoxBrAlstrH.TabIndex = 34;
            this.textBoxBrAlstrH.TabStop = false;
            this.textBoxBrAlstrH.Tag = new string[] { "SIGMAS", "BR_AlStress_HTest" };
            this.textBoxBrAlstrH.Text = "0";
            this.textBoxBrAlstrH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxBrAlstrH.ReadOnlyChanged += new System.EventHandler(this.ReadOnlyChanged);
            this.textBoxBrAlstrH.TextChanged += new System.EventHandler(this.alstressbrH_TextChanged);
            this.textBoxBrAlstrH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Enter_KeyDown);
            this.textBoxBrAlstrH.Leave += new System.EventHandler(this.Branch_alstressH_Leave);
            // 
            // textBoxPadAlstrH
            // 
            this.textBoxPadAlstrH.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            this.textBoxPadAlstrH.BackColor = System.Drawing.Color.PeachPuff;
            this.textBoxPadAlstrH.Location = new System.Drawing.Point(752, 162);
            this.textBoxPadAlstrH.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxPadAlstrH.MaxLength = 20;
            this.textBoxPadAlstrH.Name = "textBoxPadAlstrH";
            this.textBoxPadAlstrH.Size = new System.Drawing.Size(55, 23);
            this.textBoxPadAlstrH.TabIndex = 35;
            this.textBoxPadAlstrH.TabStop = false;
            this.textBoxPadAlstrH.Tag = new string[] { "SIGMAN", "Pad_AlStress_Htest" };
            this.textBoxPadAlstrH.Text = "0";
            this.textBoxPadAlstrH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxPadAlstrH.ReadOnlyChanged += new System.EventHandler(this.ReadOnlyChanged);
            this.textBoxPadAlstrH.TextChanged += new System.EventHandler(this.alstresspdH_TextChanged);
            this.textBoxPadAlstrH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Enter_KeyDown);
            this.textBoxPadAlstrH.Leave += new System.EventHandler(this.Pad_alstressH_Leave);
            // 
            // label25
            // 
            this.label25.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label25.AutoSize = true;
            this.label25.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label25.Location = new System.Drawing.Point(811, 54);
            this.label25.Margin = new System.Windows.Forms.Padding(2);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(35, 16);
            this.label25.TabIndex = 1064;
            this.label25.Text = "МПа";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label26
            // 
            this.label26.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label26.AutoSize = true;
            this.label26.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label26.Location = new System.Drawing.Point(811, 110);
            this.label26.Margin = new System.Windows.Forms.Padding(2);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(35, 16);
            this.label26.TabIndex = 1065;
            this.label26.Text = "МПа";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label32.Location = new System.Drawing.Point(811, 162);
            this.label32.Margin = new System.Windows.Forms.Padding(2);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(35, 16);
            this.label32.TabIndex = 1066;
            this.label32.Text = "МПа";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label35
            // 
            this.label35.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label35.AutoSize = true;
            this.panelMat.SetColumnSpan(this.label35, 2);
            this.label35.Location = new System.Drawing.Point(752, 86);
            this.label35.Margin = new System.Windows.Forms.Padding(2);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(76, 16);
            this.label35.TabIndex = 1068;
            this.label35.Text = "в штуцере";
            // 
            // label36
            // 
            this.label36.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label36.AutoSize = true;
            this.panelMat.SetColumnSpan(this.label36, 2);
            this.label36.Location = new System.Drawing.Point(752, 142);
            this.label36.Margin = new System.Windows.Forms.Padding(2);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(78, 16);
            this.label36.TabIndex = 1069;
            this.label36.Text = "в накладке";
            // 
            // label33
            // 
            this.label33.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label33.AutoSize = true;
            this.panelMat.SetColumnSpan(this.label33, 2);
            this.label33.Location = new System.Drawing.Point(752, 2);
            this.label33.Margin = new System.Windows.Forms.Padding(2);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(229, 16);
            this.label33.TabIndex = 1067;
            this.label33.Text = "Допускаемое напряжение при ГИ";
            // 
            // label38
            // 
            this.label38.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label38.AutoSize = true;
            this.panelMat.SetColumnSpan(this.label38, 2);
            this.label38.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label38.Location = new System.Drawing.Point(537, 26);
            this.label38.Margin = new System.Windows.Forms.Padding(2);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(0, 16);
            this.label38.TabIndex = 1070;
            // 
            // label39
            // 
            this.label39.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label39.AutoSize = true;
            this.panelMat.SetColumnSpan(this.label39, 2);
            this.label39.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label39.Location = new System.Drawing.Point(752, 26);
            this.label39.Margin = new System.Windows.Forms.Padding(2);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(0, 16);
            this.label39.TabIndex = 1071;
            // 
            // NormcomboBox
            // 
            this.NormcomboBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NormcomboBox.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.NormcomboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.NormcomboBox.Location = new System.Drawing.Point(136, 3);
            this.NormcomboBox.Margin = new System.Windows.Forms.Padding(2, 2, 17, 2);
            this.NormcomboBox.Name = "NormcomboBox";
            this.NormcomboBox.Size = new System.Drawing.Size(131, 24);
            this.NormcomboBox.TabIndex = 21;
            this.NormcomboBox.Tag = "CODE";
            this.NormcomboBox.SelectedIndexChanged += new System.EventHandler(this.Normcombobox_IndexChanged);
            this.NormcomboBox.SelectionChangeCommitted += new System.EventHandler(this.NormcomboBox_SelectionChangeCommitted);
            // 
            // BDbutton
            // 
            this.BDbutton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BDbutton.AutoSize = true;
            this.BDbutton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BDbutton.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.BDbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BDbutton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BDbutton.Location = new System.Drawing.Point(286, 2);
            this.BDbutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
            this.BDbutton.Name = "BDbutton";
            this.BDbutton.Size = new System.Drawing.Size(109, 28);
            this.BDbutton.TabIndex = 22;
            this.BDbutton.Text = "База деталей";
            this.BDbutton.UseVisualStyleBackColor = false;
            this.BDbutton.Click += new System.EventHandler(this.buttonBD_Click);
            // 
            // panelToler
            // 
            this.panelToler.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelToler.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelToler.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.panelToler.ColumnCount = 10;
            this.panelToler.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.panelToler.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelToler.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelToler.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.panelToler.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelToler.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelToler.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.panelToler.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelToler.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelToler.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.panelToler.Controls.Add(this.Cs12Box, 5, 2);
            this.panelToler.Controls.Add(this.label8, 7, 0);
            this.panelToler.Controls.Add(this.label17, 4, 0);
            this.panelToler.Controls.Add(this.label41, 0, 2);
            this.panelToler.Controls.Add(this.label14, 0, 0);
            this.panelToler.Controls.Add(this.labeltees, 0, 1);
            this.panelToler.Controls.Add(this.c11brun, 3, 2);
            this.panelToler.Controls.Add(this.label37, 1, 2);
            this.panelToler.Controls.Add(this.C11box, 2, 1);
            this.panelToler.Controls.Add(this.textBoxCS11, 2, 2);
            this.panelToler.Controls.Add(this.c11un, 3, 1);
            this.panelToler.Controls.Add(this.label19, 1, 1);
            this.panelToler.Controls.Add(this.label16, 1, 0);
            this.panelToler.Controls.Add(this.ccorun, 9, 1);
            this.panelToler.Controls.Add(this.ccorsun, 9, 2);
            this.panelToler.Controls.Add(this.CCORbox, 8, 1);
            this.panelToler.Controls.Add(this.CCORSbox, 8, 2);
            this.panelToler.Controls.Add(this.label24, 7, 1);
            this.panelToler.Controls.Add(this.label27, 7, 2);
            this.panelToler.Controls.Add(this.label2, 4, 1);
            this.panelToler.Controls.Add(this.C12box, 5, 1);
            this.panelToler.Controls.Add(this.c12un, 6, 1);
            this.panelToler.Controls.Add(this.label40, 4, 2);
            this.panelToler.Controls.Add(this.cs12un, 6, 2);
            this.panelToler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelToler.Font = new System.Drawing.Font("Arial", 8F);
            this.panelToler.Location = new System.Drawing.Point(4, 376);
            this.panelToler.Margin = new System.Windows.Forms.Padding(2);
            this.panelToler.Name = "panelToler";
            this.panelToler.RowCount = 3;
            this.panelToler.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelToler.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelToler.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelToler.Size = new System.Drawing.Size(1123, 86);
            this.panelToler.TabIndex = 70;
            this.panelToler.Tag = "toler";
            this.panelToler.Paint += new System.Windows.Forms.PaintEventHandler(this.panelToler_Paint_1);
            // 
            // Cs12Box
            // 
            this.Cs12Box.BackColor = System.Drawing.Color.PeachPuff;
            this.Cs12Box.Location = new System.Drawing.Point(561, 68);
            this.Cs12Box.Margin = new System.Windows.Forms.Padding(2);
            this.Cs12Box.Name = "Cs12Box";
            this.Cs12Box.Size = new System.Drawing.Size(55, 23);
            this.Cs12Box.TabIndex = 1056;
            this.Cs12Box.Tag = new string[] { "CS12", "Branch_C_Tech" };
            this.Cs12Box.Text = "63";
            this.Cs12Box.TextChanged += new System.EventHandler(this.CS12box_TextChanged);
            this.Cs12Box.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Enter_KeyDown);
            this.Cs12Box.Leave += new System.EventHandler(this.textBoxCS12_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.panelToler.SetColumnSpan(this.label8, 3);
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Location = new System.Drawing.Point(780, 3);
            this.label8.Margin = new System.Windows.Forms.Padding(2);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(338, 32);
            this.label8.TabIndex = 1055;
            this.label8.Text = "Эксплуатационная\n прибавка";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label8.Click += new System.EventHandler(this.label8_Click_2);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.panelToler.SetColumnSpan(this.label17, 3);
            this.label17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label17.Font = new System.Drawing.Font("Arial", 8F);
            this.label17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label17.Location = new System.Drawing.Point(509, 3);
            this.label17.Margin = new System.Windows.Forms.Padding(2);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(266, 32);
            this.label17.TabIndex = 1051;
            this.label17.Text = "Технологическое\n утонение";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8F);
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(514, 43);
            this.label2.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 16);
            this.label2.TabIndex = 1047;
            this.label2.Text = "c12 =";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // C12box
            // 
            this.C12box.BackColor = System.Drawing.Color.PeachPuff;
            this.C12box.Location = new System.Drawing.Point(561, 40);
            this.C12box.Margin = new System.Windows.Forms.Padding(2);
            this.C12box.Name = "C12box";
            this.C12box.Size = new System.Drawing.Size(55, 23);
            this.C12box.TabIndex = 72;
            this.C12box.Tag = new string[] { "C12", "Main_C_Tech" };
            this.C12box.Text = "63";
            this.C12box.TextChanged += new System.EventHandler(this.C12box_TextChanged);
            this.C12box.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Enter_KeyDown);
            this.C12box.Leave += new System.EventHandler(this.textBoxC12_Leave);
            // 
            // c12un
            // 
            this.c12un.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.c12un.AutoSize = true;
            this.c12un.Font = new System.Drawing.Font("Arial", 8F);
            this.c12un.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.c12un.Location = new System.Drawing.Point(621, 43);
            this.c12un.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.c12un.Name = "c12un";
            this.c12un.Size = new System.Drawing.Size(27, 16);
            this.c12un.TabIndex = 1052;
            this.c12un.Text = "мм";
            // 
            // label40
            // 
            this.label40.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Arial", 8F);
            this.label40.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label40.Location = new System.Drawing.Point(507, 71);
            this.label40.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(49, 16);
            this.label40.TabIndex = 1057;
            this.label40.Text = "cs12 =";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cs12un
            // 
            this.cs12un.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cs12un.AutoSize = true;
            this.cs12un.Font = new System.Drawing.Font("Arial", 8F);
            this.cs12un.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cs12un.Location = new System.Drawing.Point(621, 71);
            this.cs12un.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.cs12un.Name = "cs12un";
            this.cs12un.Size = new System.Drawing.Size(27, 16);
            this.cs12un.TabIndex = 1058;
            this.cs12un.Text = "мм";
            // 
            // panelNorm
            // 
            this.panelNorm.AutoSize = true;
            this.panelNorm.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelNorm.ColumnCount = 4;
            this.panelNorm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelNorm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelNorm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelNorm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelNorm.Controls.Add(this.label10, 0, 0);
            this.panelNorm.Controls.Add(this.BDbutton, 2, 0);
            this.panelNorm.Controls.Add(this.BaseButton, 2, 0);
            this.panelNorm.Controls.Add(this.NormcomboBox, 1, 0);
            this.panelNorm.Location = new System.Drawing.Point(4, 96);
            this.panelNorm.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.panelNorm.Name = "panelNorm";
            this.panelNorm.RowCount = 1;
            this.panelNorm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelNorm.Size = new System.Drawing.Size(535, 30);
            this.panelNorm.TabIndex = 20;
            this.panelNorm.Tag = "norm";
            // 
            // BaseButton
            // 
            this.BaseButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BaseButton.AutoSize = true;
            this.BaseButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BaseButton.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.BaseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BaseButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BaseButton.Location = new System.Drawing.Point(399, 2);
            this.BaseButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
            this.BaseButton.Name = "BaseButton";
            this.BaseButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.BaseButton.Size = new System.Drawing.Size(134, 28);
            this.BaseButton.TabIndex = 23;
            this.BaseButton.Text = "База материалов";
            this.BaseButton.UseVisualStyleBackColor = false;
            this.BaseButton.Click += new System.EventHandler(this.BaseButton_Click);
            // 
            // panelofpanels
            // 
            this.panelofpanels.AutoScroll = true;
            this.panelofpanels.AutoSize = true;
            this.panelofpanels.ColumnCount = 1;
            this.panelofpanels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelofpanels.Controls.Add(this.tablepanelinfo, 0, 1);
            this.panelofpanels.Controls.Add(this.panelResults, 0, 8);
            this.panelofpanels.Controls.Add(this.panelMat, 0, 3);
            this.panelofpanels.Controls.Add(this.panelParams, 0, 4);
            this.panelofpanels.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.panelofpanels.Controls.Add(this.panelToler, 0, 7);
            this.panelofpanels.Controls.Add(this.panelInfo, 0, 3);
            this.panelofpanels.Controls.Add(this.panelNorm, 0, 2);
            this.panelofpanels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelofpanels.Location = new System.Drawing.Point(2, 2);
            this.panelofpanels.Margin = new System.Windows.Forms.Padding(6);
            this.panelofpanels.Name = "panelofpanels";
            this.panelofpanels.Padding = new System.Windows.Forms.Padding(2);
            this.panelofpanels.RowCount = 9;
            this.panelofpanels.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelofpanels.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelofpanels.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelofpanels.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelofpanels.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelofpanels.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelofpanels.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelofpanels.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelofpanels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelofpanels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.panelofpanels.Size = new System.Drawing.Size(1131, 649);
            this.panelofpanels.TabIndex = 20;
            this.panelofpanels.Tag = "buttons";
            this.panelofpanels.Paint += new System.Windows.Forms.PaintEventHandler(this.panelofpanels_Paint);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoScroll = true;
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.currentprojlabel, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.curtxtlabel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.toolStrip1, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(4, 2);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1123, 34);
            this.tableLayoutPanel2.TabIndex = 1010;
            this.tableLayoutPanel2.Tag = "curproj";
            // 
            // currentprojlabel
            // 
            this.currentprojlabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.currentprojlabel.AutoSize = true;
            this.currentprojlabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.currentprojlabel.Location = new System.Drawing.Point(123, 9);
            this.currentprojlabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.currentprojlabel.Name = "currentprojlabel";
            this.currentprojlabel.Size = new System.Drawing.Size(0, 16);
            this.currentprojlabel.TabIndex = 1026;
            this.currentprojlabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.currentprojlabel.UseMnemonic = false;
            // 
            // curtxtlabel
            // 
            this.curtxtlabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.curtxtlabel.AutoSize = true;
            this.curtxtlabel.BackColor = System.Drawing.Color.Transparent;
            this.curtxtlabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.curtxtlabel.Location = new System.Drawing.Point(3, 9);
            this.curtxtlabel.Margin = new System.Windows.Forms.Padding(3, 0, 2, 0);
            this.curtxtlabel.Name = "curtxtlabel";
            this.curtxtlabel.Size = new System.Drawing.Size(116, 16);
            this.curtxtlabel.TabIndex = 1025;
            this.curtxtlabel.Tag = "curproj";
            this.curtxtlabel.Text = " Текущий проект";
            this.curtxtlabel.UseMnemonic = false;
            this.curtxtlabel.Click += new System.EventHandler(this.curtxtlabel_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Wheat;
            this.toolStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionbutton,
            this.aboutbutton});
            this.toolStrip1.Location = new System.Drawing.Point(1056, 2);
            this.toolStrip1.Margin = new System.Windows.Forms.Padding(2, 2, 3, 2);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolStrip1.Size = new System.Drawing.Size(64, 30);
            this.toolStrip1.TabIndex = 1019;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // optionbutton
            // 
            this.optionbutton.AutoSize = false;
            this.optionbutton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optionbutton.BackgroundImage")));
            this.optionbutton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.optionbutton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.optionbutton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.optionbutton.Margin = new System.Windows.Forms.Padding(2);
            this.optionbutton.Name = "optionbutton";
            this.optionbutton.Size = new System.Drawing.Size(26, 26);
            this.optionbutton.Click += new System.EventHandler(this.buttonCalcOptions_Click);
            // 
            // aboutbutton
            // 
            this.aboutbutton.AutoSize = false;
            this.aboutbutton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aboutbutton.BackgroundImage")));
            this.aboutbutton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.aboutbutton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.aboutbutton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.aboutbutton.Margin = new System.Windows.Forms.Padding(2);
            this.aboutbutton.Name = "aboutbutton";
            this.aboutbutton.Size = new System.Drawing.Size(26, 26);
            // 
            // Clearbutton
            // 
            this.Clearbutton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Clearbutton.AutoSize = true;
            this.Clearbutton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Clearbutton.BackColor = System.Drawing.SystemColors.Desktop;
            this.Clearbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Clearbutton.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Clearbutton.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.Clearbutton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Clearbutton.Location = new System.Drawing.Point(985, 2);
            this.Clearbutton.Margin = new System.Windows.Forms.Padding(2);
            this.Clearbutton.Name = "Clearbutton";
            this.Clearbutton.Size = new System.Drawing.Size(74, 28);
            this.Clearbutton.TabIndex = 97;
            this.Clearbutton.Text = "Очистить";
            this.Clearbutton.UseVisualStyleBackColor = false;
            this.Clearbutton.Click += new System.EventHandler(this.Clearbutton_Click);
            // 
            // panelButtons
            // 
            this.panelButtons.AutoSize = true;
            this.panelButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelButtons.ColumnCount = 11;
            this.panelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelButtons.Controls.Add(this.LastRepbutton, 1, 0);
            this.panelButtons.Controls.Add(this.warpic, 6, 0);
            this.panelButtons.Controls.Add(this.button2, 2, 0);
            this.panelButtons.Controls.Add(this.Loadbutton, 3, 0);
            this.panelButtons.Controls.Add(this.Addbutton, 4, 0);
            this.panelButtons.Controls.Add(this.Savebutton, 5, 0);
            this.panelButtons.Controls.Add(this.Calcbutton, 0, 0);
            this.panelButtons.Controls.Add(this.Menubutton, 10, 0);
            this.panelButtons.Controls.Add(this.Clearbutton, 9, 0);
            this.panelButtons.Controls.Add(this.debugpic, 8, 0);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(2, 619);
            this.panelButtons.Margin = new System.Windows.Forms.Padding(2);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.RowCount = 1;
            this.panelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelButtons.Size = new System.Drawing.Size(1131, 32);
            this.panelButtons.TabIndex = 90;
            this.panelButtons.Tag = "buttons";
            this.panelButtons.Click += new System.EventHandler(this.logbutton_click);
            // 
            // LastRepbutton
            // 
            this.LastRepbutton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.LastRepbutton.BackColor = System.Drawing.Color.Wheat;
            this.LastRepbutton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LastRepbutton.BackgroundImage")));
            this.LastRepbutton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.LastRepbutton.ForeColor = System.Drawing.Color.Wheat;
            this.LastRepbutton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LastRepbutton.Location = new System.Drawing.Point(34, 2);
            this.LastRepbutton.Margin = new System.Windows.Forms.Padding(2);
            this.LastRepbutton.Name = "LastRepbutton";
            this.LastRepbutton.Size = new System.Drawing.Size(28, 28);
            this.LastRepbutton.TabIndex = 92;
            this.LastRepbutton.UseVisualStyleBackColor = false;
            this.LastRepbutton.Click += new System.EventHandler(this.LastRepbutton_Click);
            // 
            // warpic
            // 
            this.warpic.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.warpic.Image = ((System.Drawing.Image)(resources.GetObject("warpic.Image")));
            this.warpic.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.warpic.Location = new System.Drawing.Point(553, 2);
            this.warpic.Margin = new System.Windows.Forms.Padding(2, 2, 18, 2);
            this.warpic.Name = "warpic";
            this.warpic.Size = new System.Drawing.Size(28, 28);
            this.warpic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.warpic.TabIndex = 1018;
            this.warpic.TabStop = false;
            // 
            // button2
            // 
            this.button2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button2.BackColor = System.Drawing.Color.Wheat;
            this.button2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button2.BackgroundImage")));
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button2.Enabled = false;
            this.button2.ForeColor = System.Drawing.Color.Wheat;
            this.button2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button2.Location = new System.Drawing.Point(66, 2);
            this.button2.Margin = new System.Windows.Forms.Padding(2, 2, 37, 2);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(28, 28);
            this.button2.TabIndex = 93;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Loadbutton
            // 
            this.Loadbutton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Loadbutton.BackColor = System.Drawing.Color.Wheat;
            this.Loadbutton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Loadbutton.BackgroundImage")));
            this.Loadbutton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Loadbutton.ForeColor = System.Drawing.Color.Wheat;
            this.Loadbutton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Loadbutton.Location = new System.Drawing.Point(133, 2);
            this.Loadbutton.Margin = new System.Windows.Forms.Padding(2);
            this.Loadbutton.Name = "Loadbutton";
            this.Loadbutton.Size = new System.Drawing.Size(28, 28);
            this.Loadbutton.TabIndex = 94;
            this.Loadbutton.UseVisualStyleBackColor = false;
            this.Loadbutton.Click += new System.EventHandler(this.Loadbutton_Click_LoadAdnCalcOneByOne);
            // 
            // Addbutton
            // 
            this.Addbutton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Addbutton.BackColor = System.Drawing.Color.Wheat;
            this.Addbutton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Addbutton.BackgroundImage")));
            this.Addbutton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Addbutton.ForeColor = System.Drawing.Color.Wheat;
            this.Addbutton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Addbutton.Location = new System.Drawing.Point(165, 2);
            this.Addbutton.Margin = new System.Windows.Forms.Padding(2);
            this.Addbutton.Name = "Addbutton";
            this.Addbutton.Size = new System.Drawing.Size(28, 28);
            this.Addbutton.TabIndex = 95;
            this.Addbutton.UseVisualStyleBackColor = false;
            this.Addbutton.Click += new System.EventHandler(this.Addbutton_Click);
            // 
            // Savebutton
            // 
            this.Savebutton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Savebutton.BackColor = System.Drawing.Color.Wheat;
            this.Savebutton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Savebutton.BackgroundImage")));
            this.Savebutton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Savebutton.Enabled = false;
            this.Savebutton.ForeColor = System.Drawing.Color.Wheat;
            this.Savebutton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Savebutton.Location = new System.Drawing.Point(197, 2);
            this.Savebutton.Margin = new System.Windows.Forms.Padding(2);
            this.Savebutton.Name = "Savebutton";
            this.Savebutton.Size = new System.Drawing.Size(28, 28);
            this.Savebutton.TabIndex = 96;
            this.Savebutton.UseVisualStyleBackColor = false;
            this.Savebutton.Visible = false;
            this.Savebutton.Click += new System.EventHandler(this.SaveAsbutton_Click);
            // 
            // Calcbutton
            // 
            this.Calcbutton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Calcbutton.BackColor = System.Drawing.Color.Wheat;
            this.Calcbutton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Calcbutton.BackgroundImage")));
            this.Calcbutton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Calcbutton.ForeColor = System.Drawing.Color.Wheat;
            this.Calcbutton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Calcbutton.Location = new System.Drawing.Point(2, 2);
            this.Calcbutton.Margin = new System.Windows.Forms.Padding(2);
            this.Calcbutton.Name = "Calcbutton";
            this.Calcbutton.Size = new System.Drawing.Size(28, 28);
            this.Calcbutton.TabIndex = 91;
            this.Calcbutton.UseVisualStyleBackColor = false;
            this.Calcbutton.Click += new System.EventHandler(this.Calcbutton_Click);
            // 
            // Menubutton
            // 
            this.Menubutton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Menubutton.AutoSize = true;
            this.Menubutton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Menubutton.BackColor = System.Drawing.SystemColors.HotTrack;
            this.Menubutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Menubutton.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Menubutton.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.Menubutton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Menubutton.Location = new System.Drawing.Point(1063, 2);
            this.Menubutton.Margin = new System.Windows.Forms.Padding(2);
            this.Menubutton.Name = "Menubutton";
            this.Menubutton.Size = new System.Drawing.Size(66, 28);
            this.Menubutton.TabIndex = 98;
            this.Menubutton.Text = "Детали";
            this.Menubutton.UseVisualStyleBackColor = false;
            this.Menubutton.Click += new System.EventHandler(this.button4_Click);
            // 
            // debugpic
            // 
            this.debugpic.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.debugpic.Image = ((System.Drawing.Image)(resources.GetObject("debugpic.Image")));
            this.debugpic.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.debugpic.Location = new System.Drawing.Point(955, 2);
            this.debugpic.Margin = new System.Windows.Forms.Padding(2);
            this.debugpic.Name = "debugpic";
            this.debugpic.Size = new System.Drawing.Size(26, 28);
            this.debugpic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.debugpic.TabIndex = 1019;
            this.debugpic.TabStop = false;
            this.debugpic.Click += new System.EventHandler(this.warpic_Calc);
            // 
            // FormElemPanels
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Wheat;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1135, 653);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.panelofpanels);
            this.Controls.Add(this.TestComboBox);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(1045, 700);
            this.Name = "FormElemPanels";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "TCalc ";
            this.Load += new System.EventHandler(this.FormElemPanels_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FormElemPanels_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FormElemPanels_DragEnter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormElemPanels_KeyDown);
            this.panelParams.ResumeLayout(false);
            this.panelParams.PerformLayout();
            this.tablepanelinfo.ResumeLayout(false);
            this.tablepanelinfo.PerformLayout();
            this.panelResults.ResumeLayout(false);
            this.panelResults.PerformLayout();
            this.panelMat.ResumeLayout(false);
            this.panelMat.PerformLayout();
            this.panelToler.ResumeLayout(false);
            this.panelToler.PerformLayout();
            this.panelNorm.ResumeLayout(false);
            this.panelNorm.PerformLayout();
            this.panelofpanels.ResumeLayout(false);
            this.panelofpanels.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.panelButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warpic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debugpic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panelParams;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBoxHTemp;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxPres;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxTemp;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labelCalcPar;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBoxYear;
        private System.Windows.Forms.Panel panelInfo;
        private System.Windows.Forms.TableLayoutPanel tablepanelinfo;
        private System.Windows.Forms.TextBox addinfo;
        private System.Windows.Forms.Button Infobutton;
        private System.Windows.Forms.Button buttonShowGrid;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox MatcomboBox;
        private System.Windows.Forms.Label labeltees;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label ccorsun;
        private System.Windows.Forms.TextBox CCORSbox;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label c11brun;
        private System.Windows.Forms.TextBox textBoxCS11;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label ccorun;
        private System.Windows.Forms.TextBox CCORbox;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label c11un;
        private System.Windows.Forms.TextBox C11box;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox TestComboBox;
        private System.Windows.Forms.TableLayoutPanel panelResults;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label labelresultword;
        private System.Windows.Forms.Label labelpiperes;
        private System.Windows.Forms.Label labelcalcedparam;
        private System.Windows.Forms.Label labelSP;
        private System.Windows.Forms.Label textBoxSP;
        private System.Windows.Forms.Label labelfinalcompare;
        private System.Windows.Forms.Label labelresultwords;
        private System.Windows.Forms.Label textBoxSPOut;
        private System.Windows.Forms.Label textBoxSPInn;
        private System.Windows.Forms.Label labelcalcedparamOut;
        private System.Windows.Forms.Label labelSPOut;
        private System.Windows.Forms.Label labelSPOutunit;
        private System.Windows.Forms.Label labelSPunit;
        private System.Windows.Forms.Label labelSPInnunit;
        private System.Windows.Forms.Label labelfinalcompareOut;
        private System.Windows.Forms.Label labelfinalcompareInn;
        private System.Windows.Forms.Label labelresultwordsout;
        private System.Windows.Forms.Label labelresultwordsinn;
        private System.Windows.Forms.Label labelSPInn;
        private System.Windows.Forms.Label labelcalcedparamInn;
        private System.Windows.Forms.Label labelskparam;
        private System.Windows.Forms.Label labelcondcompare;
        private System.Windows.Forms.Label skcompare;
        private System.Windows.Forms.Label sksp;
        private System.Windows.Forms.Label skunit;
        private System.Windows.Forms.Label textBoxskres;
        private System.Windows.Forms.Label labelcondwords;
        private System.Windows.Forms.Label skresultwords;
        private System.Windows.Forms.Label textBoxsk0;
        private System.Windows.Forms.Label sk0unit;
        private System.Windows.Forms.Label sk0compare;
        private System.Windows.Forms.Label sk0words;
        private System.Windows.Forms.Label sk0symbol;
        private System.Windows.Forms.Label sk0param;
        private System.Windows.Forms.Label pdop_param;
        private System.Windows.Forms.Label pdopsymbol;
        private System.Windows.Forms.Label textbox_pdop;
        private System.Windows.Forms.Label pdopunit;
        private System.Windows.Forms.Label pHID_param;
        private System.Windows.Forms.Label pHIDsymbol;
        private System.Windows.Forms.Label textbox_pHID;
        private System.Windows.Forms.Label pHIDunit;
        private System.Windows.Forms.Label labelcondparam;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelsigma;
        private System.Windows.Forms.Label labelstressunit;
        private System.Windows.Forms.TextBox textBoxAlstress;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TableLayoutPanel panelMat;
        private System.Windows.Forms.Label labelbty;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox MTYPcomboBox;
        private System.Windows.Forms.Label labels;
        private System.Windows.Forms.ComboBox BranchMatcomboBox;
        private System.Windows.Forms.Label labelssig;
        private System.Windows.Forms.Label labelssty;
        private System.Windows.Forms.ComboBox MTYPBrcomboBox;
        private System.Windows.Forms.Label labelssigs;
        private System.Windows.Forms.TextBox textBoxBrAlstr;
        private System.Windows.Forms.Label labelssigu;
        private System.Windows.Forms.Label labelb;
        private System.Windows.Forms.ComboBox PadMatcomboBox;
        private System.Windows.Forms.Label labelbsig;
        private System.Windows.Forms.Label labelbsigs;
        private System.Windows.Forms.Label labelbsigu;
        private System.Windows.Forms.ComboBox MTYPPdccomboBox;
        private System.Windows.Forms.CheckBox AllFiltercheckBox;
        private System.Windows.Forms.TextBox textBoxPadAlstr;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox textBoxAlstressH;
        private System.Windows.Forms.TextBox textBoxBrAlstrH;
        private System.Windows.Forms.TextBox textBoxPadAlstrH;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.ComboBox NormcomboBox;
        private System.Windows.Forms.Button BDbutton;
        private System.Windows.Forms.TableLayoutPanel panelToler;
        private System.Windows.Forms.TextBox Cs12Box;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox C12box;
        private System.Windows.Forms.Label c12un;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label cs12un;
        private System.Windows.Forms.TableLayoutPanel panelNorm;
        private System.Windows.Forms.Button BaseButton;
        private System.Windows.Forms.TableLayoutPanel panelofpanels;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label currentprojlabel;
        private System.Windows.Forms.Label curtxtlabel;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton optionbutton;
        private System.Windows.Forms.ToolStripDropDownButton aboutbutton;
        private System.Windows.Forms.Button Clearbutton;
        private System.Windows.Forms.TableLayoutPanel panelButtons;
        private System.Windows.Forms.Button LastRepbutton;
        private System.Windows.Forms.PictureBox warpic;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button Loadbutton;
        private System.Windows.Forms.Button Addbutton;
        private System.Windows.Forms.Button Savebutton;
        private System.Windows.Forms.Button Calcbutton;
        private System.Windows.Forms.Button Menubutton;
        private System.Windows.Forms.PictureBox debugpic;
    }
}
