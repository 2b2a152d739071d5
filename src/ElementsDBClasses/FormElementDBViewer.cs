/*
 * Lets the user browse a parts database of standards and specifications, filter its tables, and
 * copy one row's dimensions into the owning FormElemPanels. The same detail type and norm feed
 * both ElementSQlDatabase calls: GetDocList fills docsListBox, and GetAllTablesFromDocListDS fills
 * detailtables, whose tables are picked by list index. The caller first supplies the database path
 * (SetDataByTag) and then calls FillInFormForCurrentDet. FilterBox_Leave rebuilds a DataView row
 * filter from the four comparison labels and their text boxes. A double-click on a grid row builds
 * a new element of the owner's current type from named columns and closes the form.
 */
using Elements.Errors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace Elements.ElementsDBClasses
{
    /// <summary>
    /// просмотрщик и выборщик элементов БД
    /// </summary>
    public partial class FormElementDBViewer : Form
    {
        /// <summary>
        /// Default database location: the startup folder plus "\matbase.tcm". TryOpenDataBase
        /// overwrites it, and textBoxPath_TextChanged updates it when the text box is changed from
        /// code; GetPath returns it.
        /// </summary>
        private string path = string.Concat(Application.StartupPath, "\\matbase.tcm");
        /// <summary>
        /// The document list last given to ShowDocs; element 0 of each array is the name shown in
        /// docsListBox.
        /// </summary>
        private List<string[]> doclist = new List<string[]>();
        private List<object> DBpipe; //сохраняется выбранная труба
        private string tabname = null; //имя текущей таблицы просмотра
        private string detail = null; //выбранная деталь
        private string norm = "";   //стандарт на одну из выбранных деталей
        /// <summary>
        /// задание активного стандарта в модуле отображения
        /// </summary>
        /// <param name="val"></param>
        public void SetCurrentNorm(string val)
        {
            // Only stores the value; SetParamLabel and the next database query use it, so the
            // label does not change until SetParamLabel runs again.
            norm = val;
        }
        /// <summary>
        /// индекс текущей строки, обновляется при двойном щелчке
        /// </summary>
        private int selectedrow = -1;
        private DataTable selectedDatatable = null; //текущая таблица документа
        private List<string[]> table = new List<string[]>();
        private string rusdetail; //собранная строка для лейбла параметров поиска
        private ElementSQlDatabase elementbase = null; //БД
        /// <summary>
        /// Table i of this set is shown when item i of docsListBox is selected. Both are loaded
        /// from the same detail and norm, so their order has to stay the same.
        /// </summary>
        private DataSet detailtables = new DataSet(); //сет с таблицами документов

        // КОНСТРУКТОРЫ:

        public FormElementDBViewer(string det, string nr) : this()
        {
            // Locks the minimum size to the size the designer gave the form, so the filter row and
            // path row cannot be squeezed out of view.
            detail = det; norm = nr; MinimumSize = new Size(Width, Height);
            // Gives the document list the same height as the grid next to it in the shared table
            // row.
            docsListBox.Height = detailsGridView.Height;
        }

        /// <summary>
        /// формирование стока с параметрами поиска
        /// </summary>
        public void SetParamLabel()
        {
            // The R filter starts cleared and disabled for every detail type. Only the elbow
            // branch below turns it back on.
            RFilter.Enabled = Rflabel.Enabled = false;
            RFilter.Clear();
            // Checks run in this order: pipe, elbow, reducer, tee, end. The first value found
            // inside the lower-cased detail wins. If none matches, rusdetail keeps its earlier
            // value, which is null on first use.
            if (detail.ToLower().Contains(ResDetType.pipe))
            {
                rusdetail = ResReport.pipe;
            }
            else if (detail.ToLower().Contains(ResDetType.elbow))
            {
                rusdetail = ResReport.elb;
                RFilter.Enabled = Rflabel.Enabled = true;
            }
            else if (detail.ToLower().Contains(ResDetType.reducer))
            {
                rusdetail = ResReport.red;
            }
            else if (detail.ToLower().Contains(ResDetType.tee))
            {
                rusdetail = ResReport.tee;
            }
            else if (detail.ToLower().Contains(ResDetType.end))
            {
                rusdetail = ResReport.end;
            }
            // Builds the search caption as prompt, space, norm, comma and space, then the detail
            // name. For example, norm "N1" and the pipe name give "<srchp> N1, <pipe>".
            paramlabel.Text = ResReport.srchp + " " + norm + ", " + rusdetail;
        }

        public string[] GetData()
        {
            // Returns the pair {upper-cased Tag, path text}, which SetDataByTag can read back
            // later. With the designer Tag this is "DETAILBASE" and the current path.
            string[] pairs = { textBoxPath.Tag.ToString().ToUpper(), textBoxPath.Text };
            return pairs;
        }

        private void SetDetail(string val)
        {
            detail = val;
        }

        public FormElementDBViewer()
        {
            // Creates every control and wires its handlers. The (det, nr) constructor chains here
            // first, because it reads the control sizes.
            InitializeComponent();
        }

        // МЕТОДЫ:

        /// <summary>
        /// Заполняет форму и таблицу по параметрам детали
        /// </summary>
        /// <param name="detail"></param>
        /// <param name="norm"></param>
        internal void FillInFormForCurrentDet(string detail, string norm)
        {
            // Detail and norm are set before SetParamLabel and the queries below, because those
            // read the fields and not the arguments.
            SetDetail(detail);
            SetCurrentNorm(norm);
            SetParamLabel(); //строка с параметрами поиска
            try
            {
                // Opens the database at the path currently in textBoxPath, so the path has to be
                // placed there first, for example by SetDataByTag. If construction throws,
                // elementbase keeps its earlier value and the method stops after logging and
                // showing a message.
                elementbase = new ElementSQlDatabase(textBoxPath.Text);
            }
            catch (Exception ex)
            {
                Logger.writeData(new string[] { "исключение из кнопки БД (FillInFormForCurrentDet):" });
                Logger.writeException(ex);
                MessageBox.Show(ResErrors.sqldllerr);
                return;
            }
            // Even when the connection fails, the search label has already been updated above; the
            // code clears only the document list and moves focus to the path box.
            if (elementbase.Connected())
            {
                try
                {
                    // The list and the table set come from the same detail and norm, so list index
                    // i matches Tables[i] in docsListBox_SelectedIndexChanged.
                    ShowDocs(elementbase.GetDocList(detail, norm));
                    detailtables = elementbase.GetAllTablesFromDocListDS(detail, norm);
                }
                catch (Exception ex)
                {
                    Logger.writeException(ex);
                    // If either query fails, the list is emptied so that no stale entries point at
                    // a table set that may not match.
                    docsListBox.Items.Clear();
                }
            }
            else
            {
                MessageBox.Show(ResErrors.sqlconer);
                docsListBox.Items.Clear();
                textBoxPath.Focus();
            }
        }

        /// <summary>
        /// Меняет лист в форме
        /// </summary>
        /// <param name="doclistval"></param>
        internal void ShowDocs(List<string[]> doclistval)
        {
            // A null list leaves the current list, grid and doclist as they are.
            if (doclistval == null) return;
            docsListBox.Items.Clear();
            foreach (string[] item in doclistval)
            {
                // Only the first field of each entry is shown; the rest of the array stays in
                // doclist.
                string doc = item[0];
                docsListBox.Items.Add(doc);
            }
            doclist = doclistval;
            // A new list means no table is selected yet, so the grid is emptied until the user
            // picks a document.
            tabname = null;
            detailsGridView.DataSource = null;
        }

        internal void ShowDetailsTableDt(DataTable onetablelist)
        {
            // A table with no rows clears the grid instead of showing an empty set of columns.
            if (onetablelist.Rows.Count == 0)
            {
                detailsGridView.DataSource = null;
                return;
            }
            detailsGridView.DataSource = onetablelist;
            detailsGridView.ReadOnly = true;
        }

        /// <summary> 
        /// При выборе в списке документов устанавливает текущую таблицу и показывает на view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void docsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (docsListBox.Items.Count > 0)
            {
                // SelectedIndex is -1 when the selection is cleared, for example by Items.Clear in
                // ShowDocs, so that case returns before indexing.
                int i = docsListBox.SelectedIndex;
                if (i < 0) return;
                // Uses the list position directly as the table index in detailtables. This relies
                // on the list and the set being loaded in the same order.
                selectedDatatable = detailtables.Tables[i];
                // Turning the "all tables" toggle off can raise CheckedChanged, which filters the
                // newly chosen table. The next line then shows that table unfiltered, although the
                // filter boxes keep their text.
                AllFiltercheckBox.Checked = false;
                ShowDetailsTableDt(selectedDatatable);
            }
        }

        /// <summary>
        /// системный обработчик - выбор нового пути к файлу БД
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonPath_Click(object sender, EventArgs e)
        {
            // An empty path does nothing. Unlike TryOpenDataBase, this reloads only the document
            // list, not detailtables, and clears the path box when the connection fails.
            if (textBoxPath.TextLength > 0)
            {
                elementbase = new ElementSQlDatabase(textBoxPath.Text);
                if (elementbase.Connected())
                {
                    ShowDocs(elementbase.GetDocList(detail, norm));
                }
                else
                {
                    MessageBox.Show(ResErrors.sqlconer);
                    textBoxPath.Clear();
                    textBoxPath.Focus();
                }
            }
        }



        /// <summary>
        /// Заполняет выбранные детали в панели формы по данным выбранного ряда
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void detailsGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header gives RowIndex -1 and is ignored.
            if (e == null || e.RowIndex < 0) return;
            selectedrow = e.RowIndex;
            // The viewer expects to be owned by a FormElemPanels. Every branch below reads the
            // owner's current element and replaces its values.
            FormElemPanels fElemPanels = Owner as FormElemPanels;
            DataGridViewSelectedRowCollection selrow = detailsGridView.SelectedRows;
            // The branch is chosen by the type of the owner's current element, not by the detail
            // string. Each branch reads cells by column name: columns the branch always reads must
            // exist, and optional ones are first checked with Columns.Contains.
            if (fElemPanels.currentelem is Pipe)
            {
                try
                {
                    // The DataGridView name indexer throws ArgumentException for a column the
                    // table lacks. The catch at the end of the branch shows that message and
                    // leaves the form open.
                    string docnum = detailsGridView.Rows[selectedrow].Cells["docnum"].Value.ToString();
                    string Dacell = detailsGridView.Rows[selectedrow].Cells["Da"].Value.ToString().ToString();
                    string jwcell = null;
                    // Weld strength ("jw") is optional. Without the column, jwcell stays null and
                    // Long_weld_durability becomes NaN below.
                    if (detailsGridView.Columns.Contains("jw"))
                    {
                        jwcell = detailsGridView.Rows[selectedrow].Cells["jw"].Value.ToString().ToString();
                    }
                    string scell = detailsGridView.Rows[selectedrow].Cells["S"].Value.ToString();
                    string C1cell = null;
                    if (detailsGridView.Columns.Contains("C1"))
                    {
                        C1cell = detailsGridView.Rows[selectedrow].Cells["C1"].Value.ToString();
                    }
                    string skcell = null;
                    if (detailsGridView.Columns.Contains("Sk"))
                    {
                        skcell = detailsGridView.Rows[selectedrow].Cells["Sk"].Value.ToString();
                    }
                    string matcell = detailsGridView.Rows[selectedrow].Cells["mat"].Value.ToString();
                    // Values that are missing or do not parse are stored as NaN in this branch, so
                    // an absent value is kept apart from a real zero.
                    double val = 0d;
                    string normname = fElemPanels.currentelem.NormName;
                    double temper = fElemPanels.currentelem.Temperature;
                    double year = fElemPanels.currentelem.Year;
                    double pressure = fElemPanels.currentelem.Pressure;
                    var calcinfo = fElemPanels.currentelem.CalcInfo;
                    // A fresh Pipe replaces the current element. The norm, temperature, year,
                    // pressure and calculation info saved just above are copied back after the
                    // rebind, so only the geometry comes from the row.
                    Pipe newpipe = new Pipe();
                    fElemPanels.currentelem = newpipe;
                    fElemPanels.pipegeomRebind();
                    fElemPanels.BindCurrentelemToTB();
                    // These five properties are restored after BindCurrentelemToTB, so they are
                    // written into the element that is now bound to the panels.
                    fElemPanels.currentelem.NormName = normname;
                    fElemPanels.currentelem.Temperature = temper;
                    fElemPanels.currentelem.Year = year;
                    fElemPanels.currentelem.Pressure = pressure;
                    fElemPanels.currentelem.CalcInfo = calcinfo;
                    // Culture.TryParse turns the cell text into a number. On failure the diameter
                    // becomes NaN instead of keeping the new Pipe's default.
                    if (Culture.TryParse(Dacell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Main_Diameter = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Main_Diameter = val = double.NaN;
                    }
                    if (jwcell != null && Culture.TryParse(jwcell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Long_weld_durability = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Long_weld_durability = val = double.NaN;
                    }
                    if (Culture.TryParse(scell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Main_Stoutness = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Main_Stoutness = val = double.NaN;
                    }
                    if (C1cell != null && Culture.TryParse(C1cell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Main_CT = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Main_CT = val = double.NaN;
                    }
                    if (skcell != null && Culture.TryParse(skcell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Sk = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Sk = val = double.NaN;
                    }
                    // The Sk flag follows the parsed value. For example, "2.5" sets it to true,
                    // while a missing or unparsable Sk is NaN, and NaN > 0 is false, so the flag
                    // is cleared.
                    if (fElemPanels.currentelem.Sk > 0d)
                    {
                        fElemPanels.currentelem.skchecked = true;
                    }
                    else
                    {
                        fElemPanels.currentelem.skchecked = false;
                    }
                    fElemPanels.currentelem.Mat = matcell.ToString();
                    // The material text is set on the element first, and then the owner tries to
                    // match it to its own material list.
                    fElemPanels.TrySetMatFromElem();
                    fElemPanels.SavePanelsForLastElem();
                    // The form closes only after a successful transfer. The FormClosing handler
                    // then passes DBpipe to the owner and refreshes its bound controls.
                    Close();
                }
                catch (ArgumentException aex)
                {
                    // Only ArgumentException is caught here; it is logged, and its message is
                    // added to the user text.
                    Logger.writeException(aex);
                    MessageBox.Show(ResErrors.sqldcerr + aex.Message);
                }
            }
            else if (fElemPanels.currentelem is Reducer)
            {
                try
                {
                    // Columns read without a check: docnum, Da, DN1, Dp, Dp1, S and mat. A reducer
                    // table without any of them ends in the ArgumentException handler.
                    string docnum = detailsGridView.Rows[selectedrow].Cells["docnum"].Value.ToString();
                    string Dacell = detailsGridView.Rows[selectedrow].Cells["Da"].Value.ToString().ToString();
                    string DNcell = detailsGridView.Rows[selectedrow].Cells["DN1"].Value.ToString().ToString();
                    string Dpcell = detailsGridView.Rows[selectedrow].Cells["Dp"].Value.ToString().ToString();
                    string DpCell = detailsGridView.Rows[selectedrow].Cells["Dp1"].Value.ToString().ToString();
                    string jwcell = null;
                    if (detailsGridView.Columns.Contains("jw"))
                    {
                        jwcell = detailsGridView.Rows[selectedrow].Cells["jw"].Value.ToString().ToString();
                    }
                    string scell = detailsGridView.Rows[selectedrow].Cells["S"].Value.ToString();
                    string AlphaCell = null;
                    string lCell = null;
                    // Alpha is preferred. When the Alpha column exists, L is never read, so the
                    // length comes from the angle through calcTLength instead.
                    if (detailsGridView.Columns.Contains("Alpha"))
                    {
                        AlphaCell = detailsGridView.Rows[selectedrow].Cells["Alpha"].Value.ToString().ToString();
                    }
                    else if (detailsGridView.Columns.Contains("L"))
                    {
                        lCell = detailsGridView.Rows[selectedrow].Cells["L"].Value.ToString().ToString();
                    }
                    if (detailsGridView.Columns.Contains("jw"))
                    {
                        jwcell = detailsGridView.Rows[selectedrow].Cells["jw"].Value.ToString().ToString();
                        fElemPanels.calcAlpha();
                    }
                    string C1cell = null;
                    if (detailsGridView.Columns.Contains("C1"))
                    {
                        C1cell = detailsGridView.Rows[selectedrow].Cells["C1"].Value.ToString();
                    }
                    string C12cell = null;
                    if (detailsGridView.Columns.Contains("C12"))
                    {
                        C12cell = detailsGridView.Rows[selectedrow].Cells["C12"].Value.ToString();
                    }
                    double val = 0d;
                    string normname = fElemPanels.currentelem.NormName;
                    double temper = fElemPanels.currentelem.Temperature;
                    double year = fElemPanels.currentelem.Year;
                    double pressure = fElemPanels.currentelem.Pressure;
                    var calcinfo = fElemPanels.currentelem.CalcInfo;
                    // The new Reducer is assigned through the owner's taper member, and
                    // redgeomRebind then connects the panels to it. The shared values are restored
                    // after that, as in the pipe branch.
                    Reducer newred = new Reducer();
                    fElemPanels.taper = newred;
                    fElemPanels.redgeomRebind();
                    fElemPanels.BindCurrentelemToTB();
                    fElemPanels.currentelem.NormName = normname;
                    fElemPanels.currentelem.Temperature = temper;
                    fElemPanels.currentelem.Year = year;
                    fElemPanels.currentelem.Pressure = pressure;
                    fElemPanels.currentelem.CalcInfo = calcinfo;
                    if (jwcell != null && Culture.TryParse(jwcell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Long_weld_durability = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Long_weld_durability = val = double.NaN;
                    }
                    if (Culture.TryParse(scell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Main_Stoutness = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Main_Stoutness = val = double.NaN;
                    }
                    // Dp and Dp1 are copied only when they parse to a positive number. Zero, a
                    // negative value or bad text leaves the element's existing value.
                    if (Culture.TryParse(Dpcell.ToString(), out val) && val > 0)
                    {
                        fElemPanels.currentelem.Inner_Diameter = val;
                    }
                    // Da and DN1 are copied when they parse, with no check on the sign; a failed
                    // parse also leaves the existing value.
                    if (Culture.TryParse(Dacell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Main_Diameter = val;
                    }
                    if (Culture.TryParse(DpCell.ToString(), out val) && val > 0d)
                    {
                        fElemPanels.currentelem.MinTaperDiameter = val;
                    }
                    if (Culture.TryParse(DNcell.ToString(), out val))
                    {
                        fElemPanels.currentelem.MainTaperDiameter = val;
                    }
                    // A parsed angle also recalculates the length through calcTLength. An L value
                    // is used only in tables without an Alpha column.
                    if (AlphaCell != null && Culture.TryParse(AlphaCell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Alpha = val;
                        fElemPanels.calcTLength(); //автовычисление l переходник
                    }
                    else if (lCell != null && Culture.TryParse(lCell.ToString(), out val))
                    {
                        fElemPanels.currentelem.TLength = val;
                    }
                    // C1 and C12 become NaN when their columns are missing or unparsable.
                    if (C1cell != null && Culture.TryParse(C1cell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Main_CT = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Main_CT = val = double.NaN;
                    }
                    if (C12cell != null && Culture.TryParse(C12cell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Main_C_Tech = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Main_C_Tech = val = double.NaN;
                    }
                    string matcell = detailsGridView.Rows[selectedrow].Cells["mat"].Value.ToString();
                    fElemPanels.currentelem.Mat = matcell.ToString();
                    fElemPanels.TrySetMatFromElem();
                    fElemPanels.SavePanelsForLastElem();
                    Close();
                }
                catch (ArgumentException aex)
                {
                    Logger.writeException(aex);
                    MessageBox.Show(ResErrors.sqldcerr + aex.Message);
                }
            }
            else if (fElemPanels.currentelem is End)
            {
                try
                {
                    // Columns read without a check: docnum, Da, S1, S, L and mat. Weld strength,
                    // C11, C2, r, S2 and type are optional.
                    string docnum = detailsGridView.Rows[selectedrow].Cells["docnum"].Value.ToString();
                    string Dacell = detailsGridView.Rows[selectedrow].Cells["Da"].Value.ToString().ToString();
                    string S1cell = detailsGridView.Rows[selectedrow].Cells["S1"].Value.ToString().ToString();
                    string Scell = detailsGridView.Rows[selectedrow].Cells["S"].Value.ToString().ToString();
                    string LCell = detailsGridView.Rows[selectedrow].Cells["L"].Value.ToString().ToString();
                    string jwcell = null;
                    if (detailsGridView.Columns.Contains("jw"))
                    {
                        jwcell = detailsGridView.Rows[selectedrow].Cells["jw"].Value.ToString().ToString();
                    }
                    string C11cell = null;
                    if (detailsGridView.Columns.Contains("C11"))
                    {
                        C11cell = detailsGridView.Rows[selectedrow].Cells["C11"].Value.ToString();
                    }
                    string C2cell = null;
                    if (detailsGridView.Columns.Contains("C2"))
                    {
                        C2cell = detailsGridView.Rows[selectedrow].Cells["C2"].Value.ToString();
                    }
                    string rCell = null;
                    if (detailsGridView.Columns.Contains("r"))
                    {
                        rCell = detailsGridView.Rows[selectedrow].Cells["r"].Value.ToString();
                    }
                    string s2Cell = null;
                    if (detailsGridView.Columns.Contains("S2"))
                    {
                        s2Cell = detailsGridView.Rows[selectedrow].Cells["S2"].Value.ToString();
                    }
                    string etypeCell = null;
                    if (detailsGridView.Columns.Contains("type"))
                    {
                        etypeCell = detailsGridView.Rows[selectedrow].Cells["type"].Value.ToString();
                    }
                    double val = 0d;
                    string normname = fElemPanels.currentelem.NormName;
                    double temper = fElemPanels.currentelem.Temperature;
                    double year = fElemPanels.currentelem.Year;
                    double pressure = fElemPanels.currentelem.Pressure;
                    var calcinfo = fElemPanels.currentelem.CalcInfo;
                    End newend = new End();
                    // The new End is stored in the owner's end member. The existing comment
                    // explains how ChangePanels makes it current.
                    fElemPanels.end = newend;
                    // as for the reducer, ChangePanels makes the new End current and rebuilds its panel
                    fElemPanels.ChangePanels(new DetailEventArgs(ResDetType.end));
                    fElemPanels.BindCurrentelemToTB();
                    fElemPanels.currentelem.NormName = normname;
                    fElemPanels.currentelem.Temperature = temper;
                    fElemPanels.currentelem.Year = year;
                    fElemPanels.currentelem.Pressure = pressure;
                    fElemPanels.currentelem.CalcInfo = calcinfo;
                    // S1 and Da must parse to a positive number; otherwise they become NaN. For
                    // example, "0" gives NaN for both.
                    if (Culture.TryParse(S1cell.ToString(), out val) && val > 0)
                    {
                        fElemPanels.currentelem.End_Stoutness = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.End_Stoutness = double.NaN;
                    }
                    if (jwcell != null && Culture.TryParse(jwcell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Long_weld_durability = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Long_weld_durability = double.NaN;
                    }
                    if (Culture.TryParse(Scell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Main_Stoutness = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Main_Stoutness = double.NaN;
                    }
                    if (Culture.TryParse(Dacell.ToString(), out val) && val > 0)
                    {
                        fElemPanels.currentelem.Main_Diameter = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Main_Diameter = double.NaN;
                    }
                    if (Culture.TryParse(LCell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Cylinder_Length = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Cylinder_Length = double.NaN;
                    }
                    // Unlike the thickness and diameter fields, the optional allowances and
                    // counterbore values fall back to 0, not NaN, when the column is missing or
                    // unparsable.
                    if (C11cell != null && Culture.TryParse(C11cell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Main_CT = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Main_CT = 0d;
                    }
                    if (C2cell != null && Culture.TryParse(C2cell.ToString(), out val))
                    {
                        fElemPanels.currentelem.CCOR = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.CCOR = 0d;
                    }
                    if (s2Cell != null && Culture.TryParse(s2Cell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Counterbore_Stoutness = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Counterbore_Stoutness = 0d;
                    }
                    if (rCell != null && Culture.TryParse(rCell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Radius_Counterbore = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Radius_Counterbore = 0d;
                    }
                    // Enum.TryParse accepts a member name of EndType (case-sensitive) or a number.
                    // Only a successful parse updates the panel's end-type control; otherwise the
                    // element is set to type3.
                    EndType etype = EndType.type3;
                    if (etypeCell != null && Enum.TryParse(etypeCell, out etype))
                    {
                        fElemPanels.currentelem.End_type = etype;
                        fElemPanels.setEndTypeToPanel();
                    }
                    else
                    {
                        fElemPanels.currentelem.End_type = EndType.type3;
                    }
                    string matcell = detailsGridView.Rows[selectedrow].Cells["mat"].Value.ToString();
                    fElemPanels.currentelem.Mat = matcell.ToString();
                    fElemPanels.TrySetMatFromElem();
                    fElemPanels.SavePanelsForLastElem();
                    Close();
                }
                catch (ArgumentException aex)
                {
                    Logger.writeException(aex);
                    MessageBox.Show(ResErrors.sqldcerr + aex.Message);
                }
            }
            else if (fElemPanels.currentelem is Elbow)
            {
                try
                {
                    // An elbow row must have docnum, Da, R, type, jwout, jwinn, jwneu, C12out,
                    // C12inn, C12neu, S, Sk, oval, mat and S1. Only Sneu and C11 are optional.
                    string docnum = detailsGridView.Rows[selectedrow].Cells["docnum"].Value.ToString();
                    string Dacell = detailsGridView.Rows[selectedrow].Cells["Da"].Value.ToString().ToString();
                    string Rcell;
                    Rcell = detailsGridView.Rows[selectedrow].Cells["R"].Value.ToString().ToString();
                    string etypecell = detailsGridView.Rows[selectedrow].Cells["type"].Value.ToString();
                    string jwoutcell = detailsGridView.Rows[selectedrow].Cells["jwout"].Value.ToString().ToString();
                    string jwinncell = detailsGridView.Rows[selectedrow].Cells["jwinn"].Value.ToString().ToString();
                    string jwneucell = detailsGridView.Rows[selectedrow].Cells["jwneu"].Value.ToString().ToString();
                    string C12outcell = detailsGridView.Rows[selectedrow].Cells["C12out"].Value.ToString();
                    string C12inncell = detailsGridView.Rows[selectedrow].Cells["C12inn"].Value.ToString();
                    string C12neucell = detailsGridView.Rows[selectedrow].Cells["C12neu"].Value.ToString();
                    string scell = detailsGridView.Rows[selectedrow].Cells["S"].Value.ToString();
                    string skcell = detailsGridView.Rows[selectedrow].Cells["Sk"].Value.ToString();
                    string Sneucell = null;
                    if (detailsGridView.Columns.Contains("Sneu"))
                    {
                        Sneucell = detailsGridView.Rows[selectedrow].Cells["Sneu"].Value.ToString();
                    }
                    string C11cell = null;
                    if (detailsGridView.Columns.Contains("C11"))
                    {
                        C11cell = detailsGridView.Rows[selectedrow].Cells["C11"].Value.ToString();
                    }
                    string ovalcell = detailsGridView.Rows[selectedrow].Cells["oval"].Value.ToString();
                    string matcell = detailsGridView.Rows[selectedrow].Cells["mat"].Value.ToString();
                    string S1cell = detailsGridView.Rows[selectedrow].Cells["S1"].Value.ToString();
                    double val = 0d;
                    string normname = fElemPanels.currentelem.NormName;
                    double temper = fElemPanels.currentelem.Temperature;
                    double year = fElemPanels.currentelem.Year;
                    double pressure = fElemPanels.currentelem.Pressure;
                    var calcinfo = fElemPanels.currentelem.CalcInfo;
                    Elbow newbend = new Elbow();
                    // The new Elbow replaces the current element directly and bendgeomRebind
                    // connects its geometry panel. The shared values are then copied back as in
                    // the other branches.
                    fElemPanels.currentelem = newbend;
                    fElemPanels.bendgeomRebind();
                    fElemPanels.BindCurrentelemToTB();
                    fElemPanels.currentelem.NormName = normname;
                    fElemPanels.currentelem.Temperature = temper;
                    fElemPanels.currentelem.Year = year;
                    fElemPanels.currentelem.Pressure = pressure;
                    fElemPanels.currentelem.CalcInfo = calcinfo;
                    if (Culture.TryParse(Dacell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Main_Diameter = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Main_Diameter = val = double.NaN;
                    }
                    if (Culture.TryParse(Rcell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Radius = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Radius = val = double.NaN;
                    }
                    if (Culture.TryParse(jwoutcell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Long_weld_durability_Out = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Long_weld_durability_Out = val = double.NaN;
                    }
                    if (Culture.TryParse(jwinncell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Long_weld_durability_Inn = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Long_weld_durability_Inn = val = double.NaN;
                    }
                    // The neutral-zone weld strength goes into the same Long_weld_durability
                    // property that the other element types use.
                    if (Culture.TryParse(jwneucell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Long_weld_durability = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Long_weld_durability = val = double.NaN;
                    }
                    if (Culture.TryParse(C12outcell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Outer_C_Tech = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Outer_C_Tech = val = double.NaN;
                    }
                    if (Culture.TryParse(C12inncell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Inner_C_Tech = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Inner_C_Tech = val = double.NaN;
                    }
                    if (Culture.TryParse(C12neucell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Neutral_C_Tech = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Neutral_C_Tech = val = double.NaN;
                    }
                    if (Culture.TryParse(scell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Main_Stoutness = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Main_Stoutness = val = double.NaN;
                    }
                    if (Culture.TryParse(skcell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Sk = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Sk = val = double.NaN;
                    }
                    // A parsed S1 also sets s1minchecked, so the minimum outer-wall thickness
                    // counts as given. When it does not parse, only the thickness becomes NaN and
                    // the flag is left unchanged.
                    if (Culture.TryParse(S1cell.ToString(), out val))
                    {
                        fElemPanels.currentelem.s1minchecked = true;
                        fElemPanels.currentelem.Outer_Stoutness = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Outer_Stoutness = val = double.NaN;
                    }
                    if (Culture.TryParse(ovalcell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Oval = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Oval = val = double.NaN;
                    }
                    if (C11cell != null && Culture.TryParse(C11cell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Main_CT = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Main_CT = val = double.NaN;
                    }
                    if (fElemPanels.currentelem.Sk > 0d)
                    {
                        fElemPanels.currentelem.skchecked = true;
                    }
                    else
                    {
                        fElemPanels.currentelem.skchecked = false;
                    }

                    fElemPanels.currentelem.Mat = matcell.ToString();
                    fElemPanels.TrySetMatFromElem();
                    // The bend type is set after the material and passed to PanelBendGeom by its
                    // enum name.
                    BendType btype = BendType.OST;
                    Enum.TryParse(etypecell, out btype);
                    fElemPanels.currentelem.Bend_type = btype;
                    PanelBendGeom.SetBendType(fElemPanels.currentelem.Bend_type.ToString());
                    fElemPanels.SavePanelsForLastElem();
                    Close();
                }
                catch (ArgumentException aex)
                {
                    Logger.writeException(aex);
                    MessageBox.Show(ResErrors.sqldcerr + aex.Message);
                }
            }
            else if (fElemPanels.currentelem is Tee)
            {
                try
                {
                    // A tee row must have docnum, Da, S, Das, Ss, Hs, fi, fiS and MAT. The length,
                    // pad, allowance and branch-length columns are optional.
                    string docnum = detailsGridView.Rows[selectedrow].Cells["docnum"].Value.ToString();
                    string Dacell = detailsGridView.Rows[selectedrow].Cells["Da"].Value.ToString().ToString();
                    string Scell = detailsGridView.Rows[selectedrow].Cells["S"].Value.ToString().ToString();
                    string Lcell = null;
                    if (detailsGridView.Columns.Contains("L"))
                    {
                        Lcell = detailsGridView.Rows[selectedrow].Cells["L"].Value.ToString().ToString();
                    }
                    string Dascell = detailsGridView.Rows[selectedrow].Cells["Das"].Value.ToString();
                    string Sscell = detailsGridView.Rows[selectedrow].Cells["Ss"].Value.ToString().ToString();
                    string Hscell = detailsGridView.Rows[selectedrow].Cells["Hs"].Value.ToString().ToString();
                    string bncell = null;
                    if (detailsGridView.Columns.Contains("bn"))
                    {
                        bncell = detailsGridView.Rows[selectedrow].Cells["bn"].Value.ToString().ToString();
                    }
                    string snCell = null;
                    if (detailsGridView.Columns.Contains("sn"))
                    {
                        snCell = detailsGridView.Rows[selectedrow].Cells["sn"].Value.ToString().ToString();
                    }
                    string c11cell = null;
                    if (detailsGridView.Columns.Contains("c11"))
                    {
                        c11cell = detailsGridView.Rows[selectedrow].Cells["c11"].Value.ToString().ToString();
                    }
                    string c11scell = null;
                    if (detailsGridView.Columns.Contains("c11s"))
                    {
                        c11scell = detailsGridView.Rows[selectedrow].Cells["c11s"].Value.ToString().ToString();
                    }
                    string bl1scell = null;
                    if (detailsGridView.Columns.Contains("l1s"))
                    {
                        bl1scell = detailsGridView.Rows[selectedrow].Cells["l1s"].Value.ToString().ToString();
                    }
                    string bl2scell = null;
                    if (detailsGridView.Columns.Contains("l2s"))
                    {
                        bl2scell = detailsGridView.Rows[selectedrow].Cells["l2s"].Value.ToString().ToString();
                    }
                    string bl1ncell = null;
                    if (detailsGridView.Columns.Contains("l1n"))
                    {
                        bl1ncell = detailsGridView.Rows[selectedrow].Cells["l1n"].Value.ToString().ToString();
                    }
                    string bl2ncell = null;
                    if (detailsGridView.Columns.Contains("l2n"))
                    {
                        bl2ncell = detailsGridView.Rows[selectedrow].Cells["l2n"].Value.ToString().ToString();
                    }
                    string ficell = detailsGridView.Rows[selectedrow].Cells["fi"].Value.ToString().ToString();
                    string fiscell = detailsGridView.Rows[selectedrow].Cells["fiS"].Value.ToString().ToString();
                    string fiwcell = null; // нет столбца 13.01.19, будет ошибка без проверки
                    if (detailsGridView.Columns.Contains("fiw"))
                    {
                        fiwcell = detailsGridView.Rows[selectedrow].Cells["fiw"].Value.ToString().ToString();
                    }
                    double val = 0d;
                    string normname = fElemPanels.currentelem.NormName;
                    double temper = fElemPanels.currentelem.Temperature;
                    double year = fElemPanels.currentelem.Year;
                    double pressure = fElemPanels.currentelem.Pressure;
                    var calcinfo = fElemPanels.currentelem.CalcInfo;
                    // Unlike the other branches, the tee is not replaced. PerformClear on the
                    // owner resets the current element, and the five saved values are written back
                    // to it afterwards.
                    fElemPanels.PerformClear();
                    fElemPanels.currentelem.NormName = normname;
                    fElemPanels.currentelem.Temperature = temper;
                    fElemPanels.currentelem.Year = year;
                    fElemPanels.currentelem.Pressure = pressure;
                    fElemPanels.currentelem.CalcInfo = calcinfo;
                    if (Culture.TryParse(Dacell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Main_Diameter = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Main_Diameter = val = double.NaN;
                    }
                    if (Culture.TryParse(Scell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Main_Stoutness = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Main_Stoutness = val = double.NaN;
                    }
                    if (Culture.TryParse(Dascell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Branch_diameter = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Branch_diameter = val = double.NaN;
                    }
                    if (Culture.TryParse(Sscell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Branch_stoutness = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Branch_stoutness = val = double.NaN;
                    }
                    if (Culture.TryParse(Hscell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Branch_heigh = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Branch_heigh = val = double.NaN;
                    }
                    // A missing or unparsable pad width or thickness becomes NaN, which later
                    // means the pad material is not set.
                    if (bncell != null && Culture.TryParse(bncell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Pad_width = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Pad_width = val = double.NaN;
                    }
                    if (snCell != null && Culture.TryParse(snCell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Pad_stoutness = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Pad_stoutness = val = double.NaN;
                    }
                    if (bl1scell != null && Culture.TryParse(bl1scell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Branch_l1 = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Branch_l1 = val = double.NaN;
                    }
                    if (bl2scell != null && Culture.TryParse(bl2scell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Branch_l2 = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Branch_l2 = val = double.NaN;
                    }
                    if (bl1ncell != null && Culture.TryParse(bl1ncell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Pad_l1 = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Pad_l1 = val = double.NaN;
                    }
                    if (bl2ncell != null && Culture.TryParse(bl2ncell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Pad_l2 = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Pad_l2 = val = double.NaN;
                    }
                    if (Culture.TryParse(ficell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Long_weld_durability = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Long_weld_durability = val = double.NaN;
                    }
                    if (Culture.TryParse(fiscell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Long_weld_branch = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Long_weld_branch = val = double.NaN;
                    }
                    if (c11cell != null && Culture.TryParse(c11cell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Main_CT = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Main_CT = val = double.NaN;
                    }
                    if (c11scell != null && Culture.TryParse(c11scell.ToString(), out val))
                    {
                        fElemPanels.currentelem.Branch_CT = val;
                    }
                    else
                    {
                        fElemPanels.currentelem.Branch_CT = val = double.NaN;
                    }
                    // The hole is the branch bore: outer diameter minus twice the wall thickness.
                    // For example, Das 57 and Ss 4 give 57 − 8 = 49. If either value is NaN or not
                    // positive, Hole keeps its earlier value.
                    if (fElemPanels.currentelem.Branch_diameter > 0d && fElemPanels.currentelem.Branch_stoutness > 0d)
                    {
                        fElemPanels.currentelem.Hole = fElemPanels.currentelem.Branch_diameter
                            - 2d * fElemPanels.currentelem.Branch_stoutness;
                    }
                    // The tee branch reads the material from the column named "MAT". The same text
                    // is used for the main body and the branch.
                    string matcell = detailsGridView.Rows[selectedrow].Cells["MAT"].Value.ToString();
                    fElemPanels.currentelem.Mat = (string)matcell.Clone();
                    fElemPanels.currentelem.Mat_Branch = (string)matcell.Clone(); // нет данных о материале штуцера 
                    // A pad gets the material only when at least one of its dimensions is
                    // positive. NaN fails both tests, so a table without pad data leaves Mat_Pad
                    // unchanged.
                    if (fElemPanels.currentelem.Pad_stoutness > 0d || fElemPanels.currentelem.Pad_width > 0d)
                    {
                        fElemPanels.currentelem.Mat_Pad = (string)matcell.Clone();
                    }
                    fElemPanels.TrySetMatFromElem();
                    fElemPanels.SavePanelsForLastElem();
                    Close();
                }
                catch (ArgumentException aex)
                {
                    Logger.writeException(aex);
                    // Tee column errors use the dbwerr message, unlike the other branches.
                    MessageBox.Show(ResErrors.dbwerr + aex.Message);
                }
            }
        }

        /// <summary>
        /// сохраняю список выбранных детелец при закрытии во FormElemPanels.DBdetail
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormElementDBViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including the Close calls after a double-click, and passes
            // DBpipe to the owner before its bindings are refreshed.
            FormElemPanels fElemPanels = Owner as FormElemPanels;
            fElemPanels.DBdetail = DBpipe;
            // the element raises no change events: the owner's boxes re-read the picked values
            ReadBindings(fElemPanels);
        }

        private static void ReadBindings(Control parent)
        {
            // Walks the whole control tree depth-first, so boxes nested inside panels of the owner
            // are reached as well.
            foreach (Control c in parent.Controls)
            {
                // ReadValue copies each binding's data source value into the control property.
                // This makes the boxes show the values written to the element.
                foreach (Binding b in c.DataBindings) b.ReadValue();
                ReadBindings(c);
            }
        }

        /// <summary>
        /// выбор файла БД; если путь не изменился, ничего не делает
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxPath_DoubleClick(object sender, EventArgs e)
        {
            // Also handles OpenFileDialButton clicks. The dialog lists ".tcd" files first, and
            // RestoreDirectory puts the working folder back after it closes.
            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                Filter = "Database files (*.tcd)|*.tcd|All files (*.*)|*.*",
                FilterIndex = 1,
                RestoreDirectory = true
            };
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Picking the file that is already shown, or cancelling the dialog, neither
                // reopens nor reloads anything.
                if (textBoxPath.Text.Equals(openFileDialog.FileName)) return; //файл не изменился
                // Setting Text from code leaves Modified false, so textBoxPath_TextChanged also
                // copies the new name into path.
                textBoxPath.Text = openFileDialog.FileName;
                TryOpenDataBase();
            }
        }

        /// <summary>
        /// Открывает БД и заполняет поля формы
        /// </summary>
        private void TryOpenDataBase()
        {
            try
            {
                // The box text is made the current path before opening, so GetPath returns it even
                // if the connection then fails.
                path = textBoxPath.Text;
                elementbase = new ElementSQlDatabase(path);
                // After a successful connection, the document list and the table set are both
                // reloaded for the current detail and norm. This keeps list index and table index
                // aligned.
                if (elementbase.Connected())
                {
                    ShowDocs(elementbase.GetDocList(detail, norm));
                    detailtables = elementbase.GetAllTablesFromDocListDS(detail, norm);
                }
                else
                {
                    // A failed connection leaves the previous list, tables and grid as they were.
                    MessageBox.Show(ResErrors.sqlconer);
                }
            }
            catch (Exception ex)
            {
                Logger.writeException(ex);
                MessageBox.Show(ResErrors.sqlopenerr + ex.Message);
            }
        }

        /// <summary>
        /// подсказки и расположение полей фильтров при загрузке формы
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormElementDBViewer_Load(object sender, EventArgs e)
        {
            // The tooltips on the comparison labels tell the user that a click changes the
            // operator. The toggle's tooltip describes searching all tables.
            ToolTip tip = new ToolTip
            {
                AutoPopDelay = 5000,
                InitialDelay = 1000,
                ReshowDelay = 500,
                ShowAlways = true
            }; //часть с выбором знаков сравнения
            tip.SetToolTip(Dflabel1, ResReport.bdsigntool);
            tip.SetToolTip(Sflabel, ResReport.bdsigntool);
            tip.SetToolTip(Rflabel, ResReport.bdsigntool);
            tip.SetToolTip(Mflabel, ResReport.bdmatsigntool);
            tip.SetToolTip(AllFiltercheckBox, ResReport.bdsearch);
            // Lays out the filter row from left to right: each box starts 2 px after its label,
            // and the next label starts 13 px after the previous box, all at the top of Dflabel1.
            // With designer sizes, Dflabel1 ends at 179 + 52 = 231, so DFilter starts at 233.
            DFilter.Location = new Point(Dflabel1.Right + 2, Dflabel1.Top);
            Sflabel.Location = new Point(DFilter.Right + 13, Dflabel1.Top);
            SFilter.Location = new Point(Sflabel.Right + 2, Dflabel1.Top);
            Rflabel.Location = new Point(SFilter.Right + 13, Dflabel1.Top);
            RFilter.Location = new Point(Rflabel.Right + 2, Dflabel1.Top);
            Mflabel.Location = new Point(RFilter.Right + 13, Dflabel1.Top);
            MFilter.Location = new Point(Mflabel.Right + 2, Dflabel1.Top);
        }

        private void textBoxPath_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = sender as TextBox;
            // Modified is true only after user typing. Text that is typed does not reach path
            // until TryOpenDataBase runs; text set from code reaches path at once.
            if (!textBox.Modified && !textBox.Text.Equals(path))
            {
                path = textBox.Text;
            }
        }

        private void ReloadAndCloseButton_Click(object sender, EventArgs e)
        {
            // With an empty path box nothing happens. Otherwise the database is reopened from the
            // box and the form stays open.
            if (textBoxPath.Text.Length > 0)
            {
                TryOpenDataBase();
            }
        }

        internal string GetPath()
        {
            // Returns the last path taken from the box by TryOpenDataBase or by a change from
            // code, or the default matbase.tcm path.
            return path;
        }

        internal void SetDataByTag(List<string[]> list)
        {
            // Reads the pairs that GetData produced: element 0 must equal the Tag exactly, and
            // element 1 becomes the path. A null list does nothing, and if several entries match,
            // the last one wins.
            if (list == null) return;
            foreach (string[] item in list)
            {
                if (item[0].Equals(textBoxPath.Tag.ToString()))
                {
                    textBoxPath.Text = item[1];
                }
            }
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            try
            {
                // The importer receives the detail name built by SetParamLabel and the current
                // norm, so SetParamLabel has to run first.
                SQLTableImporter gtabl = new SQLTableImporter(rusdetail, norm);
                if (gtabl.parseTable())
                {
                    gtabl.ShowDialog();
                    // A cancelled import dialog returns without reloading.
                    if (gtabl.DialogResult != DialogResult.OK) return;
                    // The new table is created in the database that is already open. If no
                    // database has been opened, the exception goes to the handler below.
                    elementbase.CreateTable(gtabl, rusdetail);
                }
                // The database is reloaded both after a successful import and when parseTable
                // returns false.
                TryOpenDataBase(); //элемент будет добавлен в таблицу
            }
            catch (Exception ex)
            {
                Logger.writeException(ex);
                MessageBox.Show(ResErrors.sqladder + ex.Message);
            }
        }

        private void dropbutton_Click(object sender, EventArgs e)
        {
            try
            {
                // With nothing selected in the list, the button does nothing.
                if (docsListBox.SelectedItem != null)
                {
                    DialogResult result = MessageBox.Show("Вы подтверждаете удаление " + docsListBox.SelectedItem.ToString()
                        + " из базы деталей?", string.Empty, MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes) //если да, то удалит и сделает перезагрузку
                    {
                        // The document is deleted by the name shown in the list. The reload
                        // afterwards refreshes the list and the table set together, so the indexes
                        // stay aligned.
                        elementbase.DeleteSelected(docsListBox.SelectedItem.ToString());
                        TryOpenDataBase();
                    }
                    else
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are shown with the sqldeler message but are not written to the log,
                // unlike the other handlers.
                MessageBox.Show(ResErrors.sqldeler + ex.Message);
            }
        }

        private void detailsGridView_SizeChanged(object sender, EventArgs e)
        {
        }

        private void textBox1_Leave(object sender, EventArgs e)
        {
        }

        private void FilterBox_Leave(object sender, EventArgs e)
        {
            // Runs when a filter box loses focus, when a comparison label's text changes, and from
            // AllFiltercheckBox_CheckedChanged. Only text-box senders other than MFilter are
            // checked as numbers.
            if (sender is TextBox)
            {
                TextBox tb = sender as TextBox;
                if (!tb.Name.Equals("MFilter"))
                {
                    double val = 0d;
                    // Empty text is allowed and simply drops that condition. Text that is not a
                    // number is rejected: the box is cleared, focus returns to it, and the method
                    // stops before filtering.
                    if ((tb.TextLength > 0) && (!Culture.TryParse(tb.Text, out val)))
                    {
                        System.Windows.Forms.MessageBox.Show(ResErrors.invform);
                        tb.Clear(); tb.Focus(); return;
                    }
                }
            }
            DataView dv;
            // The view normally covers only the selected document's table. With the toggle checked
            // it covers a union of all tables.
            if (!AllFiltercheckBox.Checked)
            {
                dv = new DataView(selectedDatatable);
            }
            else
            {
                //поиск по всем таблицам детали
                DataTable mergt = new DataTable();
                // Merge into an initially empty table adds every table's columns and rows. Rows
                // from a table that lacks a column get null in that column.
                foreach (DataTable tab in detailtables.Tables)
                {
                    DataView dvtemp = new DataView(tab);
                    mergt.Merge(tab);// добавление данных к итоговой таблице
                }
                dv = new DataView(mergt);
            }
            // Each condition is the label text followed by the quoted box text. For example, "Dn
            // =" and "100" give "Dn ='100'", and with S "5" the full filter is "Dn ='100' AND S
            // ='5'".
            string Dstring = string.Empty, Sstring = string.Empty, Mstring = string.Empty, Rstring = string.Empty;
            if (DFilter.TextLength > 0)
            {
                Dstring = Dflabel1.Text + "'" + DFilter.Text + "'";
            }
            if (SFilter.TextLength > 0)
            {
                Sstring = Sflabel.Text + "'" + SFilter.Text + "'";
            }
            // " AND " is added only when both Dn and S have text, so a single condition never
            // starts or ends with a connector.
            if ((Dstring.Length > 0) && (Sstring.Length > 0))
            {
                Dstring += " AND "; //добавление И к фильтрам Dn и S
            }
            // Dn and S are assigned here, and the mat and R conditions are appended after it with
            // an " AND " only when something is already present.
            dv.RowFilter = Dstring + Sstring; //фильтр для dv DN и S
            if (MFilter.TextLength > 0)
            {
                // Single quotes in the material text are doubled so the value stays a valid filter
                // string literal. For example, "O'B" becomes "O''B".
                string mtext = MFilter.Text.Replace("'", "''");
                // After Mlabel_Click the label reads "mat like", and the text is wrapped in "*"
                // wildcards. For example, "steel" gives "mat like '*steel*'", while "mat =" gives
                // "mat = 'steel'".
                if (Mflabel.Text.Contains("="))
                {
                    Mstring = Mflabel.Text + " '" + mtext + "'";
                }
                else
                {
                    Mstring = Mflabel.Text + " '*" + mtext + "*'";
                }
                if (dv.RowFilter.Length > 0)
                {
                    Mstring = " AND " + Mstring;
                }
                dv.RowFilter += Mstring; //добавление mat
            }
            // R is included whenever RFilter has text. SetParamLabel clears that text and enables
            // the box only for elbows.
            if (RFilter.TextLength > 0)
            {
                Rstring = Rflabel.Text + "'" + RFilter.Text + "'";
                if (dv.RowFilter.Length > 0)
                {
                    Rstring = " AND " + Rstring;
                }
                dv.RowFilter += Rstring;
            }
            // The grid shows the filtered view. A later list selection replaces it with the
            // unfiltered table.
            detailsGridView.DataSource = dv;
        }

        /// <summary>
        /// смена функции в символах сравнения
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flabel_Click(object sender, EventArgs e)
        {
            Label flabel = sender as Label;
            if (flabel == null) return;
            // A label with neither "<" nor ">" switches from "=" to "<", then to ">", and then
            // back to "=". For example, "R =" becomes "R <", then "R >", then "R =". The label's
            // TextChanged runs the filter again. A Form sender (the form's own Click) is not a
            // Label and is ignored.
            if (!flabel.Text.Contains("<") && !flabel.Text.Contains(">"))
            {
                flabel.Text = flabel.Text.Replace("=", "<");
            }
            else if (flabel.Text.Contains("<"))
            {
                flabel.Text = flabel.Text.Replace("<", ">");
            }
            else if (flabel.Text.Contains(">"))
            {
                flabel.Text = flabel.Text.Replace(">", "=");
            }
        }

        /// <summary>
        /// смена функции в символах сравнения
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fbutton_Click(object sender, EventArgs e)
        {
            Button flabel = sender as Button;
            if (flabel == null) return;
            // For a Button, the operator cycles "=" to "<=" to ">=" and back to "=", by replacing
            // characters in the button text.
            if (!flabel.Text.Contains("<") && !flabel.Text.Contains(">"))
            {
                flabel.Text = flabel.Text.Replace("=", "<=");
            }
            else if (flabel.Text.Contains("<"))
            {
                flabel.Text = flabel.Text.Replace("<", ">");
            }
            else if (flabel.Text.Contains(">"))
            {
                flabel.Text = flabel.Text.Replace(">", "");
            }
        }

        /// <summary>
        /// смена функции в символах сравнения для mat
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Mlabel_Click(object sender, EventArgs e)
        {
            Label flabel = sender as Label;
            if (flabel == null) return;
            // Switches the material label between "mat =" and "mat like". FilterBox_Leave checks
            // for "=" to choose between an exact match and a wildcard match.
            if (flabel.Text.Contains("="))
            {
                flabel.Text = flabel.Text.Replace("=", "like");
            }
            else
            {
                flabel.Text = flabel.Text.Replace("like", "=");
            }
        }

        private void Sflabel_TextChanged(object sender, EventArgs e)
        {

        }

        private void Dflabel_TextChanged(object sender, EventArgs e)
        {

        }

        private void AllFiltercheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The background layout changes between Tile and Center, so the state of the
            // button-style check box is visible.
            if (AllFiltercheckBox.Checked)
            {
                AllFiltercheckBox.BackgroundImageLayout = ImageLayout.Tile;
            }
            else
            {
                AllFiltercheckBox.BackgroundImageLayout = ImageLayout.Center;
            }
            // Each call rebuilds the whole filter from every box, so the view is recomputed over
            // the new table source. Passing each box as the sender also checks its text as a
            // number first.
            FilterBox_Leave(DFilter, EventArgs.Empty);
            FilterBox_Leave(SFilter, EventArgs.Empty);
            FilterBox_Leave(MFilter, EventArgs.Empty);
        }

        internal void DisableCreateDrop()
        {
            // Disables both the table-import and the delete buttons, so this viewer instance
            // cannot add or remove documents.
            button1.Enabled = false;
            dropbutton.Enabled = false;
        }
    }
}
