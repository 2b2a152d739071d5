/*
 * Collects a new material's identifying fields and an editable strength table keyed by
 * temperature, and hands both back to the caller once the form closes. The constructor builds a
 * preset DataTable in `stress` for the chosen norm and binds the grid to it. The column buttons,
 * the row buttons, clipboard paste and the long-term-strength toggle all edit `stress` directly. A
 * row counts as marked when its back colour is LightBlue: a row-header click sets it, and every
 * SelectionChanged clears it. delrow and Backspace act only on a marked row. buttonOK_Click fills
 * `namesqueue`, and the caller reads it and the table through getMatnametable and getStresstable.
 */
using Elements.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Elements
{
    public partial class FormAddMaterial : Form
    {
        /// <summary>
        /// Strength table shown in the grid: the first column is temperature, and the others are
        /// values per column heading. It is created only for rd, pnae and pnae2021 norms; for any
        /// other norm it stays null.
        /// </summary>
        DataTable stress;
        DataTable namestable;
        /// <summary>
        /// Seven strings built by buttonOK_Click in a fixed order; null before OK is pressed or
        /// when the norm or material name is empty.
        /// </summary>
        Queue<string> namesqueue;

        TextBox mattb;
        TextBox lowtb;
        TextBox hitb;
        TextBox dPtb;
        TextBox normtb;

        DataGridView dataGridView1;

        Label mat_name;
        Label mat_type;
        Label top_itr;
        Label bottom_itr;
        Label mat__norm;
        Label mat_dpname;
        Label label1;
        TextBox textBoxYear;
        Button addcolbutton;
        Button delcolbutton;
        Button buttonOK;
        ComboBox mattyptb;
        Button addyearsbutton;
        Button buttonpath;
        Button delrobutton;
        Button adrobutton;

        /// <summary>
        /// Конструктор на основе норм расчета
        /// </summary>
        /// <param name="norm">нормы расчета</param>
        public FormAddMaterial(Norms norm)
        {
            // Must run first, because it creates every control used below and wires their
            // handlers.
            this.InitializeComponent();
            // One current cell at a time; delrow and delcolbutton_Click read only CurrentCell and
            // CurrentRow.
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.AutoGenerateColumns = true;
            // вырубим возмжность сортировки
            foreach (DataGridViewColumn column in this.dataGridView1.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // покажем какие нормы
            this.normtb.Text = norm.ToString().ToUpper();
            startfilldrid(norm);
            addtooltips();
            // With AutoGenerateColumns on, the grid builds its columns from `stress` in table
            // order, so a grid column index equals a table column index. delcolbutton_Click relies
            // on that.
            this.dataGridView1.DataSource = stress;
            dataGridView1.Focus();
            // Mono's grid raises no RowHeaderMouseClick for a click on a row header and leaves the
            // current cell where it was (dataGridView1_MouseClick does both); and when the last row
            // is removed it keeps that row's place as current, which the next move trips over.
            if (Type.GetType("Mono.Runtime") != null)
            {
                this.dataGridView1.MouseClick += this.dataGridView1_MouseClick;
                // `stress` is null for norms with no preset table, hence the guard.
                if (stress != null) stress.RowDeleting += this.stress_RowDeleting;
            }
            
            // The long-term strength toggle is shown only for the pnae norms, the only ones whose
            // preset table has the long-term columns it manages.
            if (norm.Equals(Norms.pnae) || norm.Equals(Norms.pnae2021))
                this.addyearsbutton.Enabled = this.addyearsbutton.Visible = true;
            else
                this.addyearsbutton.Enabled = this.addyearsbutton.Visible = false;
        }

        // добавим всплывающие комменты
        private void addtooltips()
        {
            // One ToolTip serves all four row and column buttons; the delays are in milliseconds.
            ToolTip toolTip = new ToolTip();
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 1000;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;
            toolTip.SetToolTip(this.delrobutton, "удалить строку");
            toolTip.SetToolTip(this.adrobutton, "добавить строку");
            toolTip.SetToolTip(this.delcolbutton, "удалить столбец");
            toolTip.SetToolTip(this.addcolbutton, "добваить столбец");
        }

        // загуляем стресс таблицу вручную
        private void startfilldrid(Norms norm)
        {
            // rd gets five string columns, but each preset row supplies only four values, so the
            // "300" column starts empty. The numbers are converted to strings by the string-typed
            // columns.
            if (norm.Equals(Norms.rd))
            {
                this.stress = new DataTable();

                stress.Columns.Add(new DataColumn("Temp", typeof(string)));
                stress.Columns.Add(new DataColumn("10", typeof(string)));
                stress.Columns.Add(new DataColumn("100", typeof(string)));
                stress.Columns.Add(new DataColumn("200", typeof(string)));
                stress.Columns.Add(new DataColumn("300", typeof(string)));

                stress.Rows.Add(new object[] { 50, 120, 120, 110 });
                stress.Rows.Add(new object[] { 100, 110, 110, 105 });
                stress.Rows.Add(new object[] { 150, 105, 98, 91 });
            }

            // pnae tables hold Temp, Ultimate and Yeld, then ten numerically named columns,
            // matching the label next to textBoxYear. The first three preset rows fill only the
            // first three columns; the remaining cells stay empty.
            if (norm.Equals(Norms.pnae) || norm.Equals(Norms.pnae2021))
            {
                this.stress = new DataTable();

                stress.Columns.Add(new DataColumn("Temp", typeof(string)));
                stress.Columns.Add(new DataColumn("Ultimate", typeof(string)));
                stress.Columns.Add(new DataColumn("Yeld", typeof(string)));

                stress.Columns.Add(new DataColumn("0,01", typeof(string)));
                stress.Columns.Add(new DataColumn("0,03", typeof(string)));

                stress.Columns.Add(new DataColumn("0,1", typeof(string)));
                stress.Columns.Add(new DataColumn("0,3", typeof(string)));

                stress.Columns.Add(new DataColumn("1", typeof(string)));
                stress.Columns.Add(new DataColumn("3", typeof(string)));

                stress.Columns.Add(new DataColumn("10", typeof(string)));
                stress.Columns.Add(new DataColumn("30", typeof(string)));

                stress.Columns.Add(new DataColumn("100", typeof(string)));
                stress.Columns.Add(new DataColumn("200", typeof(string)));

                stress.Rows.Add(new object[] { 20, 510, 226 });
                stress.Rows.Add(new object[] { 50, 510, 226 });
                stress.Rows.Add(new object[] { 100, 506, 216 });
                stress.Rows.Add(new object[] { 150, 501, 206, 243, 228, 220.5, 199.5, 183.7, 156, 133.5, 108, 90, 81 });
                stress.Rows.Add(new object[] { 200, 471, 206, 207, 191.2, 169.5, 150.7, 125.2, 106.5, 87.7, 73.5, 69.7, 62.2 });
            }

        }


        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        // добавляем столбец
        private void addcolbutton_Click(object sender, EventArgs e)
        {
            // An empty box does nothing; text that is not a number is also ignored without a
            // message.
            if (this.textBoxYear.TextLength == 0)
                return;

            double val = 0;
            // с тампературой все нормально - добавляем
            if(double.TryParse(this.textBoxYear.Text, out val))
            {
                // ес ть уже
                if (this.stress.Columns.Contains(val.ToString()))
                {
                        // Duplicates are found by the normalised name: typing "10.0" yields "10",
                        // which matches an existing "10" column.
                        MesgShowOnlySlow( "Столбец " + val.ToString() + " существует");
                    return;
                }
                // The new column is appended last and typed string, like the preset columns, then
                // moved into place below.
                this.stress.Columns.Add(new DataColumn(val.ToString(), typeof(string)));

                // будем размещать согласно последовательноси добавления
                int cur = 0;
                // Walks left from the column just before the new one and stops at the first column
                // whose name is not numeric (Temp, Yeld) or is not larger than the new value; the
                // new column goes right after it. Example: Temp,10,100,200,300 plus 150 gives
                // cur=4 (300>150), cur=3 (200>150), cur=2 (100≤150), so SetOrdinal(3) yields
                // Temp,10,100,150,200,300. If the loop runs out, the column stays last.
                cur = this.stress.Columns.Count - 2;
                while (cur >= 0)
                {
                    double colval;
                    if (!double.TryParse(this.stress.Columns[cur].ColumnName, out colval) || colval <= val)
                    {
                        this.stress.Columns[this.stress.Columns.Count - 1].SetOrdinal(cur + 1);
                        break;
                    }
                    cur--;
                }

                // вырубим возможность сортировки
                foreach (DataGridViewColumn column in this.dataGridView1.Columns)
                {
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                // Clearing and resetting DataSource makes the grid regenerate its columns in the
                // table's new order, keeping grid and table indices aligned.
                this.dataGridView1.DataSource = null;
                this.dataGridView1.DataSource = stress;
                this.dataGridView1.Update();
            }
            
        }

        internal void MesgShowOnlySlow(string mes)
        {
            // When AbstrElement.QuickLoad is true the message is dropped without any notice; the
            // column and paste errors both route through here.
            if (AbstrElement.QuickLoad==false ) 
                MessageBox.Show (mes);
            return;
        }

        // удаляем столбец
        private void delcolbutton_Click(object sender, EventArgs e)
        {
            // An empty table returns early, before CurrentCell is read.
            if (this.stress.Rows.Count == 0)
                return;
            // Columns whose heading contains Temp, Yeld or Ultim are kept; every other column,
            // numeric or not, can be removed.
            if (dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].HeaderText.Contains("Temp") ||
                dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].HeaderText.Contains("Yeld") ||
                dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].HeaderText.Contains("Ultim"))
                return;

            // The table column is removed by the grid column index, which matches only because the
            // grid is always rebound after column changes.
            this.stress.Columns.RemoveAt(dataGridView1.CurrentCell.ColumnIndex);
            // The grid is rebound, as after adding a column, so it drops the removed column.
            this.dataGridView1.DataSource = null;
            this.dataGridView1.DataSource = stress;
        }

        // удаляем строку
        private void delrow()
        {
            // An empty table returns at once.
            if (this.stress.Rows.Count == 0)
                return;
            // на котором будем становиться
            int index = this.dataGridView1.CurrentRow.Index;
            // если строчка выбрана - удалим
            if (this.dataGridView1.CurrentRow.DefaultCellStyle.BackColor == Color.LightBlue)
                this.stress.Rows.RemoveAt(this.dataGridView1.CurrentRow.Index);
            // вычислим на какую строчкку встанем
            if (index == 0 ||
                stress.Rows.Count == 0)
                return;
            // встанем на предыдущую
            this.dataGridView1.CurrentCell = this.dataGridView1.Rows[index - 1].Cells[0];
                // выделим
            this.dataGridView1.CurrentRow.DefaultCellStyle.BackColor = Color.LightBlue;
           
        }
        private void textBoxYear_Enter(object sender, EventArgs e)
        {
        }

        // обработка уставки строки
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {

            // Delete, Ctrl+V and Backspace are checked independently in this order.
            if (e.KeyCode == Keys.Delete)
                delrow();

            if (e.Control && e.KeyCode == Keys.V)
            {
                try
                {
                    string str_rn = "\r\n";
                    string str_tb = "\t";

                    // Splitting on the characters '\r' and '\n' leaves an empty string between
                    // each pair, and those are skipped below. Example:
                    // "20\t510\t226\r\n50\t510\t226" gives "20\t510\t226", "" and "50\t510\t226",
                    // so two rows result.
                    string[] row_split = Clipboard.GetText().ToString().Split(str_rn.ToCharArray());
                    // The paste replaces the whole table, not just the rows at the cursor.
                    stress.Rows.Clear();
                    // If the clipboard text is empty or begins with a line break, the table is
                    // left cleared.
                    if (row_split[0].Length > 0)
                    {
                        double val = 0;
                        foreach (string row in row_split)
                        {
                            if (row.Length == 0)
                                continue;
                            DataRow rowd = stress.NewRow();
                            int col = 0;
                            string[] data = row.Split(str_tb.ToCharArray());
                            foreach (var item in data)
                            {
                                string val1 = item;
                                // Every non-empty cell must parse as a double, otherwise the whole
                                // paste stops. Rows added before the failing line remain.
                                if (val1 != null && (val1.Length > 0) && !double.TryParse(val1, out val))
                                    throw new FormatException("Копируемые данные имеют нечисловой формат");

                                // A line with more cells than the table has columns stops the
                                // paste; the user must add columns first.
                                if (col > stress.Columns.Count - 1)
                                    throw new ArgumentException("Копируемая область превышает ширину таблицы, необходимо добавить столбцы");
                                if (val1.Length == 0)
                                    rowd[col] = string.Empty;
                                else
                                    rowd[col] = val;
                                col++;
                            }
                            stress.Rows.Add(rowd);
                        }
                    }

                }
                catch (Exception ex)
                {
                    MesgShowOnlySlow(ex.Message);
                    // After any paste error a blank row is appended, so the grid still has a row
                    // to stand on.
                    this.stress.Rows.Add(stress.NewRow());
                }
            }

            // обработка backspace
            if (e.KeyCode == Keys.Back)
            {
                // если строчка выделена - обнулим
                if (this.dataGridView1.CurrentRow.DefaultCellStyle.BackColor == Color.LightBlue)
                    foreach (DataGridViewCell cl in this.dataGridView1.CurrentRow.Cells)
                        cl.Value = 0;
            }
        }

        // вернуть таблицу имен матов
        internal Queue<string> getMatnametable()
        {
            // Null until OK is pressed, or when OK found an empty norm or material name.
            return this.namesqueue;
        }

        /// <summary>
        /// Получить таблицу для прочности
        /// </summary>
        /// <returns></returns>
        internal DataTable getStresstable()
        {
            return this.stress;
        }

        // создать ключи
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // buttonOK has DialogResult OK set, so the form closes after this handler runs,
            // whatever the queue ends up as.
            this.namesqueue = new Queue<string>();


            if (this.normtb.Text.Length == 0)
                this.namesqueue = null;
            else
            if (this.mattb.Text.Length == 0)
                this.namesqueue = null;
            else
            {
                // The order is: name, norm, name again, lower bound or "-1", upper bound or "-1",
                // material type or "0", then the dP name. Example: name "X" with both bounds blank
                // gives "X", norm, "X", "-1", "-1", …
                this.namesqueue.Enqueue(this.mattb.Text);
                this.namesqueue.Enqueue(this.normtb.Text);
                this.namesqueue.Enqueue(this.mattb.Text);
                this.namesqueue.Enqueue(this.lowtb.Text.Length == 0 ? "-1" : this.lowtb.Text);
                this.namesqueue.Enqueue(this.hitb.Text.Length == 0 ? "-1" : this.hitb.Text);
                this.namesqueue.Enqueue(this.mattyptb.Text.Length == 0 ? "0" : this.mattyptb.Text);
                this.namesqueue.Enqueue(this.dPtb.Text);
            }
        }

        // проверка на то, что только цифры или пусто
        private void lowtb_Leave(object sender, EventArgs e)
        {
            // Blank is allowed and later becomes "-1" in buttonOK_Click. Anything that is not a
            // whole number, such as "1.5", is erased and focus is sent back.
            if (this.lowtb.Text.Length == 0)
                return;
            int tmp=0;
            if (int.TryParse(this.lowtb.Text, out tmp) == false)
            {
                this.lowtb.Clear();
                
                this.lowtb.Focus();
            }

            
        }
        private void hitb_Leave(object sender, EventArgs e)
        {

            // Same rule as lowtb_Leave for the upper bound.
            if (this.hitb.Text.Length == 0)
                return;
            int tmp = 0;
            if (int.TryParse(this.hitb.Text, out tmp) == false)
            {
                this.hitb.Clear();
                
                this.hitb.Focus();
            }
        }

        private void mattb_Leave(object sender, EventArgs e)
        {
            // Each time the name box is left non-empty, the dP name is overwritten with "$" plus
            // the material name, replacing anything typed there.
            if (this.mattb.Text.Length >0)
                this.dPtb.Text = "$"+this.mattb.Text;
        }

        /// <summary>
        /// Для пнаэ - добавить длительную прочность
        /// </summary>
        private void addyearsbutton_Click(object sender, EventArgs e)
        {
            // выключаем
            if (addyearsbutton.Tag.ToString().Equals("1"))
            {
                // Tag "1" means the long-term columns are present, which is the designer's
                // starting state. Every column from index 3 on is dropped, along with its data,
                // leaving the first three.
                while (this.stress.Columns.Count > 3)
                    this.stress.Columns.RemoveAt(3);

                // Missing columns are added typed int and double, unlike the string columns created in
                // startfilldrid.
                if (!stress.Columns.Contains("Temp")) stress.Columns.Add(new DataColumn("Temp", typeof(int)));
                if (!stress.Columns.Contains("Ultimate")) stress.Columns.Add(new DataColumn("Ultimate", typeof(int)));
                if (!stress.Columns.Contains("Yeld")) stress.Columns.Add(new DataColumn("Yeld", typeof(int)));

                addyearsbutton.Text = "добавить длит. прочность";
                this.addyearsbutton.Tag = "0";

                return;
            }


            // включаем  
            while (this.stress.Columns.Count > 3)
                this.stress.Columns.RemoveAt(3);

            // Turning the columns back on first strips everything past index 3 as well, so
            // user-added columns are lost. The ten fixed columns are then appended, typed double.
            if (!stress.Columns.Contains("Temp")) stress.Columns.Add(new DataColumn("Temp", typeof(int)));
            if (!stress.Columns.Contains("Ultimate")) stress.Columns.Add(new DataColumn("Ultimate", typeof(int)));
            if (!stress.Columns.Contains("Yeld")) stress.Columns.Add(new DataColumn("Yeld", typeof(int)));

            stress.Columns.Add(new DataColumn("0,01", typeof(double)));
            stress.Columns.Add(new DataColumn("0,03", typeof(double)));

            stress.Columns.Add(new DataColumn("0,1", typeof(double)));
            stress.Columns.Add(new DataColumn("0,3", typeof(double)));

            stress.Columns.Add(new DataColumn("1", typeof(double)));
            stress.Columns.Add(new DataColumn("3", typeof(double)));

            stress.Columns.Add(new DataColumn("10", typeof(double)));
            stress.Columns.Add(new DataColumn("30", typeof(double)));

            stress.Columns.Add(new DataColumn("100", typeof(double)));
            stress.Columns.Add(new DataColumn("200", typeof(double)));

            addyearsbutton.Text = "исключить длит. прочность";
            this.addyearsbutton.Tag = "1";

        }

        // выбор строчки по заголовку
        private void dataGridView1_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The cell is selected before the colour is set, because the selection change clears
            // all colours first. The colour lands on CurrentRow, the row the click made current.
            dataGridView1.Rows[e.RowIndex].Cells[0].Selected = true;
            dataGridView1.CurrentRow.DefaultCellStyle.BackColor = Color.LightBlue;
        }
        
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            // Only clicks that hit a row header are handled. The current cell is moved to that
            // row, and then the regular header handler is called with column index -1.
            DataGridView.HitTestInfo hit = dataGridView1.HitTest(e.X, e.Y);
            if (hit.Type != DataGridViewHitTestType.RowHeader) return;
            dataGridView1.CurrentCell = dataGridView1.Rows[hit.RowIndex].Cells[0];
            dataGridView1_RowHeaderMouseClick(sender, new DataGridViewCellMouseEventArgs(-1, hit.RowIndex, e.X, e.Y, e));
        }

        private void stress_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            // Only when the row being deleted is the last one and is not the sole row does the
            // cursor step back one row before the deletion.
            int index = stress.Rows.IndexOf(e.Row);
            if (index > 0 && index == stress.Rows.Count - 1)
                dataGridView1.CurrentCell = dataGridView1.Rows[index - 1].Cells[0];
        }

        // смена выделения - сбрасываем все цвета
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // This reset is what makes a LightBlue mark last only until the next selection change.
            foreach (DataGridViewRow row in dataGridView1.Rows)
                row.DefaultCellStyle.BackColor = Color.White;
        }

        // клик на столбце
        private void dataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        // кнопка - выбрать папочку для документа
        private void buttonpath_Click(object sender, EventArgs e)
        {
        }

        // проверим, что вводят числа в таблицу
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            double val = 0;
            // Checks the current cell, not the cell named in e; text that is not a number is
            // cleared.
            if (double.TryParse(this.dataGridView1.CurrentCell.Value.ToString(), out val) == false)
                this.dataGridView1.CurrentCell.Value = null;
        }

        // кнопка удалить строчку
        private void delrobutton_Click(object sender, EventArgs e)
        {
            // Shares delrow with the Delete key, so it removes only a marked row.
            this.delrow();
        }

        // кнопка добавить строчку
        private void adrobutton_Click(object sender, EventArgs e)
        {
            // Appends an empty row at the end, with every cell blank.
            this.stress.Rows.Add();
        }
    }
}
