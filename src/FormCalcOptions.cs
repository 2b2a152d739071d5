/*
 * Builds the calculation options dialog entirely in code. Two radio buttons choose which quantity
 * to compute when both wall thickness and pressure are given, four check boxes control report
 * content, and four grids show report variables, constants, header and footer. The radio and check
 * controls are also held in the radios and checks arrays, whose Tag strings are the keys that
 * GetData emits and SetDataByTag matches, so saving and restoring state is a round trip through
 * those tags. The header and footer tables belong to the form and are returned as the same objects
 * by getH and getF, so grid edits reach callers directly. bindVars reads the lists that
 * varobj.createbl sets up, so the constructor calls createbl first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Elements
{
    /// <summary>
    /// Окно настроек расчета: что рассчитывать, если заданы и толщина, и давление; состав отчета;
    /// переменные и колонтитулы отчета MRTool. Состояние флажков хранится в реестре
    /// (GetData/SetDataByTag, пары {тег, значение}).
    /// </summary>
    public class FormCalcOptions : Form
    {
        /// <summary>
        /// Created with the form. Its variable and constant lists are shown in the two variable
        /// grids, and getvarbindlist hands back the variable list with the user's edits.
        /// </summary>
        internal VariablesMRTool varobj = new VariablesMRTool();
        private RadioButton calcst, calcpres;
        private CheckBox curim, tables, prtscr, showrep;
        /// <summary>
        /// These are the fixed sets that GetData and SetDataByTag walk. A control missing from them
        /// is neither saved nor restored.
        /// </summary>
        private RadioButton[] radios;
        private CheckBox[] checks;
        private DataGridView vargrid, constgrid, headgrid, footgrid;
        /// <summary>
        /// The header gets two columns and the footer three, each seeded with placeholder rows in
        /// the constructor. The grids edit these tables in place.
        /// </summary>
        private DataTable header = new DataTable("header"), footer = new DataTable("footer");

        public FormCalcOptions()
        {
            Text = "Настройки расчета";
            BackColor = Color.FromArgb(255, 255, 192);
            StartPosition = FormStartPosition.CenterParent;
            ShowIcon = ShowInTaskbar = MinimizeBox = false;
            ClientSize = new Size(520, 380);

            // calcst starts checked, so a form with no restored settings computes wall thickness.
            // Both buttons sit in one panel, so checking one unchecks the other.
            calcst = new RadioButton { Text = "рассчитывать толщину стенки", Tag = "CALCST", AutoSize = true, Checked = true };
            calcpres = new RadioButton { Text = "рассчитывать допускаемое давление", Tag = "CALCPRES", AutoSize = true };
            radios = new[] { calcst, calcpres };
            var mode = new GroupBox { Text = "Если заданы и толщина стенки, и давление", Dock = DockStyle.Top, Height = 80 };
            mode.Controls.Add(Flow(radios));

            curim = new CheckBox { Text = "вставлять в отчет изображение элемента", Tag = "CURIM", AutoSize = true, Checked = true };
            tables = new CheckBox { Text = "выводить в отчет таблицы", Tag = "TABLES", AutoSize = true, Checked = true };
            prtscr = new CheckBox { Text = "вставлять в отчет снимок окна расчета", Tag = "PRTSCR", AutoSize = true };
            showrep = new CheckBox { Text = "открывать отчет после создания", Tag = "SHOWREP", AutoSize = true, Checked = true };
            checks = new[] { curim, tables, prtscr, showrep };

            vargrid = Grid(false);
            constgrid = Grid(true);
            // Columns are named by position only ("1", "2", …). The $-prefixed tokens are stored
            // as plain cell text.
            for (int i = 1; i <= 2; i++) header.Columns.Add(i.ToString());
            header.Rows.Add("$Company", "$AppTitle");
            header.Rows.Add("$Date", string.Empty);
            for (int i = 1; i <= 3; i++) footer.Columns.Add(i.ToString());
            footer.Rows.Add("$APP_NAME", string.Empty, "$APP_LETTERPage#");
            headgrid = Grid(false);
            headgrid.DataSource = header;
            footgrid = Grid(false);
            footgrid.DataSource = footer;

            var tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.TabPages.Add(Page("Расчет", mode));
            tabs.TabPages.Add(Page("Отчет", Flow(checks)));
            tabs.TabPages.Add(Page("Переменные отчета", Split(Box("Переменные", vargrid), Box("Постоянные", constgrid))));
            tabs.TabPages.Add(Page("Колонтитулы", Split(Box("Верхний колонтитул", headgrid), Box("Нижний колонтитул", footgrid))));
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom, Height = 30, BackColor = Color.Red,
                ForeColor = SystemColors.Control, FlatStyle = FlatStyle.Popup, Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold) };
            // The Fill-docked tabs are added before the Bottom-docked button, so the button takes
            // its strip first and the tab control fills the rest.
            Controls.Add(tabs);
            Controls.Add(ok);
            // The button carries DialogResult.OK and is the AcceptButton, so both a click and the
            // Enter key close the dialog with OK.
            AcceptButton = ok;

            varobj.createbl();
            bindVars();
        }

        /// <summary>
        /// Stacks the given controls top to bottom in one panel that fills its parent. It is used
        /// for the radio pair and for the check boxes.
        /// </summary>
        private static FlowLayoutPanel Flow(Control[] items)
        {
            var f = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(6) };
            f.Controls.AddRange(items);
            return f;
        }

        private static TabPage Page(string text, Control content)
        {
            var p = new TabPage(text) { BackColor = Color.FromArgb(255, 255, 192) };
            p.Controls.Add(content);
            return p;
        }

        private static SplitContainer Split(Control top, Control bottom)
        {
            var s = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            s.Panel1.Controls.Add(top);
            s.Panel2.Controls.Add(bottom);
            return s;
        }

        private static GroupBox Box(string text, Control content)
        {
            var g = new GroupBox { Text = text, Dock = DockStyle.Fill };
            g.Controls.Add(content);
            return g;
        }

        /// <summary>
        /// Users can neither add nor delete rows, so the header and footer tables keep their seeded
        /// row counts. Only the constants grid is created read-only.
        /// </summary>
        private static DataGridView Grid(bool readOnly)
        {
            return new DataGridView { Dock = DockStyle.Fill, ReadOnly = readOnly, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, RowHeadersVisible = false };
        }

        /// <summary>
        /// Заданы толщина и давление: рассчитывать толщину стенки.
        /// </summary>
        internal bool HaveToCalcSt() { return calcst.Checked; }

        /// <summary>
        /// Заданы толщина и давление: рассчитывать допускаемое давление.
        /// </summary>
        internal bool HaveToCalcPres() { return calcpres.Checked; }

        internal bool getCurimCh() { return curim.Checked; }
        internal bool getTblCh() { return tables.Checked; }
        internal bool getPrtScrCh() { return prtscr.Checked; }
        internal bool ShowPerorts() { return showrep.Checked; }
        internal DataTable getH() { return header; }
        internal DataTable getF() { return footer; }

        /// <summary>
        /// Список переменных отчета (с правками пользователя).
        /// </summary>
        internal SortSearchibleBindlist<variable> getvarbindlist() { return varobj.varsbl; }

        /// <summary>
        /// Связывает списки переменных и постоянных varobj с таблицами окна.
        /// </summary>
        internal void bindVars()
        {
            vargrid.DataSource = varobj.varsbl;
            constgrid.DataSource = varobj.constbl;
        }

        /// <summary>
        /// Пары {тег, состояние} переключателей и флажков.
        /// </summary>
        public List<object[]> GetData()
        {
            // Radio buttons come first, then check boxes. Each entry is {Tag text, Checked}, for
            // example {"CALCST", true}.
            List<object[]> result = new List<object[]>();
            foreach (RadioButton r in radios) result.Add(new object[] { r.Tag.ToString(), r.Checked });
            foreach (CheckBox c in checks) result.Add(new object[] { c.Tag.ToString(), c.Checked });
            return result;
        }

        /// <summary>
        /// Устанавливает состояние по парам {тег, значение}; из реестра значения приходят строками.
        /// </summary>
        public void SetDataByTag(List<object[]> data)
        {
            // A null list leaves the current state untouched.
            if (data == null) return;
            foreach (object[] pair in data)
            {
                bool b;
                // pair[1] may be a bool or a string. Both go through ToString and bool.TryParse,
                // and a value other than "True" or "False" (any case) skips the pair.
                if (!bool.TryParse(pair[1].ToString(), out b)) continue;
                // Radio buttons act only on a true value, because the group unchecks the sibling
                // itself. For example, {CALCPRES, True} followed by {CALCST, False} leaves
                // CALCPRES selected.
                foreach (RadioButton r in radios)
                    if (b && r.Tag.ToString().Equals(pair[0].ToString(), StringComparison.OrdinalIgnoreCase)) r.Checked = true;
                // Check boxes take both true and false. As with radio buttons, the tag comparison
                // ignores case.
                foreach (CheckBox c in checks)
                    if (c.Tag.ToString().Equals(pair[0].ToString(), StringComparison.OrdinalIgnoreCase)) c.Checked = b;
            }
        }

        /// <summary>
        /// Сохраняет в реестр текущие настройки - с ними начинаются новые расчеты.
        /// </summary>
        internal void Savestartprofile()
        {
            // Each save creates its own RegisrtySaver, passes it the GetData pairs, and closes it
            // right away.
            RegisrtySaver saver = new RegisrtySaver();
            saver.SetRegOptions(GetData());
            saver.CloseRegistry();
        }
    }
}
