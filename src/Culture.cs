using System;
using System.Globalization;
using System.Windows.Forms;

namespace Elements
{
    /// <summary>
    /// Числа в интерфейсе показываются по текущей культуре (ru-RU, разделитель - запятая); при
    /// вводе принимаются и запятая, и точка.
    /// </summary>
    internal static class Culture
    {
        internal static NumberFormatInfo GetNumFormatInfo()
        {
            return CultureInfo.CurrentCulture.NumberFormat;
        }

        internal static string GetListSeparator()
        {
            return CultureInfo.CurrentCulture.TextInfo.ListSeparator;
        }

        internal static bool TryParse(string s, out double val)
        {
            val = 0;
            if (s == null)
            {
                return false;
            }
            NumberFormatInfo nfi = GetNumFormatInfo();
            string txt = s.Trim();
            if (txt.Equals(nfi.NaNSymbol) || txt.Equals("NaN"))
            {
                val = double.NaN;
                return true;
            }
            txt = txt.Replace(",", nfi.NumberDecimalSeparator).Replace(".", nfi.NumberDecimalSeparator);
            return double.TryParse(txt, NumberStyles.Float, nfi, out val);
        }

        /// <summary>
        /// Округляет число в поле до трёх знаков после запятой.
        /// </summary>
        internal static void Round(TextBox tb)
        {
            double val;
            if (TryParse(tb.Text, out val) && !double.IsNaN(val) && !double.IsInfinity(val))
            {
                string txt = Math.Round(val, 3).ToString(GetNumFormatInfo());
                if (!txt.Equals(tb.Text))
                {
                    tb.Text = txt;
                }
            }
        }

        /// <summary>
        /// Очищает поле, в котором вместо числа стоит NaN.
        /// </summary>
        internal static void Clearnan(TextBox tb)
        {
            double val;
            if (TryParse(tb.Text, out val) && double.IsNaN(val))
            {
                tb.Text = string.Empty;
            }
        }
    }
}
