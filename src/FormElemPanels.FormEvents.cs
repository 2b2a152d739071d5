/*
 * Holds the keyboard, painting, drag-and-drop and small input handlers of the element form. Key
 * presses are mapped to button clicks. Changes to result texts refresh a warning icon from the
 * current element's state. Opening a file, whether by drag-and-drop, by the warning icon or by
 * loaddPXml, goes through one route: the file name is put in Loadbutton.Tag, the static
 * AbstrElement.QuickLoad flag is raised, and Loadbutton is clicked so its handler does the
 * loading. Tee type and end type are copied from currentelem into the geometry panel by rebuilding
 * table rows or by calling the panel's setter.
 */
using Elements.Errors;
using Elements.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Reflection;

namespace Elements
{
    public partial class FormElemPanels:Form
    {
        /// <summary>
        /// Runs before the focused control sees a key. Returning true marks the key as handled.
        /// Returning false lets the key go on to its normal target.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The material combo boxes need every letter for their type-ahead filter, so no
            // shortcut may take keys from them.
            if (MatcomboBox.Focused||BranchMatcomboBox.Focused||PadMatcomboBox.Focused)
            {
                return false;
            }
            if (keyData == Keys.F1) 
            {
                Help.ShowHelp(this, helppath); 
               
                return true;
            }

            // The free-text field also gets plain letters as text instead of as shortcuts.
            if (addinfo.Focused)        { return false; }
            // keyData carries modifier bits, so a case such as Keys.C matches only a bare C.
            // Ctrl+C or Shift+C fall through to the base handler.
            switch (keyData)
            {
                case Keys.C:                Calcbutton.PerformClick();                  return true;
                case Keys.X:                LastRepbutton.PerformClick();               return true;
                case Keys.V:                button2.PerformClick();                     return true;
                case Keys.D:                Loadbutton.PerformClick();                  return true;
                case Keys.A:                Addbutton.PerformClick();                   return true;
                // Save As calls its handler directly rather than clicking a button.
                case Keys.S:                SaveAsbutton_Click(null, EventArgs.Empty);  return true;
                case Keys.E:                Clearbutton.PerformClick();                 return true;
                case Keys.W:                optionbutton.PerformClick();                return true;
                case Keys.Q:                aboutbutton.PerformClick();                 return true;
                case Keys.B:                BDbutton.PerformClick();                    return true;
                case Keys.I:                Infobutton.PerformClick();                  return true;
                case Keys.G:                buttonShowGrid.PerformClick();              return true;
                case Keys.M:                Menubutton.PerformClick();                  return true;
                    default:                                           
                    break;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void panelofpanels_Paint(object sender, PaintEventArgs e)
        {

        }

        void labelSP_TextChanged(object sender, EventArgs e)
        {
            // Shows the warning icon that matches the element's current check state. Any other
            // enum value leaves the picture as it is.
            switch(currentelem.warpic)
            {
                case wartype.war:
                    warpic.Image = Resources.warning;
                    break;
                case wartype.err:
                    warpic.Image = Resources.error;
                    break;
                case wartype.none:
                    warpic.Image = null;
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// This handler and the TextChanged handlers below all forward to labelSP_TextChanged, so
        /// any change of these texts refreshes the icon.
        /// </summary>
        private void labelcondparam_TextChanged(object sender, EventArgs e)
        {
            labelSP_TextChanged(sender, e);
        }

        /// <summary>
        /// Turns on the protected DoubleBuffered property of any control through reflection,
        /// because it cannot be set from outside the control's class.
        /// </summary>
        public static void SetDoubleBuffered(System.Windows.Forms.Control c)
        {
            //Taxes: Remote Desktop Connection and painting
            //http://blogs.msdn.com/oldnewthing/archive/2006/01/03/508694.aspx
            if (System.Windows.Forms.SystemInformation.TerminalServerSession)
                return;

            // Inside a terminal-server session the method returns earlier, so this lookup runs
            // only on a local console.
            System.Reflection.PropertyInfo aProp =
                  typeof(System.Windows.Forms.Control).GetProperty(
                        "DoubleBuffered",
                        System.Reflection.BindingFlags.NonPublic |
                        System.Reflection.BindingFlags.Instance);
            
            aProp.SetValue(c, true, null);
        }
  

        /// <summary>
        /// Read when the window handle is created. The composited style paints the form and its
        /// children bottom-to-top in one double-buffered pass, which cuts flicker when many panels
        /// redraw.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        public ToolStrip cmenu { get; private set; }

        private void textBoxskres_TextChanged(object sender, EventArgs e)
        {
            labelSP_TextChanged(sender, e);
        }

        private void textBoxsk0_TextChanged(object sender, EventArgs e)
        {
            labelSP_TextChanged(sender, e);
        }

        private void textBoxSP_TextChanged(object sender, EventArgs e)
        {
            labelSP_TextChanged(sender, e);
        }

        private void textBoxSPOut_TextChanged(object sender, EventArgs e)
        {
            labelSP_TextChanged(sender, e);
        }

        private void labelpiperes_TextChanged(object sender, EventArgs e)
        {

        }

        private void labelfinalcompare_ForeColorChanged(object sender, EventArgs e)
        {

        }

        private void labelresultwords_ForeColorChanged(object sender, EventArgs e)
        {

        }

        private void labelresultwordsout_ForeColorChanged(object sender, EventArgs e)
        {

        }

        private void labelresultwordsinn_ForeColorChanged(object sender, EventArgs e)
        {

        }

        private void labelSPInn_Click(object sender, EventArgs e)
        {

        }

        private void label11_Click(object sender, EventArgs e)
        {

        }

        private void curtxtlabel_Click(object sender, EventArgs e)
        {

        }

        private void panelMat_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panelMat_Layout(object sender, LayoutEventArgs e)
        {

        }

        private void panelResults_SizeChanged(object sender, EventArgs e)
        {

        }

      

        private void labelSPOutunit_Click(object sender, EventArgs e)
        {

        }

        private void labelSPunit_Click(object sender, EventArgs e)
        {

        }

        private void labelSPInnunit_Click(object sender, EventArgs e)
        {

        }

        private void label6_Click(object sender, EventArgs e)
        {

        }

       
        /// <summary>
        /// Pairs with the addinfo check in ProcessCmdKey: key preview is on again once the field
        /// loses focus.
        /// </summary>
        private void addinfo_Leave(object sender, EventArgs e)
        {
            this.KeyPreview = true;
        }

        private void addinfo_Enter(object sender, EventArgs e)
        {
        }

       

        private void Currentprojlabel_TextChanged(object sender, EventArgs e)
        {

        }
          private void toolStripButton2_Click(object sender, EventArgs e)
        {

        }

         #region buttondatabase
        /// <summary>
        /// The rectangle comes from the form's client area, not the button's, and shrinks by 10 on
        /// each side. For example, a 400x300 client area gives the rectangle at (10,10) with size
        /// 380x280.
        /// </summary>
        private void buttonCalcOptions_Paint(object sender, PaintEventArgs e)
        {
            Rectangle r = this.ClientRectangle;
            r.Inflate(-10, -10);
            ControlPaint.DrawBorder(e.Graphics, r, Color.Wheat, ButtonBorderStyle.None);
        }

        private void label18_Click(object sender, EventArgs e)
        {

        }
       #endregion

        private void label8_Click_1(object sender, EventArgs e)
        {

        }

        private void panelToler_Paint_1(object sender, PaintEventArgs e)
        {

        }

        private void ccorun_Click(object sender, EventArgs e)
        {

        }

        private void label14_Click(object sender, EventArgs e)
        {

        }

        private void label8_Click_2(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Recolours a pipe input box only after the user has edited it. Boxes that were not edited
        /// keep their colour.
        /// </summary>
        internal void pipeS1_Leave(object sender, EventArgs e)
        {
            TextBox t = sender as TextBox;
            if (!t.Modified) return;
            // pipeS1_tb validates the box first. If the value is out of range it leaves the box
            // IndianRed, and the check below keeps that colour.
            pipeS1_tb(sender, e, t);//раскрась если не в норме
            if (t.TextLength == 0)
            {
                // An empty box is marked Aquamarine. A valid, non-empty edit becomes PeachPuff.
                t.BackColor = Color.Aquamarine;
            }
            else
            {
                if (t.BackColor == Color.IndianRed) { return; }
                else { t.BackColor = Color.PeachPuff; }
            }
        }

        /// <summary>
        /// Keeps the unit label right at the text box's right edge when the box moves. The label
        /// keeps its own vertical position.
        /// </summary>
        private void textBoxTemp_LocationChanged(object sender, EventArgs e)
        {
            label4.Location = new Point(textBoxTemp.Right, label4.Top);

        }

        private void textBoxPres_LocationChanged(object sender, EventArgs e)
        {
            label5.Location = new Point(textBoxPres.Right, label5.Top);

        }

        private void BranchMatcomboBox_EnabledChanged(object sender, EventArgs e)
        {

        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// EN 10253-2: у тройника типа A (со сглаженным переходом) есть радиус горловины rc и
        /// присоединяемые трубы (строки 11-14 таблицы тройника), у типа B их нет.
        /// </summary>
        internal void ChangeFielsForCurrentTeeType()
        {
            // The rc row is always removed first, so calling this again, or switching to type B,
            // never leaves extra controls in row 11.
            RemoveRcRow();
            if (currentelem.Tee_type == TeeType.A)
            {
                CreateRcRow();
                // panelGeom must be a TableLayoutPanel here. The four controls go into columns 0,
                // 2, 3 and 4 of row 11, and column 1 stays empty.
                TableLayoutPanel t = panelGeom as TableLayoutPanel;
                t.Controls.Add(rc, 0, 11);
                t.Controls.Add(rcsim, 2, 11);
                t.Controls.Add(neckrad, 3, 11);
                t.Controls.Add(rcun, 4, 11);
            }
        }

        public System.Windows.Forms.Control[] en10352rows { get;set; }

        private void buttondPipe_Click(object sender, EventArgs e)
        {
            // The runtime type is used so the serializer writes the fields of the actual derived
            // element, not only those of its declared base. FileMode.Create overwrites an existing
            // file.
            Type userType = currentelem.GetType();
            XmlSerializer serializer =  new XmlSerializer(userType);
            using (FileStream fs = new FileStream( @"D:\work\tcalc\test.1\cur.xml", System.IO.FileMode.Create))
                serializer.Serialize(fs, currentelem);
        }

        /// <summary>
        /// Copies the free text into the element when the field loses focus.
        /// </summary>
        private void addinfo_Leave_1(object sender, EventArgs e)
        {
            TextBox tx = sender as TextBox;
            currentelem.Addinfo= tx.Text;
        }

        internal void setEndTypeToPanel()
        {
            // panelGeom must be a PanelEndGeom for this call to reach setType.
            PanelEndGeom p = panelGeom as PanelEndGeom;
            p.setType(currentelem.End_type);
        }

        private void label20_Click(object sender, EventArgs e)
        {

        }

        private void label15_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A null or empty name is ignored without a message. A missing file only shows an error.
        /// Otherwise the load is handed to Loadbutton.
        /// </summary>
        private void loaddPXml(string filename)
        {
            if (filename == null || filename==String.Empty) return;
            try
            {
                if (!File.Exists(filename))
                {
                    MessageBox.Show(ResErrors.openerr1 + "\n" + filename+".");
                    return;
                }

                // The Load handler reads the file name from Tag, and QuickLoad is raised before
                // the click, so both must be set before PerformClick.
                Loadbutton.Tag = filename;
                AbstrElement.QuickLoad = true;
                Loadbutton.PerformClick();

            }
            catch (Exception e)
            {
                // Any exception raised by the load click ends up here, is logged, and is reported
                // with the file name.
                Logger.writeException(e);
                MessageBox.Show(ResErrors.openerr + "\n" + filename);
            }
        }

        private void warpic_Click(object sender, EventArgs e)
        {
            CreateAndOpendPproj_tca();
        }

        private void warpic_Calc(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// dPipeAdapter creates a file and returns its name, which loaddPXml then opens, so a null
        /// or empty name simply does nothing.
        /// </summary>
        private void CreateAndOpendPproj_tca()
        {
            dPipeAdapter dPipeAdapter = new dPipeAdapter();
            
            loaddPXml(dPipeAdapter.createTcXmlxsi());
        }

        private void label16_Click(object sender, EventArgs e)
        {
            
        }

        private void FormElemPanels_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get the copy cursor. Any other dragged data is refused.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void FormElemPanels_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Only the first of the dropped files is loaded. The rest are ignored.
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                try
                {
                    Loadbutton.Tag = files[0];
                    AbstrElement.QuickLoad = true;
                    Loadbutton.PerformClick();

                }
                catch (Exception e1)
                {
                    Logger.writeException(e1);
                    MessageBox.Show(ResErrors.openerr + "\n" + files[0]);
                    // Tag is cleared after a failed load so a later click of Loadbutton does not
                    // reuse the bad name.
                    Loadbutton.Tag = null;
                }

            }
        }

        private void logbutton_click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
        }

        private void Matcombobox_TextUpdate(object sender, EventArgs e)
        {
            // Filters the material list by a case-insensitive substring match on whatever has been
            // typed so far. For example, "st" matches both "Steel 20" and "Cast iron". Empty text
            // matches every entry, because IndexOf of an empty string returns 0.
            ComboBox c = sender as ComboBox;
            string filter_param = c.Text;
            var matchingItems = actualmatd.FindAll(x => x.IndexOf(filter_param, StringComparison.OrdinalIgnoreCase) >=0);

            //Here we populate the ComboBox with the matching items
            c.Items.Clear();
            c.Items.AddRange(matchingItems.ToArray());

            if (string.IsNullOrWhiteSpace(filter_param))
            {
                c.Items.Clear();
                c.Items.AddRange(matchingItems.ToArray());
            }

            c.DroppedDown = true;
            c.IntegralHeight = true;
            // Clearing the selection and refilling Items can reset the edit text, so the typed
            // filter is written back afterwards and the caret is put after its last character.
            // This lets the user keep typing.
            c.SelectedIndex = -1;
            c.Text = filter_param;
            c.SelectionStart = filter_param.Length;
            c.SelectionLength = 0;
        }

        private void panelResults_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer's component container before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {               
                components.Dispose();
            }
            base.Dispose(disposing); 
        }
    }
}
