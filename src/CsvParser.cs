/*
 * Shows a material base in three linked grids: rolled-product kinds on the left, the materials of
 * the selected kind for the owner's current norm in the middle, and the stress table of the
 * selected material on the right. The base path is kept in a static field shared by every
 * instance. Picking a file, leaving the edited text box or pressing Enter hands that path to
 * FormElemPanels.matbaseSql and reloads the grids through TryParseDataAndDrawGrid; on success the
 * path is saved under the text box tag. Selecting a row refills the grid to its right, and
 * double-click or Enter sends the chosen material back to Ownerpanel. The sqlite flag keeps the
 * selection handlers idle until a database load has run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Elements
{
    public class CsvParser : Form
    {
        /// <summary>
        /// Base file name, used to build both default paths and inside the not-found messages.
        /// </summary>
        private static string filename = "dPIPE_matbase.tcm";
        /// <summary>
        /// Fallback path in the executable's folder, which the CSV reader switches to when the
        /// current path does not exist.
        /// </summary>
        private static string defpath = Path.Combine(
            Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), filename);

        /// <summary>
        /// Current base path. It is static, so a change made through any instance is seen by all of
        /// them and by Getfilename.
        /// </summary>
        private static string path = Path.Combine(
            Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), filename);

        internal static string Getfilename()
        {
            return CsvParser.path;
        }

        /// <summary>
        /// Rows shown in dataGridView1, in grid order, so a grid row index can be used directly to
        /// look up the row's cells here.
        /// </summary>
        private List<string[]> parsedData;
        private List<string[]> parsedProkat;
        /// <summary>
        /// Add-material dialog, created on first use and reused after that.
        /// </summary>
        private FormAddMaterial addmatform;
        /// <summary>
        /// Supplies currentelem.Norm for every query and receives the values the user picks in the
        /// grids.
        /// </summary>
        internal FormElemPanels Ownerpanel;
        private System.Windows.Forms.Label pathToMatBase;
        private System.Windows.Forms.TextBox textBoxPathToMatBase;
        private System.Windows.Forms.Button SavePathButton;
        private System.Windows.Forms.Button UseTextButton;
        private System.Windows.Forms.TableLayoutPanel cppanel;
        private System.Windows.Forms.DataGridView stressView;
        private System.Windows.Forms.DataGridView ProkatDataGridView;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button buttonAddMat;
        private System.ComponentModel.IContainer components = null;

        private void changePath(string newPath)
        {
            CsvParser.path = newPath;
        }

        public string GetPath()
        {
            return CsvParser.path;
        }

        public string[] GetData()
        {
            string[] output = null;
            // Returns a key/value pair for the registry: the upper-cased tag ("MATBASE" as set in
            // InitializeComponent) and the typed path.
            output = new[] { textBoxPathToMatBase.Tag.ToString().ToUpper(), textBoxPathToMatBase.Text };
            return output;
        }

        internal List<string[]> getParsedData()
        {
            return this.parsedData;
        }

        /// <summary>
        /// Set to true once a database load has started, and to false after a CSV read. Both grid
        /// selection handlers return immediately while it is false.
        /// </summary>
        private static bool sqlite = false;
        internal static bool isSQLite()
        {
            return CsvParser.sqlite;
        }

        /// <summary>
        /// Only stores the path and configures the grids. Nothing is loaded until
        /// TryParseDataAndDrawGrid is called.
        /// </summary>
        internal CsvParser(string outherPath, FormElemPanels owner)
        {
            InitializeComponent();
            this.Ownerpanel = owner;
            this.changePath(outherPath);
            FormElemPanels.SetDoubleBuffered(this.dataGridView1);
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.stressView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        }

        /// <summary>
        /// Loads and draws the left and middle grids, returning false after any caught failure.
        /// Every failure path also clears the material grid. When AbstrElement.QuickLoad is set,
        /// the file, argument and format failures produce no message, but a DataException is always
        /// shown.
        /// </summary>
        internal bool TryParseDataAndDrawGrid()
        {
            try
            {
                this.dataGridView1.AutoSize = true;
                this.stressView.AutoSize = true;
                this.AutoSize = true;

                // The kind list is loaded and drawn before the materials. When the norm is nil or
                // the database path is empty, both parse calls leave their lists unchanged, so the
                // grids redraw whatever was loaded earlier, or nothing on a first load.
                parseProkatDataFromSQlite();
                putDataIntoProkatView();
                parseDataFromSQlite();
                putDataIntoGridView();

                return true;
            }
            catch (FileNotFoundException)
            {
                // A hidden form gets the variant of the message that also names the current
                // working directory.
                if (!AbstrElement.QuickLoad)
                    if (this.Visible)
                        MessageBox.Show(ResCond.matbnotf1 + CsvParser.filename + ResCond.matbnotf2);
                    else
                        MessageBox.Show(ResCond.matbnotf1 + CsvParser.filename + ResCond.matbnotf3 + "\n" +
                                        Environment.CurrentDirectory);
                this.dataGridView1.Rows.Clear();
                return false;
            }
            catch (DirectoryNotFoundException)
            {
                if (this.Visible)
                    if (!AbstrElement.QuickLoad)
                        MessageBox.Show(ResCond.matbnotf1 + CsvParser.filename + ResCond.matbnotf2);
                // Puts the stored path back into the text box after a missing folder.
                this.textBoxPathToMatBase.Text = CsvParser.path;

                this.dataGridView1.Rows.Clear();
                return false;
            }
            catch (ArgumentException ex)
            {
                Logger.writeException(ex);
                if (!AbstrElement.QuickLoad)
                    MessageBox.Show(ResCond.emppath);
                this.dataGridView1.Rows.Clear();
                return false;
            }
            catch (FormatException ex)
            {
                Logger.writeException(ex);
                if (!AbstrElement.QuickLoad)
                    MessageBox.Show(ResCond.unparcmb);
                this.dataGridView1.Rows.Clear();
                return false;
            }
            catch (DataException exep)
            {
                MessageBox.Show(exep.Message);
                this.dataGridView1.Rows.Clear();

                return false;
            }
        }

        internal bool IsPathEmpty()
        {
            return CsvParser.path.Equals(String.Empty);
        }

        internal void parseProkatDataFromSQlite()
        {
            // Returning here also leaves parsedProkat and the sqlite flag as they were.
            if (Ownerpanel.currentelem.Norm.Equals(Norms.nil))
            {
                return;
            }
         
            
            if (!(FormElemPanels.matbaseSql.EmptyPath()))
            {
              // The flag is set before the query runs, so it stays true even if the query then
              // fails.
              sqlite = true;  
                try
                {
                    this.parsedProkat = new List<string[]>();


                    this.parsedProkat = FormElemPanels.matbaseSql
                        .getProkatForVeiwer(Ownerpanel.currentelem.Norm)
                        .ToList();
                }
                catch (System.Data.SQLite.SQLiteException ex)
                {
                    Logger.writeException(ex);
                    // SQLite errors are rethrown as FormatException so that
                    // TryParseDataAndDrawGrid reports them with its unparsable-base message.
                    throw new FormatException(ex.Message);
                }
                catch (Exception exy)
                {
                    Logger.writeException(exy);
                    throw exy;
                }
            }
           
        }

        internal void parseDataFromSQlite()
        {
            if (Ownerpanel.currentelem.Norm.Equals(Norms.nil))
            {
                return;
            }

            
            // Same pattern as the kind loader, but it fills parsedData with the materials of the
            // current norm.
            if (!(FormElemPanels.matbaseSql.EmptyPath()))
            {
                sqlite = true;
                try
                {
                    this.parsedData = new List<string[]>();


                    this.parsedData = FormElemPanels.matbaseSql
                        .getMaterialsForVeiwer(this.Ownerpanel.currentelem.Norm)
                        .ToList();
                }
                catch (System.Data.SQLite.SQLiteException ex)
                {
                    Logger.writeException(ex);
                    throw new FormatException(ex.Message);
                }
                catch (Exception exy)
                {
                    Logger.writeException(exy);
                    throw exy;
                }
            }
            
        }

        private void parseDataFromCSV()
        {
            this.parsedData = new List<string[]>();

            // A missing file silently switches the shared path to the default file next to the
            // executable.
            if (!File.Exists(CsvParser.path))
            {
                CsvParser.path = CsvParser.defpath;
            }

            var fileStream = File.Open(CsvParser.path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            using (StreamReader bufferText = new StreamReader(fileStream, System.Text.Encoding.Default))
            {
                String Line;
                string exep = null;
                while ((Line = bufferText.ReadLine()) != null)
                {

                    // Double quotes are removed before splitting, so a quoted field such as "a;b"
                    // is split on its inner separator.
                    Line = Line.Replace("\"", String.Empty);


                    string[] separated = null;

                    if (Line.Length == 0)
                    {
                        //skip break to next iteration
                        continue;
                    }

                    // Separators are tried in a fixed order: semicolon, then comma, then tab. For
                    // example, "x;1,5" splits only on ';' into ["x", "1,5"].
                    if (Line.Contains(';'))
                    {
                        separated = Line.Split(';');
                        this.parsedData.Add(separated);
                        continue;
                    }

                    if (Line.Contains(','))
                    {
                        separated = Line.Split(',');
                        this.parsedData.Add(separated);
                        continue;
                    }

                    if (Line.Contains('\t'))
                    {
                        separated = Line.Split('\t');
                        this.parsedData.Add(separated);
                        continue;
                    }


                    separated = Line.Split(Culture.GetListSeparator().ToCharArray());

                    if (separated.Count() < 2)
                    {
                        var exepd = ResCond.nosep;
                        exep = ResCond.unparcmb;
                        this.parsedData.Clear();
                        throw new FormatException(exep);
                    }


                    if (exep == null)
                    {
                        var exepp = ResCond.strsep + Culture.GetListSeparator() + ResCond.strsep1;
                        exep = ResCond.unparcmb;
                        this.parsedData.Clear();
                        throw new FormatException(exep);
                    }


                    parsedData.Add(separated);
                }
            }

            fileStream.Close();
            sqlite = false;
        }

        private void putDataIntoProkatView()
        {
            this.ProkatDataGridView.Rows.Clear();

            // With nothing to show, the form is made visible and the path box is left untouched.
            if (this.parsedProkat == null || this.parsedProkat.Count == 0)
            {
                if (this.Visible == false)
                {
                    this.Show();
                }

                return;
            }

            // The kind grid always has exactly one column.
            this.ProkatDataGridView.ColumnCount = 1;

            foreach (string[] s in this.parsedProkat)
            {
                this.ProkatDataGridView.Rows.Add(s);
            }

            this.ProkatDataGridView.ReadOnly = true;
            this.textBoxPathToMatBase.Text = CsvParser.path;
        }

        /// <summary>
        /// Pops every row, so the grid shows the stack in pop order and the stack is empty
        /// afterwards. The column count is taken from the first popped row only when the grid has
        /// no columns yet, because Rows.Clear keeps the existing columns.
        /// </summary>
        private void putDataIntoGridView(Stack<string[]> parsed)
        {
            this.dataGridView1.Rows.Clear();

            if (parsed == null || parsed.Count == 0)
            {
                if (this.Visible == false)
                {
                    this.Show();
                }

                return;
            }

            while (parsed.Count > 0)
            {
                string[] s = parsed.Pop();
                if (dataGridView1.ColumnCount == 0)
                {
                    dataGridView1.ColumnCount = s.Length;
                }

                dataGridView1.Rows.Add(s);
            }

            this.dataGridView1.ReadOnly = true;
            this.textBoxPathToMatBase.Text = CsvParser.path;
        }


        private void putDataIntoGridView()
        {
            this.dataGridView1.Rows.Clear();

            if (parsedData == null || this.parsedData.Count == 0)
            {
                if (this.Visible == false)
                {
                    this.Show();
                }

                return;
            }

            // The width of the first row sets the column count for every row.
            dataGridView1.ColumnCount = parsedData[0].Length;


            foreach (string[] s in parsedData)
            {
                this.dataGridView1.Rows.Add(s);
            }

            this.dataGridView1.ReadOnly = true;
            this.textBoxPathToMatBase.Text = CsvParser.path;
        }

        private void putDataIntoStressView(Queue<string[]> stressData)
        {
            this.stressView.Rows.Clear();

            if (stressData == null || stressData.Count == 0)
            {
                return;
            }

            // The queue's first row sets the column count. Enumerating with foreach does not
            // dequeue, so the caller's queue stays intact.
            int count = stressData.Peek().Length;
            if (count == 0)
            {
                return;
            }

            stressView.ColumnCount = count;

            foreach (string[] s in stressData)
            {
                this.stressView.Rows.Add(s);
            }

            this.stressView.ReadOnly = true;
        }


        private void CsvParser_Load(object sender, EventArgs e)
        {

        }

        private void SavePathButton_Click(object sender, EventArgs e)
        {
            this.changePath(textBoxPathToMatBase.Text);

            TryParseDataAndDrawGrid();
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // LINQ Contains compares whole cells, so a row matches only when one of its cells
            // equals the label exactly. The life value is taken only from column 1, while
            // temperature and material rows accept a double-click on any cell.
            if (this.parsedData[e.RowIndex].Contains("ресурс (тыс. ч)") && e.ColumnIndex == 1)
            {
                string output = this.dataGridView1.CurrentCell.Value.ToString();

                double dOut = 0;
                // Culture.TryParse decides whether the cell is a number. Text that does not parse
                // is ignored.
                if (Culture.TryParse(output, out dOut))
                {
                    this.Ownerpanel.setCommonYear(dOut);
                }
            }

            if (this.parsedData[e.RowIndex].Contains("Температура"))
            {
                string output = this.dataGridView1.CurrentCell.Value.ToString();

                double dOut = 0;
                if (Culture.TryParse(output, out dOut))
                {
                    this.Ownerpanel.setCommonTemp(dOut);
                }
            }

            if (this.parsedData[e.RowIndex].Contains("Материал"))
            {
                string matOut = this.dataGridView1.CurrentCell.Value.ToString();

                this.Ownerpanel.SetMatcombItem(matOut);
            }
        }

        internal void FindMatAndSetFirstRow(string mat)
        {
            // Scrolls to the first row that has both a cell equal to "Материал" and a cell equal
            // to mat. If no row matches, the grid does not move.
            for (int i = 0; i < this.parsedData.Count; i++)
            {
                if (this.parsedData[i].Contains("Материал") && this.parsedData[i].Contains(mat))
                {
                    this.dataGridView1.FirstDisplayedScrollingRowIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Takes the folder part of the typed path, or null if the box is empty or the folder is
        /// missing. For "C:\db\mat.tcm" it is "C:\db".
        /// </summary>
        private string getcurdir()
        {
            if (textBoxPathToMatBase.Text == null || textBoxPathToMatBase.Text.Length == 0)
                return null;
            else
            {
                var fil = Path.GetDirectoryName(textBoxPathToMatBase.Text);
                // A bare file name such as "mat.tcm" gives an empty folder, which Directory.Exists
                // rejects, so null is returned.
                if (!Directory.Exists(fil))
                    return null;
                return fil;
            }
        }


        /// <summary>
        /// Also wired to the folder button's Click in InitializeComponent. The dialog starts in the
        /// typed folder, or in the application folder when there is none.
        /// </summary>
        private void textBoxPathToMatBase_DoubleClick(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();

            dialog.Filter = "tcm files (*.tcm)|*.tcm|All files (*.*)|*.*";
            dialog.FilterIndex = 1;

            var cur = getcurdir();
            dialog.InitialDirectory = cur == null ? Application.StartupPath : cur;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                textBoxPathToMatBase.Text = dialog.FileName;
                // The shared path must be set before TryOpenMatBaseFromTextPath runs, because that
                // method hands CsvParser.path to the database before it reads the text box.
                CsvParser.path = textBoxPathToMatBase.Text;
                TryOpenMatBaseFromTextPath();
            }
        }

        private void SavePathToReg()
        {
            RegisrtySaver regSaver = new RegisrtySaver();
            regSaver.Open();

            List<string[]> paths = new List<string[]>();
            // Stores a one-entry list holding the MATBASE pair from GetData.
            paths.Add(GetData());

            regSaver.CreateOrOpenRegPaths(paths);

            regSaver.SetRegPaths(paths);
            regSaver = null;
        }

        /// <summary>
        /// Points the database at the shared path, reloads the grids, and only after a successful
        /// load saves the path and refreshes the owner's material combo box. Format errors show
        /// their own message and clear the material grid. Any other error is shown with a
        /// cannot-open prefix.
        /// </summary>
        private void TryOpenMatBaseFromTextPath()
        {
            try
            {
                FormElemPanels.matbaseSql.setNewPath(CsvParser.path);
                changePath(textBoxPathToMatBase.Text);
                if (TryParseDataAndDrawGrid())
                {
                    SavePathToReg();
                    Ownerpanel.AddMatsToMatcombobox();
                }
            }
            catch (FormatException ex)
            {
                MessageBox.Show(ex.Message);
                this.dataGridView1.Rows.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Не могу открыть файл: " + ex.Message);
                this.dataGridView1.DataSource = null;
            }
        }

        private void textBoxPathToMatBase_TextChanged(object sender, EventArgs e)
        {
        }

        private void UseTextButton_Click(object sender, EventArgs e)
        {
            // Hides the form instead of closing it, so the instance and its loaded rows are kept.
            this.Visible = false;
        }

        internal void sizeDGV()
        {
            // With no columns, the stress grid gets a fixed width of 600.
            if (stressView.Columns.Count == 0)
            {
                stressView.Size = new System.Drawing.Size(600, stressView.Height);
                return;
            }

            int w = 0;
            foreach (DataGridViewColumn c in stressView.Columns)
            {
                w += c.Width;
            }

            AutoSize = true;
            stressView.AutoSize = false;
            // Width becomes the sum of the column widths plus 5, but never less than the current
            // width. For example, columns of 120, 80 and 200 give 405, so a grid already 559 wide
            // stays 559.
            stressView.Size = new System.Drawing.Size(Math.Max(stressView.Width, w + 5), stressView.Height);
        }
        
        internal void sizemats()
        {
            if (dataGridView1.Columns.Count == 0)
            {
                // With no columns, the material grid gets a fixed width of 200 and keeps its
                // height.
                dataGridView1.Size = new System.Drawing.Size(200, dataGridView1.Height);
                return;
            }

            int w = 0;
            foreach (DataGridViewColumn c in dataGridView1.Columns)
            {
                w += c.Width;
            }

            dataGridView1.AutoSize = true;
        }

        /// <summary>
        /// Expects [key, value] pairs. Keys are compared case-sensitively with the tag, and the
        /// last match wins. Only the text box changes, not the shared path.
        /// </summary>
        internal void SetDataByTag(List<string[]> list)
        {
            if (list == null)
            {
                return;
            }


            foreach (string[] item in list)
            {
                if (item[0].Equals(textBoxPathToMatBase.Tag.ToString()))
                {
                    textBoxPathToMatBase.Text = item[1];
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F1 opens the help file and the key goes no further.
            if (keyData == Keys.F1)
            {
                Help.ShowHelp(this, FormElemPanels.helppath);
                return true;
            }

            // Escape closes the form, but the key is still passed on to the base handler.
            if (keyData == Keys.Escape)
            {
                Close();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Acts only when the user edited the text (Modified) and it is not empty.
        /// </summary>
        private void textBoxPathToMatBase_Leave(object sender, EventArgs e)
        {
            if (!textBoxPathToMatBase.Modified)
                return;
            if (textBoxPathToMatBase.Text.Length == 0)
                return;
            CsvParser.path = textBoxPathToMatBase.Text;
            TryOpenMatBaseFromTextPath();
        }

        private void textBoxPathToMatBase_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is treated the same as leaving the box.
            if (e.KeyCode == Keys.Return)
                textBoxPathToMatBase_Leave(sender, EventArgs.Empty);
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (!sqlite)
                return;

            // Mono adds a grid row first and fills its cells afterwards, so a selection change
            // can come while the new row is still empty.
            if (this.dataGridView1.CurrentRow == null || this.dataGridView1.CurrentRow.Cells[0].Value == null)
            {
                return;
            }

            Norms norm = Norms.rd;

            string str = this.dataGridView1.CurrentRow.Cells[0].Value.ToString();


            // Only rows whose first cell is the name of a Norms value, ignoring case, have a
            // stress table. Other rows are skipped.
            if (!Enum.TryParse(this.dataGridView1.CurrentRow.Cells[0].Value.ToString(), true, out norm))
            {
                return;
            }

            // The stress table is looked up by the norm in column 0 and the material name in
            // column 1, then the right grid is resized to fit.
            putDataIntoStressView(FormElemPanels.matbaseSql.getStressTableForMat(
                this.dataGridView1.CurrentRow.Cells[0].Value.ToString(),
                this.dataGridView1.CurrentRow.Cells[1].Value.ToString()));
       

            this.sizeDGV();
        }

        /// <summary>
        /// Passes the material name from column 1 to the owner and closes the window once the
        /// grid's event has returned (Mono goes on using the grid after DoubleClick).
        /// </summary>
        private void dataGridView1_DoubleClick(object sender, EventArgs e)
        {
            if (this.dataGridView1.Rows.Count == 0)
            {
                return;
            }

            this.Ownerpanel.SetMatToCombobox(
                this.dataGridView1.CurrentRow.Cells[1].Value
                    .ToString());

            this.BeginInvoke(new Action(this.Close));
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter acts like a double-click. Delete removes the material identified by its norm
            // and name cells, then reloads from the current path.
            if (e.KeyCode.Equals(Keys.Return))
            {
                this.dataGridView1_DoubleClick(sender, e);
            }
            else if (e.KeyCode.Equals(Keys.Delete) && this.dataGridView1.CurrentRow != null)
            {
                FormElemPanels.matbaseSql.deleteMat(this.dataGridView1.CurrentRow.Cells[0].Value.ToString(),
                    this.dataGridView1.CurrentRow.Cells[1].Value.ToString());

                TryOpenMatBaseFromTextPath();
            }
        }

        private void CsvParser_VisibleChanged(object sender, EventArgs e)
        {
            MessageBox.Show("visible " + this.Visible);
        }

        private void ProkatDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            if (!sqlite)
                return;

            if (this.ProkatDataGridView.CurrentRow == null || this.ProkatDataGridView.CurrentRow.Cells[0].Value == null)
                return;

            // The first cell of the kind row selects which materials of the owner's norm are
            // listed.
            string s = this.ProkatDataGridView.CurrentRow.Cells[0].Value.ToString();

            Stack<string[]> mats = FormElemPanels.matbaseSql.getMaterialsForVeiwerForProkat(Ownerpanel.currentelem.Norm, s);
            // The double-click handler reads parsedData by grid row, so it holds the rows shown.
            this.parsedData = mats?.ToList();
            // The list is taken before this call because the call pops the stack empty. A stack
            // enumerates in pop order, so the list and the grid rows line up.
            this.putDataIntoGridView(mats);

            // The stress grid is cleared because its material is no longer listed.
            stressView.Rows.Clear();
        }

        private void buttonAddMat_Click(object sender, EventArgs e)
        {
            // Without SentinelNET.Sentinel.KeyPresent the button does nothing.
            if(!SentinelNET.Sentinel.KeyPresent) { return; }
            
            if (this.addmatform == null)
            {
                // The dialog keeps the norm that was current when it was first created.
                this.addmatform = new FormAddMaterial(this.Ownerpanel.currentelem.Norm);
            }

            DialogResult dialog = this.addmatform.ShowDialog();

            if (!(dialog == DialogResult.OK))
            {
                return;
            }

            this.addNewMatToBase(this.addmatform.getMatnametable(), this.addmatform.getStresstable(),
                this.Ownerpanel.currentelem.Norm);
        }

        /// <summary>
        /// matbaseSql.CopyMatbase returns a path, or null to abort. The material is added, and the
        /// grids are reloaded only when that path equals the shared path.
        /// </summary>
        private void addNewMatToBase(Queue<string> matqueue, DataTable stress, Norms norm)
        {
            string path = FormElemPanels.matbaseSql.CopyMatbase();

            if (path == null)
            {
                return;
            }

            FormElemPanels.matbaseSql.addNewstress(matqueue, stress, norm);

            if (path.Equals(CsvParser.path))
            {
                TryOpenMatBaseFromTextPath();
            }
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a bottom strip and, above it, a three-column table. The strip holds the label,
        /// the path box, the folder button, the add button and the OK button. The table holds the
        /// kind grid, the material grid and the stress grid, in that order. The path box's Tag,
        /// "MATBASE", is the registry key used by GetData and SetDataByTag.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(CsvParser));
            this.pathToMatBase = new System.Windows.Forms.Label();
            this.textBoxPathToMatBase = new System.Windows.Forms.TextBox();
            this.UseTextButton = new System.Windows.Forms.Button();
            this.SavePathButton = new System.Windows.Forms.Button();
            this.cppanel = new System.Windows.Forms.TableLayoutPanel();
            this.buttonAddMat = new System.Windows.Forms.Button();
            this.stressView = new System.Windows.Forms.DataGridView();
            this.ProkatDataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cppanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stressView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProkatDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pathToMatBase
            // 
            this.pathToMatBase.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pathToMatBase.AutoSize = true;
            this.pathToMatBase.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pathToMatBase.Location = new System.Drawing.Point(2, 8);
            this.pathToMatBase.Margin = new System.Windows.Forms.Padding(2);
            this.pathToMatBase.Name = "pathToMatBase";
            this.pathToMatBase.Size = new System.Drawing.Size(170, 16);
            this.pathToMatBase.TabIndex = 1;
            this.pathToMatBase.Text = "Путь к базе материалов:";
            // 
            // textBoxPathToMatBase
            // 
            this.textBoxPathToMatBase.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxPathToMatBase.Location = new System.Drawing.Point(176, 5);
            this.textBoxPathToMatBase.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxPathToMatBase.Name = "textBoxPathToMatBase";
            this.textBoxPathToMatBase.Size = new System.Drawing.Size(634, 22);
            this.textBoxPathToMatBase.TabIndex = 1;
            this.textBoxPathToMatBase.Tag = "MATBASE";
            this.textBoxPathToMatBase.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxPathToMatBase.TextChanged += new System.EventHandler(this.textBoxPathToMatBase_TextChanged);
            this.textBoxPathToMatBase.DoubleClick += new System.EventHandler(this.textBoxPathToMatBase_DoubleClick);
            this.textBoxPathToMatBase.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPathToMatBase_KeyDown);
            this.textBoxPathToMatBase.Leave += new System.EventHandler(this.textBoxPathToMatBase_Leave);
            // 
            // UseTextButton
            // 
            this.UseTextButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.UseTextButton.AutoSize = true;
            this.UseTextButton.BackColor = System.Drawing.Color.Red;
            this.UseTextButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UseTextButton.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.UseTextButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.UseTextButton.Location = new System.Drawing.Point(878, 2);
            this.UseTextButton.Margin = new System.Windows.Forms.Padding(2);
            this.UseTextButton.Name = "UseTextButton";
            this.UseTextButton.Size = new System.Drawing.Size(36, 28);
            this.UseTextButton.TabIndex = 3;
            this.UseTextButton.Text = "OK";
            this.UseTextButton.UseVisualStyleBackColor = false;
            this.UseTextButton.Click += new System.EventHandler(this.UseTextButton_Click);
            // 
            // SavePathButton
            // 
            this.SavePathButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.SavePathButton.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.SavePathButton.BackgroundImage = Elements.Properties.Resources.papka;
            this.SavePathButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SavePathButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SavePathButton.Location = new System.Drawing.Point(814, 2);
            this.SavePathButton.Margin = new System.Windows.Forms.Padding(2);
            this.SavePathButton.Name = "SavePathButton";
            this.SavePathButton.Size = new System.Drawing.Size(28, 28);
            this.SavePathButton.TabIndex = 2;
            this.SavePathButton.UseVisualStyleBackColor = false;
            this.SavePathButton.Click += new System.EventHandler(this.textBoxPathToMatBase_DoubleClick);
            // 
            // cppanel
            // 
            this.cppanel.AutoSize = true;
            this.cppanel.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.cppanel.ColumnCount = 5;
            this.cppanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.cppanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.cppanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.cppanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.cppanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.cppanel.Controls.Add(this.pathToMatBase, 0, 0);
            this.cppanel.Controls.Add(this.textBoxPathToMatBase, 1, 0);
            this.cppanel.Controls.Add(this.SavePathButton, 2, 0);
            this.cppanel.Controls.Add(this.UseTextButton, 4, 0);
            this.cppanel.Controls.Add(this.buttonAddMat, 3, 0);
            this.cppanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cppanel.Location = new System.Drawing.Point(0, 421);
            this.cppanel.Margin = new System.Windows.Forms.Padding(2);
            this.cppanel.Name = "cppanel";
            this.cppanel.RowCount = 1;
            this.cppanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.cppanel.Size = new System.Drawing.Size(916, 32);
            this.cppanel.TabIndex = 4;
            // 
            // buttonAddMat
            // 
            this.buttonAddMat.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonAddMat.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.buttonAddMat.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAddMat.BackgroundImage")));
            this.buttonAddMat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonAddMat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonAddMat.Location = new System.Drawing.Point(846, 2);
            this.buttonAddMat.Margin = new System.Windows.Forms.Padding(2);
            this.buttonAddMat.Name = "buttonAddMat";
            this.buttonAddMat.Size = new System.Drawing.Size(28, 28);
            this.buttonAddMat.TabIndex = 4;
            this.buttonAddMat.UseVisualStyleBackColor = false;
            this.buttonAddMat.Click += new System.EventHandler(this.buttonAddMat_Click);
            // 
            // stressView
            // 
            this.stressView.AllowUserToAddRows = false;
            this.stressView.AllowUserToDeleteRows = false;
            this.stressView.AllowUserToResizeColumns = false;
            this.stressView.AllowUserToResizeRows = false;
            this.stressView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.stressView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.stressView.BackgroundColor = System.Drawing.Color.White;
            this.stressView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.stressView.ColumnHeadersVisible = false;
            this.stressView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stressView.Location = new System.Drawing.Point(353, 4);
            this.stressView.Margin = new System.Windows.Forms.Padding(4);
            this.stressView.Name = "stressView";
            this.stressView.ReadOnly = true;
            this.stressView.RowHeadersVisible = false;
            this.stressView.RowHeadersWidth = 51;
            this.stressView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.stressView.Size = new System.Drawing.Size(559, 413);
            this.stressView.StandardTab = true;
            this.stressView.TabIndex = 5;
            // 
            // ProkatDataGridView
            // 
            this.ProkatDataGridView.AllowUserToAddRows = false;
            this.ProkatDataGridView.AllowUserToDeleteRows = false;
            this.ProkatDataGridView.AllowUserToResizeRows = false;
            this.ProkatDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.ProkatDataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.ProkatDataGridView.BackgroundColor = System.Drawing.Color.White;
            this.ProkatDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ProkatDataGridView.ColumnHeadersVisible = false;
            this.ProkatDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProkatDataGridView.Location = new System.Drawing.Point(4, 4);
            this.ProkatDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.ProkatDataGridView.MultiSelect = false;
            this.ProkatDataGridView.Name = "ProkatDataGridView";
            this.ProkatDataGridView.RowHeadersVisible = false;
            this.ProkatDataGridView.RowHeadersWidth = 51;
            this.ProkatDataGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ProkatDataGridView.Size = new System.Drawing.Size(123, 413);
            this.ProkatDataGridView.TabIndex = 6;
            this.ProkatDataGridView.SelectionChanged += new System.EventHandler(this.ProkatDataGridView_SelectionChanged);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ColumnHeadersVisible = false;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(135, 4);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidth = 51;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView1.Size = new System.Drawing.Size(210, 413);
            this.dataGridView1.StandardTab = true;
            this.dataGridView1.TabIndex = 7;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            this.dataGridView1.DoubleClick += new System.EventHandler(this.dataGridView1_DoubleClick);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.ProkatDataGridView, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.stressView, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.dataGridView1, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(916, 421);
            this.tableLayoutPanel1.TabIndex = 8;
            // 
            // CsvParser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.ClientSize = new System.Drawing.Size(916, 453);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.cppanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(900, 500);
            this.Name = "CsvParser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "База материалов";
            this.Load += new System.EventHandler(this.CsvParser_Load);
            this.cppanel.ResumeLayout(false);
            this.cppanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stressView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProkatDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
