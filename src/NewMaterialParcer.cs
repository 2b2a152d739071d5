/*
 * Reads a delimited text material file line by line. Labelled header rows (norm, mat, mtype,
 * temptop, tempbot, lifetime (1000h), Temp) are pulled into fields, and the remaining lines are
 * kept as data rows. parseDataFromFile picks a separator for each line, splits it and hands the
 * cells to analizedRow. analizedRow either consumes the row as a header and returns true, or
 * returns false so the row is stored. Results are read afterwards through getData, getLineData and
 * getYearsFromData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Elements
{
    internal class NewMaterialParcer
    {
        private List<string[]> parsedData;
        private List<string> lineData;
        private string path = @"D:\work\tcalc\10х9мфб.xlsx";
        private string norm;
        private string mat;
        private string mtyp;
        private int top;
        private int bot;
        /// <summary>
        /// Accumulates over every lifetime row this instance reads and is never cleared, so parsing
        /// twice appends the values again.
        /// </summary>
        private List<double> years;

        public NewMaterialParcer()
        {
        }

        private void OpenMatfileDialog()
        {
            path = string.Empty;
        }

        /// <summary>
        /// Rebuilds parsedData and lineData on each call. The two lists stay index-aligned, with
        /// the cells of entry i taken from line i.
        /// </summary>
        private void parseDataFromFile()
        {
            parsedData = new List<string[]>();
            lineData = new List<string>();
            // FileShare.ReadWrite lets the file be read while another program holds it open for
            // writing.
            FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

            using (StreamReader rd = new StreamReader(stream, Encoding.Default))
            {
                string line;
                string errormsg = null;
                while ((line = rd.ReadLine()) != null)
                {//убираем двойные кавычки
                    line = line.Replace("\"", string.Empty);
                    string[] dataRow = null;
                    if (line.Length == 0)
                    {
                        continue;
                    }
                    // Separators are tried in this order for each line: semicolon, then comma,
                    // then tab, and only then the culture list separator. A line holding both
                    // semicolons and commas is therefore split on semicolons.
                    if (line.Contains(';'))
                    {
                        dataRow = line.Split(';');
                        // The split happens before this replacement, so dataRow keeps the
                        // semicolon cells while lineData receives comma-delimited text.
                        line = line.Replace(';', ',');//заменяем точки с запятой на запятые для унификации
                    }
                    else if (line.Contains(','))
                    {
                        dataRow = line.Split(',');
                    }
                    else if (line.Contains('\t'))
                    {
                        dataRow = line.Split('\t');
                        line = line.Replace('\t', ',');//заменяем табуляции на запятые для унификации

                    }
                    else
                    {
                        // errormsg is still null on every pass here, since it is assigned only
                        // right before a throw. Any line that reaches this branch therefore ends
                        // the parse with FormatException and an emptied parsedData.
                        dataRow = line.Split(Culture.GetListSeparator().ToCharArray());//для нерегионистов
                        if (dataRow.Count() < 2)
                        {
                            string cap = ResCond.nosep;
                            errormsg = ResCond.unparcmb;
                            parsedData.Clear();
                            throw new FormatException(errormsg);
                        }
                        else if (errormsg == null)
                        {
                            string cap = ResCond.strsep + Culture.GetListSeparator() + ResCond.strsep1;
                            errormsg = ResCond.unparcmb;
                            parsedData.Clear();
                            throw new FormatException(errormsg);
                        }
                    }

                    // Header rows are consumed by analizedRow and left out of both lists.
                    if (!analizedRow(dataRow))
                    {
                        parsedData.Add(dataRow);
                        lineData.Add(line);
                    }
                }
            }
            stream.Close();
        }

        /// <summary>
        /// LINQ Contains compares whole cells, so a cell must equal the label exactly. The first
        /// non-empty cell other than the label is taken as the value.
        /// </summary>
        private bool analizedRow(string[] row)
        {
            if (row.Contains("norm"))
            {
                var values = row.Where(cell => (!cell.Equals("norm") && !cell.Equals(string.Empty)));
                if (values.Count() > 0)
                {
                    norm = values.First();
                    return true;
                }
                else throw new ArgumentNullException("Отсутствует значение норм в выбранном файле.");
            }
            if (row.Contains("mat"))
            {
                var values = row.Where(cell => (!cell.Equals("mat") && !cell.Equals(string.Empty)));
                if (values.Count() > 0)
                {
                    mat = values.First();
                    return true;
                }
                else throw new ArgumentNullException("Отсутствует название материала в выбранном файле.");
            }
            if (row.Contains("mtype"))
            {
                var values = row.Where(cell => (!cell.Equals("mtype") && !cell.Equals(string.Empty)));
                if (values.Count() > 0)
                {
                    mtyp = values.First();
                    return true;
                }
                else
                {
                    // norm must already be set by an earlier norm row; if it is null, this check
                    // and the temptop and tempbot checks throw NullReferenceException. With an en
                    // norm, an empty mtype row is not consumed and falls through to the checks
                    // below.
                    if (!norm.Contains("en"))
                    {
                        throw new ArgumentNullException("Отсутствует тип материала в выбранном файле.");
                    }
                }
            }
            if (row.Contains("temptop"))
            {
                var values = row.Where(cell => (!cell.Equals("temptop") && !cell.Equals(string.Empty)));
                if (values.Count() > 0)
                {
                    // A value that does not parse leaves top at 0, and the row still counts as
                    // consumed.
                    int.TryParse(values.First(), out top);
                    return true;
                }
                else if (!norm.Contains("en"))
                {
                    throw new ArgumentNullException("Отсутствует верхняя граница интерполяции в выбранном файле.");
                }
            }
            if (row.Contains("tempbot"))
            {
                var values = row.Where(cell => (!cell.Equals("tempbot") && !cell.Equals(string.Empty)));
                if (values.Count() > 0)
                {
                    int.TryParse(values.First(), out bot);
                    return true;
                }
                else if (!norm.Contains("en"))
                {
                    throw new ArgumentNullException("Отсутствует нижняя граница интерполяци в выбранном файле.");
                }
            }
            if (row.Contains("lifetime (1000h)"))
            {
                var values = row.Where(cell => (!cell.Equals("lifetime (1000h)") && !cell.Equals(string.Empty)));
                double dat = 0;
                if (values.Count() > 0)
                {
                    if (years == null)
                        years = new List<double>();
                    // Cells are parsed with the current culture; a cell that fails to parse is not
                    // added, and the loop goes on.
                    foreach (var line in values)
                        if (double.TryParse(line, out dat))
                        {
                            years.Add(dat);
                        }
                        else
                        {
                            new ArgumentNullException("Некорректно задан ресурс в базе.");
                        }
                }
                return true;
            }
            // The temperature header row is dropped here, so its cells reach neither list.
            if (row.Contains("Temp"))
            {
                return true;
            }
            return false;
        }

        internal List<string[]> getData()
        {
            return parsedData;
        }
        internal List<string> getLineData()
        {
            return lineData;
        }
        internal string getNormFromData()
        {
            return "какие нормы";
        }
        internal string getMatnameFromData()
        {
            return "какой материал";
        }
        internal string getMTypeFromData()
        {
            return "какой тип материала";
        }
        internal int getTopFromData()
        {
            return 0;
        }
        internal int getBottomFromData()
        {
            return 0;
        }
        /// <summary>
        /// Stays null until a lifetime row with at least one value has been read.
        /// </summary>
        internal List<double> getYearsFromData()
        {
            return years;
        }
    }
}
