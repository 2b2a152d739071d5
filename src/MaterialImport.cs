/*
 * Holds one material's strength tables, each a row of numbers aligned column by column with a
 * temperature row, and derives an allowable stress for one design temperature that all instances
 * share through a static field. Tables arrive either as space-separated strings, which the
 * property setters parse, or as ready arrays through the ser* methods. getAllowableStress first
 * calls getTempIndex, which picks a column or a column pair and stores the interpolation share in
 * interpolKoef. It then calls getStress once per table, so setTemp must be called and the
 * temperature row loaded before the stress is asked for.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Elements
{
    /// <summary>
    /// импорт исходного файла по материалам 
    /// </summary>
    internal class MaterialImport
    {
        private string mat;
        private string norm;
        private int bottom;
        private int top;
        /// <summary>
        /// Static, so setTemp changes the design temperature for every instance at once.
        /// </summary>
        static private int temperature;
        private int year;
        /// <summary>
        /// Written by getTempIndex and read by getStress. Zero means the column value is taken as
        /// is; for an ascending temperature row, a value in (0, 1] means interpolate toward the
        /// next column.
        /// </summary>
        private double interpolKoef;

        private string mtype;
        private string mat_dP;

        private bool tempflag = false;
        private bool ulsflag = false;
        private bool yeldflag = false;
        private bool durflag = false;

        private double UltimateStrength;

        /// <summary>
        /// Replaces the array directly, so tempstring keeps whatever text it held before.
        /// </summary>
        internal void serTempArr(double[] val)
        {
            temparr = val;
        }
        internal void serUlsArr(double[] val)
        {
            ultimstrarr = val;
        }
        internal void serYeldArr(double[] val)
        {
            yeldstrarr = val;

        }
        internal void setMType(string val)
        {
            mtype = val;
        }
        internal string getMType()
        {
            return mtype;
        }
        internal void serDurArr(double[] val)
        {
            durrarr = val;
        }

        string _tempstring = null;
        string _yeldstring = null;
        string _ultimstring = null;
        string _durstring = null;
        int[] yearstable;
        double[] temparr = null;
        double[] ultimstrarr = null;
        double[] yeldstrarr = null;
        double[] durrarr = null;
        internal Dictionary<double, double []> yearstrs;

        /// <summary>
        /// Assigning text also parses it into temparr. Assigning null clears only the text and
        /// leaves the previous array in place; the other three string properties behave the same
        /// way.
        /// </summary>
        internal string tempstring
        {
            get
            {
                return _tempstring;
            }
            set
            {
                _tempstring = value;
                if (value != null)
                {
                    temparr = ConvertStringToDoubleArr(value);
                }
            }
        }
        internal string yeldstring
        {
            get
            {
                return _yeldstring;
            }
            set
            {
                _yeldstring = value;
                if (value != null)
                {
                    yeldstrarr = ConvertStringToDoubleArr(value);
                }
            }
        }
        internal string ultimstring
        {
            get
            {
                return _ultimstring;
            }
            set
            {
                _ultimstring = value;
                if (value != null)
                {
                    ultimstrarr = ConvertStringToDoubleArr(value);
                }
            }
        }
        internal string durstring
        {
            get
            {
                return _durstring;
            }
            set
            {
                _durstring = value;
                if (value != null)
                {
                    durrarr = ConvertStringToDoubleArr(value);
                }
            }
        }
        internal double[] getDurArr()
        {
            return durrarr;
        }
        private int[] ConvertStringToIntArr(string str)
        {
            var temp = str.Split(' ');
            int[] res = new int[temp.Length];

            for (int i = 0; i < temp.Length; i++)
            {
                res[i] = int.Parse(temp[i]);
            }
            return res;
        }
        /// <summary>
        /// Splits on single spaces and parses with the current culture, so two adjacent spaces give
        /// an empty token and double.Parse throws FormatException.
        /// </summary>
        private double[] ConvertStringToDoubleArr(string str)
        {
            var temp = str.Split(' ');
            double[] res = new double[temp.Length];

            for (int i = 0; i < temp.Length; i++)
            {
                res[i] = double.Parse(temp[i]);
            }
            return res;
        }
        /// <summary>
        /// An empty cell becomes -1. Otherwise a comma decimal is turned into a dot and parsed
        /// invariantly, so "1,5" gives 1.5 whatever the machine's culture.
        /// </summary>
        internal double[] ConvertStringarrToDoubleArr(string[] temp)
        {
            double[] res = new double[temp.Length];
            for (int i = 0; i < temp.Length; i++)
            {
                if (temp[i].Length == 0)
                {
                    res[i] = -1;
                }
                else res[i] = double.Parse(temp[i].Replace(',', '.'), CultureInfo.InvariantCulture);
            }
            return res;
        }

        internal void setname(string value)
        {
            mat = value;
        }
        internal void setCode(string v)
        {
            norm = v;
        }
        /// <summary>
        /// Must be called before getTempIndex or getAllowableStress, since both read this value.
        /// </summary>
        internal static void setTemp(int t)
        {
            temperature = t;
        }
        /// <summary>
        /// Returns the bracketing column pair {i-1, i} for the design temperature, or {k, 0} on an
        /// exact match with the first or last column, or null if the table is empty or the
        /// temperature lies outside it.
        /// </summary>
        internal int[] getTempIndex()
        {
            int[] index = new int[2];
            if ((temparr == null)||(temparr.Length == 0))
                return null;
            interpolKoef = 0;
            // The end columns are checked first, so a match there returns with interpolKoef
            // cleared.
            if (temperature == temparr[temparr.Count() - 1])
            {
                index[0] = temparr.Count() - 1;
                tempflag = true;
                return index;
            }
            if (temperature == temparr[0])
            {
                index[0] = 0;
                tempflag = true;
                return index;
            }
            // An exact match at an inner column also works. For columns 20, 100 and 200 at 100
            // degrees, the loop stops at i = 1 with interpolKoef 1, and getStress then yields the
            // 100-degree value itself.
            for (int i = 0; i < temparr.Count(); i++)
            {
                if (temperature > temparr[i]) continue;
                // The temperature lies below the first column, so there is nothing to interpolate
                // from.
                if (i == 0) return null;
                // The share of the gap below the design temperature. For columns 20 and 100 at 60
                // degrees it is (60-20)/(100-20) = 0.5.
                interpolKoef = (temperature - temparr[i - 1]) / (temparr[i] - temparr[i - 1]);
                index = new int[] { i - 1, i };
                tempflag = true;
                return index;

            }
            // Reached when the temperature exceeds the last column.
            return null;
        }
        /// <summary>
        /// Reads column index[0] of arr, interpolating toward index[0]+1 when interpolKoef is
        /// nonzero. flag is cleared first and every early 0 return leaves it false. An exact column
        /// value sets it even when that value is zero.
        /// </summary>
        private double getStress(double[] arr, ref bool flag, int[] index)
        {
            flag = false;
            if ((arr == null) || (index == null))
            {
                return 0;
            }
            int yearstableindex = index[0];
            if (ultimstrarr.Count() == 0)
            {
                return 0;
            }
            if (yearstableindex > ultimstrarr.Count()-1)
            {
                return 0;
            }
            if ((yearstableindex < 0) || (yearstableindex > arr.Count() - 1))
            {
                return 0;
            }
            if (interpolKoef == 0)
            {
                flag = true;
                return arr[yearstableindex];
            }
            else
            {
                if (yearstableindex < ultimstrarr.Count() - 1)
                {
                    // Linear interpolation. With column values 150 and 130 and interpolKoef 0.5,
                    // this gives 150 + (130-150)*0.5 = 140; a result that is not positive is
                    // rejected below.
                    var temp = arr[yearstableindex] + (arr[yearstableindex + 1] - arr[yearstableindex]) * interpolKoef;
                    if (temp > 0)
                    {
                        flag = true;
                        return temp;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            }

        }

        /// <summary>
        /// Takes the smallest of the yield value over 1.5 and the ultimate value over 2.6, adding
        /// the dur table value over 1.5 when it is available. With yield 300, ultimate 520 and no
        /// dur value: min(200, 200) = 200, rounded to five decimals.
        /// </summary>
        internal double getAllowableStress()
        {
            var temper = getTempIndex();

            double sigdt = getStress(ultimstrarr, ref ulsflag, temper);

            double sigo = getStress(yeldstrarr, ref yeldflag, temper);

            double sigp = getStress(durrarr, ref durflag, temper);

            // The dur table is optional. A missing array, an out-of-range column or a zero value
            // leaves it out of the minimum.
            if ((!durflag)||(sigp == 0))
            {
                return Math.Round(Math.Min(sigo / 1.5d, sigdt / 2.6d), 5);
            }
            else return Math.Round(Math.Min(Math.Min(sigo / 1.5d, sigp / 1.5d), sigdt / 2.6d), 5);
        }
        internal string getmat()
        {
            return mat;
        }
    }
}
