using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Elements
{
    /// <summary>
    /// Импорт документа в базу деталей: читает таблицу деталей (CSV-файл или таблицу, скопированную
    /// из Excel в буфер обмена), в диалоге принимает номер документа и имя таблицы и отдаёт тексты
    /// запросов, которые выполняет ElementSQlDatabase.CreateTable.
    /// Первая строка таблицы - имена столбцов, как их читает окно базы деталей (Dn, Da, S, mat...);
    /// столбец docnum заполняется номером документа из диалога.
    /// </summary>
    internal class SQLTableImporter : Form
    {
        readonly string detail; //тип детали для detail_type (ResDetType)
        readonly string norm; //норма для station_type
        string docnum = string.Empty;
        string tablename = string.Empty;
        List<string[]> parsed = new List<string[]>(); //прочитанная таблица, [0] - имена столбцов
        internal TextBox docBox = new TextBox { Dock = DockStyle.Fill };
        internal TextBox tableBox = new TextBox { Dock = DockStyle.Fill };
        readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

        /// <summary>
        /// Диалог импорта для детали и нормы окна базы деталей
        /// </summary>
        /// <param name="detail">имя детали (ResReport)</param>
        /// <param name="norm">норма</param>
        internal SQLTableImporter(string detail, string norm)
        {
            // в базе тип детали хранится так, как его ищет GetDocList (ResDetType)
            this.detail = detail == ResReport.elb ? ResDetType.elbow : detail == ResReport.red ? ResDetType.reducer :
                detail == ResReport.tee ? ResDetType.tee : detail == ResReport.end ? ResDetType.end : ResDetType.pipe;
            this.norm = norm;
            Text = "Новый документ в базе деталей";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            Size = new Size(760, 420);
            TableLayoutPanel panel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, RowCount = 4 };
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            panel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            Label info = new Label { AutoSize = true, Text = detail + ", " + norm + ". Первая строка таблицы - имена столбцов; Ctrl+V - вставить таблицу из буфера" };
            panel.Controls.Add(info, 0, 0);
            panel.SetColumnSpan(info, 4);
            panel.Controls.Add(new Label { AutoSize = true, Anchor = AnchorStyles.Left, Text = "Документ:" }, 0, 1);
            panel.Controls.Add(docBox, 1, 1);
            panel.Controls.Add(new Label { AutoSize = true, Anchor = AnchorStyles.Left, Text = "Таблица:" }, 2, 1);
            panel.Controls.Add(tableBox, 3, 1);
            panel.Controls.Add(grid, 0, 2);
            panel.SetColumnSpan(grid, 4);
            Button filebutton = new Button { AutoSize = true, Text = "Из файла..." };
            Button okbutton = new Button { AutoSize = true, Text = "OK", Anchor = AnchorStyles.Right };
            Button cancelbutton = new Button { AutoSize = true, Text = "Отмена", DialogResult = DialogResult.Cancel };
            panel.Controls.Add(filebutton, 0, 3);
            panel.Controls.Add(okbutton, 2, 3);
            panel.Controls.Add(cancelbutton, 3, 3);
            Controls.Add(panel);
            AcceptButton = okbutton;
            CancelButton = cancelbutton;
            //имя таблицы предлагается по номеру документа
            docBox.TextChanged += (s, e) => tableBox.Text = docBox.Text.Trim().Replace(".", "_").Replace("-", "_").Replace(" ", "_");
            okbutton.Click += okbutton_Click;
            filebutton.Click += (s, e) => ReadFile();
            grid.KeyDown += (s, e) =>
            {
                if (e.Control && e.KeyCode == Keys.V) parseTable(Clipboard.GetText());
            };
        }

        /// <summary>
        /// Читает таблицу: из буфера обмена, если там таблица из Excel, иначе из выбранного CSV-файла
        /// </summary>
        /// <returns>истина, если таблица прочитана</returns>
        internal bool parseTable()
        {
            if (Clipboard.ContainsText() && Clipboard.GetText().Contains('\t') && parseTable(Clipboard.GetText()))
                return true;
            return ReadFile();
        }

        bool ReadFile()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                Filter = "CSV files (*.csv)|*.csv|Txt files (*.txt)|*.txt|All files (*.*)|*.*",
                FilterIndex = 1,
                RestoreDirectory = true
            };
            if (openFileDialog.ShowDialog() != DialogResult.OK) return false;
            if (parseTable(File.ReadAllText(openFileDialog.FileName, Encoding.Default))) return true;
            MessageBox.Show("Таблица не прочитана: нужны строка имён столбцов и хотя бы одна строка данных");
            return false;
        }

        /// <summary>
        /// Разбирает текст таблицы: строки по переводу строки, ячейки по табуляции, ';' или ','
        /// </summary>
        /// <param name="text">текст таблицы</param>
        /// <returns>истина, если есть строка имён и хотя бы одна строка данных</returns>
        internal bool parseTable(string text)
        {
            List<string[]> rows = new List<string[]>();
            foreach (string line in text.Replace("\"", "").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (line.Trim().Length == 0) continue;
                char sep = line.Contains('\t') ? '\t' : line.Contains(';') ? ';' : ',';
                rows.Add(line.Split(sep).Select(c => c.Trim()).ToArray());
            }
            if (rows.Count < 2) return false;
            parsed = rows;
            //показ таблицы в диалоге
            DataTable view = new DataTable();
            foreach (string name in rows[0]) view.Columns.Add(name.Length == 0 || view.Columns.Contains(name) ? null : name);
            foreach (string[] row in rows.Skip(1)) view.Rows.Add(row.Take(view.Columns.Count).ToArray<object>());
            grid.DataSource = view;
            return true;
        }

        internal void okbutton_Click(object sender, EventArgs e)
        {
            if (docBox.Text.Trim().Length == 0 || tableBox.Text.Trim().Length == 0)
            {
                MessageBox.Show("Введите номер документа и имя таблицы");
                return;
            }
            docnum = docBox.Text.Trim();
            // окно базы деталей подставляет имя таблицы в свои запросы в кавычках
            tablename = tableBox.Text.Trim().Replace("'", "_");
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Готовит таблицу к записи: первым столбцом docnum с номером документа
        /// </summary>
        internal void CreateTable()
        {
            bool hasdoc = parsed[0][0].Equals("docnum", StringComparison.OrdinalIgnoreCase);
            parsed = parsed.Select((row, i) => new[] { i == 0 ? "docnum" : docnum }.Concat(hasdoc ? row.Skip(1) : row).ToArray()).ToList();
        }

        /// <returns>запрос: сколько уже есть документов с этим номером и таблиц с этим именем</returns>
        internal string IfExists()
        {
            return "select (select count(*) from detail_tables where docnum = " + Quote(docnum) +
                ") + (select count(*) from sqlite_master where name = " + Quote(tablename) + ");";
        }

        /// <returns>создание таблицы документа; текстовые столбцы docnum, mat, type, прочие - числа</returns>
        internal string GetBuild()
        {
            return "CREATE TABLE " + Quote(tablename) + " (" + string.Join(", ", parsed[0].Select((name, i) =>
                "\"" + name.Replace("\"", "\"\"") + "\"" + (IsText(i) ? " TEXT" : " REAL"))) + ");";
        }

        /// <returns>все строки таблицы, [0] - имена столбцов</returns>
        internal List<string[]> getDataList()
        {
            return new List<string[]>(parsed);
        }

        /// <returns>вставка одной строки таблицы документа</returns>
        internal string GetAdd(params string[] cells)
        {
            return "INSERT INTO " + Quote(tablename) + " VALUES (" + string.Join(", ", cells.Select((cell, i) => IsText(i) ? Quote(cell) : Value(cell))) + ");";
        }

        internal string GetNorm()
        {
            return "INSERT INTO station_type (docnum, norms) VALUES (" + Quote(docnum) + ", " + Quote(norm) + ");";
        }

        internal string GetqType()
        {
            return "INSERT INTO detail_type (docnum, prog_type) VALUES (" + Quote(docnum) + ", " + Quote(detail) + ");";
        }

        internal string AddTablename()
        {
            return "INSERT INTO detail_tables (docnum, table_name) VALUES (" + Quote(docnum) + ", " + Quote(tablename) + ");";
        }

        bool IsText(int col)
        {
            return col < parsed[0].Length && new[] { "docnum", "mat", "type" }.Contains(parsed[0][col].ToLower());
        }

        static string Quote(string val)
        {
            return "'" + (val ?? string.Empty).Replace("'", "''") + "'";
        }

        //пустая ячейка - NULL, число - с точкой, иначе строка
        static string Value(string cell)
        {
            double val;
            if (cell == null || cell.Length == 0) return "NULL";
            if (double.TryParse(cell.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out val)
                && !double.IsNaN(val) && !double.IsInfinity(val))
                return val.ToString("R", CultureInfo.InvariantCulture);
            return Quote(cell);
        }
    }
}
