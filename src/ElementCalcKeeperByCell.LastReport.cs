/*
 * Opens the last saved report in a new, visible Excel instance, and finds the largest result
 * number in a folder by parsing the names of the files that match a mask. Both methods report
 * failures by writing to the log and showing a message box.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.IO;

namespace Elements
{
    partial class ElementCalcKeeperByCell
    {

        /// <summary>
        /// Returns without starting Excel when Lastreport is null or empty. Excel is made visible
        /// before the open attempt, so its window stays up even if opening the workbook fails.
        /// </summary>
        internal void ShowLastReport()
        {
            if (Lastreport == null || Lastreport.Length == 0)
                return;

            Microsoft.Office.Interop.Excel.Application excel =
                new Microsoft.Office.Interop.Excel.Application();

            excel.Visible = true;

            try
            {

                excel.Workbooks.Open(Lastreport);
                excel.ActiveWindow.Activate();

            }
            catch (COMException excepmess)
            {
                Logger.writeException(excepmess);
                MessageBox.Show("Отчет " + Lastreport + " отсутствует в папке проекта.");

            }


        }

        /// <summary>
        /// функция вычисления максимального номера в папке с результатами
        /// </summary>
        internal int GetMaxResultNumberInDir(String projresultdir, String filemask)
        {
            string[] files;
            // If no file matches the mask, the method returns 0.
            files = Directory.GetFiles(projresultdir, filemask);

            if (files.Count() > 0)
            {
                Array.Sort(files);

                String separ = Path.DirectorySeparatorChar.ToString();

                System.Collections.Generic.List<int> numbers = new System.Collections.Generic.List<int>();

                int maxnumber;

                foreach (string name in files)
                {
                    int ind = name.LastIndexOf(separ);

                    //подстрока в конце пути
                    string smallname;

                    // Takes the name after the last separator. It then trims trailing characters
                    // of ".xlsx", drops the first ten characters, and trims trailing characters of
                    // "_modified". These are character sets, not suffixes. For example,
                    // "abcdefghij12_modified.xlsx" becomes "12".
                    smallname = name.Substring(ind + 1);

                    //Удаляем все символы после числа
                    smallname = smallname.TrimEnd('.', 'x', 'l', 's', 'x');

                    //оставляем то, что начинается с 10 индекса
                    smallname = smallname.Substring(10);

                    //убирает все после числа
                    smallname = smallname.TrimEnd('_', 'm', 'o', 'd', 'i', 'f', 'i', 'e', 'd');

                    int convr = 0;

                    try
                    {
                        // If any one name leaves a non-numeric remainder, the whole call logs the
                        // error and returns -1.
                        convr = Convert.ToInt32(smallname);
                    }
                    catch (FormatException e)
                    {
                        MessageBox.Show("Ошибка вычисления максимального номера результата в папке. См. log.txt.");
                        Logger.writeException(e);
                        return -1;
                    }

                    numbers.Add(convr);
                }

                maxnumber = 0;

                if (numbers.Count > 0)
                {
                    // The list is never empty here, because each matched file adds a number.
                    return maxnumber = numbers.Max();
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
}
