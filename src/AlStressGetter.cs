/*
 * Looks up one material's block in a table of string cells, reads its temperature row and the
 * property rows below it, and derives an allowable stress for a requested temperature and resource
 * value. The constructor finds the block, then a marker cell in the first table row picks the
 * route. With "RD" or "EN" the allowable stress is read from the table and interpolated. With
 * "PNAE" it is computed from ultimate strength, yield strength and long-term strength, each
 * divided by a fixed margin. Every route starts with FindAndCheckTemperature, whose column index
 * and interpolation fraction all later steps reuse. Most failures show a message (skipped under
 * AbstrElement.QuickLoad) and throw ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Elements
{
    /// <summary>
    /// Results are left in the property fields after construction. AlloubleStress stays 0 when the
    /// table marker is not recognised, or when a PNAE check fails without throwing.
    /// </summary>
    class AlStressGetter
    {
        /// <summary>
        /// Rows of the whole table, one string[] of cells per row, held by reference.
        /// current_matbase holds the same arrays, so cell edits made while parsing long-term
        /// strength rows also appear in the caller's list.
        /// </summary>
        List<string[]> matbaseData;
        /// <summary>
        /// Set to the requested temperature once it is found inside the temperature row's range.
        /// </summary>
        double temperature;
        double _topInterpolTempBorder;
        double _bottomInterpolTempBorder;
        double resourse;
        double alloubleStress;
        double ultimateStrength;
        double yieldStrength;
        double durability;

        /// <summary>
        /// Divisors for the PNAE route: ultimate strength over 2.6, yield strength over 1.5 and
        /// long-term strength over 1.5. The smallest quotient becomes the allowable stress.
        /// </summary>
        const double nUlSt = 2.6;
        const double nYlSt = 1.5;
        const double nDur = 1.5;
        string mat_type = "Не определен";
        /// <summary>
        /// Stays true unless the material block has a cell equal to "ресурс (тыс. ч)". It is never
        /// set back to true, and IsNoRes reports it.
        /// </summary>
        bool nores = true;
        internal bool IsNoRes()
        {
            return nores;
        }
        internal double Resourse
        {
            get { return resourse; }
            set { resourse = value; }
        }
        internal string GetMatType()
        {
            return mat_type;
        }

        internal double TopInterpolTempBorder
        {
            get { return _topInterpolTempBorder; }
            set { _topInterpolTempBorder = value; }
        }
        internal double BottomInterpolTempBorder
        {
            get { return _bottomInterpolTempBorder; }
            set { _bottomInterpolTempBorder = value; }
        }
        internal double AlloubleStress
        {
            get{ return alloubleStress; }
            set{ alloubleStress = value; }
        }
        internal double GetAlloubleStress()
        {
            return AlloubleStress;
        }
        /// <summary>
        /// The setter rejects negative values with an ArgumentException carrying ResAls.neguls;
        /// zero is accepted. YieldStrength and Durability follow the same rule with their own
        /// messages.
        /// </summary>
        internal double UltimateStrength
        {
            get { return ultimateStrength; }
            set
            {
                if (value < 0)
                    throw new ArgumentException(ResAls.neguls);
                ultimateStrength = value;
            }
        }
        internal double YieldStrength
        {
            get { return yieldStrength; }
            set
            {
                if (value < 0)
                    throw new ArgumentException(ResAls.negys);
                yieldStrength = value;
            }
        }
        internal double Durability
        {
            get { return durability; }
            set
            {
                if (value < 0)
                    throw new ArgumentException(ResAls.negdur);
                durability = value;
            }
        }

        /// <summary>
        /// All the work happens at construction: the row list is stored, then the material search
        /// and the stress calculation run at once. Any exception they throw escapes from the
        /// constructor, so no object is returned in that case.
        /// </summary>
        internal AlStressGetter(List<string[]> ListStringValue, string matname, double outertemp, double outerresourse)
        {
            matbaseData = ListStringValue;
            FindPropertiesForCurrentMatAndParameters(matname, outertemp, outerresourse);
        }

        /// <summary>
        /// Copies the matched material's rows into current_matbase, then picks the calculation
        /// route from the first table row.
        /// </summary>
        void FindPropertiesForCurrentMatAndParameters(string matname,double outertemp,double outerresourse)
        {
            List<string[]> current_matbase = new List<string[]>();
            // k starts at -1 and is incremented at the top of the loop, so the continue below
            // moves to the next row without skipping any.
            int k = -1;
            while (k < matbaseData.Count - 1)
            {
                k++;
                // Blank cells are filtered out, so only filled cells are compared with the
                // material name.
                var row = matbaseData[k].Where(s => s.Length > 0);
                // A cell exactly equal to "Материал" marks a block header. Contains on a string
                // array or sequence tests whole-cell equality, not substrings.
                if (row.Contains("Материал"))
                {
                    bool searchFlag = false;
                    foreach (var mat in row)
                    {
                        // The name match ignores case, so a request for "abc" matches a header
                        // cell "ABC". The table's spelling then replaces matname.
                        if (mat.Equals(matname, StringComparison.OrdinalIgnoreCase))
                        {
                            searchFlag = true;
                            matname = mat;
                            break;
                        }
                    }
                    if (!searchFlag)
                    {
                        continue;
                    }
                    // Copies the header row and each following row until a row that holds a cell
                    // "Нормы" or "Материал", or until the table ends. The break after this keeps
                    // only the first matching block. If no header matches, current_matbase stays
                    // empty, and FindAndCheckTemperature later throws because there is no
                    // temperature row.
                    do
                    {
                        current_matbase.Add(matbaseData[k]);
                        k++;
                    } while (k < matbaseData.Count && !matbaseData[k].Contains("Нормы") && !matbaseData[k].Contains("Материал"));
                    break;
                }
            }

            // The marker must be a whole cell of the first row. "RD" and "EN" both go to the
            // table-read route and "PNAE" goes to the three-property route. Anything else leaves
            // the allowable stress at 0 without an error.
            if (matbaseData[0].Contains("RD"))
            {
                FindAlloubleStressForRD249(matname, outertemp, outerresourse, current_matbase);
            }
            else if (matbaseData[0].Contains("PNAE"))
            {
                FindAlloubleStressForPnae(matname, outertemp, outerresourse, current_matbase);
            }
            else if(matbaseData[0].Contains("EN"))
            {
                FindAlloubleStressForRD249(matname, outertemp, outerresourse, current_matbase);
            }
            else
                alloubleStress = 0;
        }
        /// <summary>
        /// Shows mes in a message box only when AbstrElement.QuickLoad is false. Callers that throw
        /// afterwards still throw either way.
        /// </summary>
        internal void MesgShowOnlySlow(string mes)
        {
            if (!AbstrElement.QuickLoad)
            {
                MessageBox.Show(mes);
            }
        }

        /// <summary>
        /// Runs the PNAE steps in a fixed order. Every later step needs the temperature column
        /// index and fraction found first, and each checks the previous step's flag before doing
        /// anything. errormessage is passed by ref, and the yield and durability steps overwrite it
        /// when they start, so a silent failure reports the text of the last of those steps
        /// entered.
        /// </summary>
        void FindAlloubleStressForPnae(string matname, double outertemp, double outerresourse, List<string[]> current_matbase)
        {
            bool tempflag = false;
            bool ulstrengthflag = false;
            bool yieldflag = false;
            bool durabilityfag = true;

            bool tabresourseflag = false;

            double interpolKoef = 0;
            int index = -1;
            string errormessage = ResAls.generr;

            FindAndCheckTemperature(matname, outertemp, current_matbase, ref tempflag, ref interpolKoef, ref index, ref errormessage);
            FindUltimateStrength(outerresourse, current_matbase, interpolKoef, index, ref tempflag, ref ulstrengthflag, ref errormessage);
            FindYieldStrength(outerresourse, current_matbase, interpolKoef, index, ref ulstrengthflag, ref yieldflag, ref errormessage);
            FindDurability(outerresourse, current_matbase, interpolKoef, index, ref yieldflag, ref durabilityfag, ref tabresourseflag, ref errormessage);

            // Flags are tested in step order, so the earliest missing property decides the
            // outcome. The allowable stress is computed only when every needed flag is set.
            if (!tempflag)
            {
                errormessage = ResAls.invtemporout;
                MesgShowOnlySlow(errormessage);
                throw new ArgumentException("wrong temp");
            }
            else if (!ulstrengthflag)
            {
                // The ultimate and yield branches call MessageBox.Show directly, so these messages
                // appear even during quick load, and no exception is thrown here.
                MessageBox.Show(errormessage);
            }
            else if (!yieldflag)
            {
                MessageBox.Show(errormessage);
            }
            else if (!nores && !tabresourseflag)
            {
                // Reached only when the block has resource rows but FindDurability did not set
                // tabresourseflag. The message is shown and AlloubleStress is not assigned.
                MesgShowOnlySlow(errormessage);
            }
            else
                AlloubleStress = FindAlloubleStressFromThree();
        }
        /// <summary>
        /// Takes the smallest of yield/1.5, ultimate/2.6 and, when positive, durability/1.5,
        /// rounded to 5 decimals. Example: ultimate 400, yield 240 and durability 180 give
        /// 153.84615, 160 and 120, so the result is 120. With durability 0 the result is 153.84615.
        /// </summary>
        double FindAlloubleStressFromThree()
        {
            if (Durability > 0)
            {
                return Math.Round(Math.Min(
                    Math.Min(YieldStrength / nYlSt, 
                    Durability / nDur), 
                    UltimateStrength / nUlSt), 5);
            }
            else
            {
                return Math.Round(Math.Min(
                    YieldStrength / nYlSt, 
                    UltimateStrength / nUlSt), 5);
            }
        }

        /// <summary>
        /// Fills Durability from long-term strength rows. With resource rows, each row that carries
        /// both labels yields a list whose first number is the resource value and whose later
        /// numbers line up with the temperature columns, so column index+1 is read. Without
        /// resource rows, the last long-term strength row is read at column index. durflag reports
        /// success, and resflag reports that a resource-based lookup was attempted.
        /// </summary>
        void FindDurability(double outerresourse, List<string[]> current_matbase, double interpolKoef, int index,
            ref bool yieldstrengthflag, ref bool durflag, ref bool resflag, ref string errormessage)
        {
            // Does nothing unless yield strength was found, which keeps the chain in order.
            if (!yieldstrengthflag)
            { return; }
            errormessage = ResAls.invyear;
            // Any cell equal to "ресурс (тыс. ч)" in the block switches to the resource-based
            // tables and clears nores.
            foreach (var row in current_matbase)
            {
                if (row.Contains("ресурс (тыс. ч)"))
                {
                    nores = false;
                    break;
                }
            }

            if (!nores)
            {
                List<List<double>> durByYear = new List<List<double>>();
                foreach (var row in current_matbase)
                {
                    if (row.Contains("ресурс (тыс. ч)") && row.Contains("Предел длительной прочности"))
                    {
                        // longstrs aliases the row array, so the writes below change the shared
                        // table cells. Blanks first become "0", then trailing "0" cells become
                        // blank again, so only inner gaps survive as zeros that later mean "no
                        // value". Example: cells "200","","180","","" become
                        // "200","0","180","0","0", then "200","0","180","","", and parse as 200,
                        // 0, 180.
                        string[] longstrs = row;
                        List<string> stringstrs = new List<string>();
                        for(int i =0;i< longstrs.Length; i++)
						{
                            if (longstrs[i].Length == 0)
                                longstrs[i] = "0";
						}
                        for (int k = longstrs.Length - 1; k >= 0; k--)
                        {
                            if (longstrs[k] != "0")
                                break;
                            longstrs[k] = "";
                        }
                        foreach (var s in longstrs)
                        {
                            stringstrs.Add(s);
                        }
                        // Blank cells and the first occurrence of each label are dropped, leaving
                        // only numbers in table order.
                        stringstrs.RemoveAll(IsEmpty);
                        stringstrs.Remove("ресурс (тыс. ч)");
                        stringstrs.Remove("Предел длительной прочности");
                        var durlist = new List<double>();
                        foreach (var s in stringstrs)
                        {
                            double d = 0;
                            if (!Culture.TryParse(s, out d))
                            {
                                errormessage = ResAls.invyeardur;
                                MesgShowOnlySlow(errormessage);
                                throw new ArgumentException("wrоng year/strs");
                            }
                            durlist.Add(d);
                        }
                        durByYear.Add(durlist);
                    }
                }
                // The first number of every list is its resource value. These values are sorted to
                // find the range and the bracketing pair.
                List<double> years = new List<double>();
                foreach (var timepoint in durByYear)
                {
                    years.Add(timepoint[0]);
                }
                years.Sort();
                // A resource outside the smallest-to-largest range is rejected with a message and
                // an ArgumentException; there is no extrapolation.
                if (outerresourse < years[0] || outerresourse > years[years.Count - 1])
                {
                    errormessage = ResAls.yearofrng;
                    MesgShowOnlySlow(errormessage);
                    throw new ArgumentException("year out");
                }
                // At exactly the largest resource no interpolation over time is needed. Only
                // temperature interpolation between columns index+1 and index+2 of that row is
                // done, or column index+1 is read as it is when interpolKoef is 0.
                if (outerresourse == years[years.Count - 1])
                {
                    resflag = true;
                    foreach (var subdur in durByYear)
                    {
                        if (subdur[0] == outerresourse)
                        {
                            try
                            {
                                if (interpolKoef > 0)
                                {
                                    // A zero in either neighbour column marks a gap in the table.
                                    // Durability is then left unset with the durofrng message, so
                                    // FindAlloubleStressFromThree leaves it out of the minimum.
                                    if (subdur[index + 1] == 0 || subdur[index + 1 + 1] == 0)
                                    {
                                        errormessage = ResAls.durofrng;
                                        break;
                                    }
                                    Durability = subdur[index + 1] + (subdur[index + 1 + 1] - subdur[index + 1]) * interpolKoef;
                                    durflag = true;
                                    break;
                                }
                                else
                                {
                                    Durability = subdur[index + 1];
                                    durflag = true;
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any exception here is logged through Logger and thrown again as
                                // ArgumentException. This includes the ArgumentOutOfRangeException
                                // that List<double> raises for a column past the row end.
                                errormessage = ResAls.mber;
                                Logger.writeException(ex);
                                MesgShowOnlySlow(errormessage);
                                throw new ArgumentException("wrong dur");
                            }
                        }
                    }
                }
                else
                {
                    double lown = 0;
                    double upern = 0;
                    // Finds the pair with years[i] <= resource < years[i+1]. The largest value was
                    // handled above, so a pair matches whenever the years are distinct.
                    for (int i = 0; i < years.Count - 1; i++)
                    {
                        if (outerresourse >= years[i] && outerresourse < years[i + 1])
                        {
                            lown = years[i];
                            upern = years[i + 1];
                        }
                    }
                    // A bound of 0 counts as not found, so a table resource value of 0 cannot
                    // serve as the lower bound.
                    if (lown == 0 || upern == 0)
                    {
                        errormessage = ResAls.nointeryear;
                        MesgShowOnlySlow(errormessage);
                        throw new ArgumentException("wrоng year");
                    }
                    List<double> lowdur = null;
                    List<double> upperdur = null;
                    foreach (var subdur in durByYear)
                    {
                        if (lown == subdur[0])
                        {
                            lowdur = new List<double>();
                            lowdur = subdur;
                        }
                        if (upern == subdur[0])
                        {
                            upperdur = new List<double>();
                            upperdur = subdur;
                        }
                    }
                    if (lowdur == null || upperdur == null)
                    {
                        errormessage = ResAls.nointeryear;
                        MesgShowOnlySlow(errormessage);
                        throw new ArgumentException("wrong year");
                    }
                    // Column index+1 is the temperature column, shifted by one because element 0
                    // holds the resource value.
                    var appropiate_col = index + 1;

                    resflag = true;
                    try
                    {
                        // Both temperature neighbours must be nonzero in both rows, even when
                        // interpolKoef is 0. A zero is turned into IndexOutOfRangeException and
                        // reported as durofrng, and Durability stays unset, so the later minimum
                        // omits it.
                        if (lowdur[appropiate_col] == 0 || lowdur[appropiate_col + 1] == 0)
                            throw new IndexOutOfRangeException();
                        var lowdurstrs = lowdur[appropiate_col] + (lowdur[appropiate_col + 1] - lowdur[appropiate_col]) * interpolKoef;
                        if (upperdur[appropiate_col] == 0 || upperdur[appropiate_col + 1] == 0)
                            throw new IndexOutOfRangeException();
                        var upperdurstrs = upperdur[appropiate_col] + (upperdur[appropiate_col + 1] - upperdur[appropiate_col]) * interpolKoef;
                        // Resource interpolation is linear in log10. Example: rows at 10 and 1000
                        // with temperature-interpolated strengths 200 and 160 and a resource of
                        // 100 give x = (2 - 1) / (3 - 1) = 0.5, so durability is 180.
                        var x = (Math.Log10(outerresourse) - Math.Log10(lown)) / (Math.Log10(upern) - Math.Log10(lown));
                        Durability = lowdurstrs + (upperdurstrs - lowdurstrs) * x;
                        durflag = true;
                    }
                    catch (IndexOutOfRangeException)
                    {
                        errormessage = ResAls.durofrng;
                    }
                    catch (ArgumentException)
                    {
                        // List<double> reports a column past the end with
                        // ArgumentOutOfRangeException, a subclass of ArgumentException, so that
                        // case lands here as nodur.
                        errormessage = ResAls.nodur;
                    }


                }
            }
            else
            {
                // Without resource rows, every row labelled "Предел длительной прочности" is
                // cleaned the same way but has no leading resource value. Temperature column index
                // is therefore read directly, and the last such row wins.
                List<List<double>> tabularDurByStress = new List<List<double>>();
                foreach (var row in current_matbase)
                {
                    if (row.Contains("Предел длительной прочности"))
                    {
                        string[] longstrs = row;
                        for (int i = 0; i < longstrs.Length; i++)
                        {
                            if (longstrs[i].Length == 0)
                                longstrs[i] = "0";
                        }
                        for (int k = longstrs.Length - 1; k >= 0; k--)
                        {
                            if (longstrs[k] != "0")
                                break;
                            longstrs[k] = "";
                        }
                        var normList = longstrs.ToList();
                        normList.RemoveAll(IsEmpty);
                        normList.Remove("Предел длительной прочности");
                        var normListDbl = new List<double>();
                        foreach (var s in normList)
                        {
                            double d = 0;
                            if (!Culture.TryParse(s, out d))
                            {
                                errormessage = ResAls.invdur;
                                MesgShowOnlySlow(errormessage);
                                throw new ArgumentException("bad longstrs");
                            }
                            normListDbl.Add(d);
                        }
                        tabularDurByStress.Add(normListDbl);
                        durflag = false;
                    }
                }
                // With no long-term strength row there is no durability term. Durability keeps its
                // initial 0, and FindAlloubleStressFromThree leaves it out.
                if (tabularDurByStress.Count == 0)
                {
                    return;
                }
                var current_dur = tabularDurByStress[tabularDurByStress.Count - 1];
                var current_index = index;
                // An exact temperature whose value is nonzero is read directly. Otherwise the
                // value is interpolated with the next column, where a zero at the exact column
                // also ends up.
                if (interpolKoef == 0 && current_dur[current_index] != 0)
                {
                    Durability = current_dur[current_index];
                    durflag = true;
                }
                else
                {
                    try
                    {
                        // In this branch a zero neighbour gives the nodur message. A column past
                        // the end, raised by List<double> as ArgumentOutOfRangeException, is
                        // caught as ArgumentException and gives durofrng.
                        if (current_dur[current_index] == 0 || current_dur[current_index + 1] == 0)
                            throw new IndexOutOfRangeException();
                        Durability = current_dur[current_index] + (current_dur[current_index + 1] - current_dur[current_index]) * interpolKoef;
                        durflag = true;
                    }
                    catch (IndexOutOfRangeException)
                    {
                        errormessage = ResAls.nodur;
                    }
                    catch (ArgumentException)
                    {
                        errormessage = ResAls.durofrng;
                    }
                }
            }
        }

        /// <summary>
        /// Sets YieldStrength from the first row labelled "Предел текучести" whose values cover the
        /// temperature column. Cells before the label and the label itself are dropped, trailing
        /// blanks are stripped, and every remaining cell must parse. If no row fits,
        /// yieldstrengthflag stays false without an exception, and FindAlloubleStressForPnae
        /// reports that.
        /// </summary>
        void FindYieldStrength(double outerresourse, List<string[]> current_matbase, double interpolKoef, int index,
            ref bool ulstrengthflag, ref bool yieldstrengthflag, ref string errormessage)
        {
            if (!ulstrengthflag)
            {
                return;
            }
            // Preloads the message reported if this step ends without a value.
            errormessage = ResAls.durfail;
            foreach (var row in current_matbase)
            {
                if (row.Contains("Предел текучести"))
                {
                    var yielstrs = row.ToList();
                    while (!yielstrs[0].Equals("Предел текучести"))
                    {
                        yielstrs.Remove(yielstrs[0]);
                    }
                    yielstrs.Remove("Предел текучести");
                    // Reverse, strip leading blanks, reverse back: this removes only trailing
                    // blank cells, so a blank between values stays and must still parse.
                    yielstrs.Reverse();
                    while (yielstrs[0].Equals(string.Empty))
                    {
                        yielstrs.Remove(yielstrs[0]);
                    }
                    yielstrs.Reverse();
                    if (yielstrs.Count == 0)
                    {
                        errormessage = ResAls.noys;
                        MesgShowOnlySlow(errormessage);
                        throw new ArgumentException("empty yieldstrs");
                    }
                    List<double> convertedyieldstrs = new List<double>();
                    foreach (var s in yielstrs)
                    {
                        double value = 0;
                        if (!Culture.TryParse(s, out value))
                        {
                            errormessage = ResAls.invys;
                            yieldstrengthflag = false;
                            MesgShowOnlySlow(errormessage);
                            throw new ArgumentException("wrong yieldstrs");
                        }
                        convertedyieldstrs.Add(value);
                    }
                    if (convertedyieldstrs.Count == 0)
                    {
                        errormessage = ResAls.noys;
                        MesgShowOnlySlow(errormessage);
                        throw new ArgumentException("empty yieldstrs");
                    }
                    // The value at the lower temperature column must be positive; zero or a
                    // negative value throws with negor0ys.
                    if (convertedyieldstrs[index] == 0 || convertedyieldstrs[index] < 0)
                    {
                        errormessage = ResAls.negor0ys;
                        MesgShowOnlySlow(errormessage);
                        throw new ArgumentException("wrong yieldstrs");
                    }
					#region mycode
					// Accepts the row when index is a valid column and either a next column exists
					// or no interpolation is needed. The last column with a nonzero fraction has
					// no upper neighbour, so such a row is passed over.
					if (index >= 0 && index <= convertedyieldstrs.Count - 1 && (index < convertedyieldstrs.Count - 1 || interpolKoef == 0))
                    {
                        if (index == convertedyieldstrs.Count - 1 && interpolKoef == 0)
                        {
                            YieldStrength = convertedyieldstrs[index];
                        }
                        else
                        {
                            // Linear temperature interpolation. Example: values 250, 230 and 210
                            // with index 1 and interpolKoef 0.25 give 230 + (210 - 230) * 0.25 =
                            // 225.
                            if(index < convertedyieldstrs.Count - 1)
                            {
                                YieldStrength = convertedyieldstrs[index] + (convertedyieldstrs[(index) + 1] - convertedyieldstrs[index]) * interpolKoef;
                            }
                        }
                        if (YieldStrength < 0)
						{
                            errormessage = ResAls.negys;
                            MesgShowOnlySlow(errormessage);
                            throw new ArgumentException("wrong yieldstrs");
                        }
                        else
                        {
                            yieldstrengthflag = true;
                        }
                        // Returns after the first usable row, so later rows with the same label
                        // are ignored.
                        return;
						#endregion
					}
                }
            }
        }

        /// <summary>
        /// Applies the same cleanup and interpolation as FindYieldStrength to the row labelled
        /// "Временное сопротивление", but without the positive check before interpolating. Unlike
        /// the yield step, finding no usable row throws with nogetuls at the end.
        /// </summary>
        void FindUltimateStrength(double outerresourse, List<string[]> current_matbase, double interpolKoef, int index,
            ref bool tempflag, ref bool ulstrengthflag, ref string errormessage)
        {
            if (!tempflag)
            {
                return;
            }
            foreach (var row in current_matbase)
            {
                if (row.Contains("Временное сопротивление"))
                {
                    var ultstrs = row.ToList();
                    while (!ultstrs[0].Equals("Временное сопротивление"))
                    {
                        ultstrs.Remove(ultstrs[0]);
                    }
                    ultstrs.Remove("Временное сопротивление");
                    ultstrs.Reverse();
                    while (ultstrs[0].Equals(string.Empty))
                    {
                        ultstrs.Remove(ultstrs[0]);
                    }
                    ultstrs.Reverse();
                    if (ultstrs.Count == 0)
                    {
                        errormessage = ResAls.nogetuls;
                        MesgShowOnlySlow(errormessage);
                        throw new ArgumentException("empty ultstr");
                    }
                    List<double> convertedultstrs = new List<double>();
                    foreach (var s in ultstrs)
                    {
                        double value = 0;
                        if (!Culture.TryParse(s, out value))
                        {
                            errormessage = ResAls.invultstr;
                            ulstrengthflag = false;
                            MesgShowOnlySlow(errormessage);
                            throw new ArgumentException("wrong ultstr");
                        }
                        convertedultstrs.Add(value);
                    }
                    if (convertedultstrs.Count == 0)
                    {
                        errormessage = ResAls.nouls;
                        MesgShowOnlySlow(errormessage);
                        throw new ArgumentException("empty ultstr");
                    }

                    #region mycode
                    // index >= 0 guards the column read, and interpolation needs index+1 inside
                    // the list.
                    if (index >= 0 && index <= convertedultstrs.Count - 1 && (index < convertedultstrs.Count - 1 || interpolKoef == 0))
                    {
                        if (index == convertedultstrs.Count - 1 && interpolKoef == 0)
                        {
                            UltimateStrength = convertedultstrs[index];
                        }
                        else if(index < convertedultstrs.Count - 1)
                        {
                            UltimateStrength = convertedultstrs[index] + (convertedultstrs[(index) + 1] - convertedultstrs[index]) * interpolKoef;
                        }

                        if (UltimateStrength < 0)
						{
                            errormessage = ResAls.neguls;
                            MesgShowOnlySlow(errormessage);
                            throw new ArgumentException("wrong ulstr");
                        }
                        else
						{
							ulstrengthflag = true;
						}
                        return;
						#endregion
					}
                }
            }

            // Reached only when no row labelled "Временное сопротивление" fit the temperature
            // column.
            if (!ulstrengthflag)
            {
                errormessage = ResAls.nogetuls;
                MesgShowOnlySlow(errormessage);
                throw new ArgumentException("wrong ulstr");
            }
        }
        /// <summary>
        /// Table-read route for "RD" and "EN" tables. After the temperature lookup, the allowable
        /// stress is taken from rows labelled "допускаемое напряжение (МПа)" instead of being
        /// derived from strength values.
        /// </summary>
        void FindAlloubleStressForRD249(string matname, double outertemp, double outerresourse, List<string[]> current_matbase)
        {
            bool tempflag = false;
            bool resflag = false;
            bool stressflag = false;

            double interpolKoef = 0;
            int index = -1;
            string errormessage = ResAls.mberr1;

            FindAndCheckTemperature(matname, outertemp, current_matbase, ref tempflag, ref interpolKoef, ref index, ref errormessage);
            FindAlloubleStress(outerresourse, current_matbase, interpolKoef, index, ref tempflag, ref stressflag, ref resflag, ref errormessage);
        }

        /// <summary>
        /// Sets AlloubleStress from stress rows. If the block has a "ресурс (тыс. ч)" cell, each
        /// row holding both labels contributes an array of its one resource value followed by its
        /// stresses per temperature column. The result is then interpolated in temperature and in
        /// log10 of resource. Otherwise the first stress row is read at the temperature column
        /// alone. Interpolated results are rounded to 5 decimals; direct reads are not.
        /// </summary>
        void FindAlloubleStress(double outerresourse, List<string[]> current_matbase, double interpolKoef, int index, 
            ref bool tempflag, ref bool stressflag, ref bool resflag, ref string errormessage)
        {
            if (!tempflag)
            {
                return;
            }
            List<double> timepoints = new List<double>();
            List<double[]> res_to_stress = new List<double[]>();
            foreach (var string1 in current_matbase)
            {
                if (string1.Contains("ресурс (тыс. ч)"))
                {
                    nores = false;
                    break;
                }
            }
            if (!nores)
            {
                foreach (var bro in current_matbase)
                {
                    if (bro.Contains("ресурс (тыс. ч)") && bro.Contains("допускаемое напряжение (МПа)"))
                    {
                        var row = bro.ToList();
                        var onlyres = new List<string>();
                        // Cells before the stress label are collected as the resource part. The
                        // label is in the row, so the loop stops on it.
                        while (!row[0].Equals("допускаемое напряжение (МПа)"))
                        {
                            onlyres.Add(row[0]);
                            row.Remove(row[0]);
                        }
                        // A row with no filled cell before the stress label is skipped. Otherwise,
                        // after the resource label is removed, exactly one value must remain:
                        // "ресурс (тыс. ч)", "100" gives 100, while none or two values throw.
                        onlyres.RemoveAll(IsEmpty);
                        if (onlyres.Count == 0)
                            continue;
                        onlyres.Remove("ресурс (тыс. ч)");
                        if (onlyres.Count == 0)
                        {
                            errormessage = ResAls.empyear;
                            resflag = false;
                            MesgShowOnlySlow(errormessage);
                            throw new ArgumentException("empty year");
                        }
                        if (onlyres.Count > 1)
                        {
                            errormessage = ResAls.muchyear;
                            resflag = false;
                            MesgShowOnlySlow(errormessage);
                            throw new ArgumentException("wrong year");
                        }
                        double value = 0;
                        if (!Culture.TryParse(onlyres[0], out value))
                        {
                            errormessage = ResAls.invyear;
                            resflag = false;
                            MesgShowOnlySlow(errormessage);
                            throw new ArgumentException("wrong year");
                        }
                        // After the label only trailing blanks are stripped, so the list keeps one
                        // entry per temperature column up to the last filled cell.
                        row.Remove("допускаемое напряжение (МПа)");
                        row.Reverse();
                        while (row[0].Equals(string.Empty))
                        {
                            row.Remove(row[0]);
                        }
                        row.Reverse();
                        if (row.Count == 0)
                        {
                            errormessage = ResAls.empalsrow;
                            MesgShowOnlySlow(errormessage);
                            throw new ArgumentException("empty strs");
                        }
                        var listalstr = new List<double>();
                        listalstr.Add(value);
                        foreach (var s in row)
                        {
                            double val = 0;
                            if (!Culture.TryParse(s, out val))
                            {
                                errormessage = ResAls.invals;
                                resflag = false;
                                MesgShowOnlySlow(errormessage);
                                throw new ArgumentException("wrong strs");
                            }
                            listalstr.Add(val);
                        }
                        // Stored as [resource, stress at column 0, stress at column 1, ...], so
                        // temperature column index sits at position index+1.
                        res_to_stress.Add(listalstr.ToArray());
                    }
                }
                if (res_to_stress.Count == 0)
                {
                    errormessage = ResAls.yearnoals;
                    resflag = false;
                    MesgShowOnlySlow(errormessage);
                    throw new ArgumentException("empty strs");
                }
                // Sorting after every add gives the same ascending list as sorting once at the
                // end.
                foreach (var pair in res_to_stress)
                {
                    timepoints.Add(pair[0]);
                    timepoints.Sort();
                }
                // A resource outside the table's range throws with yearofrng; there is no
                // extrapolation.
                if (outerresourse < timepoints[0] || outerresourse > timepoints[timepoints.Count - 1])
                {
                    errormessage = ResAls.yearofrng;
                    resflag = false;
                    MesgShowOnlySlow(errormessage);
                    throw new ArgumentException("year out");
                }
                // At the largest resource only temperature interpolation is done. If index+1 is
                // the row's last element, only an exact temperature is accepted because no upper
                // neighbour exists, and a nonzero fraction throws with tempnoals.
                if (outerresourse == timepoints[timepoints.Count - 1])
                {
                    foreach (var pair in res_to_stress)
                    {
                        if (pair.First() == timepoints[timepoints.Count - 1])
                        {
                            resflag = true;
                            try
                            {
                                if (index + 1 == pair.Count() - 1)
                                {
                                    if (interpolKoef == 0)
                                    {
                                        AlloubleStress = pair[index + 1];
                                        stressflag = true;
                                        break;
                                    }
                                    else //unsupported
                                    {
                                        errormessage = ResAls.tempnoals;
                                        MesgShowOnlySlow(errormessage);
                                        throw new ArgumentException("wrong strs");
                                    }
                                }
                                else
                                {
                                    // Example: stresses 150 and 130 at positions index+1 and
                                    // index+2 with interpolKoef 0.5 give 140.
                                    AlloubleStress = Math.Round(pair[index + 1] + (pair[index + 1 + 1] - pair[index + 1]) * interpolKoef, 5);
                                    stressflag = true;
                                    break;
                                }
                            }
                            catch (ArgumentOutOfRangeException)
                            {
                                errormessage = ResAls.ytempnoals;
                                MesgShowOnlySlow(errormessage);
                                throw new ArgumentException("wrong strs");
                            }
                        }
                    }
                }
                else
                {
                    // Finds the pair with timepoints[i] <= resource < timepoints[i+1], then the
                    // rows whose first element equals each bound. With repeated resource values,
                    // the later row wins.
                    for (int i = 0; i <= timepoints.Count - 2; i++)
                    {
                        if (outerresourse >= timepoints[i] && outerresourse < timepoints[i + 1])
                        {
                            double[] leftbord = null;
                            double[] rightbord = null;
                            foreach (var pair in res_to_stress)
                            {
                                if (pair.First() == timepoints[i])
                                {
                                    leftbord = pair;
                                }
                                if (pair.First() == timepoints[i + 1])
                                {
                                    rightbord = pair;
                                }
                            }
                            if (leftbord == null || rightbord == null)
                            {
                                errormessage = ResAls.nointerpyear;
                                MesgShowOnlySlow(errormessage);
                                throw new ArgumentException("wrong strs");
                            }
                            resflag = true;
                            try
                            {
                                double lowerstress = 0;
                                double upperstress = 0;
                                // When index+1 is the left row's last position, the last entries
                                // of both rows are used without temperature interpolation.
                                if (index + 1 == leftbord.Count() - 1)
                                {
                                    lowerstress = leftbord[leftbord.Count() - 1];
                                    upperstress = rightbord[rightbord.Count() - 1];
                                }
                                else
                                {
                                    lowerstress = leftbord[index + 1] + (leftbord[index + 1 + 1] - leftbord[index + 1]) * interpolKoef;
                                    upperstress = rightbord[index + 1] + (rightbord[index + 1 + 1] - rightbord[index + 1]) * interpolKoef;
                                }
                                // Resource interpolation is in log10. Example: bounds 10 and 1000
                                // with a resource of 100 give x = 0.5, so stresses 120 and 100
                                // give 110.
                                var x = (Math.Log10(outerresourse) - Math.Log10(leftbord[0])) / (Math.Log10(rightbord[0]) - Math.Log10(leftbord[0]));
                                AlloubleStress = Math.Round(lowerstress + (upperstress - lowerstress) * x, 5);
                                stressflag = true;
                            }
                            catch (ArgumentOutOfRangeException ex)
                            {
                                errormessage = ResAls.invinterp + ex.Message;
                                MesgShowOnlySlow(errormessage);
                                throw new ArgumentException("wrong strs");
                            }
                        }
                    }
                }
            }
            else
            {
                // Without resource rows, the first row containing the stress label is used. The
                // label is removed and leading and trailing blanks are stripped, leaving stresses
                // indexed directly by temperature column.
                foreach (var row in current_matbase)
                {
                    if (row.Contains("допускаемое напряжение (МПа)"))
                    {
                        var restorow = row.ToList();
                        restorow.Remove("допускаемое напряжение (МПа)");
                        while (restorow[0].Equals(string.Empty))
                        {
                            restorow.Remove(restorow[0]);
                        }
                        restorow.Reverse();
                        while (restorow[0].Equals(string.Empty))
                        {
                            restorow.Remove(restorow[0]);
                        }
                        restorow.Reverse();
                        if (restorow.Count == 0)
                        {
                            errormessage = ResAls.empalsrow;
                            MesgShowOnlySlow(errormessage);
                            throw new ArgumentException("empty strs");
                        }
                        List<double> convertedrow = new List<double>();
                        foreach (var s in restorow)
                        {
                            double value = 0;
                            if (!Culture.TryParse(s, out value))
                            {
                                errormessage = ResAls.invals;
                                resflag = false;
                                MesgShowOnlySlow(errormessage);
                                throw new ArgumentException("wrong strs");
                            }
                            convertedrow.Add(value);
                        }
                        res_to_stress.Add(convertedrow.ToArray());
                    }
                    // This check runs for every row. Rows before the first stress row move on, and
                    // reaching the block's last row (compared by array reference) with nothing
                    // collected throws noals1. Once a row is collected, the lookup below runs in
                    // that same pass and either breaks out or throws.
                    if (res_to_stress.Count == 0)
                    {
                        if (row != current_matbase[current_matbase.Count - 1])
                            continue;
                        errormessage = ResAls.noals1;
                        resflag = false;
                        MesgShowOnlySlow(errormessage);
                        throw new ArgumentException("wrong strs");
                    }
                    if (res_to_stress.Count > 1)
                    {
                        MesgShowOnlySlow(ResAls.muchals);
                    }
                    var alstr = res_to_stress[0];
                    try
                    {
                        // The last column accepts only an exact temperature. Other columns
                        // interpolate with the next one and round to 5 decimals.
                        if (index == alstr.Count() - 1)
                        {
                            if (interpolKoef == 0)
                            {
                                AlloubleStress = alstr[index];
                                stressflag = true;
                                break;
                            }
                            else //unsupported
                            {
                                errormessage = ResAls.tempnoals;
                                MesgShowOnlySlow(errormessage);
                                throw new ArgumentException("wrong strs");
                            }
                        }
                        else
                        {
                            AlloubleStress = Math.Round(alstr[index] + (alstr[index + 1] - alstr[index]) * interpolKoef, 5);
                            stressflag = true;
                            break;
                        }
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        errormessage = ResAls.ytempnoals;
                        MesgShowOnlySlow(errormessage);
                        throw new ArgumentException("wrong strs");
                    }
                }
            }
        }

        /// <summary>
        /// Reads the first row containing "Температура" and places outertemp in it. On success,
        /// index is the column of the lower bound, counted from 0 after the label, and interpolKoef
        /// is the fraction toward the next column, from 0 to 1. Other steps combine them as
        /// value[index] + (value[index+1] - value[index]) * interpolKoef. Every failure throws, so
        /// tempflag is true whenever this returns.
        /// </summary>
        void FindAndCheckTemperature(string matname, double outertemp, List<string[]> current_matbase, ref bool tempflag, ref double interpolKoef, ref int index, ref string errormessage)
        {
            foreach (var row in current_matbase)
            {
                if (row.Contains("Температура"))
                {
                    // Cells before the label are dropped and trailing blanks stripped. A blank
                    // left inside the row is a gap and is rejected.
                    var temp = row.ToList();
                    while (!temp[0].Equals("Температура"))
                    {
                        temp.Remove(temp[0]);
                    }
                    temp.Reverse();
                    while (temp[0].Length == 0)
                    {
                        temp.Remove(temp[0]);
                    }
                    temp.Reverse();
                    if (temp.Contains(string.Empty))
                    {
                        errormessage = ResAls.temprazryv;
                        MesgShowOnlySlow(errormessage);
                        throw new ArgumentException("wrong temp");
                    }
                    temp.Remove("Температура");
                    if (temp.Count == 0)
                    {
                        errormessage = ResAls.notemp;
                        MesgShowOnlySlow(errormessage);
                        throw new ArgumentException("empty temp");
                    }
                    List<double> convertedtemp = new List<double>();
                    foreach (var s in temp)
                    {
                        double value = 0;
                        if (!Culture.TryParse(s, out value))
                        {
                            errormessage = ResAls.invtemporout;
                            MesgShowOnlySlow(errormessage);
                            throw new ArgumentException("wrong temp");
                        }
                        convertedtemp.Add(value);
                    }
                    // The first and last values are taken as the range, so the row is read as
                    // ascending temperatures.
                    if (outertemp < convertedtemp[0] || outertemp > convertedtemp[convertedtemp.Count - 1])
                    {
                        errormessage = ResAls.noproptemp;
                        MesgShowOnlySlow(errormessage);
                        throw new ArgumentException("temp out");
                    }
                    // An exact match at either end uses that column with fraction 0.
                    if (outertemp == convertedtemp[convertedtemp.Count - 1])
                    {
                        temperature = outertemp;
                        index = convertedtemp.Count - 1;
                        tempflag = true;
                        break;
                    }
                    if (outertemp == convertedtemp[0])
                    {
                        temperature = outertemp;
                        index = 0;
                        tempflag = true;
                        break;
                    }
                    // Finds the first interval whose upper bound is at or above outertemp.
                    // Example: temperatures 20, 100, 200, 300 and outertemp 150 skip i = 0 and
                    // give index 1 with fraction (150 - 100) / (200 - 100) = 0.5. An exact inner
                    // match such as 100 stops at i = 0 with fraction (100 - 20) / 80 = 1, which
                    // interpolation turns into the value at column 1.
                    for (int i = 0; i < convertedtemp.Count; i++)
                    {
                        if (outertemp > convertedtemp[i + 1])
                        {

                        }
                        else
                        {
                            temperature = outertemp;
                            interpolKoef = (temperature - convertedtemp[i]) / (convertedtemp[i + 1] - convertedtemp[i]);
                            index = i;
                            tempflag = true;
                            break;
                        }
                    }
                }
                // Only the first temperature row that yields a position is used.
                if (tempflag)
                    break;
            }
            // Reached when the block has no usable temperature row. This includes the case where
            // no material matched and current_matbase is empty.
            if (!tempflag)
            {
                errormessage = ResAls.nogettemp;
                MesgShowOnlySlow(errormessage);
                throw new ArgumentException("wrong temp");
            }
        }

        /// <summary>
        /// Predicate for RemoveAll: null, empty and whitespace-only cells count as empty.
        /// </summary>
        static bool IsEmpty(string s)
        {
            return string.IsNullOrWhiteSpace(s);
        }
    }
}
