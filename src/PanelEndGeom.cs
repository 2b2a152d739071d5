/*
 * Builds a table-layout panel for editing the end geometry of the current element held by the
 * parent FormElemPanels: each row has a description label, a symbol label, an input box and a unit
 * label, plus an end-type combo box and a picture. The constructor lays out the grid through
 * CreatePanel and then selects the element's end type. That selection runs
 * typecombo_SelectedIndexChanged, which swaps the picture and enables or disables the rc, s2 and
 * Cleng boxes. Edits are routed to handlers on the parent form, while this panel keeps the C11 and
 * C2 unit labels in step with the element's percent values. setENend relabels the symbols and
 * rebinds S when the element is or is not EN.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elements.Properties;
namespace Elements
{
internal class PanelEndGeom : TableLayoutPanel
{
    TextBox D;
    Label Dlab;
    Label Dun;
    TextBox S1;
    Label S1lab;
    Label S1un;
    TextBox S;
    Label Slab;
    Label Sun;
    TextBox jw;
    Label jwlab;
    readonly Label jwun;
    TextBox rc;
    Label rclab;
    Label rcun;
    TextBox s2;
    Label s2lab;
    Label s2un;
    TextBox Cleng;
    Label llab;
    Label lun;
    TextBox C11;
    readonly Label c11lab;
    Label C11units;
    readonly TextBox c12;
    readonly Label c12lab;
    readonly Label c12un;
    TextBox C2;
    readonly Label c2lab;
    Label C2units;
    readonly PictureBox endpic;
    /// <summary>
    /// Static, so every panel shares one field and each constructor replaces it; the static methods
    /// SetEndType and SetEType act on the combo of the most recently constructed panel.
    /// </summary>
    static ComboBox typecombo;
    readonly Label typelab;
    PictureBox Pic;
    /// <summary>
    /// Set by ConveerUnitsC11: true while the element's percentC11 is positive, false otherwise.
    /// </summary>
    protected bool C11neg = false;
    Label Geometrylabel;
    /// <summary>
    /// The parent form cast once in the constructor; every input box hands its Leave, TextChanged
    /// and KeyDown events to handlers on this form, and all element data is read through its
    /// currentelem.
    /// </summary>
    private readonly FormElemPanels parentform;
    /// <summary>
    /// Selects the combo item by name only when the name parses as an EndType; otherwise the
    /// selection is left unchanged. The parse here is case-sensitive, unlike the one in
    /// typecombo_SelectionChangeCommitted.
    /// </summary>
    internal static void SetEndType(string name)
    {
        EndType et = EndType.type1;
        if (Enum.TryParse(name, out et))
            typecombo.SelectedItem = name;
    }
    /// <summary>
    /// Only rc and s2 subscribe to this, so only those two boxes lose the PeachPuff input colour
    /// when disabled; an enabled box gets PeachPuff back.
    /// </summary>
    void box_EnabledChanged(object sender, EventArgs e)
    {
        var box = sender as TextBox;
        if (!box.Enabled)
        {
            box.BackColor = this.BackColor;
        }
        else
        {
            box.BackColor = Color.PeachPuff;
        }
    }
    internal PanelEndGeom(FormElemPanels that)
    {
        // The parent is set first so parentform is available to CreatePanel, which wires every box
        // to parentform handlers and reads currentelem.
        Parent = that;
        parentform = Parent as FormElemPanels;
        FormElemPanels.SetDoubleBuffered(this);
        BackColor = SystemColors.ButtonHighlight;
        CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
        SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        // Seven auto-size columns and thirteen auto-size rows; CreatePanel places controls in
        // columns 0 to 4 and rows 0 to 9.
        ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        RowStyles.Add(new RowStyle(SizeType.AutoSize));
        RowStyles.Add(new RowStyle(SizeType.AutoSize));
        RowStyles.Add(new RowStyle(SizeType.AutoSize));
        RowStyles.Add(new RowStyle(SizeType.AutoSize));
        RowStyles.Add(new RowStyle(SizeType.AutoSize));
        RowStyles.Add(new RowStyle(SizeType.AutoSize));
        RowStyles.Add(new RowStyle(SizeType.AutoSize));
        RowStyles.Add(new RowStyle(SizeType.AutoSize));
        RowStyles.Add(new RowStyle(SizeType.AutoSize));
        RowStyles.Add(new RowStyle(SizeType.AutoSize));
        RowStyles.Add(new RowStyle(SizeType.AutoSize));
        RowStyles.Add(new RowStyle(SizeType.AutoSize));
        RowStyles.Add(new RowStyle(SizeType.AutoSize));
        typecombo = new ComboBox();
        typecombo.DropDownStyle = ComboBoxStyle.DropDownList;

        typecombo.Items.Clear();
        // The items are the enum names as strings, so selection by name elsewhere works through
        // string equality.
        typecombo.Items.AddRange(Enum.GetNames(typeof(EndType)));
        // Set before the handlers below are attached, so no handler runs while Pic and the boxes
        // it touches do not exist yet.
        typecombo.SelectedIndex = 1;
        typecombo.TabIndex = 42;
        typecombo.SelectedIndexChanged += new EventHandler(typecombo_SelectedIndexChanged);
        typecombo.SelectionChangeCommitted += new EventHandler(this.typecombo_SelectionChangeCommitted);
        // CreatePanel must run before SetEType: the now-attached SelectedIndexChanged handler
        // writes to Pic, s2, rc, Cleng and S1symbol, which are created only inside CreatePanel.
        CreatePanel();
        // Selecting the element's stored end type fires SelectedIndexChanged, which replaces the
        // initial picture from CreatePanel and sets which boxes are enabled.
        SetEType(parentform.currentelem.End_type);
        Margin = new Padding(2);
        // Controls whose Name contains "jws" keep their own margin, so jwsymbol3 keeps the
        // Padding(2) given in CreatePanel; controls with no Name set have an empty name and get
        // Padding(1) like the rest.
        foreach (Control c in Controls)
            if (!c.Name.Contains("jws"))
                c.Margin = new Padding(1);
        BorderStyle = BorderStyle.FixedSingle;
        DoubleBuffered = true;
        AutoSize = true;
    }
    /// <summary>
    /// WinForms raises SelectionChangeCommitted only for a selection the user makes, so only the
    /// user's choice is written back to End_type; programmatic selections in this file change only
    /// the display.
    /// </summary>
    void typecombo_SelectionChangeCommitted(object sender, EventArgs e)
    {
        EndType et = EndType.type1;
        if (Enum.TryParse(typecombo.SelectedItem.ToString(), true, out et))
            parentform.currentelem.End_type = et;
    }
    /// <summary>
    /// Item and argument are compared as strings, so the enum's name must match an item exactly.
    /// </summary>
    internal void setType(EndType endtyp)
    {
        typecombo.SelectedItem = endtyp.ToString();
    }
    /// <summary>
    /// Shows the picture and sets which of s2, rc and Cleng are enabled for the selected end type,
    /// with a separate table for EN elements. A name matching none of type1, type2 or type3 leaves
    /// everything as it was.
    /// </summary>
    void typecombo_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Index -1 occurs during the reset in setENend; returning here keeps the -1 step from
        // reading a null SelectedItem.
        if (typecombo.SelectedIndex == -1) return;
        if (!parentform.currentelem.isEN())
        {
            // Outside EN: type1 disables all three boxes, type2 enables rc and Cleng, and type3
            // enables s2 and rc. S1symbol is not touched in this branch.
            if (typecombo.SelectedItem.ToString().Equals(EndType.type1.ToString()))
            {
                Pic.Image = Resources.endP1;
                s2.Enabled = false;
                rc.Enabled = false;
                Cleng.Enabled = false;
            }
            else if (typecombo.SelectedItem.ToString().Equals(EndType.type2.ToString()))
            {
                Pic.Image = Resources.endP2;
                s2.Enabled = false;
                rc.Enabled = true;
                Cleng.Enabled = true;
            }
            else if (typecombo.SelectedItem.ToString().Equals(EndType.type3.ToString()))
            {
                Pic.Image = Resources.endP3;
                s2.Enabled = true;
                rc.Enabled = true;
                Cleng.Enabled = false;
            }
        }
        else
        {
            // For EN, Cleng is enabled for every type. Type1 disables s2 and rc and labels S1 as
            // "e =", while type2 and type3 enable everything and label S1 as "eaf =".
            if (typecombo.SelectedItem.ToString().Equals(EndType.type1.ToString()))
            {
                Pic.Image = Resources.EndEN1;
                S1symbol.Text = "e =";
                s2.Enabled = false;
                rc.Enabled = false;
                Cleng.Enabled = true;
            }
            else if (typecombo.SelectedItem.ToString().Equals(EndType.type2.ToString()))
            {
                Pic.Image = Resources.EndEN2;
                S1symbol.Text = "eaf =";
                s2.Enabled = true;
                rc.Enabled = true;
                Cleng.Enabled = true;
            }
            else if (typecombo.SelectedItem.ToString().Equals(EndType.type3.ToString()))
            {
                Pic.Image = Resources.EndEN3;
                S1symbol.Text = "eaf =";
                s2.Enabled = true;
                rc.Enabled = true;
                Cleng.Enabled = true;
            }
        }

    }
    /// <summary>
    /// Selects the first enum name. This runs the display handler but does not write End_type,
    /// because the change is not user-committed.
    /// </summary>
    internal void setDefaultEType()
    {

        typecombo.SelectedIndex = 0;
    }
    /// <summary>
    /// Compares the enum's name with each string item and selects the match. If nothing matches,
    /// the current selection stays.
    /// </summary>
    internal static void SetEType(EndType t)
    {
        foreach (object item in typecombo.Items)
        {
            if (t.ToString().Equals(item))
            {
                typecombo.SelectedItem = item;
            }
        }
    }
    /// <summary>
    /// Lays the grid out by column: 0 holds the description labels, 1 the symbols, 2 the input
    /// boxes, 3 the units (or the φw button in row 7), and 4 the type combo in row 0 with the
    /// picture spanning rows 1 to 8.
    /// </summary>
    void CreatePanel()
    {
        this.Tag = "//Геометрия донышка";
        
        this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        // This second assignment is the panel font that stays in effect; Geometrylabel sets its
        // own bold font below.
        this.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
        Geometrylabel = new Label();
        Controls.Add(Geometrylabel, 0, 0);
        this.SetColumnSpan(Geometrylabel, 2);
        Geometrylabel.Parent = this;
        Geometrylabel.AutoSize = true;
        Geometrylabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        Geometrylabel.Location = new Point(2, 3);
        Geometrylabel.Name = "Geometrylabel";
        Geometrylabel.Size = new Size(81, 15);
        Geometrylabel.TabIndex = 1012;
        Geometrylabel.Text = Elements.ResReport.endgeom;
        Dlab = new Label();
        Controls.Add(Dlab, 0, 1);
        Dlab.Parent = this;
        Dlab.AutoSize = true;
        Dlab.Anchor = AnchorStyles.Left;
        Dlab.Name = "Dlab";
        Dlab.Size = new Size(98, 13);
        Dlab.TabIndex = 1030;
        Dlab.Text = Elements.ResReport.Da;
        Dsymbol = new Label();
        Controls.Add(Dsymbol, 1, 1);
        Dsymbol.Dock = DockStyle.Right;
        Dsymbol.Parent = this;
        Dsymbol.AutoSize = true;
        Dsymbol.Name = "Dsymbol";
        Dsymbol.Size = new Size(26, 15);
        Dsymbol.TabIndex = 1060;
        Dsymbol.Text = "Da =";
        D = new TextBox();
        Controls.Add(D, 2, 1);
        D.Parent = this;
        D.BackColor = Color.PeachPuff;
        D.Name = "D";
        D.Size = new Size(65, 20);
        D.TabIndex = 43;
        // Each input box's Tag holds a pair of strings and is set before RebindSourceToTB is
        // called. setENend replaces S's Tag and repeats that call, so this order must be kept.
        D.Tag = new string[] { "DA", "Main_Diameter" };
        // Leave, TextChanged and KeyDown are all handled by the parent form; this panel only wires
        // them.
        D.Leave += new EventHandler(this.parentform.pipeDa_Leave);
        D.TextChanged += new EventHandler(this.parentform.pipeD_TCH);
        parentform.RebindSourceToTB(D);
        D.KeyDown += new KeyEventHandler(this.parentform.Enter_KeyDown);
        Dun = new Label();
        Controls.Add(Dun, 3, 1);
        Dun.Parent = this;
        Dun.AutoSize = true;
        Dun.Name = "dun";
        Dun.Size = new Size(25, 15);
        Dun.TabIndex = 1059;
        Dun.Text = Elements.ResReport.lengthunit;
        S1lab = new Label();
        Controls.Add(S1lab, 0, 2);
        S1lab.Parent = this;
        S1lab.AutoSize = true;
        S1lab.Anchor = AnchorStyles.Left;
        S1lab.Name = "S1lab";
        S1lab.Size = new Size(98, 13);
        S1lab.TabIndex = 1030;
        S1lab.Text = Elements.ResReport.S1lab;
        S1symbol = new Label();
        Controls.Add(S1symbol, 1, 2);
        S1symbol.Dock = DockStyle.Right;
        S1symbol.Parent = this;
        S1symbol.AutoSize = true;
        S1symbol.Name = "S1symbol";
        S1symbol.Size = new Size(26, 15);
        S1symbol.Text = "s1 =";
        S1 = new TextBox();
        Controls.Add(S1, 2, 2);
        S1.Parent = this;
        S1.BackColor = Color.PeachPuff;
        S1.Name = "S1";
        S1.Size = new Size(65, 20);
        S1.TabIndex = 44;
        S1.Tag = new string[] { "S1", "End_Stoutness" };
        S1.Leave += new EventHandler(this.parentform.pipeS1_Leave);
        S1.TextChanged += new EventHandler(this.parentform.pipeS_TCH);
        parentform.RebindSourceToTB(S1);
        S1.KeyDown += new KeyEventHandler(this.parentform.Enter_KeyDown);
        S1un = new Label();
        Controls.Add(S1un, 3, 2);
        S1un.Parent = this;
        S1un.AutoSize = true;
        S1un.Name = "S1un";
        S1un.Size = new Size(25, 15);
        S1un.Text = Elements.ResReport.lengthunit;
        Slab = new Label();
        Controls.Add(Slab, 0, 3);
        Slab.Parent = this;
        Slab.AutoSize = true;
        Slab.Anchor = AnchorStyles.Left;
        Slab.Name = "Slab";
        Slab.Size = new Size(98, 13);
        Slab.TabIndex = 1030;
        Slab.Text = Elements.ResReport.S;
        Ssymbol = new Label();
        Controls.Add(Ssymbol, 1, 3);
        Ssymbol.Dock = DockStyle.Right;
        Ssymbol.Parent = this;
        Ssymbol.AutoSize = true;
        Ssymbol.Name = "Ssymbol";
        Ssymbol.Size = new Size(26, 15);
        Ssymbol.Text = "s =";
        S = new TextBox();
        Controls.Add(S, 2, 3);
        S.Parent = this;
        S.BackColor = Color.PeachPuff;
        S.Name = "S";
        S.Size = new Size(65, 20);
        S.TabIndex = 45;
        S.Tag = new string[] { "T", "Main_Stoutness" };
        S.Leave += new EventHandler(this.parentform.pipeS_Leave);
        S.TextChanged += new EventHandler(this.parentform.pipeS_TCH);
        parentform.RebindSourceToTB(S);
        S.KeyDown += new KeyEventHandler(this.parentform.Enter_KeyDown);

        Sun = new Label();
        Controls.Add(Sun, 3, 3);
        Sun.Parent = this;
        Sun.AutoSize = true;
        Sun.Name = "Sun";
        Sun.Size = new Size(25, 15);
        Sun.Text = Elements.ResReport.lengthunit;
        rclab = new Label();
        Controls.Add(rclab, 0, 4);
        rclab.Anchor = AnchorStyles.Left;
        rclab.Parent = this;
        rclab.AutoSize = true;
        rclab.Name = "rclab";
        rclab.Size = new Size(98, 13);
        rclab.TabIndex = 1030;
        rclab.Text = Elements.ResReport.rlab;
        rsymbol = new Label();
        Controls.Add(rsymbol, 1, 4);
        rsymbol.Dock = DockStyle.Right;
        rsymbol.Parent = this;
        rsymbol.AutoSize = true;
        rsymbol.Name = "rsymbol";
        rsymbol.Size = new Size(26, 15);
        rsymbol.Text = "r =";
        rc = new TextBox();
        Controls.Add(rc, 2, 4);
        rc.Parent = this;
        rc.BackColor = Color.PeachPuff;
        rc.Name = "rc";
        rc.Size = new Size(65, 20);
        rc.TabIndex = 46;
        rc.Tag = new string[] { "RCOU", "Radius_Counterbore" };
        rc.Leave += new EventHandler(this.parentform.RC_Leave);
        rc.TextChanged += new EventHandler(this.parentform.pipeS_TCH);
        parentform.RebindSourceToTB(rc);
        rc.KeyDown += new KeyEventHandler(this.parentform.Enter_KeyDown);
        // Only rc and s2 get the colour handler, because typecombo_SelectedIndexChanged toggles
        // their Enabled state; Cleng is toggled as well but keeps its colour.
        rc.EnabledChanged += new EventHandler(box_EnabledChanged);
        rcun = new Label();
        Controls.Add(rcun, 3, 4);
        rcun.Parent = this;
        rcun.AutoSize = true;
        rcun.Name = "rcun";
        rcun.Size = new Size(25, 15);
        rcun.Text = Elements.ResReport.lengthunit;
        s2lab = new Label();
        Controls.Add(s2lab, 0, 5);
        s2lab.Parent = this;
        s2lab.AutoSize = true;
        s2lab.Anchor = AnchorStyles.Left;
        s2lab.Name = "S2lab";
        s2lab.Size = new Size(98, 13);
        s2lab.TabIndex = 1030;
        s2lab.Text = Elements.ResReport.s2lab;
        s2symbol = new Label();
        Controls.Add(s2symbol, 1, 5);
        s2symbol.Dock = DockStyle.Right;
        s2symbol.Parent = this;
        s2symbol.AutoSize = true;
        s2symbol.Name = "s2symbol";
        s2symbol.Size = new Size(26, 15);
        s2symbol.Text = "s2 =";
        s2 = new TextBox();
        Controls.Add(s2, 2, 5);
        s2.Parent = this;
        s2.BackColor = Color.PeachPuff;
        s2.Name = "r";
        s2.Size = new Size(65, 20);
        s2.TabIndex = 47;
        s2.Tag = new string[] { "SCOU", "Counterbore_Stoutness" };
        s2.Leave += new EventHandler(this.parentform.pipeS2_Leave);
        s2.TextChanged += new EventHandler(this.parentform.pipeS_TCH);
        parentform.RebindSourceToTB(s2);
        s2.KeyDown += new KeyEventHandler(this.parentform.Enter_KeyDown);
        s2.EnabledChanged += new EventHandler(box_EnabledChanged);
        s2un = new Label();
        Controls.Add(s2un, 3, 5);
        s2un.Parent = this;
        s2un.AutoSize = true;
        s2un.Name = "rcun";
        s2un.Size = new Size(25, 15);
        s2un.Text = Elements.ResReport.lengthunit;
        llab = new Label();
        Controls.Add(llab, 0, 6);
        llab.Parent = this;
        llab.AutoSize = true;
        llab.Anchor = AnchorStyles.Left;
        llab.Name = "llab";
        llab.Size = new Size(98, 13);
        llab.TabIndex = 1030;
        llab.Text = Elements.ResReport.llength;
        lsymbol = new Label();
        Controls.Add(lsymbol, 1, 6);
        lsymbol.Dock = DockStyle.Right;
        lsymbol.Parent = this;
        lsymbol.AutoSize = true;
        lsymbol.Name = "lsymbol";
        lsymbol.Size = new Size(26, 15);
        lsymbol.Text = "l =";
        Cleng = new TextBox();
        Controls.Add(Cleng, 2, 6);
        Cleng.Parent = this;
        Cleng.BackColor = Color.PeachPuff;
        Cleng.Name = "r";
        Cleng.Size = new Size(65, 20);
        Cleng.TabIndex = 48;
        Cleng.Tag = new string[] { "CL", "Cylinder_Length" };
        Cleng.Leave += new EventHandler(parentform.Cleng_Leave);
        Cleng.TextChanged += new EventHandler(this.parentform.pipeS_TCH);
        parentform.RebindSourceToTB(Cleng);
        Cleng.KeyDown += new KeyEventHandler(this.parentform.Enter_KeyDown);
        lun = new Label();
        Controls.Add(lun, 3, 6);
        lun.Parent = this;
        lun.AutoSize = true;
        lun.Name = "rcun";
        lun.Size = new Size(25, 15);
        lun.Text = Elements.ResReport.lengthunit;
        jwlab = new Label();
        Controls.Add(jwlab, 0, 7);
        jwlab.Parent = this;
        jwlab.AutoSize = true;
        jwlab.Anchor = AnchorStyles.Left;
        jwlab.Name = "jwlab";
        jwlab.Size = new Size(156, 13);
        jwlab.TabIndex = 1032;
        jwlab.Text = Elements.ResReport.fi_i;
        jwsymbol3 = new Label();
        Controls.Add(jwsymbol3, 1, 7);
        jwsymbol3.Parent = this;
        jwsymbol3.AutoSize = true;
        jwsymbol3.Name = "jwsymbol3";
        jwsymbol3.Size = new Size(29, 15);
        jwsymbol3.TabIndex = 1065;
        jwsymbol3.Margin = new Padding(2);
        jwsymbol3.Text = "φw =";
        jw = new TextBox();
        Controls.Add(jw, 2, 7);
        jw.Parent = this;
        jw.BackColor = Color.PeachPuff;
        jw.Name = "fi";
        jw.Size = new Size(65, 20);
        jw.TabIndex = 49;
        jw.Tag = new string[] { "FI", "Long_weld_durability" };
        jw.Leave += new EventHandler(this.parentform.pipejw_Leave);
        jw.TextChanged += new EventHandler(this.parentform.pipejw_TCH);
        parentform.RebindSourceToTB(jw);
        jw.KeyDown += new KeyEventHandler(this.parentform.Enter_KeyDown);
        // Square button sized from the jw box's height at this point, minus 2; clicking it opens a
        // norm-specific dialog that can set the weld value.
        Button butonjw = new Button();
        Controls.Add(butonjw, 3, 7);
        butonjw.FlatStyle = FlatStyle.Standard;
        butonjw.AutoSize = false;
        butonjw.Name = "butonjw";
        butonjw.BackgroundImage = Resources.mask;
        butonjw.BackgroundImageLayout = ImageLayout.Stretch;
        butonjw.Size = new System.Drawing.Size(jw.Height-2, jw.Height-2);
        butonjw.TabIndex = 50;
        butonjw.Tag = "skchecked";
        butonjw.Text = string.Empty;
        butonjw.UseVisualStyleBackColor = true;
        butonjw.Click += new EventHandler(butonjw_Click);
        butonjw.Anchor = AnchorStyles.None;
        Label C11lab = new Label();
        Controls.Add(C11lab, 0, 8);
        C11lab.Anchor = AnchorStyles.Left;
        C11lab.Parent = this;
        C11lab.AutoSize = true;
        C11lab.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
        C11lab.Name = "C11lab";
        C11lab.Size = new System.Drawing.Size(94, 13);
        C11lab.TabIndex = 1031;
        C11lab.Text = Elements.ResReport.c11;
        C11symbol = new Label();
        Controls.Add(C11symbol, 1, 8);
        C11symbol.Dock = DockStyle.Right;
        C11symbol.Parent = this;
        C11symbol.AutoSize = true;
        C11symbol.ImageAlign = ContentAlignment.BottomRight;
        C11symbol.Name = "C11symbol";
        C11symbol.Size = new System.Drawing.Size(94, 13);
        C11symbol.TabIndex = 1031;
        C11symbol.Text = "c11 =";
        C11 = new TextBox();
        Controls.Add(C11, 2, 8);
        C11.Parent = this;
        C11.BackColor = System.Drawing.Color.PeachPuff;
        C11.Name = "C11";
        C11.Size = new System.Drawing.Size(65, 20);
        C11.TabIndex = 51;
        C11.Tag = new string[] { "C11", "Main_CT" };
        parentform.RebindSourceToTB(C11);
        C11.Leave += new EventHandler(parentform.textBoxC11_Leave);
        // Attached after the parent form's Leave handler, so it runs second and refreshes the unit
        // label from percentC11 as it stands after that handler.
        C11.Leave += C11_IfNeg;
        C11.KeyDown += new KeyEventHandler(this.parentform.Enter_KeyDown);
        // Three handlers run in subscription order on each change: the parent form's, then
        // ResetUn, then C11tch_IfNeg, all of which end by recomputing the unit label.
        C11.TextChanged += new EventHandler(this.parentform.C11box_TextChanged);
        C11.TextChanged += ResetUn;
        C11.TextChanged += C11tch_IfNeg;
        C11units = new Label();
        Controls.Add(C11units, 3, 8);
        C11units.Parent = this;
        C11units.AutoSize = true;
        C11units.Name = "C11units";
        C11units.Size = new System.Drawing.Size(18, 15);
        C11units.TabIndex = 1063;
        C11units.Text = Elements.ResReport.lengthunit;
        // Initialises the C11 unit label from the element's current percentC11 rather than leaving
        // the plain unit just set.
        this.ConveerUnitsC11();


        Label C2lab = new Label();
        Controls.Add(C2lab, 0, 9);
        C2lab.Anchor = AnchorStyles.Left;
        C2lab.Parent = this;
        C2lab.AutoSize = true;
        C2lab.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
        C2lab.Name = "C2lab";
        C2lab.TabIndex = 1031;
        C2lab.Text = Elements.ResReport.c2;
        C2symbol = new Label();
        Controls.Add(C2symbol, 1, 9);
        C2symbol.Dock = DockStyle.Right;
        C2symbol.Parent = this;
        C2symbol.AutoSize = true;
        C2symbol.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
        C2symbol.Name = "C2symbol";
        C2symbol.Text = "c2 =";
        C2 = new TextBox();
        Controls.Add(C2, 2, 9);
        C2.Parent = this;
        C2.BackColor = System.Drawing.Color.PeachPuff;
        C2.Name = "a";
        C2.Size = new System.Drawing.Size(65, 20);
        C2.TabIndex = 52;
        C2.Tag = new string[] { "CORR", "CCOR" };
        C2.Leave += new EventHandler(parentform.CCORbox_Leave);
        // Same pattern as C11: the parent form's Leave handler runs first, then the C2 unit label
        // is refreshed from percentCCOR.
        C2.Leave += C2_IfNeg;
        C2.TextChanged += new EventHandler(this.parentform.CCORbox_TextChanged);
        C2.TextChanged += C2tch_IfNeg;
        C2.TextChanged += ResetC2un;
        C2.KeyDown += new KeyEventHandler(this.parentform.Enter_KeyDown);
        C2units = new Label();
        Controls.Add(C2units, 3, 9);
        C2units.Parent = this;
        C2units.AutoSize = true;
        C2units.Name = "C2units";
        C2units.Size = new System.Drawing.Size(18, 15);
        C2units.TabIndex = 1063;
        C2units.Text = Elements.ResReport.lengthunit;
        this.ConveerUnitsC2();
        // C2 is bound only after its handlers and unit label are set up, unlike the other boxes,
        // which are bound before some of their handlers are added.
        parentform.RebindSourceToTB(C2);
        Label typelab = new Label();

        typelab.Text = Elements.ResReport.endtype;
        Controls.Add(typelab, 2, 0);
        this.SetColumnSpan(typelab, 2);
        // The static combo is placed at column 4, row 0, so the panel built last is the one
        // holding it.
        Controls.Add(typecombo, 4, 0);
        Pic = new PictureBox();
        Controls.Add(Pic, 4, 1);
        // The picture spans rows 1 to 8 beside the inputs; end1 is a starting image that the type
        // handler replaces.
        this.SetRowSpan(Pic, 8);
        Pic.Parent = this;
        Pic.Anchor = AnchorStyles.None;
        Pic.BorderStyle = BorderStyle.None;
        Pic.Image = Resources.end1;
        Pic.Location = new Point(340, 7);
        Pic.Size = new Size(250, 200);
        Pic.SizeMode = PictureBoxSizeMode.StretchImage;
        Pic.TabIndex = 73;
        Pic.TabStop = false;
    }
    /// <summary>
    /// Relabels the symbols for EN or other elements and swaps S between the "T"/Main_Stoutness and
    /// "EQS"/Eq_Stoutness tags, rebinding S after each swap. It then re-runs the type handler so
    /// the picture and the enabled boxes match the norm.
    /// </summary>
    internal void setENend()
    {
        if(!parentform.currentelem.isEN())
        {
            Dsymbol.Text = "Da =";
            if(!parentform.currentelem.End_type.Equals(EndType.type3))
            {
                S1symbol.Text = "eaf =";
            }else
            {
                S1symbol.Text = "e =";
            }
            // This assignment comes after the end-type test above, so in the non-EN branch
            // S1symbol always ends as "s1 =".
            S1symbol.Text = "s1 =";
            Ssymbol.Text = "s =";
            rsymbol.Text = "r =";
            s2symbol.Text = "s2 =";
            jwsymbol3.Text = "φw =";
            C11symbol.Text = "c11 =";
            C2symbol.Text = "c2 =";
            Slab.Text = ResReport.S;
            S.Tag = new string[] { "T", "Main_Stoutness" };
            parentform.RebindSourceToTB(S);
            typecombo.Enabled = true;
        }
        else
        {
            Dsymbol.Text = "Do =";
            if(!parentform.currentelem.End_type.Equals(EndType.type3))
            {
                S1symbol.Text = "eaf =";
            }else
            {
                S1symbol.Text = "e =";
            }
            Ssymbol.Text = "e_eq =";
            rsymbol.Text = "ri =";
            s2symbol.Text = "erg =";
            jwsymbol3.Text = "z =";
            C11symbol.Text = "c1 =";
            C2symbol.Text = "c0 =";
            Slab.Text = ResReport.eeq;
            // S is rebound to a different source pair for EN, and its description becomes
            // ResReport.eeq.
            S.Tag = new string[] { "EQS", "Eq_Stoutness" };
            parentform.RebindSourceToTB(S);
            typecombo.Enabled = true;
        }

        // Setting -1 and then the old index forces SelectedIndexChanged even when the index does
        // not change. The handler runs after the labels above, so for EN its S1symbol text ("e ="
        // for type1, "eaf =" for type2 and type3) is what remains. If the index was already -1, no
        // event fires.
        int index = typecombo.SelectedIndex;
        typecombo.SelectedIndex = -1;
        typecombo.SelectedIndex = index;

    }
    /// <summary>
    /// Restores the starting end1 picture used by CreatePanel.
    /// </summary>
    void setPNAEPic()
    {
        Pic.Image = Resources.end1;
    }
    /// <summary>
    /// A positive percentCCOR is appended to the unit. For example, percentCCOR 10 gives lengthunit
    /// + " 10%". Zero or a negative value shows the bare unit.
    /// </summary>
    internal void ConveerUnitsC2()
    {
        if (parentform.currentelem.percentCCOR > 0)
        {
            C2units.Text = ResReport.lengthunit + " " + parentform.currentelem.percentCCOR.ToString() + "%";
        }
        else
        {
            C2units.Text = ResReport.lengthunit;

        }
    }
    void ResetC2un(object sender, EventArgs e)
    {
        ConveerUnitsC2();
    }

    /// <summary>
    /// TextBox.Modified is true after a user edit and is reset when Text is set in code, so past
    /// these checks the label is refreshed only for non-empty text that was set in code, such as by
    /// binding.
    /// </summary>
    void C2tch_IfNeg(object sender, EventArgs e)
    {
        var box = sender as TextBox;
        if (box.Modified) return;
        if (box.TextLength == 0)
            return;
        ConveerUnitsC2();
    }

    /// <summary>
    /// Picks the weld-factor dialog by the element's norm: en, pnae or pnae2021, or rd. Any other
    /// norm opens nothing. Only a positive jwset from the closed dialog is written to
    /// Long_weld_durability, so cancelling or a zero value leaves it unchanged.
    /// </summary>
    void butonjw_Click(object sender, EventArgs e)
    {
        if (parentform.currentelem.Norm == Norms.en)
        {
            FormjwEN form = new FormjwEN();
            form.ShowDialog();
            if (form.jwset > 0)
                parentform.currentelem.Long_weld_durability = form.jwset;
        }
        else if ((parentform.currentelem.Norm == Norms.pnae) || (parentform.currentelem.Norm == Norms.pnae2021))
        {
            FormjwPNAE form = new FormjwPNAE();
            form.ShowDialog();
            if (form.jwset > 0)
                parentform.currentelem.Long_weld_durability = form.jwset;
        }
        else if (parentform.currentelem.Norm==Norms.rd)
        {
            FormjwRD form = new FormjwRD();
            form.ShowDialog();
            if (form.jwset > 0)
                parentform.currentelem.Long_weld_durability = form.jwset;
        }
    }
    /// <summary>
    /// Symbol labels created in CreatePanel; setENend and the type handler rewrite their texts when
    /// the norm or end type changes.
    /// </summary>
    Label Dsymbol;
    Label S1symbol;
    Label Ssymbol;
    Label rsymbol;
    Label s2symbol;
    Label lsymbol;
    Label jwsymbol3;
    Label C11symbol;
    Label C2symbol;
    /// <summary>
    /// Same rule as ConveerUnitsC2, but for percentC11, and it also records in C11neg whether the
    /// percent form is shown. For example, percentC11 5 sets C11neg true and shows lengthunit + "
    /// 5%".
    /// </summary>
    internal void ConveerUnitsC11()
    {
        if (parentform.currentelem.percentC11 > 0)
        {
            C11neg = true;
            C11units.Text = ResReport.lengthunit + " " + parentform.currentelem.percentC11.ToString() + "%";
        }
        else
        {
            C11neg = false;
            C11units.Text = ResReport.lengthunit;
        }
    }

    /// <summary>
    /// Runs on every text change of C11, with no Modified or empty-text check.
    /// </summary>
    void ResetUn(object sender, EventArgs e)
    {
        ConveerUnitsC11();
    }
    /// <summary>
    /// Same check as C2tch_IfNeg: the label is refreshed only for non-empty text that was set in
    /// code, not typed by the user.
    /// </summary>
    void C11tch_IfNeg(object sender, EventArgs e)
    {
        var box = sender as TextBox;
        if (box.Modified) return;
        if (box.TextLength == 0)
            return;
        ConveerUnitsC11();
    }
    /// <summary>
    /// Leave handler for C11 that refreshes the unit label after the parent form's own Leave
    /// handler.
    /// </summary>
    void C11_IfNeg(object sender, EventArgs e)
    {
        ConveerUnitsC11();
    }
    /// <summary>
    /// Leave handler for C2 that refreshes the unit label after the parent form's own Leave
    /// handler.
    /// </summary>
    void C2_IfNeg(object sender, EventArgs e)
    {
        ConveerUnitsC2();
    }
}
}
