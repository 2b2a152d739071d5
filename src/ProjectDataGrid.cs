using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Elements
{
    /// <summary>
    /// Окно проекта: таблица элементов проекта, их пересчет и отчеты по проекту.
    /// </summary>
    public class ProjectDataGrid : Form
    {
        //столбцы, видимые по умолчанию (пока в реестре не записано иное)
        private static readonly string[] defcols = { "Linenum", "NormName", "Mat", "Main_Diameter", "Main_Stoutness",
            "Pressure", "Temperature", "AlStress", "Main_Stoutness_Calced", "Pressure_Calced", "Result" };

        private DataGridView dataGrid;
        private ContextMenuStrip colmenu;
        private SortSearchibleBindlist<AbstrElement> projlist;
        private string progpath = string.Empty;
        private bool saved = true;

        public ProjectDataGrid()
        {
            Size = new Size(900, 500);
            StartPosition = FormStartPosition.Manual;

            dataGrid = new DataGridView();
            dataGrid.Dock = DockStyle.Fill;
            dataGrid.ReadOnly = true;
            dataGrid.AllowUserToAddRows = false;
            dataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGrid.MultiSelect = false;
            dataGrid.CellDoubleClick += DataGrid_CellDoubleClick;
            dataGrid.ColumnHeaderMouseClick += DataGrid_ColumnHeaderMouseClick;
            colmenu = new ContextMenuStrip();

            ToolStrip tools = new ToolStrip();
            // Recalculates until the first element that sets AbstrElement.stop, then renumbers the
            // rows.
            tools.Items.Add(ResGrid.reloadtool, null, (s, e) => { CalcWithStop(); ResetNumbers(); });
            tools.Items.Add("Отчет PDF", null, (s, e) => FormOwner.MekaBackgroungOrders());
            tools.Items.Add("Отчеты Excel", null, (s, e) => FormOwner.MakeReportsForProject(getCurpath(), projlist));
            tools.Items.Add("Открыть текстовый проект", null, OpenText_Click);
            tools.Items.Add("Перезагрузить", null, (s, e) => { FormOwner.GridReloadFromTclc(); Loaded(); });

            Controls.Add(dataGrid);
            Controls.Add(tools);
            // The visible column layout is stored through the owner whenever the window closes.
            FormClosing += (s, e) => FormOwner.saveprojcols();
        }

        private FormElemPanels FormOwner { get { return (FormElemPanels)Owner; } }

        //выбранный в таблице элемент переносится в окно расчета
        private void DataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click on a column header gives RowIndex -1. That index is ignored, as is
            // any index past the end of the list.
            if (e.RowIndex < 0 || e.RowIndex >= projlist.Count)
                return;
            FormOwner.GetCurrentelemFromProjectGrid(projlist[e.RowIndex]);
        }

        //правый щелчок по заголовку - выбор видимых столбцов
        private void DataGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            colmenu.Items.Clear();
            foreach (DataGridViewColumn col in dataGrid.Columns)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(col.Name) { Checked = col.Visible, CheckOnClick = true, Tag = col };
                // Every tick or untick is stored at once, not only when the window closes.
                item.CheckedChanged += (s, a) => { ((DataGridViewColumn)item.Tag).Visible = item.Checked; FormOwner.saveprojcols(); };
                colmenu.Items.Add(item);
            }
            colmenu.Show(Cursor.Position);
        }

        //загрузка текстового проекта в таблицу
        private void OpenText_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog open = new OpenFileDialog())
            {
                open.Filter = "Tclc files (*.tclc)|*.tclc|Txt files (*.txt)|*.txt|All files (*.*)|*.*";
                if (open.ShowDialog() != DialogResult.OK)
                    return;
                // The chosen file name goes through the owner's load button tag. The finally block
                // clears it however the load ends.
                FormOwner.Loadbutton_SetTag(open.FileName);
            }
            try
            {
                FormOwner.GridLoadFromTFile();
                //сведения о проекте из заголовка файла хранит первый элемент
                if (projlist.Count > 0)
                    FormOwner.setProjectInfo(projlist[0].CalcInfo.Select(p => new[] { p.Key, p.Value }).ToList());
                // Every element is calculated even after an error, so one failing row does not
                // leave the rest uncalculated.
                CalcWithoutStop();
                Loaded();
            }
            catch (ArgumentException ex)
            {
                // Only ArgumentException is shown here. Any other exception propagates after the
                // finally block has run.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                FormOwner.Loadbutton_SetTag(null);
                // QuickLoad is reset here as well, so a failed load does not leave it set.
                AbstrElement.QuickLoad = false;
            }
        }

        //после загрузки текстового проекта: номера строк, признак сохранения
        private void Loaded()
        {
            // Renumbering comes before setSaved(true), so a list change it raises cannot leave the
            // window marked unsaved.
            ResetNumbers();
            setSaved(true);
            AddListChangedEvent();
        }

        internal void BindProjectToGrid(SortSearchibleBindlist<AbstrElement> list)
        {
            projlist = list;
            // Grid columns are generated from the data source, so visibility can only be applied
            // after it is set. Null selects the default columns.
            dataGrid.DataSource = projlist;
            SetVisibleCols(null);
        }

        internal void SetProgPath(string path)
        {
            progpath = path ?? string.Empty;
        }

        //имя проекта - начало имен его отчетов
        internal string GetProjPath()
        {
            return Path.GetFileNameWithoutExtension(progpath);
        }

        //папка отчетов проекта - папка файла проекта
        internal string getCurpath()
        {
            // Path.GetDirectoryName rejects an empty string, so an unset path goes straight to the
            // fallback. A bare file name also yields an empty folder and falls back to the startup
            // folder.
            string dir = progpath.Length > 0 ? Path.GetDirectoryName(progpath) : string.Empty;
            return dir.Length > 0 ? dir : Application.StartupPath;
        }

        internal SortSearchibleBindlist<AbstrElement> getBindlist()
        {
            return projlist;
        }

        //пересчет всех элементов через окно расчета; останавливается на первой ошибке
        internal void CalcWithStop()
        {
            CalcAll(true);
        }

        internal void CalcWithoutStop()
        {
            CalcAll(false);
        }

        private void CalcAll(bool withstop)
        {
            for (int i = 0; i < projlist.Count; i++)
            {
                FormOwner.GetCurrentelemFromProjectGrid(projlist[i]);
                FormOwner.PerformCalc();
                // stop is read after each calculation, so the element that set it stays current in
                // the calculation window.
                if (withstop && AbstrElement.stop)
                    break;
            }
            dataGrid.Refresh();
        }

        internal void ResetNumbers()
        {
            for (int i = 0; i < projlist.Count; i++)
                projlist[i].Linenum = i + 1;
        }

        internal void setSaved(bool val)
        {
            saved = val;
            string name = Path.GetFileName(progpath);
            // Unsaved changes show as a trailing asterisk, e.g. "pipe.tclc *".
            Text = saved ? name : name + " *";
        }

        internal void AddListChangedEvent()
        {
            // Removing first keeps exactly one subscription however often this is called, so each
            // change runs the handler once.
            projlist.ListChanged -= Projlist_ListChanged;
            projlist.ListChanged += Projlist_ListChanged;
        }

        private void Projlist_ListChanged(object sender, ListChangedEventArgs e)
        {
            setSaved(false);
        }

        internal List<string> GetVisibleColumns()
        {
            List<string> cols = new List<string>();
            foreach (DataGridViewColumn col in dataGrid.Columns)
            {
                if (col.Visible)
                    cols.Add(col.Name);
            }
            return cols;
        }

        //пустой или отсутствующий список - столбцы по умолчанию
        // Names match whatever their case, as registry names do (Mono returns them in lower case).
        internal void SetVisibleCols(List<string> cols)
        {
            IList<string> show = cols == null || cols.Count == 0 ? defcols : (IList<string>)cols;
            foreach (DataGridViewColumn col in dataGrid.Columns)
                col.Visible = show.Contains(col.Name, StringComparer.OrdinalIgnoreCase);
        }
    }
}
