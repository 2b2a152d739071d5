/*
 * Drives the external MRTool.exe, found in the mrtool folder beside the application, to build a
 * PDF report for one calculated element or for a whole project list. Report content is written
 * into fixed-name text files in the startup folder by putLineIntoFile and putListIntoFile. Each
 * file or formatting step is then handed to a fresh MRTool run through command-line switches on
 * one reused Process object. A step that reads a written file is followed by a blocking wait on
 * the latest process handle before that file is deleted or rewritten, so the order of write,
 * start, wait and delete matters. The output name comes from createRepName or createProjRepName,
 * which store it in the shared repname field after GetMaxResultNumberInDir picks the next free
 * number.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Linq;

namespace Elements
{
    partial class ElementCalcKeeperForMRTool : ElementCalcKeeperByCell
    {
        /// <summary>
        /// Builds the report for one element: heading line, general information, an optional
        /// current image, then the geometry, results, optional elbow and conclusion tables when
        /// tables is true, an optional trailing image, and finally the save and exit commands. The
        /// four ComboBox references are only passed on to mergeGeomParam. Because the written files
        /// have fixed names in the startup folder, two reports must not be built at the same time
        /// from the same installation.
        /// </summary>
        public void SavePipeInMRTool(AbstrElement pipe, string dir, string imname, string curim, bool tables, ref ComboBox matbox, ref ComboBox mtyp, ref ComboBox brbox, ref ComboBox pdbox)
        {
            CalcresClear();
            // Запуск программы
            string pathtomrt = Path.Combine(Application.StartupPath, "mrtool");
            // One Process object is reused for every command: each Start call launches MRTool.exe
            // with whatever Arguments currently holds, and cmd.Handle then refers to that latest
            // run.
            Process cmd = new System.Diagnostics.Process();
            cmd.StartInfo = new ProcessStartInfo(Path.Combine(pathtomrt, "MRTool.exe"));
            cmd.StartInfo.CreateNoWindow = true;
            cmd.StartInfo.UseShellExecute = false;
            cmd.EnableRaisingEvents = true;
            // Задать обработчик события exited
            cmd.Exited += new EventHandler(cmd_Exited);
            // This first run carries no arguments and is given up to 3000 ms to exit before the
            // report commands begin.
            cmd.Start();
            // ждем до 3000 миллисекунд
            cmd.WaitForExit(3000);
            // Section headings are wrapped in <B> tags before being written; elbows take the
            // table2p heading for the results table, and every other type takes table2.
            string longTable = "<B>" + PdfReport.table1 + "</B>";
            string generalTable = (pipe is Elbow) ? "<B>" + PdfReport.table2p + "</B>" : "<B>" + PdfReport.table2 + "</B>";
            string longTable21 = "<B>" + PdfReport.table21 + "</B>";
            string conclusionTable = "<B>" + PdfReport.table3 + "</B>";

            // These files hold the content for each table; their fixed names mean a second report
            // started at the same time would overwrite them.
            string ge = Application.StartupPath + "\\ge.txt";
            string gel = Application.StartupPath + "\\gel.txt";
            string re = Application.StartupPath + "\\re.txt";
            string reel = Application.StartupPath + "\\reel.txt";
            string co = Application.StartupPath + "\\co.txt";
            string tmp = Application.StartupPath + "\\tmp.txt";

            // начало записи в отчет
            if (pipe is Pipe)
            {
                // The heading line is chosen by element type; in this else-if chain only the first
                // matching type writes its heading.
                putLineIntoFile(PdfReport.firstw + PdfReport.pipe, tmp);
            }
            else if (pipe is Reducer)
            {
                putLineIntoFile(PdfReport.firstw + PdfReport.red, tmp);
            }
            else if (pipe is Tee)
            {
                putLineIntoFile(PdfReport.firstw + PdfReport.tee, tmp);
            }
            else if (pipe is Elbow)
            {
                putLineIntoFile(PdfReport.firstw + PdfReport.elb, tmp);
            }
            else if (pipe is End)
            {
                putLineIntoFile(PdfReport.firstw + PdfReport.end, tmp);
            }
            // The file path is quoted so that a startup folder containing spaces still reaches
            // MRTool as one argument.
            cmd.StartInfo.Arguments = " -tf" + " \"" + tmp + "\"";
            cmd.Start();
            // unchecked((uint)-1) is 0xFFFFFFFF, the Win32 INFINITE timeout, so this blocks until
            // that MRTool run exits; only then is tmp.txt, which MRTool reads, deleted.
            WaitForSingleObject(cmd.Handle, //The Handle of the MRTool process
                         unchecked((uint)-1));

            File.Delete(tmp);

            cmd.StartInfo.Arguments = " -ss" + " " + "4";
            cmd.Start();
            // tmp.txt is recreated here with the general-information rows; File.CreateText starts
            // it empty, so nothing from the heading remains.
            putListIntoFile(mergeGeneralInf(pipe), pipe, tmp);
            // The general-information rows are sent as a table in the WithoutBorders style; each
            // row is a label and a value joined by separator, as built in mergeGeneralInf.
            cmd.StartInfo.Arguments = " -tb" + " \"" + tmp + "\"" + " -ts" + " " + "WithoutBorders";
            cmd.Start();
            WaitForSingleObject(cmd.Handle, //The Handle of the MRTool process
                         unchecked((uint)-1));

            File.Delete(tmp);
            // When a current image path is given, it is inserted with -i, waited for, and then
            // deleted, so the caller's image file is consumed here; without one, a -ss 10 step
            // takes its place.
            if (curim != null)
            {
                cmd.StartInfo.Arguments = " -i" + " \"" + curim + "\"";
                cmd.Start();
                WaitForSingleObject(cmd.Handle, //The Handle of the MRTool process
                             unchecked((uint)-1));
                File.Delete(curim);
            }
            else
            {
                cmd.StartInfo.Arguments = " -ss" + " " + "10";
                cmd.Start();
            }
            // With tables false, every step from here until the final image, save and exit is
            // skipped, so the report holds only the heading, the general information and the
            // images.
            if (tables)
            {              
                // Geometry rows go into ge.txt and stay on disk until the cleanup after all
                // tables; only tmp.txt is reused between steps.
                putListIntoFile(mergeGeomParam(pipe, ref matbox, ref mtyp, ref brbox, ref pdbox), pipe, ge); // главные
                putLineIntoFile(longTable, tmp);
                cmd.StartInfo.Arguments = " -tf" + " \"" + tmp + "\"";
                cmd.Start();
                cmd.StartInfo.Arguments = " -ss" + " " + "4";
                cmd.Start();
                WaitForSingleObject(cmd.Handle, //The Handle of the MRTool process
                             unchecked((uint)-1));
                // Every result table uses the same OnlyHeaderLines_LL style and FirstColumnMax
                // option.
                cmd.StartInfo.Arguments = " -tb" + " \"" + ge + "\"" + " -ts OnlyHeaderLines_LL" + " -tes FirstColumnMax";
                cmd.Start();
                WaitForSingleObject(cmd.Handle, //The Handle of the MRTool process
                             unchecked((uint)-1));
                File.Delete(tmp);
                // A process handle stays signalled after the process exits, so this second wait on
                // the same run returns at once.
                WaitForSingleObject(cmd.Handle, //The Handle of the MRTool process
                             unchecked((uint)-1));
                // The spacing before the results table depends on type. Tee and Reducer get -pb
                // and then -ss 4 through the final else. A non-EN Elbow gets -ss 50, and an EN
                // Elbow gets -pb. End gets -ss 4 followed by -pb, and Pipe gets only -ss 4.
                if (pipe is Tee || pipe is Reducer)
                {
                    cmd.StartInfo.Arguments = " -pb";
                    cmd.Start();
                }
                if (pipe is Elbow && !pipe.isEN())
                {
                    cmd.StartInfo.Arguments = " -ss" + " " + "50";
                    cmd.Start();
                }
                else if (pipe is Elbow && pipe.isEN())
                {
                    cmd.StartInfo.Arguments = " -pb";
                    cmd.Start();
                }
                else
                {
                    cmd.StartInfo.Arguments = " -ss" + " " + "4";
                    cmd.Start();
                }
                if (pipe is End)
                {
                    cmd.StartInfo.Arguments = " -pb";
                    cmd.Start();
                }
                // Для записи информации в правильном формате отчета
                putListIntoFile(mergeResultsWithSep(pipe), pipe, re);
                putLineIntoFile(generalTable, tmp);
                cmd.StartInfo.Arguments = " -tf" + " \"" + tmp + "\"";
                cmd.Start();
                cmd.StartInfo.Arguments = " -ss" + " " + "4";
                cmd.Start();
                WaitForSingleObject(cmd.Handle, //The Handle of the MRTool process
                             unchecked((uint)-1));
                cmd.StartInfo.Arguments = " -tb" + " \"" + re + "\"" + " " + " -ts OnlyHeaderLines_LL" + " -tes FirstColumnMax";
                cmd.Start();
                File.Delete(tmp);
                WaitForSingleObject(cmd.Handle, //The Handle of the MRTool process
                             unchecked((uint)-1));
                cmd.StartInfo.Arguments = " -ss" + " " + "6";
                cmd.Start();
                // Only non-EN elbows get the extra table from reel.txt. repform equal to 1 selects
                // mergeElbresults and any other value selects mergeLongElbresults. This section
                // ends with a page break.
                if (pipe is Elbow)
                {
                    if (!pipe.isEN())
                    {
                        if (repform == 1)
                        {
                            putListIntoFile(mergeElbresults(pipe), pipe, reel);
                        }
                        else
                        {
                            putListIntoFile(mergeLongElbresults(pipe), pipe, reel);
                        }
                        putLineIntoFile(longTable21, tmp);
                        cmd.StartInfo.Arguments = " -tf" + " \"" + tmp + "\"";
                        cmd.Start();
                        cmd.StartInfo.Arguments = " -ss" + " " + "4";
                        cmd.Start();
                        WaitForSingleObject(cmd.Handle, //The Handle of the MRTool process
                                     unchecked((uint)-1));
                        cmd.StartInfo.Arguments = " -tb" + " \"" + reel + "\"" + " -ts OnlyHeaderLines_LL" + " -tes FirstColumnMax";
                        cmd.Start();
                        File.Delete(tmp);
                        WaitForSingleObject(cmd.Handle, //The Handle of the MRTool process
                                     unchecked((uint)-1));
                        cmd.StartInfo.Arguments = " -pb";
                        cmd.Start();
                    }
                }
                // проверка на необходимость создания новой страницы:
                if ((pipe is Pipe && !pipe.isEN()) && tables)
                {
                    cmd.StartInfo.Arguments = " -pb";
                    cmd.Start();
                }
                // The conclusion rows go into co.txt and are shown with the same table style as
                // the results.
                putListIntoFile(conclusion(pipe), pipe, co);
                putLineIntoFile(conclusionTable, tmp);
                cmd.StartInfo.Arguments = " -tf" + " \"" + tmp + "\"";
                cmd.Start();
                cmd.StartInfo.Arguments = " -ss" + " " + "4";
                cmd.Start();
                WaitForSingleObject(cmd.Handle, //The Handle of the MRTool process
                             unchecked((uint)-1));

                cmd.StartInfo.Arguments = " -tb" + " \"" + co + "\"" + " -ts OnlyHeaderLines_LL" + " -tes FirstColumnMax";
                cmd.Start();

                // Описание для концевой детали:
                if (pipe is End && pipe.isEN())
                {
                    // For an EN end, the conclusion run is awaited before tmp.txt is rewritten
                    // with end_warning and sent as an extra text block.
                    WaitForSingleObject(cmd.Handle, unchecked((uint)-1));
                    cmd.StartInfo.Arguments = " -ss" + " " + "4";
                    cmd.Start();
                    putLineIntoFile(PdfReport.end_warning, tmp);
                    cmd.StartInfo.Arguments = " -tf" + " \"" + tmp + "\"";
                    cmd.Start();
                }

                // This waits on whichever run was started last, the conclusion table or the
                // warning, before tmp.txt is removed.
                WaitForSingleObject(cmd.Handle, //The Handle of the MRTool process
                             unchecked((uint)-1));
                File.Delete(tmp);
            }

            // The second image, imname, is added after all tables; the condition below may first
            // send a page break when tables is true.
            if (imname != null)
            {
                if ((!(pipe is Elbow) || !(pipe is Pipe)) && tables)
                {
                    cmd.StartInfo.Arguments = " -pb";
                    cmd.Start();
                }
                cmd.StartInfo.Arguments = " -i" + " \"" + imname + "\"";
                cmd.Start();
            }

            // SetDefaultXLM supplies a file path, which is passed in absolute form with -v.
            string secXLM = SetDefaultXLM();
            cmd.StartInfo.Arguments = " -v" + " \"" + Path.GetFullPath(secXLM) + "\"";
            cmd.Start();

            // Удаляем временные файлы
            File.Delete(ge);
            // File.Delete does not throw for a missing file, so these calls cause no error when a
            // table was never written, for example when tables is false or the element is not a
            // non-EN elbow.
            File.Delete(gel);
            File.Delete(re);
            File.Delete(reel);
            File.Delete(co);
            // createRepName stores the chosen file name in repname, which both the save command
            // and the existence check below read.
            createRepName(pipe, dir);
            // -cp names the output PDF as dir plus repname. -ex follows, and that last run is
            // awaited before the file check below.
            cmd.StartInfo.Arguments = " -cp" + " \"" + dir + "\\" + repname + "\"";
            cmd.Start();
            cmd.StartInfo.Arguments = " -ex";
            cmd.Start();
            WaitForSingleObject(cmd.Handle, //The Handle of the MRTool process
                         unchecked((uint)-1));
            // удостоверимся, что отчет точно сгенерирован и присвоим его в Lastreport
            if (File.Exists(dir + "\\" + repname))
            {
                // Lastreport changes only when the PDF exists; otherwise it keeps its previous
                // value.
                Lastreport = Path.Combine(dir, repname);
            }
        }

        /// <summary>
        /// Builds the report file name from the element's type and key dimensions, then appends the
        /// next free sequence number in dir. Example: a Pipe with Main_Diameter 108 and
        /// Main_Stoutness 4 gives the prefix Pipe108x4_Rep_. With Pipe108x4_Rep_1.pdf and
        /// Pipe108x4_Rep_3.pdf already present, repname becomes Pipe108x4_Rep_4.pdf. An element
        /// matching none of the types leaves the marker empty, giving _Rep_N.pdf.
        /// </summary>
        private void createRepName(AbstrElement pipe, string dir)
        {
            string pipemarker = string.Empty;
            if (pipe is Pipe)
            {
                pipemarker = "Pipe" + pipe.Main_Diameter.ToString() + "x" + pipe.Main_Stoutness.ToString();
            }
            else if (pipe is Elbow && pipe.s1minchecked && pipe.s2minchecked && pipe.s3minchecked)
            {
                // An elbow with all three of s1minchecked, s2minchecked and s3minchecked set lists
                // the outer, inner and neutral thickness values, e.g. Elbow108x5_3_4R150; any
                // other elbow uses Main_Stoutness alone.
                pipemarker = "Elbow" + pipe.Main_Diameter.ToString() + "x" + pipe.Outer_Stoutness.ToString() + "_" + pipe.Inner_Stoutness.ToString() + "_" + pipe.Neutral_Stoutness.ToString() + "R" + pipe.Radius.ToString();
            }
            else if (pipe is Elbow)
            {
                pipemarker = "Elbow" + pipe.Main_Diameter.ToString() + "x" + pipe.Main_Stoutness.ToString() + "R" + pipe.Radius.ToString();
            }
            else if (pipe is Tee)
            {
                pipemarker = "Tee" + pipe.Main_Diameter.ToString() + "x" + pipe.Main_Stoutness.ToString() + "_" + pipe.Branch_diameter.ToString() + "x" + pipe.Branch_stoutness.ToString();
            }
            else if (pipe is Reducer)
            {
                // For a reducer, Dinchecked chooses between the MinTaperDiameter/Inner_Diameter
                // pair and the MainTaperDiameter/Main_Diameter pair, joined by v and followed by
                // the thickness.
                pipemarker = "Redu" + (pipe.Dinchecked ? pipe.MinTaperDiameter.ToString() + "v" + pipe.Inner_Diameter.ToString() : pipe.MainTaperDiameter.ToString() + "v" + pipe.Main_Diameter.ToString()) + "x" + pipe.Main_Stoutness.ToString();
            }
            else if (pipe is End)
            {
                pipemarker = "End" + pipe.Main_Diameter.ToString() + "x" + pipe.End_Stoutness.ToString();
            }

            string ReportNameTmp = pipemarker + "_Rep_";
            int MaxRepNumber = GetMaxResultNumberInDir(dir, ReportNameTmp);
            repname = ReportNameTmp + MaxRepNumber.ToString() + ".pdf";
        }
        /// <summary>
        /// Uses the same numbering rule as createRepName, but the prefix is the project name; e.g.
        /// projname Plant gives Plant_Rep_1.pdf in a folder with no matching files.
        /// </summary>
        private void createProjRepName(string projname, string dir)
        {
            string ReportNameTmp = projname + "_Rep_";
            int MaxRepNumber = GetMaxResultNumberInDir(dir, ReportNameTmp);
            repname = ReportNameTmp + MaxRepNumber.ToString() + ".pdf";
        }

        /// <summary>
        /// Returns the name set by the most recent createRepName or createProjRepName call.
        /// </summary>
        internal string getRepname()
        {
            return repname;
        }

        /// <summary>
        /// Returns one more than the largest number found after filemask in matching file names, or
        /// 1 when nothing matches. If any name's remainder is not a number, it shows a message,
        /// logs the exception and returns -1, which turns the report name into something like
        /// Pipe108x4_Rep_-1.pdf.
        /// </summary>
        internal int GetMaxResultNumberInDir(string projresultdir, string filemask)
        {
            // The pattern is filemask followed by *, so a file such as Pipe108x4_Rep_1_old.pdf
            // also matches and then fails the number conversion below.
            string[] dirList = Directory.GetFiles(projresultdir, filemask + "*");
            if (dirList.Count() > 0)
            {
                Array.Sort(dirList);
                string delim = Path.DirectorySeparatorChar.ToString();
                List<int> numlist = new List<int>();
                foreach (string itempath in dirList)
                {
                    int li = itempath.LastIndexOf(delim);
                    string itemname = itempath.Substring(li + 1);
                    // TrimEnd removes any trailing run of the characters '.', 'p', 'd' and 'f',
                    // not the literal suffix; the digits before .pdf stop it, so
                    // Pipe108x4_Rep_12.pdf becomes Pipe108x4_Rep_12.
                    char[] c = new char[] { '.', 'p', 'd', 'f' };
                    string itemtrimmed = itemname.TrimEnd(c);
                    // Cutting off filemask.Length characters leaves only the sequence part, 12 in
                    // that example.
                    string num = itemtrimmed.Substring(filemask.Length);
                    // Only FormatException is caught; a number too large for Int32 raises
                    // OverflowException, which passes to the caller.
                    try
                    {
                        numlist.Add(Convert.ToInt32(num));
                    }
                    catch (FormatException e)
                    {
                        MessageBox.Show("Ошибка вычисления максимального номера результата в папке. См. log.txt.");
                        Logger.writeException(e);
                        return -1;
                    }

                }

                // With the numbers 1 and 3 found, Max gives 3 and the method returns 4, so gaps in
                // the sequence are not reused.
                int MaxResultNumber = 0;
                if (numlist.Count > 0)
                {
                    MaxResultNumber = numlist.Max();
                    return MaxResultNumber + 1;
                }
                else return 1;
            }
            else return 1;
        }


        /// <summary>
        /// Builds one combined report for every usable element in pipelist. For each element it
        /// repeats the heading, general information, image and tables sequence of SavePipeInMRTool,
        /// with a page break after the element. Tables are always produced. It does not wait for
        /// the exit run and does not set Lastreport.
        /// </summary>
        public void SaveProjectInMRTool(SortSearchibleBindlist<AbstrElement> pipelist, string dir, string projname, bool im, ref ComboBox matbox, ref ComboBox mtypbox, ref ComboBox brmatbox, ref ComboBox pdmatbox)
        {
            CalcresClear();
            // Запуск программы
            string pathtomrt = Path.Combine(Application.StartupPath, "mrtool");
            Process cmd = new Process();
            cmd.StartInfo = new ProcessStartInfo(Path.Combine(pathtomrt, "MRTool.exe"));
            cmd.StartInfo.CreateNoWindow = true;
            cmd.StartInfo.UseShellExecute = false;
            cmd.EnableRaisingEvents = true;
            // Задать обработчик события exited
            cmd.Exited += new EventHandler(cmd_Exited);
            cmd.Start();
            cmd.WaitForExit(3000);
            foreach (var pipe in pipelist)
            {
                // проверка на каком-либо отрезке позволяет добиться того, чтобы несуществующие элементы массива pipelist не передать в MRTool
                if (pipe.SP.Equals(String.Empty) || (pipe is Tee && pipe.teec == null))
                {
                    continue;
                }
                // Отрисовка таблиц
                string longTable = "<B>" + PdfReport.table1 + "</B>";
                string generalTable = (pipe is Elbow) ? "<B>" + PdfReport.table2p + "</B>" : "<B>" + PdfReport.table2 + "</B>";
                string longTable21 = "<B>" + PdfReport.table21 + "</B>";
                string conclusionTable = "<B>" + PdfReport.table3 + "</B>";
                // Each element starts with the default tmpim.png path. getCurrentImg receives im
                // and may change the path through ref, and the null check below covers the case
                // where no image is used.
                string curim = Path.Combine(Application.StartupPath, "tmpim.png");
                getCurrentImg(im, ref curim, pipe);
                string ge = Application.StartupPath + "\\ge.txt";
                string gel = Application.StartupPath + "\\gel.txt";
                string re = Application.StartupPath + "\\re.txt";
                string reel = Application.StartupPath + "\\reel.txt";
                string co = Application.StartupPath + "\\co.txt";
                string tmp = Application.StartupPath + "\\tmp.txt";

                if (pipe is Pipe)
                {
                    putLineIntoFile(PdfReport.firstw + PdfReport.pipe, tmp);
                }
                else if (pipe is Reducer)
                {
                    putLineIntoFile(PdfReport.firstw + PdfReport.red, tmp);
                }
                else if (pipe is Tee)
                {
                    putLineIntoFile(PdfReport.firstw + PdfReport.tee, tmp);
                }
                else if (pipe is Elbow)
                {
                    putLineIntoFile(PdfReport.firstw + PdfReport.elb, tmp);
                }
                else if (pipe is End)
                {
                    putLineIntoFile(PdfReport.firstw + PdfReport.end, tmp);
                }
                // Here the heading run is given at most 3000 ms, instead of an infinite wait,
                // before tmp.txt is deleted.
                cmd.StartInfo.Arguments = " -tf" + " \"" + tmp + "\"";
                cmd.Start();
                cmd.WaitForExit(3000);
                File.Delete(tmp);

                cmd.StartInfo.Arguments = " -ss" + " " + "4";
                cmd.Start();

                putListIntoFile(mergeGeneralInf(pipe), pipe, tmp);
                cmd.StartInfo.Arguments = " -tb" + " \"" + tmp + "\"" + " -ts" + " " + "WithoutBorders";
                cmd.Start();
                WaitForSingleObject(cmd.Handle, //The Handle of the MRTool process
                             unchecked((uint)-1));

                File.Delete(tmp);
                if (curim != null)
                {
                    cmd.StartInfo.Arguments = " -i" + " \"" + curim + "\"";
                    cmd.Start();
                    WaitForSingleObject(cmd.Handle, //The Handle of the MRTool process
                                 unchecked((uint)-1));
                    File.Delete(curim);
                }
                else
                {
                    cmd.StartInfo.Arguments = " -ss" + " " + "10";
                    cmd.Start();
                    WaitForSingleObject(cmd.Handle, //The Handle of the MRTool process
                                 unchecked((uint)-1));
                }
                if (pipe != null)
                {
                    putListIntoFile(mergeGeomParam(pipe, ref matbox, ref mtypbox, ref brmatbox, ref pdmatbox), pipe, ge); // главные
                    putLineIntoFile(longTable, tmp);
                    cmd.StartInfo.Arguments = " -tf" + " \"" + tmp + "\"";
                    cmd.Start();
                    WaitForSingleObject(cmd.Handle, //The Handle of the MRTool process
                                 unchecked((uint)-1));
                    cmd.StartInfo.Arguments = " -ss" + " " + "4";
                    cmd.Start();
                    cmd.StartInfo.Arguments = " -tb" + " \"" + ge + "\"" + " -ts OnlyHeaderLines_LL" + " -tes FirstColumnMax";
                    cmd.Start();
                    WaitForSingleObject(cmd.Handle, //The Handle of the MRTool process
                                 unchecked((uint)-1));
                    File.Delete(tmp);
                    // In the project report, Tee, Elbow and Reducer all get a page break before
                    // the results table.
                    if ((pipe is Tee) || (pipe is Elbow) || (pipe is Reducer))
                    {
                        cmd.StartInfo.Arguments = " -pb";
                        cmd.Start();
                    }                  
                    cmd.StartInfo.Arguments = " -ss" + " " + "6";
                    cmd.Start();
                    // Для записи информации в правильном формате отчета
                    putListIntoFile(mergeResultsWithSep(pipe), pipe, re);
                    putLineIntoFile(generalTable, tmp);
                    cmd.StartInfo.Arguments = "  -tf" + " \"" + tmp + "\"";
                    cmd.Start();
                    WaitForSingleObject(cmd.Handle, //The Handle of the MRTool process
                                 unchecked((uint)-1));
                    cmd.StartInfo.Arguments = " -ss" + " " + "4";
                    cmd.Start();
                    cmd.StartInfo.Arguments = " -tb" + " \"" + re + "\"" + " " + " -ts OnlyHeaderLines_LL" + " -tes FirstColumnMax";
                    cmd.Start();
                    WaitForSingleObject(cmd.Handle, //The Handle of the MRTool process
                                 unchecked((uint)-1));
                    File.Delete(tmp);
                    cmd.StartInfo.Arguments = " -ss" + " " + "6";
                    cmd.Start();

                    // Unlike the single-element report, this branch does not check isEN, so every
                    // elbow gets the extra table from reel.txt.
                    if (pipe is Elbow)
                    {
                        if (repform == 1) // для краткого формата
                        {
                            putListIntoFile(mergeElbresults(pipe), pipe, reel);
                        }
                        else // для расширенного формата
                        {
                            putListIntoFile(mergeLongElbresults(pipe), pipe, reel);
                        }
                        putLineIntoFile(longTable21, tmp);
                        cmd.StartInfo.Arguments = "  -tf" + " \"" + tmp + "\"";
                        cmd.Start();
                        WaitForSingleObject(cmd.Handle, //The Handle of the MRTool process
                                     unchecked((uint)-1));
                        cmd.StartInfo.Arguments = " -ss" + " " + "4";
                        cmd.Start();
                        cmd.StartInfo.Arguments = " -tb" + " \"" + reel + "\"" + " -ts OnlyHeaderLines_LL" + " -tes FirstColumnMax";
                        cmd.Start();
                        WaitForSingleObject(cmd.Handle, //The Handle of the MRTool process
                                     unchecked((uint)-1));
                        File.Delete(tmp);
                        cmd.StartInfo.Arguments = " -ss" + " " + "6";
                        cmd.Start();
                    }
                    // Pipes start the conclusion on a new page; the isEN check used in
                    // SavePipeInMRTool is absent here.
                    if (pipe is Pipe)
                    {
                        cmd.StartInfo.Arguments = " -pb";
                        cmd.Start();
                    }
                    putListIntoFile(conclusion(pipe), pipe, co);
                    putLineIntoFile(conclusionTable, tmp);
                    cmd.StartInfo.Arguments = " -tf" + " \"" + tmp + "\"";
                    cmd.Start();
                    WaitForSingleObject(cmd.Handle, //The Handle of the MRTool process
                                 unchecked((uint)-1));
                    cmd.StartInfo.Arguments = " -ss" + " " + "4";
                    cmd.Start();
                    cmd.StartInfo.Arguments = " -tb" + " \"" + co + "\"" + " -ts OnlyHeaderLines_LL" + " -tes FirstColumnMax";
                    cmd.Start();
                    WaitForSingleObject(cmd.Handle, //The Handle of the MRTool process
                                 unchecked((uint)-1));
                    File.Delete(tmp);
                }

                // Удаляем временные файлы
                File.Delete(ge);
                // The table files are cleared after every element, so the next element never picks
                // up rows from the previous one; File.Delete ignores files that were not created.
                File.Delete(gel);
                File.Delete(re);
                File.Delete(reel);
                File.Delete(co);
                // для последующих страниц создаем новую страницу
                cmd.StartInfo.Arguments = " -pb";
                cmd.Start();
            }

            // These closing steps run once after the loop, so all elements share one -v step and
            // one -cp step.
            string secXLM = SetDefaultXLM();
            cmd.StartInfo.Arguments = " -v" + " \"" + Path.GetFullPath(secXLM) + "\"";
            cmd.Start();
            // The name is based on projname only, so it is chosen once, before "-cp".
            createProjRepName(projname, dir);
            // The -cp run is awaited before -ex is sent; the -ex run itself is not awaited, so the
            // method can return before MRTool finishes.
            cmd.StartInfo.Arguments = " -cp" + " \"" + dir + "\\" + repname + "\"";
            cmd.Start();
            WaitForSingleObject(cmd.Handle, //The Handle of the MRTool process
                         unchecked((uint)-1));
            cmd.StartInfo.Arguments = " -ex";
            cmd.Start();
        }

        // пустой обработчик завершения запускаемого процесса
        private void cmd_Exited(object sender, EventArgs e) { }

        // непосредственная запись в файл:
        private void putListIntoFile(List<string> list, AbstrElement pipe, string filep)
        {
            // File.CreateText creates or truncates the file, so each call replaces earlier
            // content, and every list entry becomes one line.
            using (StreamWriter sw = File.CreateText(filep))
            {
                foreach (var item in list)
                {
                    sw.WriteLine(item);
                }
                sw.Close();
            }
        }
        private void putLineIntoFile(string line, string filep)
        {
            // Writes a single line, replacing any earlier content of the file.
            using (StreamWriter sw = File.CreateText(filep))
            {
                sw.WriteLine(line);
                sw.Close();
            }
        }

        /// <summary>
        /// Collects the four general-information rows: calculation title, project, client, and the
        /// norm name taken from NormName.
        /// </summary>
        private List<string> mergeGeneralInf(AbstrElement pipe)
        {
            List<string> inf = new List<string>();
            string user = string.Empty;
            // The callee always assigns an out argument, so the string.Empty starting values
            // remain only when CalcInfo is null; a missing key leaves whatever default TryGetValue
            // assigns.
            if (pipe.CalcInfo != null)
            {
                pipe.CalcInfo.TryGetValue("USER", out user);
            }
            String client = string.Empty;
            if (pipe.CalcInfo != null)
            {
                pipe.CalcInfo.TryGetValue("CLIENT", out client);
            }
            String project = string.Empty;
            if (pipe.CalcInfo != null)
            {
                pipe.CalcInfo.TryGetValue("PROJECT", out project);
            }
            String title = string.Empty;
            if (pipe.CalcInfo != null)
            {
                pipe.CalcInfo.TryGetValue("TITLE", out title);
            }

            // Each row is a bold label, separator, value and a closing separator; a null value
            // concatenates as an empty string, so the row is still written.
            inf.Add("<B>" + PdfReport.calctitle + "</B>" + separator + title + separator);
            inf.Add("<B>" + PdfReport.proj + "</B>" + separator + project + separator);
            inf.Add("<B>" + PdfReport.zak + "</B>" + separator + client + separator);
            inf.Add("<B>" + PdfReport.norms + "</B>" + separator + pipe.NormName + separator);

            return inf;
        }
    }
}
