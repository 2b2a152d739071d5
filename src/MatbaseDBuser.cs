/*
 * Reads and edits a SQLite material base in which a materials table maps each norm and material
 * name to a stress table and to a separate table of years. A stress table has a temp column plus
 * yearNNN columns, ultimstr and yeldstr columns, or both. getAlstress brackets the requested
 * temperature and time between stored rows and columns, interpolating linearly in temperature and
 * log-log in time; for PNAE norms it divides by the nUlSt, nYlSt and nDur constants and keeps the
 * smallest result. Other methods import and delete materials and list materials, norms and prokat
 * values. Most methods open a connection on the static basepath; addNewstress works on copypath,
 * which CopyMatbase sets.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Linq;

namespace Elements
{
    /// <summary>
    /// База данных материалов и допускаемых напряжений, класс отвечает за работу с данной базой - добавление, удаление
    /// изменение, получение характеристик из нее
    /// </summary>
    internal class MatbaseDBuser
    {
        //получить путь к базе данных материалов
        internal static string getBasepath()
        {
            // Returns the static path shared by every instance. It starts as the value built from
            // the executing assembly's location, and setBasePAth or setNewPath can replace it. It
            // is an empty string after setBasePAth could not open the chosen file.
            return basepath;
        }

        /// <summary>
        /// Every using block that opens the base reassigns this field, so all database methods on
        /// one instance share it. addRDmat and addPNAEmat run on the connection that addNewstress
        /// has just opened. Calls that overlap on one instance would replace it under each other.
        /// </summary>
        private SQLiteConnection connection;
        /// <summary>
        /// Holds the latest transaction. deleteMat, DeleteMatFromBase, addRDmat, addPNAEmat and the
        /// create/add helpers commit through this field rather than through their local using
        /// variable.
        /// </summary>
        private SQLiteTransaction tr;

        /// <summary>
        /// Divisors used only in the PNAE branch of getAlstress: the ultimstr value is divided by
        /// nUlSt, the yeldstr value by nYlSt and the time-dependent value by nDur, and the smallest
        /// quotient is returned. For example, ultimstr 450 and yeldstr 240 give 450/2.6 ≈ 173.1 and
        /// 240/1.5 = 160, so 160 unless the time term is lower.
        /// </summary>
        private const double nUlSt = 2.6;
        private const double nYlSt = 1.5;
        private const double nDur = 1.5;

        /// <summary>
        /// Target file for addNewstress. It is null until CopyMatbase has returned a path, so
        /// CopyMatbase must run first.
        /// </summary>
        private string copypath;
        /// <summary>
        /// Short English code from the latest getAlstress call: "temp out of range", "lifetime out
        /// of range", "matbase error" or "matbase out of range". getAlstress clears it only after
        /// its argument checks pass, so an early return of 0 leaves the previous call's code in
        /// place.
        /// </summary>
        public static string stressError { get; private set; }

        //путь к базе данных материалов по умолчанию - рядом с исполняемым файлом
        private static string basepath = Assembly.GetExecutingAssembly().Location.TrimEnd("TCalc.exe".ToArray()) + "dPIPE_matbase.tcm";

		//найти согласно списку замен основной материал
		internal string search_Mat_in_dPmats(string mat, string norm)
		{
            // An empty name comes back unchanged without opening the base. mat must not be null,
            // since Equals is called on it.
            if(mat.Equals(string.Empty))
            {
                return mat;
            }

            // Uses the current static basepath, so the answer depends on the base selected last by
            // setBasePAth or setNewPath.
            using (connection = new SQLiteConnection(string.Format("Data Source={0};", basepath)))
            {
                connection.Open();
                try
                {
                    string tk =string.Empty;

                    // First try: treat mat as a material's own name under the norm. The norm is
                    // upper-cased, and because both values go through LIKE, SQLite matches them
                    // case-insensitively for ASCII letters and treats % and _ as wildcards.
                    SQLiteCommand command = new SQLiteCommand("select mat from materials where norm like @norm and mat like @mat", connection);
                    command.Parameters.AddWithValue("@norm", norm.ToUpper());
                    command.Parameters.AddWithValue("@mat", mat);
                    SQLiteDataReader reader = command.ExecuteReader();
                    // If several rows match, the last one read is kept.
                    while (reader.Read())
                    {
                        tk = reader.GetString(0);
                    }
                    reader.Close();

                    // This comparison is case-sensitive, so a row found only through LIKE's case
                    // folding or wildcards does not count as a direct hit. The lookup then falls
                    // through to the mat_dP column.
                    if(tk.Equals(mat))
                    {
                        return mat;
                    }

                    //переходим к поиску в исходной матбазе
                    tk = string.Empty;

                    // Second try: treat mat as a value of the mat_dP column and translate it to
                    // that row's mat. For example, a row with mat "A" and mat_dP "B" turns input
                    // "B" into "A".
                    SQLiteCommand c1 = new SQLiteCommand("select mat from materials where norm like @norm and mat_dP like @mat", connection);
                    c1.Parameters.AddWithValue("@norm", norm.ToUpper());
                    c1.Parameters.AddWithValue("@mat", mat);
                    reader = c1.ExecuteReader();
                    while (reader.Read())
                    {
                        tk = reader.GetString(0);
                    }
                    reader.Close();

                    // A non-empty result from the mat_dP lookup is returned. Otherwise the input
                    // name is returned as it was.
                    if(!tk.Equals(string.Empty))
                    {
                        return tk;
                    }

                    return mat;
                }
                catch (Exception)
                {
                    // Any database error, such as a missing materials table or a file that is not
                    // SQLite, is swallowed and the input name is returned.
                    return mat;
                }
                finally
                {
                    connection.Close();
                }
            }
		}

        //получить значение напряжения для выбранной нормы, материала, при заданной температуре (в тч ч)
        internal double getAlstress(string norm, string mat, double temp, double year)
        {
            // A basepath that setBasePAth cleared, or a missing norm, material or temperature,
            // gives 0 without any message. A NaN year is checked later, and only for tables with
            // year columns.
            if(basepath.Equals(string.Empty))
            {
                return 0;
            }

            if (norm == null || norm.Length == 0)
            {
                return 0;
            }

            if(mat == null || mat.Length == 0)
            {
                return 0;
            }

            if(Double.IsNaN(temp))
            {
                return 0;
            }

            stressError = string.Empty;
            using (connection = new SQLiteConnection(string.Format("Data Source={0};", basepath)))
            {
                connection.Open();
                try
                {
                    // The transaction only wraps reads and is never committed. Disposing it at the
                    // end of the using block ends it.
                    using (SQLiteTransaction transaction = tr = connection.BeginTransaction())
                    {
                        // Looks up the name of the material's stress table. With several LIKE
                        // matches, the last one read is used.
                        SQLiteCommand command = new SQLiteCommand("select tablename from materials where norm like @norm and mat like @mat", connection);
                        command.Parameters.AddWithValue("@norm", norm.ToUpper());
                        command.Parameters.AddWithValue("@mat", mat);
                        SQLiteDataReader reader = command.ExecuteReader();

                        string MatTable = string.Empty;

                        // Sentinels meaning "not found yet": -1 for the years and -273 for the
                        // temperatures. tempat becomes the upper temperature bound and tempbt the
                        // lower, while yearbt becomes the upper time bound and yearat the lower.
                        double yearat = -1;
                        double yearbt = -1;

                        double tempat = -273;
                        double tempbt = -273;

                        while (reader.Read())
                        {
                            MatTable = reader.GetString(0);
                        }
                        reader.Close();

                        // A material registered without a stress table ("0" or empty) yields 0 and
                        // leaves stressError empty.
                        if(MatTable.Equals("0") || MatTable.Equals(string.Empty))
                        {
                            return 0;
                        }
                        //устанавливаем такие t1 и t2, чтобы даннок значение t находилось в промежутке t1<=t<=t2
                        SQLiteCommand ct1 = new SQLiteCommand("select temp from " + QuoteIdentifier(MatTable) +
                            " where temp>=" + temp.ToString(CultureInfo.InvariantCulture) + " order by temp", connection);
                        // Reads rows with temp at or above the request in ascending order, so the
                        // first row is the nearest upper bound. temp is printed with invariant
                        // culture so the SQL gets a dot decimal. With stored temperatures 20, 100
                        // and 150, temp 120 gives tempat 150, and temp 100 gives 100 itself.
                        SQLiteDataReader r1 = ct1.ExecuteReader();
                        while (r1.Read())
                        {
                            try
                            {
                                // Only the first row is needed, so the loop breaks after it. A
                                // value that cannot be read as a double becomes a
                                // temp-out-of-range error.
                                tempat = r1.GetDouble(0);
                                break;
                            }
                            catch
                            {
                                stressError = "temp out of range";
                                reader.Close();
                                throw new ArgumentException(ResAls.tempofrng);
                            }
                        }
                        r1.Close();
                        // Still -273 means no stored temperature is at or above the request: the
                        // temperature lies above the table's range.
                        if(tempat==-273)
                        {
                            stressError = "temp out of range";
                            throw new ArgumentException(ResAls.tempofrng);
                        }

                        SQLiteCommand ct2 = new SQLiteCommand("select temp from " + QuoteIdentifier(MatTable) +
                            " where temp<=" + temp.ToString(CultureInfo.InvariantCulture) + " order by temp", connection);
                        reader = ct2.ExecuteReader();
                        // Reads rows with temp at or below the request in ascending order. Each of
                        // them is at most temp, so the loop reads them all and keeps the last one,
                        // the nearest lower bound: 100 in the 20/100/150, temp 120 example.
                        while (reader.Read() && tempbt <= temp)
                        {
                            try
                            {
                                tempbt = reader.GetDouble(0);
                            } 
                            catch(Exception)
                            {
                                stressError = "temp out of range";
                                reader.Close();
                                reader.Close();
                                throw new ArgumentException(ResAls.tempofrng);
                            }
                        }
                        reader.Close();
                        
                        // Still -273 means the request lies below the lowest stored temperature.
                        // After both checks tempbt ≤ temp ≤ tempat, and the two bounds are equal
                        // only when temp itself is a stored row.
                        if(tempbt==-273)
                        {
                            stressError = "temp out of range";
                            throw new ArgumentException(ResAls.tempofrng);
                        }
                        //получаем наименование таблицы по годам для нее
                        SQLiteCommand yearbd = new SQLiteCommand("select yearstable from materials where norm like @norm and mat like @mat", connection);
                        yearbd.Parameters.AddWithValue("@norm", norm.ToUpper());
                        yearbd.Parameters.AddWithValue("@mat", mat);
                        reader = yearbd.ExecuteReader();
                        string YearsTable = string.Empty;
                        while (reader.Read()) { YearsTable = reader.GetString(0); break; }
                        reader.Close();

                        SQLiteCommand tableInf = new SQLiteCommand("pragma table_info ('" + MatTable + "')", connection);
                        reader = tableInf.ExecuteReader();
                        Queue<string> method = new Queue<string>();
                        bool not_years = true;
                        while (reader.Read())
                        {
                            string tableFeature = reader.GetString(1);
                            if (tableFeature.Contains("year")) not_years = false;
                        }
                        if (!not_years)
                        {
                            // A time-dependent table needs both a years table and a year value. If
                            // either is missing, the result is 0 with no error code.
                            if (YearsTable.Equals("0") || YearsTable.Equals(string.Empty))
                            {
                                return 0;
                            }

                            if (double.IsNaN(year))
                            {
                                return 0;
                            }
                            //устанавливаем такие время равное или ближайшее к данному с годами<
                            SQLiteCommand getYears = new SQLiteCommand("select year from " + QuoteIdentifier(YearsTable) + " where year>=" + year.ToString().Replace(Culture.GetNumFormatInfo().NumberDecimalSeparator, "."), connection);
                            string getyear1 = getYears.CommandText.ToString();
                            reader = getYears.ExecuteReader();
                            while (reader.Read())
                            {
                                yearbt = reader.GetDouble(0);
                                break;
                            }
                            reader.Close();
                            // No stored year at or above the request: the lifetime exceeds the
                            // stored range.
                            if(yearbt==-1)
                            {
                                stressError = "lifetime out of range";
                                throw new ArgumentException(ResAls.yearofrng);
                            }

                            // Lower time bound: the loop keeps the last year at or below the
                            // request. Years 10, 20, 30 and year 15 give yearat 10 and yearbt 20.
                            // A stored year gives yearat = yearbt = year.
                            SQLiteCommand getYears2 = new SQLiteCommand("select year from " + QuoteIdentifier(YearsTable) + " where year<=" + year.ToString().Replace(Culture.GetNumFormatInfo().NumberDecimalSeparator, "."), connection);
                            reader = getYears2.ExecuteReader();
                            while (reader.Read())
                            {

                                yearat = reader.GetDouble(0);
                            }
                            reader.Close();
                            // No stored year at or below the request: the lifetime is below the
                            // stored range. Tables without year columns skip this block, so both
                            // bounds stay -1.
                            if (yearat==-1)
                            {
                                stressError = "lifetime out of range";
                                throw new ArgumentException(ResAls.yearofrng);
                            }
                        }

                        // Norms other than PNAE and PNAE2021, compared case-insensitively, store
                        // stress directly per temperature and time in yearNNN columns.
                        if (!norm.Equals("PNAE", StringComparison.OrdinalIgnoreCase) && !norm.Equals("PNAE2021", StringComparison.OrdinalIgnoreCase))
                        {
                            //получаем 4 числа
                            SQLiteCommand getAllYearsCom = new SQLiteCommand("select year" + yearbt.ToString().
                                Replace(Culture.GetNumFormatInfo().NumberDecimalSeparator, string.Empty) +
                                ((yearbt == yearat) ? " from " :
                                ",year" + yearat.ToString().
                                Replace(Culture.GetNumFormatInfo().NumberDecimalSeparator, string.Empty) + " from ") +
                                QuoteIdentifier(MatTable) + " where temp=" + tempat.ToString(CultureInfo.InvariantCulture), connection);
                            string getAllYearsComString = getAllYearsCom.CommandText;

                            // From the row at the upper temperature tempat, the query reads the
                            // yearbt column and, when the bounds differ, the yearat column too.
                            // Each column name is "year" plus the number with the current Culture
                            // decimal separator removed, as createMatTable builds it: 100000
                            // becomes year100000 and 2.5 becomes year25.
                            reader = getAllYearsCom.ExecuteReader();
                            // The yearbt value is pushed first and the yearat value second, so
                            // popping returns the yearat value first.
                            Stack<double> valuesFromQueryFirstRow = new Stack<double>();
                            try
                            {
                                while (reader.Read())
                                {
                                    valuesFromQueryFirstRow.Push(reader.GetDouble(0));
                                    if (yearbt != yearat)
                                    {
                                        valuesFromQueryFirstRow.Push(reader.GetDouble(1));
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                // A read error only records the code. The stack may then hold
                                // fewer values, and the checks below leave rt at 0.
                                stressError = "matbase error";
                            }
                            finally
                            {
                                reader.Close();
                            }

                            double a1 = 0;
                            double a2 = 0;
                            double a3 = 0;
                            double a4 = 0;

                            double rt = 0;
                            double rtgn = 0;
                            try
                            {
                                // A single value means yearat and yearbt coincide, so it is used
                                // as is. Zero rows leave rt at 0.
                                if (valuesFromQueryFirstRow.Count == 1)
                                {
                                    a1 = valuesFromQueryFirstRow.Pop();
                                    rt = a1;
                                }
                            }
                            catch (Exception)
                            {
                                stressError = "lifetime out of range";
                                throw new ArgumentException(ResAls.ytempnoals);
                            }

                            // Two values with a year strictly between the bounds are interpolated
                            // in log10 of time and log10 of stress. With yearat 10, yearbt 100 and
                            // year 31.62, x1 = 0.5; 200 at yearat and 100 at yearbt give
                            // 10^(0.5·(2 − 2.301) + 2.301) ≈ 141, the geometric mean. Equal values
                            // skip the logarithms.
                            if (Math.Round(year, 3) != Math.Round(yearat, 3) && valuesFromQueryFirstRow.Count == 2)
                            {
                                try
                                {
                                    a1 = valuesFromQueryFirstRow.Pop();
                                    a2 = valuesFromQueryFirstRow.Pop();

                                    if (a1 == a2)
                                    {
                                        rt = a1;
                                    }
                                    else
                                    {
                                        double x1 = (Math.Log10(year) - Math.Log10(yearat)) / (Math.Log10(yearbt) - Math.Log10(yearat));
                                        rt = Math.Pow(10, (x1 * (Math.Log10(a2) - Math.Log10(a1)) + Math.Log10(a1)));
                                    }
                                }
                                catch (Exception)
                                {
                                    stressError = "lifetime out of range";
                                    throw new ArgumentException(ResAls.ytempnoals);
                                }
                            }

                            // An exact temperature match needs no second row. tempat equals temp
                            // only when temp is stored, and then tempbt equals it too.
                            if (tempat == temp)
                            {
                                return rt;
                            }


                            // Same column selection as above, now on the row at the lower
                            // temperature tempbt.
                            SQLiteCommand getAllYearsCom2 = new SQLiteCommand("select year" + yearbt.ToString().Replace(Culture.GetNumFormatInfo().NumberDecimalSeparator, string.Empty) +
                                ((yearbt == yearat) ? " from " :
                                ",year" + yearat.ToString().Replace(Culture.GetNumFormatInfo().NumberDecimalSeparator, string.Empty) + " from ") +
                                QuoteIdentifier(MatTable) + " where temp=" + tempbt.ToString(CultureInfo.InvariantCulture), connection);

                            reader = getAllYearsCom2.ExecuteReader();
                            // Same push order as for the upper row: the yearbt value first, the
                            // yearat value on top.
                            Stack<double> valuesFromQuerySecondRow = new Stack<double>();
                            while (reader.Read())
                            {
                                valuesFromQuerySecondRow.Push(reader.GetDouble(0));
                                if (yearbt != yearat)
                                {
                                    valuesFromQuerySecondRow.Push(reader.GetDouble(1));
                                }
                            }
                            try
                            {
                                // As for the upper row, a single value is taken directly as rtgn.
                                if (valuesFromQuerySecondRow.Count == 1)
                                {
                                    a3 = valuesFromQuerySecondRow.Pop();
                                    rtgn = a3;
                                }
                            }
                            catch (Exception)
                            {
                                stressError = "lifetime out of range";
                                throw new ArgumentException(ResAls.ytempnoals);
                            }

                            // Pops a2 = value at yearat and a3 = value at yearbt. The same log-log
                            // interpolation then gives rtgn at the lower temperature.
                            if (Math.Round(year, 3) != Math.Round(yearat, 3) && valuesFromQuerySecondRow.Count == 2)
                            {
                                try
                                {
                                    a2 = valuesFromQuerySecondRow.Pop();
                                    a3 = valuesFromQuerySecondRow.Pop();

                                    if (a2 == a3)
                                    {
                                        rtgn = a3;
                                    }
                                    else
                                    {
                                        double x1 = (Math.Log10(year) - Math.Log10(yearat)) / (Math.Log10(yearbt) - Math.Log10(yearat));
                                        rtgn = Math.Pow(10, (x1 * (Math.Log10(a3) - Math.Log10(a2)) + Math.Log10(a2)));
                                    }
                                }
                                catch (Exception)
                                {
                                    stressError = "lifetime out of range";
                                    throw new ArgumentException(ResAls.ytempnoals);
                                }
                            }

                            // Linear interpolation in temperature between rtgn at tempbt and rt at
                            // tempat. Equal bounds returned above, so tempat > tempbt here.
                            // Example: 200 at 100, 180 at 150 and temp 120 give 20·(−20)/50 + 200
                            // = 192.
                            return (temp - tempbt) * (rt - rtgn) / (tempat - tempbt) + rtgn;
                        }
                        else
                        {
                            // PNAE branch: the stress table has ultimstr and yeldstr columns and,
                            // optionally, yearNNN columns with time-dependent values.
                            double a1 = 0;
                            double a2 = 0;
                            double a3 = 0;
                            double a4 = 0;

                            Stack<double> c = new Stack<double>();

                            // Reads ultimstr into RtGn and yeldstr into Rt from the
                            // upper-temperature row. With several rows at that temperature, the
                            // last one wins.
                            SQLiteCommand getAllYearsCom11 = new SQLiteCommand("select ultimstr, yeldstr from " + QuoteIdentifier(MatTable) +
                                " where temp=" + tempat.ToString(CultureInfo.InvariantCulture), connection);

                            reader = getAllYearsCom11.ExecuteReader();
                            double RtGn = 0;
                            double Rt = 0;
                            try
                            {
                                while (reader.Read())
                                {
                                    RtGn = reader.GetDouble(0);
                                    Rt = reader.GetDouble(1);
                                }
                            }
                            catch (Exception)
                            {
                                stressError = "matbase error";
                                // An unreadable value goes to the ArgumentException handler below
                                // with the ResAls.nodur_noyeld message.
                                throw new ArgumentException(ResAls.nodur_noyeld);
                            }
                            finally
                            {
                                reader.Close();
                            }

                            // At a stored temperature the upper row is the answer: a1 takes the
                            // yeldstr value and a2 the ultimstr value.
                            if (tempat == temp)
                            {
                                a1 = Rt;
                                a2 = RtGn;
                            }
                            else
                            {
                                // Otherwise the lower-temperature row supplies rgn1 (ultimstr) and
                                // rt1 (yeldstr) for the interpolation.
                                SQLiteCommand getAllYearsCom1 = new SQLiteCommand("select ultimstr, yeldstr from " + QuoteIdentifier(MatTable) +
                                " where temp=" + tempbt.ToString(CultureInfo.InvariantCulture), connection);

                                reader = getAllYearsCom1.ExecuteReader();
                                double rgn1 = 0;
                                double rt1 = 0;

                                try
                                {
                                    while (reader.Read())
                                    {
                                        rgn1 = reader.GetDouble(0);
                                        rt1 = reader.GetDouble(1);
                                    }
                                }
                                catch (Exception )
                                {
                                    stressError = "matbase error";
                                    // A read failure on this row returns 0 directly with only the
                                    // error code set, so no message box appears.
                                    return 0;
                                }
                                finally
                                {
                                    reader.Close();
                                }

                                // Both columns are interpolated linearly in temperature. For
                                // example, yeldstr 260 at 100 and 240 at 150 give a1 = 20/50·(240
                                // − 260) + 260 = 252 at temp 120.
                                a1 = (temp - tempbt) / (tempat - tempbt) * (Rt - rt1) + rt1;
                                a2 = (temp - tempbt) * (RtGn - rgn1) / (tempat - tempbt) + rgn1;
                            }
                            //a1 - предел текучести
                            //a2 - врем сопротивл
                            //Предел длительной прочности при расчетной температуре и расчетном эквивалентном времени работы по интерполяционной формуле
                            if (not_years)
                            {
                                // Without year columns only the two short-term limits count:
                                // ultimstr 450 and yeldstr 252 give min(450/2.6 ≈ 173.1, 252/1.5 =
                                // 168) = 168.
                                return Math.Min(a2 / nUlSt, a1 / nYlSt);
                            }
                            double a11 = 0;
                            double a22 = 0;
                            // Reads the time-dependent values at the lower temperature tempbt,
                            // with the yearat column first and the yearbt column second. This is
                            // the reverse of the order used in the other branch.
                            SQLiteCommand getStrCom2 = new SQLiteCommand("select year" + yearat.ToString().
                                Replace(Culture.GetNumFormatInfo().NumberDecimalSeparator, string.Empty) +
                                ((yearbt == yearat) ? " from " :
                                ",year" + yearbt.ToString().
                                Replace(Culture.GetNumFormatInfo().NumberDecimalSeparator, string.Empty) + " from ") +
                                QuoteIdentifier(MatTable) + " where temp=" + tempbt.ToString(CultureInfo.InvariantCulture), connection);
                            reader = getStrCom2.ExecuteReader();
                            try
                            {
                                double tk1_1 = 0;
                                double tk2__1 = 0;
                                while (reader.Read())
                                {
                                    object y_1 = reader.GetValue(0);
                                    // Values pass through text and double.TryParse with the
                                    // current culture, so a NULL or unparsable cell becomes 0.
                                    // With a single column, the same value serves as both ends.
                                    double.TryParse(y_1.ToString(), out tk1_1);
                                    tk2__1 = tk1_1;

                                    if (yearbt != yearat)
                                    {
                                        y_1 = reader.GetValue(1);
                                        double.TryParse(y_1.ToString(), out tk2__1);
                                    }
                                }
                                // A non-positive value means no time-dependent limit, so only the
                                // short-term limits are returned. This covers the -1 that the
                                // imports store for empty or zero cells and the 0 from a failed
                                // parse.
                                if (tk1_1 <= 0 || tk2__1 <= 0)
                                {
                                    reader.Close();
                                    return Math.Min(a2 / nUlSt, a1 / nYlSt);
                                }
                                double x4 = (Math.Log10(year) - Math.Log10(yearat)) /
                                    (Math.Log10(yearbt) - Math.Log10(yearat));
                                // At a stored year the yearat value is taken as is; yearat = year
                                // also implies yearbt = year, which avoids the 0/0 that x4 would
                                // be. Otherwise log-log interpolation is used: 160 at 10 and 120
                                // at 100 with year 31.62 give about 138.6.
                                a11 = year == yearat ? tk1_1 :
                                    Math.Pow(10, (x4 * (Math.Log10(tk2__1) - Math.Log10(tk1_1)) + Math.Log10(tk1_1)));
                            }
                            catch (Exception)
                            {
                                // An error while reading or computing falls back to the short-term
                                // limits instead of failing.
                                return Math.Min(a2 / nUlSt, a1 / nYlSt);
                            }
                            finally
                            {
                                reader.Close();
                            }
                            //a11 - на нижней граничной температуре, a22 - на верхней
                            if (temp != tempbt)
                            {
                                // Needed only when temp lies strictly between stored temperatures.
                                // At a stored temperature a22 stays 0 and the final formula takes
                                // a11 instead.
                                SQLiteCommand getStrCom1 = new SQLiteCommand("select year" + yearat.ToString().
                                    Replace(Culture.GetNumFormatInfo().NumberDecimalSeparator, string.Empty) +
                                    ((yearbt == yearat) ? " from " :
                                    ",year" + yearbt.ToString().Replace(
                                    Culture.GetNumFormatInfo().NumberDecimalSeparator, string.Empty) +
                                    " from ") +
                                    QuoteIdentifier(MatTable) + " where temp=" + tempat.ToString(CultureInfo.InvariantCulture), connection);
                                reader = getStrCom1.ExecuteReader();
                                try
                                {
                                    double tk1 = 0;
                                    double tk2_ = 0;
                                    while (reader.Read())
                                    {
                                        object y = reader.GetValue(0);
                                        double.TryParse(y.ToString(), out tk1);
                                        tk2_ = tk1;

                                        if (yearbt != yearat)
                                        {
                                            y = reader.GetValue(1);
                                            double.TryParse(y.ToString(), out tk2_);
                                        }
                                    }
                                    if (tk1 <= 0 || tk2_ <= 0)
                                    {
                                        reader.Close();
                                        return Math.Min(a2 / nUlSt, a1 / nYlSt);
                                    }
                                    double x4 = (Math.Log10(year) - Math.Log10(yearat)) / (Math.Log10(yearbt) - Math.Log10(yearat));
                                    // Same interpolation at tempat. The year == yearbt shortcut
                                    // arises only when yearat = yearbt as well, so tk1 and tk2_
                                    // then hold the same column.
                                    a22 = year == yearbt ? tk1 :
                                        Math.Pow(10, (x4 * (Math.Log10(tk2_) - Math.Log10(tk1)) + Math.Log10(tk1)));
                                }
                                catch (Exception)
                                {
                                    return Math.Min(a2 / nUlSt, a1 / nYlSt);
                                }
                                finally
                                {
                                    reader.Close();
                                }
                            }
                            // Interpolates the time-dependent limit linearly in temperature; the
                            // result is then the minimum of a2/nUlSt, a1/nYlSt and a3/nDur. With
                            // a11 138.6 at 100, a22 110 at 150 and temp 120, a3 = −28.6·20/50 +
                            // 138.6 ≈ 127.2, and 127.2/1.5 ≈ 84.8 beats 168.
                            a3 = temp == tempat ? a11 : (a22 - a11) * (temp - tempbt) / (tempat - tempbt) + a11;
                            //Значения допускаемых напряжений = min
                            return Math.Min(Math.Min(a2 / nUlSt, a1 / nYlSt), a3 / nDur);
                        }


                    }
                }
                catch (ArgumentException ex)
                {
                    // Range and data errors all end here. The generic code is used only if no
                    // specific one was set, and the method returns 0 either way.
                    if(stressError.Equals(string.Empty))
                    {
                        stressError = "matbase out of range";
                    }

                    // Only the first such error since the last stopFirstErrorControl shows a
                    // message, and none appears under QuickLoad. Later errors stay silent until
                    // the flag is cleared.
                    if (!isFirstError())
                    {
                        MesgShowOnlySlow(ex.Message);
                        firstErrorGot();
                        return 0;
                    }
                    return 0;
                }
                catch (Exception e)
                {
                    // Any other failure is a generic database error. A message is shown only once,
                    // and only when the exception text contains "sql" in any letter case.
                    stressError = "matbase error";

                    if (!isFirstError() && e.Message.ToLower().Contains("sql"))
                    {
                        MesgShowOnlySlow("Не удается получить данные из базы.");
                        firstErrorGot();
                    }
                    return 0;
                }
                finally
                {
                    // The connection field keeps referring to this disposed connection until the
                    // next method opens a new one.
                    connection.Close();
                    connection.Dispose();
                }
            }
        }

        internal void deleteMat(string norm, string mat)
        {
            // Under QuickLoad the confirmation is skipped and deletion proceeds. Cancel on the
            // dialog leaves the base untouched.
            DialogResult dialogResult = AbstrElement.QuickLoad ? DialogResult.OK : MessageBox.Show("Вы хотите удалить материал " + mat + "?", "", MessageBoxButtons.OKCancel);
            if (dialogResult == DialogResult.Cancel)
            {
                return;
            }

            using (connection = new SQLiteConnection(string.Format("Data Source={0};", basepath)))
            {
                connection.Open();
                try
                {
                    using (SQLiteTransaction transaction = tr = connection.BeginTransaction())
                    {
                        // Reads the stress and years table names. With several LIKE matches the
                        // last row decides which tables are dropped, while the delete below
                        // removes every matching materials row.
                        SQLiteCommand command = new SQLiteCommand("select tablename, yearstable from materials where norm like @norm and mat like @mat", connection);
                        command.Parameters.AddWithValue("@norm", norm.ToString().ToUpper());
                        command.Parameters.AddWithValue("@mat", mat);
                        SQLiteDataReader reader = command.ExecuteReader();

                        string table = string.Empty;
                        string tableyears = string.Empty;
                        while (reader.Read())
                        {
                            table = reader.GetString(0);
                            tableyears = reader.GetString(1);
                        }

                        // Drops the stress table unless the row says there is none ("0" or empty).
                        if (!table.Equals(string.Empty) && !table.Equals("0"))
                        {
                            SQLiteCommand del = new SQLiteCommand("drop table \"" + table + "\"", connection);
                            del.ExecuteNonQuery();
                        }

                        // Years tables named in this list are kept when their material is deleted.
                        // Any other years table is dropped with it.
                        if (!tableyears.Equals(string.Empty) && !tableyears.Equals("0") &&
                            !tableyears.Equals("pnae08h18n10tyears") &&
                            !tableyears.Equals("pnae08h18n10tyears") &&
                            !tableyears.Equals("rd15gsyears") &&
                            !tableyears.Equals("rd20years"))
                        {
                            SQLiteCommand del = new SQLiteCommand("drop table \"" + tableyears + "\"", connection);
                            del.ExecuteNonQuery();
                        }

                        // The delete uses the same LIKE conditions. Its reader is drained only to
                        // run the statement.
                        SQLiteCommand delete = new SQLiteCommand("delete from materials where norm like @norm and mat like @mat", connection);
                        delete.Parameters.AddWithValue("@norm", norm.ToString().ToUpper());
                        delete.Parameters.AddWithValue("@mat", mat);
                        SQLiteDataReader r = delete.ExecuteReader();
                        while (r.Read())
                        {
                        }

                        // The success message appears before Commit. A failure anywhere above
                        // skips Commit, and disposing the uncommitted transaction rolls back the
                        // drops and the delete.
                        MesgShowOnlySlow("Материал " + mat + " удален");
                        tr.Commit();
                    }
                }
                catch (Exception e)
                {
                    // Errors are shown as a message (unless QuickLoad is set) and are not
                    // rethrown.
                    MesgShowOnlySlow(e.Message);
                }
                finally
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
        }

        /// <summary>
        /// Imports a material from a DataTable into the copy chosen in CopyMatbase. The helper is
        /// chosen by norm.
        /// </summary>
        internal void addNewstress(Queue<string> namesqueue, DataTable stress, Norms norm)
        {
            // Opens copypath, not basepath, so new materials land in the file returned by
            // CopyMatbase.
            using (connection = new SQLiteConnection(string.Format("Data Source={0};", copypath)))
            {
                connection.Open();
                try
                {
                    // rd tables have year columns only; pnae and pnae2021 tables have ultimstr and
                    // yeldstr plus optional year columns. en, enb and any other norm add nothing.
                    if (norm.Equals(Norms.rd))
                    {
                        addRDmat(namesqueue, stress, norm);
                    }
                    else if (norm.Equals(Norms.pnae) || norm.Equals(Norms.pnae2021))
                    {
                        addPNAEmat(namesqueue, stress, norm);
                    }
                    else if (norm.Equals(Norms.en) || norm.Equals(Norms.enb))
                    {
                    }
                }
                catch (Exception e)
                {
                    // Helper errors, including the already-exists check, are reported as a message
                    // and not rethrown. The helper's using block has already rolled back its
                    // transaction.
                    MesgShowOnlySlow(e.Message);
                }
                finally
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
        }

        private void addRDmat(Queue<string> namesqueue, DataTable stress, Norms norm)
        {
            // Runs on the connection that addNewstress opened. namesqueue must hold seven strings
            // in this order: the new table name, then norm, mat, bottom, top, mtype and mat_dP for
            // the materials row.
            using (tr = connection.BeginTransaction())
            {
                string first = namesqueue.Dequeue();
                string command = "select mat from materials where norm like " + norm.ToString().ToUpper() + " and mat like \"" + first + "\"";
                // Rejects the import if the norm already has a material whose name matches the
                // first queue item. The norm enters the SQL as a quoted literal, the name as a
                // parameter.
                SQLiteCommand com = new SQLiteCommand("select mat from materials where norm like \"" + norm.ToString().ToUpper() + "\" and mat like @mat", connection);
                com.Parameters.AddWithValue("@mat", first);
                SQLiteDataReader reader = com.ExecuteReader();
                // Any row is a duplicate. The exception leaves the using block without Commit, so
                // nothing is written.
                while (reader.Read())
                {
                    if (reader.GetString(0) != null)
                    {

                    }
                    reader.Close();
                    throw new ArgumentException("Таблица " + first + "уже существует");
                }

                // The stress table name is the lower-cased norm plus the first queue item: norm rd
                // and "abc" give "rdabc". The years table takes that name plus "years".
                first = norm.ToString().ToLower() + first;

                string FIRST = string.Empty;
                string SECOND = string.Empty;
                string MIDDLE = string.Empty;

                Queue<string> units = new Queue<string>();
                // Column 0 of the DataTable is the temperature. Every further header is a time
                // value that becomes a column "year" + header with its first comma removed, e.g.
                // "2,5" → year25 and "100000" → year100000. getAlstress rebuilds the same form
                // from the years table.
                for (int i = 1; i < stress.Columns.Count; i++)
                {
                    SECOND += ", " + QuoteIdentifier("year" + (stress.Columns[i].ColumnName.Contains(",") ? stress.Columns[i].ColumnName.Remove(stress.Columns[i].ColumnName.IndexOf(','), 1) : stress.Columns[i].ColumnName));
                    FIRST += ", " + QuoteIdentifier("year" + (stress.Columns[i].ColumnName.Contains(",") ? stress.Columns[i].ColumnName.Remove(stress.Columns[i].ColumnName.IndexOf(','), 1) : stress.Columns[i].ColumnName)) + " INTEGER not null ";
                    units.Enqueue(stress.Columns[i].ColumnName.Contains(",") ? stress.Columns[i].ColumnName.Remove(stress.Columns[i].ColumnName.IndexOf(','), 1) : stress.Columns[i].ColumnName);
                    MIDDLE += ",@" + (stress.Columns[i].ColumnName.Contains(",") ? stress.Columns[i].ColumnName.Remove(stress.Columns[i].ColumnName.IndexOf(','), 1) : stress.Columns[i].ColumnName);
                }


                SQLiteDataAdapter adapter = new SQLiteDataAdapter();
                // Creates the stress table with temp plus one INTEGER column per time header.
                SQLiteCommand createtable = new SQLiteCommand("create table " + QuoteIdentifier(first) + " (temp INTEGER not null " + FIRST + ")", connection);
                createtable.ExecuteNonQuery();

                string query = "INSERT INTO " + first + " (temp" + SECOND + ") VALUES (@temp" + MIDDLE + ")";

                // Each DataRow becomes one INSERT with parameters @v0, @v1, … in column order. Its
                // cell count must therefore match temp plus the year columns.
                foreach (DataRow row in stress.Rows)
                {
                    string STR = string.Empty;
                    SQLiteCommand cmd1 = new SQLiteCommand(string.Empty, connection);
                    int k = 0;

                    foreach (object ob in row.ItemArray)
                    {
                        STR += "@v" + k.ToString() + ",";
                        // An empty or zero cell is stored as -1, which getStressTableForMat shows
                        // as blank; other cells have their decimal commas turned into dots.
                        // double.Parse uses the current culture, so a cell it cannot parse throws
                        // and rolls back the whole import.
                        cmd1.Parameters.AddWithValue("@v" + k.ToString(), (ob.ToString().Length == 0 || double.Parse(ob.ToString()) == 0) ? "-1" : ob.ToString().Replace(',', '.'));
                        k++;
                    }
                    cmd1.CommandText = "INSERT INTO " + QuoteIdentifier(first) + " (temp" + SECOND +
                        ") VALUES (" + STR.TrimEnd(',') + ")";
                    cmd1.ExecuteNonQuery();
                }

                // Counts the stored rows and reports the number, or a failure message when the
                // table is empty.
                SQLiteCommand comand = new SQLiteCommand("select count(*) from  " + QuoteIdentifier(first), connection);
                SQLiteDataReader read = comand.ExecuteReader();
                while (read.Read())
                {
                    int stared = read.GetInt16(0);
                    if (stared > 0) MesgShowOnlySlow(stared.ToString() + " строк добавлено");
                    else MesgShowOnlySlow("не удалось добавить данные");
                }
                read.Close();

                // The years table gets one row per time header, in header order, parsed as a
                // number under invariant culture after commas become dots. Headers should come in
                // ascending order, because getAlstress takes the first year at or above a request
                // in stored order.
                SQLiteCommand createtable1 = new SQLiteCommand("create table " + QuoteIdentifier(first + "years") + " (year INTEGER not null)", connection);
                createtable1.ExecuteNonQuery();

                for (int i = 1; i < stress.Columns.Count; i++)
                {
                    SQLiteCommand cmd1 = new SQLiteCommand("INSERT INTO " + QuoteIdentifier(first + "years") + " (year) VALUES (@year)", connection);
                    cmd1.Parameters.AddWithValue("@year", double.Parse(stress.Columns[i].ColumnName.Replace(',', '.'), CultureInfo.InvariantCulture));
                    cmd1.ExecuteNonQuery();
                }

                // Registers the material with both table names. prokat is set to the literal
                // written in the statement.
                SQLiteCommand writeif = new SQLiteCommand("INSERT INTO materials (norm,mat,bottom,top,mtype,tablename,yearstable,mat_dP, prokat) VALUES (@norm,@mat,@bottom,@top,@mtype,@tablename,@yearstable,@matdp, \"труба\")", connection);
                // The remaining six queue items are consumed in this order. bottom and top go
                // through int.Parse, so non-integer text throws and rolls back everything above.
                writeif.Parameters.AddWithValue("@norm", namesqueue.Dequeue());
                writeif.Parameters.AddWithValue("@mat", namesqueue.Dequeue());
                writeif.Parameters.AddWithValue("@bottom", int.Parse(namesqueue.Dequeue()).ToString());
                writeif.Parameters.AddWithValue("@top", int.Parse(namesqueue.Dequeue()).ToString());
                writeif.Parameters.AddWithValue("@mtype", namesqueue.Dequeue());
                writeif.Parameters.AddWithValue("@tablename", first);
                writeif.Parameters.AddWithValue("@yearstable", first + "years");
                writeif.Parameters.AddWithValue("@matdp", namesqueue.Dequeue());
                writeif.ExecuteNonQuery();
                // Commit makes the new tables and the materials row visible together.
                tr.Commit();
            }
        }

        /// <summary>
        /// Same flow and the same seven-item queue as addRDmat. The stress table has ultimstr and
        /// yeldstr columns before any year columns.
        /// </summary>
        private void addPNAEmat(Queue<string> namesqueue, DataTable stress, Norms norm)
        {
            using (tr = connection.BeginTransaction())
            {
                string first = namesqueue.Dequeue();
                string command = "select mat from materials where norm like " + norm.ToString().ToUpper() + " and mat like \"" + first + "\"";
                SQLiteCommand com = new SQLiteCommand("select mat from materials where norm like \"" +
                    norm.ToString().ToUpper() + "\" and mat like @mat", connection);
                com.Parameters.AddWithValue("@mat", first);
                SQLiteDataReader reader = com.ExecuteReader();
                while (reader.Read())
                {
                    if (reader.GetString(0) != null)
                    {

                    }
                    reader.Close();
                    throw new ArgumentException("Таблица " + first + "уже существует");
                }

                first = norm.ToString().ToLower() + first;

                string FIRST = string.Empty;
                string SECOND = string.Empty;

                Queue<string> units = new Queue<string>();
                // Column 1 of the DataTable becomes ultimstr and column 2 yeldstr. Columns 3
                // onward become REAL year columns named as in addRDmat. getAlstress's PNAE branch
                // reads ultimstr into a2 and yeldstr into a1.
                for (int i = 1; i < stress.Columns.Count; i++)
                {
                    if (i == 1)
                    {
                        SECOND += ", ultimstr";
                        FIRST += ", ultimstr INTEGER not null ";
                        units.Enqueue(stress.Columns[i].ColumnName);
                    }
                    else if (i == 2)
                    {
                        SECOND += ", yeldstr";
                        FIRST += ", yeldstr INTEGER not null ";
                        units.Enqueue(stress.Columns[i].ColumnName);
                    }
                    else
                    {
                        SECOND += ", " + QuoteIdentifier("year" + (stress.Columns[i].ColumnName.Contains(",") ? stress.Columns[i].ColumnName.Remove(stress.Columns[i].ColumnName.IndexOf(','), 1) : stress.Columns[i].ColumnName));
                        FIRST += ", " + QuoteIdentifier("year" + (stress.Columns[i].ColumnName.Contains(",") ? stress.Columns[i].ColumnName.Remove(stress.Columns[i].ColumnName.IndexOf(','), 1) : stress.Columns[i].ColumnName)) + " REAL not null ";
                        units.Enqueue(stress.Columns[i].ColumnName.Contains(",") ? stress.Columns[i].ColumnName.Remove(stress.Columns[i].ColumnName.IndexOf(','), 1) : stress.Columns[i].ColumnName);
                    }
                }

                SQLiteDataAdapter adapter = new SQLiteDataAdapter();
                // Creates temp plus the columns built above. The row inserts below apply the same
                // -1 rule for empty or zero cells as addRDmat.
                SQLiteCommand createtable = new SQLiteCommand("create table " + QuoteIdentifier(first) + " (temp INTEGER not null " + FIRST + ")", connection);
                createtable.ExecuteNonQuery();

                foreach (DataRow row in stress.Rows)
                {
                    string STR = string.Empty;
                    SQLiteCommand cmd1 = new SQLiteCommand(string.Empty, connection);
                    int k = 0;

                    foreach (object ob in row.ItemArray)
                    {
                        STR += "@v" + k.ToString() + ",";
                        cmd1.Parameters.AddWithValue("@v" + k.ToString(), (ob.ToString().Length == 0 || double.Parse(ob.ToString()) == 0) ? "-1" : ob.ToString().Replace(',', '.'));
                        k++;
                    }
                    cmd1.CommandText = "INSERT INTO " + QuoteIdentifier(first) + " (temp" + SECOND +
                        ") VALUES (" + STR.TrimEnd(',') + ")";
                    cmd1.ExecuteNonQuery();
                }

                SQLiteCommand comand = new SQLiteCommand("select count(*) from  " + QuoteIdentifier(first), connection);
                SQLiteDataReader read = comand.ExecuteReader();
                while (read.Read())
                {
                    int stared = read.GetInt16(0);
                    if (stared > 0) MesgShowOnlySlow(stared.ToString() + " строк добавлено");
                    else MesgShowOnlySlow("не удалось добавить данные");
                }
                read.Close();

                // The years table is created only when a fourth column exists whose header
                // contains a 0, 1 or 3 digit.
                if (stress.Columns.Count > 3 && (stress.Columns[3].ColumnName.Contains("0") || stress.Columns[3].ColumnName.Contains("1") || stress.Columns[3].ColumnName.Contains("3")))
                {
                    SQLiteCommand createtable1 = new SQLiteCommand("create table " + QuoteIdentifier(first + "years") + " (year INTEGER not null)", connection);
                    createtable1.ExecuteNonQuery();
                }

                // Year values come from header 3 onward, parsed the same way as in addRDmat.
                for (int i = 3; i < stress.Columns.Count; i++)
                {
                    SQLiteCommand cmd1 = new SQLiteCommand("INSERT INTO " + QuoteIdentifier(first + "years") + " (year) VALUES (@year)", connection);
                    cmd1.Parameters.AddWithValue("@year", double.Parse(stress.Columns[i].ColumnName.Replace(',', '.'), CultureInfo.InvariantCulture));
                    cmd1.ExecuteNonQuery();
                }

                SQLiteCommand writeif = new SQLiteCommand("INSERT INTO materials (norm,mat,bottom,top,mtype,tablename,yearstable,mat_dP, prokat) VALUES (@norm,@mat,@bottom,@top,@mtype,@tablename,@yearstable,@matdp, \"труба\")", connection);
                writeif.Parameters.AddWithValue("@norm", namesqueue.Dequeue());
                writeif.Parameters.AddWithValue("@mat", namesqueue.Dequeue());
                writeif.Parameters.AddWithValue("@bottom", int.Parse(namesqueue.Dequeue()).ToString());
                writeif.Parameters.AddWithValue("@top", int.Parse(namesqueue.Dequeue()).ToString());
                writeif.Parameters.AddWithValue("@mtype", namesqueue.Dequeue());
                writeif.Parameters.AddWithValue("@tablename", first);
                // Without year columns the material is registered with yearstable "0". deleteMat
                // then drops no years table for it.
                writeif.Parameters.AddWithValue("@yearstable", (stress.Columns.Count > 3) ? (first + "years") : "0");
                writeif.Parameters.AddWithValue("@matdp", namesqueue.Dequeue());
                writeif.ExecuteNonQuery();
                tr.Commit();
            }
        }

        //заключить имя таблицы или столбца в кавычки для SQL
        private static string QuoteIdentifier(string name)
        {
            // Wraps a name in double quotes and doubles any quote inside it, so ab"c becomes
            // "ab""c" and is read as one identifier.
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        internal string CopyMatbase()
        {
            // Asks for a target file, offering my_matbase.tcm by default, without an overwrite
            // prompt.
            SaveFileDialog svDialog = new SaveFileDialog();
            svDialog.AddExtension = true;
            svDialog.Filter = "*.tcm | *.*";

            string fname = "my_matbase.tcm";
            svDialog.FileName = fname;
            svDialog.OverwritePrompt = false;
            svDialog.RestoreDirectory = true;
            svDialog.Title = ResGrid.copytcm;

            DialogResult result = svDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                fname = svDialog.FileName;
                if (fname != null && fname.Length > 0)
                {
                    try
                    {
                        // A new file gets a copy of the current base. An existing file, or
                        // basepath itself, is used as it is, so later imports through addNewstress
                        // write straight into it.
                        if (!File.Exists(fname) && !fname.Equals(basepath))
                        {
                            File.Copy(basepath, fname);
                            this.copypath = fname;
                        }
                        else
                        { this.copypath = fname; }
                    }
                    catch (Exception e)
                    {
                        // On a copy error, copypath keeps its previous value and null is returned.
                        MessageBox.Show(ResGrid.errsave + " " + e.Message);
                        return null;
                    }
                }
            }
            // On Cancel or an empty name the previous copypath is returned, which is null if none
            // was ever chosen.
            return this.copypath;
        }

        //существует ли в базе с заданной нормой данный материал
        internal bool MatIsInBase(string mat, string norm)
        { 
            // An empty name is never in the base. mat must not be null.
            if (mat.Equals(string.Empty))
            {
                return false;
            }

            using (connection = new SQLiteConnection(string.Format("Data Source={0};", basepath)))
            {
                connection.Open();
                try
                {
                    string tk = string.Empty;

                    // The norm must exist in normName first. An unknown norm returns false without
                    // looking at materials.
                    SQLiteCommand command = new SQLiteCommand("select norm from normName where norm like @norm", connection);
                    command.Parameters.AddWithValue("@norm", norm.ToUpper());
                    SQLiteDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        tk = reader.GetString(0);
                    }
                    reader.Close();

                    if (tk.Equals(string.Empty))
                    {
                        return false;
                    }
                    tk = string.Empty;

                    // The material is then found either by its own name or, as in
                    // search_Mat_in_dPmats, by its mat_dP value.
                    command = new SQLiteCommand("select mat from materials where norm like @norm and mat like @mat", connection);
                    command.Parameters.AddWithValue("@norm", norm.ToUpper());
                    command.Parameters.AddWithValue("@mat", mat);
                    reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        tk = reader.GetString(0);
                    }
                    reader.Close();

                    if(!tk.Equals(string.Empty))
                    {
                        return true;
                    }

                    //переходим к поиску в исходной матбазе
                    tk = string.Empty;

                    SQLiteCommand c1 = new SQLiteCommand("select mat from materials where norm like @norm and mat_dP like @mat", connection);
                    c1.Parameters.AddWithValue("@norm", norm.ToUpper());
                    c1.Parameters.AddWithValue("@mat", mat);
                    reader = c1.ExecuteReader();
                    while (reader.Read())
                    {
                        tk = reader.GetString(0);
                    }
                    reader.Close();

                    return !tk.Equals(string.Empty);
                }
                catch (Exception)
                {
                    // Any database error counts as not found.
                    return false;
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        internal void MesgShowOnlySlow(string mes)
        {
            // Messages are shown only when QuickLoad is off, so runs with QuickLoad set show no
            // dialogs from this class's message calls.
            if (!AbstrElement.QuickLoad)
            {
                MessageBox.Show(mes);
            }
        }

        //пуст ли путь к базе материалов
        internal bool EmptyPath()
        {
            // True after setBasePAth failed to open a base. The lookup methods test the same state
            // before opening a connection.
            return (basepath.Equals(string.Empty));
        }

        //получить таблицу с допускаемыми напряжениями для данного материала и нормы
        internal Queue<string[]> getStressTableForMat(string no, string mat)
        {
            // Builds a queue whose first array holds column headers and whose following arrays
            // hold table rows sorted by temp. null means the material's table could not be read.
            Queue<string[]> table = null;
            using (connection = new SQLiteConnection(string.Format("Data Source={0};", basepath)))
            {
                try
                {
                    connection.Open();

                    using (SQLiteTransaction transaction = tr = connection.BeginTransaction())
                    {
                        // Matches norm and mat with = rather than LIKE, and the norm is not
                        // upper-cased, so callers must pass both exactly as stored.
                        SQLiteCommand reiding = new SQLiteCommand("select tablename, yearstable from materials where norm = @norm and mat = @mat", connection);
                        reiding.Parameters.AddWithValue("@norm", no);
                        reiding.Parameters.AddWithValue("@mat", mat);
                        SQLiteDataReader reader = reiding.ExecuteReader();

                        string tablename = string.Empty;
                        string tableyears = string.Empty;

                        while (reader.Read())
                        {
                            tablename = reader.GetString(0);
                            tableyears = reader.GetString(1);
                        }
                        reader.Close();

                        // Column names come back in table order. A table that does not exist
                        // yields no rows, which the count check below turns into an error.
                        SQLiteCommand com = new SQLiteCommand("pragma table_info ('" + tablename + "')", connection);
                        reader = com.ExecuteReader();

                        int count = 0;

                        Queue<string> queue = new Queue<string>();

                        while (reader.Read())
                        {
                            string str = reader.GetString(1);
                            if (str.Equals("ultimstr")) str = "Врем.сопр.,МПа";
                            if (str.Equals("yeldstr")) str = "Предел тек.,МПа";
                            // Makes headers readable: ultimstr and yeldstr get fixed labels, a
                            // yearNNN column becomes NNN plus ResGrid.yearunits, and temp gets ",
                            // ˚C" appended.
                            if (str.Contains("year") || str.Contains("temp")) str = str.Replace("year", string.Empty) + (str.Equals("temp") ? ", ˚C" : ResGrid.yearunits);
                            queue.Enqueue(str);
                            count++;
                        }
                        reader.Close();

                        if (count == 0)
                        {
                            throw new ArgumentNullException("Данные из базы не получены, обратитесь к разрабочику.");
                        }

                        // Square brackets quote the table name, and rows come back sorted by
                        // temperature.
                        SQLiteCommand command = new SQLiteCommand("select * from [" + tablename + "] order by temp", connection);
                        reader = command.ExecuteReader();

                        table = new Queue<string[]>();

                        table.Enqueue(queue.ToArray());

                        while (reader.Read())
                        {
                            Queue<string> tquee = new Queue<string>();
                            for (int i = 0; i < count; i++)
                            {
                                // Each cell is read as a double in column order. -1, the imports'
                                // placeholder for empty cells, becomes an empty string; other
                                // values use the current culture's default formatting.
                                tquee.Enqueue(reader.GetDouble(i) == -1 ? string.Empty : reader.GetDouble(i).ToString());
                            }
                            table.Enqueue(tquee.ToArray());
                        }
                    }
                    if (table.Count == 0)
                    {
                        throw new ArgumentNullException("Данные из базы не получены, обратитесь к разрабочику.");
                    }

                    return table;
                }
                catch (ArgumentNullException ex)
                {
                    // Both handlers log and return null, so callers see the same result for a
                    // missing table and a database error.
                    Logger.writeException(ex);
                    return null;
                }
                catch (Exception e)
                {
                    Logger.writeException(e);
                    return null;
                }
                finally
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
        }

        //установить путь указанный при открытии файла расчета
        internal void setBasePAth(string regpath)
        {
            // A null or empty argument keeps the current basepath.
            if (regpath == null)
            {
                regpath = string.Empty;
            }

            if (regpath.Equals(string.Empty))
            {
                regpath = basepath;
            }

            // A path that does not exist is replaced by the current basepath after a warning.
            if (regpath.Length > 0 && !File.Exists(regpath))
            {
                MessageBox.Show("Из реестра получен несуществующий путь к базе материалов: " + regpath +
                    Environment.NewLine + "Будет подключена стандартная база материалов " + basepath);
                regpath = basepath;
            }

            using (connection = new SQLiteConnection(string.Format("Data Source={0};", regpath)))
            {
                try
                {
                    // basepath is switched before the trial open, so the messages below name the
                    // new path. On an SQLite failure it is then cleared, which the lookup methods
                    // read as no base.
                    basepath = regpath;

                    connection.Open();
                    using (SQLiteTransaction transaction = tr = connection.BeginTransaction())
                    {
                        // A trial read of the materials table checks that the file is a material
                        // base. Any SQLite error raised here clears basepath.
                        SQLiteCommand command = new SQLiteCommand("select * from materials", connection);
                        SQLiteDataReader reader = command.ExecuteReader();
                        // an open reader would keep the base locked after Close, and adding a material would fail
                        reader.Close();
                    }
                }
                catch (ArgumentNullException ex)
                {
                    Logger.writeException(ex);
                }
                catch (SQLiteException ex)
                {
                    Logger.writeException(ex);
                    // notadb is SQLite's result code for a file that is not a database and gets
                    // its own message; other SQLite errors get a generic one. Exceptions of other
                    // types are not caught here.
                    if (ex.ResultCode.ToString().ToLower().Equals("notadb"))
                    {
                        MessageBox.Show("Файл " + basepath + " не является базой материалов.");
                        basepath = string.Empty;
                    }
                    else
                    {
                        MessageBox.Show("Не удается открыть базу материалов " + basepath + ".");
                        basepath = string.Empty;
                    }
                }
                finally
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
        }

        //получить данные о материалах нормы для отображения в просмотрщике
        internal Stack<string[]> getMaterialsForVeiwer(Norms norm)
        {
            // Returns null when no base is set or the norm has no materials. SQLite errors are
            // rethrown with a user-facing message.
            Stack<string[]> stack = null;

            if (basepath.Equals(string.Empty))
            {
                return stack;
            }

            using (connection = new SQLiteConnection(string.Format("Data Source={0};", basepath)))
            {
                try
                {
                    connection.Open();
                    using (SQLiteTransaction transaction = tr = connection.BeginTransaction())
                    {
                        string normupper = norm.ToString().ToUpper();
                        // The norm name comes from the enum, upper-cased, and goes into the SQL as
                        // a literal.
                        SQLiteCommand command = new SQLiteCommand("select * from materials where norm like '" + normupper + "'", connection);
                        SQLiteDataReader reader = command.ExecuteReader();

                        stack = new Stack<string[]>();
                        while (reader.Read())
                        {
                            // Columns 0 to 4 are read by position; a -1 in column 2 or 3 is shown
                            // as blank. Because rows are pushed onto a stack, the caller pops them
                            // in reverse read order.
                            stack.Push(new string[] { reader.GetString(0), reader.GetString(1), 
                                reader.GetInt32(2).ToString().Equals("-1") ? string.Empty : reader.GetInt32(2).ToString(), 
                                reader.GetInt32(3).ToString().Equals("-1") ? string.Empty : reader.GetInt32(3).ToString(), 
                                reader.GetString(4)
                            });
                        }
                    }
                    // An empty result is raised as ArgumentNullException so that it is logged and
                    // turned into null.
                    if (stack.Count == 0)
                    {
                        throw new ArgumentNullException("Данные из базы не получены, обратитесь к разрабочику.");
                    }

                    return stack;
                }
                catch (ArgumentNullException ex)
                {
                    Logger.writeException(ex);
                    return null;
                }
                catch (SQLiteException ex)
                {
                    Logger.writeException(ex);
                    // The original SQLite error is logged and replaced by a new SQLiteException
                    // whose text is meant for the user. The caller must catch it.
                    if (ex.ResultCode.ToString().ToLower().Equals("notadb"))
                    {
                        throw new SQLiteException("Файл " + basepath +
                            " не является базой материалов. Поищите подходящий.");
                    }
                    else
                    {
                        throw new SQLiteException("Не удается открыть базу материалов.");
                    }
                }
                finally
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
        }

        /// <summary>
        /// Same as getMaterialsForVeiwer, limited to rows whose prokat matches the given value
        /// through LIKE.
        /// </summary>
        internal Stack<string[]> getMaterialsForVeiwerForProkat(Norms norm, string prokat)
        {
            Stack<string[]> stack = null;

            if (basepath.Equals(string.Empty))
            {
                return stack;
            }

            using (connection = new SQLiteConnection(string.Format("Data Source={0};", basepath)))
            {
                try
                {
                    connection.Open();
                    using (SQLiteTransaction transaction = tr = connection.BeginTransaction())
                    {
                        string normupper = norm.ToString().ToUpper();
                        // Only prokat goes in as a parameter; the norm is a literal, as in the
                        // other viewer query.
                        SQLiteCommand command = new SQLiteCommand("select * from materials where norm like '" + normupper + "' and prokat like @prokat", connection);
                        command.Parameters.AddWithValue("@prokat", prokat);
                        SQLiteDataReader reader = command.ExecuteReader();

                        stack = new Stack<string[]>();
                        while (reader.Read())
                        {
                            stack.Push(new string[] { reader.GetString(0), reader.GetString(1), 
                                reader.GetInt32(2).ToString().Equals("-1") ? string.Empty : reader.GetInt32(2).ToString(), 
                                reader.GetInt32(3).ToString().Equals("-1") ? string.Empty : reader.GetInt32(3).ToString(), 
                                reader.GetString(4)
                            });
                        }
                    }
                    if (stack.Count == 0)
                    {
                        throw new ArgumentNullException("Данные из базы не получены, обратитесь к разрабочику.");
                    }

                    return stack;
                }
                catch (ArgumentNullException ex)
                {
                    Logger.writeException(ex);
                    return null;
                }
                catch (SQLiteException ex)
                {
                    Logger.writeException(ex);
                    if (ex.ResultCode.ToString().ToLower().Equals("notadb"))
                    {
                        throw new SQLiteException("Файл " + basepath +
                            " не является базой материалов. Поищите подходящий.");
                    }
                    else
                    {
                        throw new SQLiteException("Не удается открыть базу материалов.");
                    }
                }
                finally
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
        }


        /// <summary>
        /// Returns one-element arrays, null when no base is set or nothing is found. SQLite errors
        /// are rethrown with user-facing text.
        /// </summary>
        internal Stack<string[]> getProkatForVeiwer(Norms norm)
        {
            Stack<string[]> stack = null;

            if (basepath.Equals(string.Empty))
            {
                return stack;
            }

            using (connection = new SQLiteConnection(string.Format("Data Source={0};", basepath)))
            {
                try
                {
                    connection.Open();
                    using (SQLiteTransaction transaction = tr = connection.BeginTransaction())
                    {
                        string normupper = norm.ToString().ToUpper();
                        SQLiteCommand command = new SQLiteCommand("select distinct prokat from materials where norm like '" + normupper + "' order by prokat", connection);
                        SQLiteDataReader reader = command.ExecuteReader();

                        stack = new Stack<string[]>();
                        while (reader.Read())
                        {
                            // Values are read ascending and pushed, so popping yields them in
                            // descending order.
                            stack.Push(new string[] { reader.GetString(0)});
                        }
                    }
                    if (stack.Count == 0)
                    {
                        throw new ArgumentNullException("Не удалось получить данные из базы.");
                    }

                    return stack;
                }
                catch (ArgumentNullException ex)
                {
                    Logger.writeException(ex);
                    return null;
                }
                catch (SQLiteException ex)
                {
                    Logger.writeException(ex);
                    if (ex.ResultCode.ToString().ToLower().Equals("notadb"))
                    {
                        throw new SQLiteException("Файл " + basepath + " не является базой материалов.");
                    }
                    else
                    {
                        throw new SQLiteException("Не удается открыть базу материалов.");
                    }
                }
                finally
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
        }

        //получить материалы для определенной нормы  - для добавления в рассчет
        internal Stack<string> getMaterialsForCurrentNorm(Norms norm)
        {
            // Returns the norm's material names as a stack, or null when no base is set or the
            // norm has none. Only ArgumentNullException is caught, so SQLite errors reach the
            // caller.
            Stack<string> stack = null;

            if (basepath.Equals(string.Empty))
            {
                return stack;
            }

            using (connection = new SQLiteConnection(string.Format("Data Source={0};", basepath)))
            {
                try
                {
                    connection.Open();
                    using (SQLiteTransaction transaction = tr = connection.BeginTransaction())
                    {
                        string normupper = norm.ToString().ToUpper();
                        SQLiteCommand command = new SQLiteCommand("select mat from materials where norm like '" + normupper + "'", connection);
                        SQLiteDataReader reader = command.ExecuteReader();

                        stack = new Stack<string>();
                        while (reader.Read())
                        {
                            stack.Push(reader.GetString(0));
                        }
                    }
                    // An empty result is logged and returned as null, like a missing base.
                    if (stack.Count == 0)
                    {
                        throw new ArgumentNullException("Данные из базы не получены, обратитесь к разрабочику.");
                    }

                    return stack;
                }
                catch (ArgumentNullException ex)
                {
                    Logger.writeException(ex);
                    return null;
                }
                finally
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
        }

        //получить нормы для текущего элемента
        internal Stack<string> getNormNamesForCurrentElem(AbstrElement elem)
        {
            Stack<string> stack = null;

            if (basepath.Equals(string.Empty))
            {
                return stack;
            }

            using (connection = new SQLiteConnection(string.Format("Data Source={0};", basepath)))
            {
                connection.Open();
                try
                {
                    using (SQLiteTransaction transaction = tr = connection.BeginTransaction())
                    {
                        // The element's runtime type name, lower-cased and stripped of the
                        // "Elements." prefix, names a column of normsForDetails. Norms whose row
                        // has 1 in that column are returned, so each element type needs a matching
                        // column.
                        string elemname = elem.GetType().ToString().ToLower().Substring("Elements.".Length);

                        // Names are ordered descending and pushed, so popping yields them in
                        // ascending order.
                        SQLiteCommand command = new SQLiteCommand("select name from normName where norm in " +
                            "(select norm from normsForDetails where " + elemname + "==1) order by name desc", connection);
                        SQLiteDataReader reader = command.ExecuteReader();

                        stack = new Stack<string>();
                        while (reader.Read())
                        {
                            stack.Push(reader.GetString(0));
                        }
                    }
                    // An element with no norms gives an empty stack rather than null. Exceptions
                    // are not caught here.
                    return stack;
                }
                finally
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
        }

        /// <summary>
        /// Translates a norm's display name back to its code through normName.
        /// </summary>
        internal string getNormbyName(string name)
        {
            using (connection = new SQLiteConnection(string.Format("Data Source={0};", basepath)))
            {
                string outer = string.Empty;
                connection.Open();
                try
                {
                    using (SQLiteTransaction transaction = tr = connection.BeginTransaction())
                    {
                        // An unknown name leaves outer empty, and with several matches the last
                        // one wins.
                        SQLiteCommand command = new SQLiteCommand("select norm from normName where name like @name", connection);
                        command.Parameters.AddWithValue("@name", name);
                        SQLiteDataReader reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            outer = reader.GetString(0);
                        }
                    }
                    return outer;
                }
                finally
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
        }

        //загрузить новый материал
        internal bool AddMatToBase()
        {
            // Runs three steps, each with its own connection and transaction: create the stress
            // table, create the years table, then register both in materials. Exceptions from the
            // first two reach the caller and leave tables already committed in place. Only a
            // failure in the last step returns false.
            NewMaterialParcer newmat = new NewMaterialParcer();
            string mattablename = createMatTable(newmat);
            // The years list is the same one createMatTable used for its column names, so the
            // table and its years match.
            string yeartablename = createYearTable(newmat.getYearsFromData(), mattablename);
            try
            {
                AddDataToMaterials(newmat, mattablename, yeartablename);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void AddDataToMaterials(NewMaterialParcer newmat, string mattablename, string yeartablename)
        {
            using (connection = new SQLiteConnection(string.Format("Data Source={0};", basepath)))
            {
                connection.Open();
                try
                {
                    using (SQLiteTransaction trans = tr = connection.BeginTransaction())
                    {
                        try
                        {
                            // Looks both table names up in sqlite_master and discards the rows
                            // read. Only a failing query is turned into the ArgumentNullException.
                            SQLiteCommand c1 = new SQLiteCommand("SELECT name FROM sqlite_master WHERE type='table' AND name=@name", connection);
                            c1.Parameters.AddWithValue("@name", mattablename);
                            SQLiteDataReader r = c1.ExecuteReader();
                            while (r.Read())
                            {
                                r.GetString(0);
                            }
                            r.Close();

                            SQLiteCommand c2 = new SQLiteCommand("SELECT name FROM sqlite_master WHERE type='table' AND name=@name", connection);
                            c2.Parameters.AddWithValue("@name", yeartablename);
                            r = c2.ExecuteReader();
                            while (r.Read())
                            {
                                r.GetString(0);
                            }
                            r.Close();
                        }
                        catch (Exception)
                        {
                            throw new ArgumentNullException("Отсутствуют все необходимые таблицы");
                        }

                        // Registers the material without mat_dP or prokat. bottom and top are
                        // stored as their ToString text.
                        SQLiteCommand add = new SQLiteCommand("insert into materials (norm, mat, bottom, top, mtype, tablename, yearstable) values (@norm, @mat, @bottom, @top, @mtype, @tablename, @yearstable)", connection);
                        add.Parameters.AddWithValue("@norm", newmat.getNormFromData());
                        add.Parameters.AddWithValue("@mat", newmat.getMatnameFromData());
                        add.Parameters.AddWithValue("@bottom", newmat.getBottomFromData().ToString());
                        add.Parameters.AddWithValue("@top", newmat.getTopFromData().ToString());
                        add.Parameters.AddWithValue("@mtype", newmat.getMTypeFromData());
                        add.Parameters.AddWithValue("@tablename", mattablename);
                        add.Parameters.AddWithValue("@yearstable", yeartablename);
                        try
                        {
                            add.ExecuteNonQuery();
                        }
                        catch (Exception)
                        {
                            // If registration fails, both new tables are dropped and an
                            // ArgumentNullException is thrown to AddMatToBase.
                            SQLiteCommand d1 = new SQLiteCommand("drop table " + mattablename, connection);
                            SQLiteCommand d2 = new SQLiteCommand("drop table " + yeartablename, connection);
                            d1.ExecuteNonQuery();
                            d2.ExecuteNonQuery();
                            throw new ArgumentNullException("Не удалось добавить таблицу.");
                        }
                        tr.Commit();
                    }
                }
                finally
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
        }

        private string createYearTable(List<double> lists, string mattablename)
        {
            using (connection = new SQLiteConnection(string.Format("Data Source={0};", basepath)))
            {
                connection.Open();
                try
                {
                    using (SQLiteTransaction trans = tr = connection.BeginTransaction())
                    {
                        // The years table name is the stress table name plus "years", the
                        // convention addRDmat and addPNAEmat also use.
                        string years = mattablename + "years";

                        SQLiteCommand com = new SQLiteCommand("create table " + years + " (year real not null)", connection);
                        com.ExecuteNonQuery();

                        foreach (double d in lists)
                        {
                            // Each year is inserted in list order, with its default string form
                            // written into the SQL.
                            SQLiteCommand add = new SQLiteCommand("insert into " + years + " (year) values (" + d.ToString() + ")", connection);
                            add.ExecuteNonQuery();
                        }

                        tr.Commit();
                        return years;
                    }
                }
                finally
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
        }

        private string createMatTable(NewMaterialParcer newmat)
        {
            List<string[]> lines = newmat.getData();

            // No data lines means nothing to store. The exception reaches AddMatToBase's caller.
            if (lines.Count == 0)
            {
                throw new ArgumentNullException("Нет данных о напряжениях в файле материала.");
            }

            List<double> years = newmat.getYearsFromData();

            StringBuilder sbyears = new StringBuilder();
            StringBuilder sbyears2 = new StringBuilder();
            foreach (double d in years)
            {
                // Column names follow the rule getAlstress uses: "year" plus the number with the
                // current Culture decimal separator removed, so 2.5 becomes year25. sbyears
                // carries the types for CREATE, sbyears2 the bare names for INSERT.
                sbyears.Append(", year" + d.ToString().Replace(Culture.GetNumFormatInfo().NumberDecimalSeparator, string.Empty) + " real");
                sbyears2.Append(", year" + d.ToString().Replace(Culture.GetNumFormatInfo().NumberDecimalSeparator, string.Empty));
            }

            using (connection = new SQLiteConnection(string.Format("Data Source={0};", basepath)))
            {
                connection.Open();
                try
                {
                    using (SQLiteTransaction trans = tr = connection.BeginTransaction())
                    {
                        // The table name is the norm plus the material name, written into the SQL
                        // unquoted, so it must form a plain identifier.
                        string matname = newmat.getNormFromData() + newmat.getMatnameFromData();
                        SQLiteCommand com = new SQLiteCommand("create table " + matname + " (temp integer not null " + sbyears.ToString() + ")", connection);
                        com.ExecuteNonQuery();

                        foreach (string s in newmat.getLineData())
                        {
                            StringBuilder sb = null;
                            foreach (string[] a in lines)
                            {
                            }
                            // Each data line is already a comma-separated value list; trimming its
                            // outer commas turns ",20,160,120," into "20,160,120" for temp and the
                            // year columns in order.
                            SQLiteCommand add = new SQLiteCommand("insert into " + matname + " (temp " + sbyears2.ToString() +
                                ") values (" + s.TrimStart(',').TrimEnd(',') + ")", connection);
                            add.ExecuteNonQuery();
                        }
                        tr.Commit();
                        return matname;
                    }
                }
                finally
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
        }

        internal void setNewPath(string path)
        {
            // Sets the static path without checking the file. All instances use it from their next
            // call on.
            basepath = path;
        }

        /// <summary>
        /// Finds the material under any norm and drops the stress and years tables of the last
        /// matching row, then commits. Returns true once the commit completes; exceptions reach the
        /// caller.
        /// </summary>
        internal bool DeleteMatFromBase(string mat)
        {
            using (connection = new SQLiteConnection(string.Format("Data Source={0};", basepath)))
            {
                // any norm: the material is named alone
                string line = "%";
                connection.Open();
                try
                {
                    using (SQLiteTransaction transaction = tr = connection.BeginTransaction())
                    {
                        SQLiteCommand com1 = null;
                        SQLiteCommand com2 = null;
                        SQLiteCommand command = new SQLiteCommand("select tablename, yearstable from materials where mat like @mat and norm like @norm", connection);
                        command.Parameters.AddWithValue("@mat", mat);
                        command.Parameters.AddWithValue("@norm", line);
                        SQLiteDataReader reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            com1 = new SQLiteCommand("drop table " + reader.GetString(0), connection);
                            com2 = new SQLiteCommand("drop table " + reader.GetString(1), connection);
                        }
                        reader.Close();
                        com1.ExecuteNonQuery();
                        com2.ExecuteNonQuery();
                        tr.Commit();
                        return true;
                    }
                }
                finally
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns {top, bottom} in that order. Returns null when an argument is empty or no row
        /// matches. The norm is matched as given, without upper-casing.
        /// </summary>
        internal int[] getTopBottomTemp(string norm, string mat)
        {
            int[] lines = null;
            if (norm == null || norm.Equals(string.Empty) || mat == null || mat.Equals(string.Empty))
            {
                return lines;
            }

            using (connection = new SQLiteConnection(string.Format("Data Source={0};", basepath)))
            {
                connection.Open();
                try
                {
                    using (SQLiteTransaction trans = tr = connection.BeginTransaction())
                    {
                        SQLiteCommand com = new SQLiteCommand("select top, bottom from materials where mat like @mat and norm like @norm", connection);
                        com.Parameters.AddWithValue("@mat", mat);
                        com.Parameters.AddWithValue("@norm", norm);
                        SQLiteDataReader reader = com.ExecuteReader();
                        while (reader.Read())
                        {
                            lines = new int[] { reader.GetInt32(0), reader.GetInt32(1) };
                        }
                        reader.Close();
                        return lines;
                    }
                }
                finally
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns the mtype text of the last matching row, or null for empty arguments or no
        /// match.
        /// </summary>
        internal string getMTYP(string norm, string mat)
        {
            string outer = null;
            if (norm == null || norm.Equals(string.Empty) || mat == null || mat.Equals(string.Empty))
            {
                return null;
            }

            using (connection = new SQLiteConnection(string.Format("Data Source={0};", basepath)))
            {
                connection.Open();
                try
                {
                    using (SQLiteTransaction trans = tr = connection.BeginTransaction())
                    {
                        SQLiteCommand com = new SQLiteCommand("select mtype from materials where mat like @mat and norm like @norm", connection);
                        com.Parameters.AddWithValue("@mat", mat);
                        com.Parameters.AddWithValue("@norm", norm);
                        SQLiteDataReader reader = com.ExecuteReader();
                        while (reader.Read())
                        {
                            outer = reader.GetString(0);
                        }
                        reader.Close();
                        return outer;
                    }
                }
                finally
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
        }

        /// <summary>
        /// Instance accessor for the same static basepath that getBasepath returns.
        /// </summary>
        internal string getPath()
        {
            return basepath;
        }

        /// <summary>
        /// получить сообщение об ошибке при выборке из базы данных
        /// </summary>
        /// <returns></returns>
        internal static string getSterssError()
        {
            // Returns the code left by the latest getAlstress call; stressError describes when it
            // is cleared.
            return stressError;
        }
        #region FirstError
        /// <summary>
        /// Было ли показано первое сообщение об ошибке выборки напряжения из матбазы
        /// </summary>
        private static bool _firstError = false;
        //получить значение первой ошибки/нет
        internal static bool isFirstError()
        {
            // True once a getAlstress error message has been shown. While it is set, getAlstress
            // shows no further messages.
            return _firstError;
        }

        //установить что первая ошибка была показана
        internal static void firstErrorGot()
        {
            // getAlstress calls this right after showing its message.
            _firstError = true;
        }

        //обнулить ошибку
        internal static void stopFirstErrorControl()
        {
            // Clearing the flag lets the next getAlstress error show a message again.
            _firstError = false;
        }
        #endregion
    }
}
