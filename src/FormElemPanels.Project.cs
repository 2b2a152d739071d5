using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Elements.ElementsDBClasses;
using Elements.Properties;
using Elements.Errors;
using Excel = Microsoft.Office.Interop.Excel;

namespace Elements
{
    /// <summary>
    /// Класс содержит в себе текущий элемент, все формы, которые привязаны к данному элементу,
    /// и все методы для управления этими формами и вычисленями элементов, чтение данных из формы,
    /// загрузку данных из вне и подготовку запуска нужных методов для экспорта данных или расчета
    /// напряжений. Вся логика по работе с файлом программы, визуализации элеметов проекта,
    /// вычислению напрядений, работе с БД характеристик материала, экспорту данных в
    /// различные файлы здесь.
    /// </summary>
    public partial class FormElemPanels : Form
    {
        /// <summary>
        /// Метод для обработки события нажатия на кнопку настроек расчета
        /// </summary>
        /// <param name="sender">ссылка на панельку меню</param>
        /// <param name="e">стандартные аргументы нажатия на элемент</param>
        internal void buttonCalcOptions_Click(object sender, EventArgs e)
        {
            //обновление переменных в форме опций
            optform.varobj.generateNewVars(calcinfo.GetInfoDict());
            //связка классов с визуализаторами
            optform.bindVars();
            //сохранение в регистр стандартных опций для новых калькуляций
            optform.Savestartprofile();
            //показать форму настроек
            optform.ShowDialog();
        }

        //показываем окно с информацией о проекте и запоминаем ее в текущем элементе
        internal void Infobutton_Click(object sender, EventArgs e)
        {
            calcinfo.ShowDialog();
            // The info is copied into the element after the dialog closes, whatever result the
            // dialog returned.
            currentelem.setCalcInfo(calcinfo.getInfo());
        }

        //показываем окно с БД данных от материалах параметров напряжений или
        //записываем данные в окно из регистра
        internal void buttonBD_Click(object sender, EventArgs e)
        {
            //если таблица не была открыта заранее, создаем новую
            try
            {
                // The viewer is created and filled from the registry only once. Later clicks reuse
                // it and just refresh it for the current part type and norm.
                if (dbviewer == null)
                {
                    //показываем таблицу в режиме одного тэга
                    //всех элементов вида трубопровода для выбранной нормы
                    dbviewer =
                        new FormElementDBViewer(menu.Detailchoice, NormcomboBox.SelectedItem.ToString());

                    //указали родителем эту форму
                    dbviewer.Owner = this;

                    /*тэги для блока под регистр - в этот блок сохраняются все данные из таблицы
                     * (категории с тэгом из этого блока был передан)*/
                    List<string[]> taglist = new List<string[]>();

                    //берем тэг и устанавливаем данные из регистра
                    taglist.Add(dbviewer.GetData());

                    //запись в регистр и просмотр записи
                    regsaver.Open();

                    //запись данных во все регистры
                    regsaver.CreateOrOpenRegPaths(taglist);

                    //установка данных из регистра
                    dbviewer.SetDataByTag(regsaver.GetRegPaths());

                    // Reading from the registry has to finish before it is closed, because
                    // SetDataByTag consumes the paths that GetRegPaths returned.
                    regsaver.CloseRegistry();
                }

                //устанавливаем данные в таблице, как в форме
                dbviewer.FillInFormForCurrentDet(menu.Detailchoice, NormcomboBox.SelectedItem.ToString());

                //визуализируем таблицу с данными - там можно будет
                //менять данные или пересчитывать напряжения сразу
                dbviewer.ShowDialog();
            }
            catch (FileNotFoundException ex)
            {
                Logger.writeException(ex);
                // A FileNotFoundException mentioning SQLite is taken to mean that the SQLite
                // library is missing; other missing files are only logged.
                if (ex.Message.Contains("SQLite"))
                {
                    MessageBox.Show(ResErrors.sqldllnotf);
                }

            }
        }

        //обработка нажатия на кнопку очистки в меню из формы расчетов
        internal void PerformClear()
        {
            //как будто бы было нажатие на кнопку очистки
            Clearbutton.PerformClick();
        }
        
        //установка материала из формы расчетов
        internal void TrySetMatFromElem()
        {
            //установка главного материала
            MatcomboBox.SelectedIndex = 0;
            // Index 0 is a fallback, used when the element's material is not in the list.
            if (MatcomboBox.Items.Contains(currentelem.Mat))
                MatcomboBox.SelectedItem = currentelem.Mat;

            //установка материала врезки
            BranchMatcomboBox.SelectedIndex = 0;
            if (BranchMatcomboBox.Items.Contains(currentelem.Mat_Branch))
                BranchMatcomboBox.SelectedItem = currentelem.Mat_Branch;

            //установка материала накладки
            PadMatcomboBox.SelectedIndex = 0;
            if (PadMatcomboBox.Items.Contains(currentelem.Mat_Pad))
                PadMatcomboBox.SelectedItem = currentelem.Mat_Pad;
        }

        //установка тэга кнопки
        internal void Loadbutton_SetTag(string tag)
        {
            Loadbutton.Tag = tag;
        }
        
        //метод, загружающий проект и вычисляющий его элементы
        internal void Loadbutton_Click_LoadAdnCalcOneByOne(object sender, EventArgs e)
        {
            var shown = projelems;
            //загрузка проекта из файла
            try
            {
                GridXmlLoadFromFile();
            }
            catch (NullReferenceException ex)
            {
                Logger.writeException(ex);
            }
            catch (ArgumentException ex)
            {
                MesgShowOnlySlow(ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                Logger.writeException(ex);
                MessageBox.Show("Не удалось открыть файл проекта");
            }

            // When nothing was loaded (the dialog cancelled, the file missing or unreadable) the
            // shown project is left as it is, neither recalculated nor marked as saved.
            try
            {
                if (projelems == shown)
                    return;

                // QuickLoad picks the calculation mode. It is set by GridLoadFromTFile and
                // GridReloadFromTclc, and the finally block below always resets it to false.
                if (!AbstrElement.QuickLoad)
                {
                    grid.CalcWithStop();
                }
                else
                {
                    grid.CalcWithoutStop();
                }


                grid.ResetNumbers();
                // The project is marked as saved before the list-changed handler is attached, so
                // the recalculation itself does not count as an unsaved edit.
                grid.setSaved(true);
                grid.AddListChangedEvent();
                // The stored right-hand stresses are cleared only after numbering, the saved mark
                // and the change subscription are in place.
                AbstrElement.clearRightstress();
            }
            catch (NullReferenceException ex)
            {
                Logger.writeException(ex);
            }
            catch (ArgumentException ex)
            {
                MesgShowOnlySlow(ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                Logger.writeException(ex);
                MessageBox.Show("Не удалось открыть файл проекта");
            }
            finally
            {
                //удалили тэг загрузки проекта
                Loadbutton.Tag = null;
                //убрали признак быстрой загрузки
                AbstrElement.QuickLoad = false;
            }
        }

        //метод, запускающий вычисление элементов проекта в фоне
        internal void Loadbutton_Click_CalcOneByOne(object sender, EventArgs e)
        {
            MakeBackgroungCalculation();

        }

        private void SerializeGrid()
        {
        }

        //обработка нажатия на кнопку вычислений в меню расчетов
        internal void PerformCalc()
        {
            Calcbutton.PerformClick(); 
        }

        //как будто бы было нажатие на кнопку загрузки
        internal void PerformLoad()
        {
            Loadbutton.PerformClick();
        }

        //кнопка сохранения невидима, поэтому сохранение вызывается напрямую
        internal void PerformSave()
        {
            SaveAsbutton_Click(null, EventArgs.Empty);
        }

        //добавление копии текущего элемента в проект
        internal void Addbutton_Click(object sender, EventArgs e)
        {
            if (projelems == null)
                projelems = new SortSearchibleBindlist<AbstrElement>();
            projelems.Add(currentelem.DeepCopy(currentelem));
            ShowGrid();
            grid.ResetNumbers();
            grid.setSaved(false);
            grid.AddListChangedEvent();
        }

        internal void buttonShowGrid_Click(object sender, EventArgs e)
        {
            if (projelems == null)
                projelems = new SortSearchibleBindlist<AbstrElement>();
            ShowGrid();
        }

        //сохранение проекта: *.tclc - xml, который читает загрузка, *.txt - текстовый формат проекта
        internal void SaveAsbutton_Click(object sender, EventArgs e)
        {
            if (!SentinelNET.Sentinel.KeyPresent) { return; }
            using (SaveFileDialog save = new SaveFileDialog())
            {
                save.Filter = "Tclc files (*.tclc)|*.tclc|Txt files (*.txt)|*.txt";
                if (save.ShowDialog() != DialogResult.OK)
                    return;
                SaveProject(save.FileName, save.FilterIndex == 2);
            }
        }

        internal void SaveProject(string path, bool astext)
        {
            //без проекта сохраняется текущий элемент
            SortSearchibleBindlist<AbstrElement> list = projelems;
            if (list == null || list.Count == 0)
            {
                list = new SortSearchibleBindlist<AbstrElement>();
                list.Add(currentelem.DeepCopy(currentelem));
            }
            if (astext)
            {
                File.WriteAllLines(path, SaveProjelemsToFile(list).Select(row => string.Concat(row)), Encoding.Default);
            }
            else
            {
                using (StreamWriter writer = new StreamWriter(path, false, Encoding.UTF8))
                    new XmlSerializer(typeof(Project), new Type[] { typeof(AbstrElement) }).Serialize(writer, new Project(list));
            }
            SetCurrentProjName(path);
            if (grid != null && !grid.IsDisposed)
            {
                grid.SetProgPath(path);
                grid.setSaved(true);
            }
        }

        //установка данных о проекте в окно информации
        internal void setProjectInfo(List<string[]> infodata)
        {
            calcinfo.clear();
            // The info fields are cleared first, so text boxes with no matching key end up empty.
            foreach (Control control in calcinfo.Controls)
            {
                if (control is TextBox)
                {
                    foreach (string[] info in infodata)
                    {
                        // Matching is case-insensitive only on the control side: the tag is
                        // upper-cased, but info[0] is compared as given, so keys must already be
                        // upper-case. Every TextBox in calcinfo must have a non-null Tag.
                        if (control.Tag.ToString().ToUpper().Equals(info[0]))
                        {
                            control.Text = info[1];
                            break;
                        }
                    }
                }
            }
        }

        //метод для принудительной перезагрузки проекта из txt фалйа без загрузки меню
        internal void GridReloadFromTclc()
        {
            // An empty project label means no project is open, so there is nothing to reload.
            if (currentprojlabel.Text.Length == 0)
            {
                return;
            }

            // QuickLoad stays true through the per-element QuickCalculate calls and is reset in
            // the finally block, even when the early return for an empty project is taken.
            AbstrElement.QuickLoad = true;

            try
            {
                //заново загружаем проект и заново его калькулируем
                ElementCalcGetterFromTxt txtget = new ElementCalcGetterFromTxt(currentprojlabel.Text);

                loadprojectData = txtget.Getload();
                // A missing or empty load list gives a message and an early return; the finally
                // block still clears the temp data and the load tag.
                if (loadprojectData == null || loadprojectData.Count == 0)
                {
                    MesgShowOnlySlow(ResErrors.empproj);
                    return;
                }

                projelems = new SortSearchibleBindlist<AbstrElement>();

                foreach (Dictionary<string, string> dict in loadprojectData)
                {
                    // Each dictionary is first loaded into the shared currentelem and calculated
                    // there. A deep copy is then stored, so later iterations do not overwrite
                    // elements already in the list.
                    SetloaddataToCurrentelem(dict);
                    currentelem.QuickCalculate(currentelem, optform.HaveToCalcSt());
                    // Called with null arguments just to refresh the label-dependent state for the
                    // current element.
                    labelSP_TextChanged(null, null);

                    projelems.Add(currentelem.DeepCopy(currentelem));
                }

                //этот метод сам покажет окно;
                ShowGrid();
            }
            finally
            {
                ElementCalcGetterFromTxt.ClearTemp();
                //удалили тэг загрузки проекта
                Loadbutton.Tag = null;
                AbstrElement.QuickLoad = false;
            }
        }


        /// <summary>
        /// Метод загружает проект из xml фалйа для дальнейшего вывода пользователю
        /// </summary>
        internal void GridXmlLoadFromFile()
        {
            //если тэг не был установлен - мы хотим открыть файл из меню
            if (Loadbutton.Tag == null || Loadbutton.Tag.ToString().Length == 0)
            {
                //создаем окно выбора файла и запоминаем куда он поедет
                OpenFileDialog open = new OpenFileDialog();
                open.Filter = "Tclc files (*.tclc)|*.tclc|Txt files (*.txt)|*.txt|All files (*.*)|*.*";
                open.FilterIndex = 1;
                open.RestoreDirectory = true;

                //проверяем был ли выбран файл
                if (open.ShowDialog() != DialogResult.OK)
                    return;
                string path = open.FileName;

                try
                {
                    //если не было найдено файла - выходим
                    if (!File.Exists(path))
                    {
                        // A missing file returns here and the tag stays unset. An exception caught
                        // below also leaves the tag empty, so reading from Loadbutton.Tag further
                        // down would fail; the callers catch that NullReferenceException.
                        MessageBox.Show(ResErrors.openerr1 + "\n" + path + ".");
                        return;
                    }

                    //если файл все же был найден запоминаем его путь в теге кнопки Загрузки
                    Loadbutton.Tag = path;

                }
                catch (Exception ex)
                {
                    Logger.writeException(ex);
                    MessageBox.Show(ResErrors.openerr + "\n" + path);
                }

            }

            //путь в теге кнопки 
            //создаем пустой проект и десериализуемый объект
            Project projobj = new Project();
            // AbstrElement is passed as an extra type so the serializer can handle the element
            // base type stored in the project.
            XmlSerializer deselers =
                new XmlSerializer(typeof(Project), new Type[] { typeof(AbstrElement) });

            //открываем файл для чтения по адресу из тэга кнопки
            using (StreamReader reader = new StreamReader(Loadbutton.Tag.ToString(), Encoding.UTF8))
            {
                //десериализуемый проект
                projobj = (Project)deselers.Deserialize(reader);
            }

            //получили лист загруженного проекта и путь
            projelems = projobj.getList();
            // The label takes the file path before ShowGrid runs, because PutProjAndShowGrid reads
            // it for the grid path and the grid title.
            currentprojlabel.Text = Loadbutton.Tag.ToString();

            //выводим грид
            ShowGrid();

            //удаляем тэг загрузки
            Loadbutton.Tag = null;
        }

        //метод, который проверят путь к текущему tclc проекту в регистре и загружает его
        internal void GridLoadFromTFile()
        {
            ElementCalcGetterFromTxt txtget;
            //если в кнопке загрузки не записан путь к проекту, нужно будет
            //попробовать открыть проект из регистра
            if (Loadbutton.Tag != null && Loadbutton.Tag.ToString().Length > 0)
            {
                AbstrElement.QuickLoad = true;
                txtget = new ElementCalcGetterFromTxt(Loadbutton.Tag.ToString());
                currentprojlabel.Text = Loadbutton.Tag.ToString();
            }
            else
            {
                AbstrElement.QuickLoad = false;

                //проверили регистр на предмет наличия текущего проекта -
                //получаем путь к текущему расчету
                txtget = new ElementCalcGetterFromTxt();

                // Throwing NullReferenceException here lets the load handler swallow it through
                // its NullReferenceException catch, which only logs.
                if (txtget.getFullFileName() == null || txtget.getFullFileName().Equals(string.Empty))
                {
                    throw new NullReferenceException("Не удалось получить путь к файлу из txtgetter");
                }
                //загружаем этот текущий проект из регистра
                currentprojlabel.Text = txtget.getFullFileName();
            }

            //загружаем данные из проекта
            loadprojectData = new List<Dictionary<string, string>>();
            loadprojectData = txtget.Getload();
            //если список загрузки пуст выходим
            if (loadprojectData == null || loadprojectData.Count == 0)
            {
                // ArgumentException is what the caller turns into a user message through
                // MesgShowOnlySlow.
                throw new ArgumentException(ResErrors.empproj);
            }

            projelems = new SortSearchibleBindlist<AbstrElement>();

            //создаем элементы по данным их словаря
            foreach (Dictionary<string, string> dict in loadprojectData)
            {
                // Empty dictionaries are skipped so that no element is built without data.
                if (dict.Count == 0)
                    continue;

                AbstrElement tempelem = SetloaddataToElem(dict);
                projelems.Add(tempelem.DeepCopy(tempelem));
            }

            // The loaded data is dropped once the elements exist. Temp files are cleared only on
            // success; an exception above skips ClearTemp.
            loadprojectData = null;
            ShowGrid();

            ElementCalcGetterFromTxt.ClearTemp();
        }

        //метод для подготовки проекта к записи в excel файл - автоматизация
        internal void MakeReportsForProject(string projdir, SortSearchibleBindlist<AbstrElement> temp)
        {

            excelapp = new Excel.Application();


            try
            {
                for (int i = 0; i < temp.Count; i++)
                {

                    if (temp[i] is Pipe || temp[i] is Reducer)
                    {
                        // A new range keeper is built for every pipe or reducer, but all of them
                        // share the single Excel instance created above, passed by ref. The
                        // finally block quits and releases that one instance even when an export
                        // throws part way through the list.
                        rangekeeper = new ElementCalcKeeperByRange(ref excelapp);

                        // A positive Linenum switches the keeper into modified mode; zero or a
                        // negative value leaves it off.
                        if (temp[i].Linenum > 0)
                            rangekeeper.SetModif(true);
                        else rangekeeper.SetModif(false);

                        rangekeeper.SavePipeInExcel(temp[i], projdir);
                    }
                    else if (temp[i] is Elbow)
                    {
                        keeper = new ElementCalcKeeperByCell();

                        if (temp[i].Linenum > 0)
                            keeper.SetModif(true);
                        else keeper.SetModif(false);

                        keeper.SaveBendInExcel(temp[i], projdir);
                    }
                    else if (temp[i] is Tee)
                    {
                        keeper = new ElementCalcKeeperByCell();

                        if (temp[i].Linenum > 0)
                            keeper.SetModif(true);
                        else keeper.SetModif(false);


                        keeper.SaveTeeInExcel(temp[i], temp[i].teec, projdir);
                    }
                }
            }
            finally
            {
                // Quit has to be called before the COM object is released; otherwise the Excel
                // process can keep running after the reports are done.
                excelapp.Quit();
                if (Marshal.IsComObject(excelapp))
                    Marshal.ReleaseComObject(excelapp);
            }
        }

        //создание отчета по загруженным элементам напрямую из грида
        internal void makeProjReport(SortSearchibleBindlist<AbstrElement> temp)
        {
            ElementCalcKeeperForMRTool report = new ElementCalcKeeperForMRTool();
            report.setVariablesfromopt(optform.getvarbindlist());
            report.setVariables(optform.getH(), optform.getF(), optform.varobj.generateVars
            (calcinfo.GetInfoDict(),
                      optform.getvarbindlist()));
            report.SaveProjectInMRTool(temp, grid.getCurpath(), grid.GetProjPath(),
                optform.getCurimCh(), ref MatcomboBox, ref MTYPBrcomboBox, ref BranchMatcomboBox, ref PadMatcomboBox);
        }

        //кнопка отчета по текущему элементу
        private void LastRepbutton_Click(object sender, EventArgs e)
        {
            MakeReport();
        }

        //кнопка открытия папки отчетов
        private void button2_Click(object sender, EventArgs e)
        {
            // Mono's Process.Start opens no folder, so off Windows xdg-open is asked to.
            if (button2.Tag != null && Environment.OSVersion.Platform == PlatformID.Unix)
                System.Diagnostics.Process.Start("xdg-open", "\"" + button2.Tag + "\"");
            else if (button2.Tag != null)
                System.Diagnostics.Process.Start(button2.Tag.ToString());
        }

        //создание отчета относительно текущих данных формы расчета
        internal void MakeReport()
        {
            //проверка достаточности данных в форме расчетов
            if ((currentelem.SP == string.Empty && currentelem.SPOut == string.Empty) ||
                (currentelem.LabelSP == string.Empty && currentelem.LabelSPOut == string.Empty) ||
                (currentelem.Norm.Equals(Norms.en10) && currentelem.LabelSPOut == string.Empty))
            {
                if (!AbstrElement.QuickLoad)
                    MessageBox.Show(ResErrors.repcond);
            }
            else
            {
                //запрашиваем папку для отчета, запоминаем ее в регистр и показываем диалог при нажатии
                if (button2.Tag == null || !Directory.Exists(button2.Tag.ToString()))
                {
                    FolderBrowserDialog fbd = new FolderBrowserDialog();
                    fbd.RootFolder = Environment.SpecialFolder.MyComputer;


                    //устанавливаем предлагаемый путь
                    regsaver.Open();
                    regsaver.CreateOrOpenRegRepFolder();
                    string tmpdir = regsaver.GetRepfolder();
                    if (Directory.Exists(tmpdir))
                        fbd.SelectedPath = tmpdir;
                    regsaver.CloseRegistry();


                    //если папка не была выбрана - выходим из метода
                    DialogResult ds = fbd.ShowDialog();
                    if (ds == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }

                    button2.Tag = fbd.SelectedPath;
                    button2.Enabled = true;
                }

                // The bitmap is a fixed 1100 by 1100 pixels, while the drawn rectangle uses the
                // form's Width and Height starting at y = 25. Anything larger than that is
                // clipped.
                Bitmap bm = new Bitmap(1100, 1100);
                this.DrawToBitmap(bm, new Rectangle(new Point(0, 25), new Size(Width, Height)));
                string path = Path.Combine(Application.StartupPath, "fepscreen.png");
                bm.Save(path);

                string curelempath = Path.Combine(Application.StartupPath, "tmpim.png");
                // The path is set to null here when picture export is off; the report receives
                // null in that case.
                getCurrentImg(ref curelempath);

                // When the screenshot option is off, the path becomes null. The file has already
                // been written to disk before this check.
                isPtrCheched(ref path);

                ElementCalcKeeperForMRTool report = new ElementCalcKeeperForMRTool();
                report.setVariables(optform.getH(), optform.getF(), optform.varobj.generateVars
                    (calcinfo.GetInfoDict(),
                    optform.getvarbindlist()));
                report.SavePipeInMRTool(currentelem, button2.Tag.ToString(),
                    path, curelempath,
                    isTblCheched(), ref MatcomboBox, ref MTYPcomboBox, ref BranchMatcomboBox, ref PadMatcomboBox);
                if (optform.ShowPerorts())
                    report.ShowLastReport();
            }
        }

        //установка данных ЕН
        void SetENTee()
        {
            label19.Text = "c1s=";
            label37.Text = "c1b=";
            label2.Text = "c2s=";
            label24.Text = "c0s=";
            label27.Text = "c0b=";
        }

        //установка данных рд
        void SetRDTee()
        {
            label19.Text = "c11=";
            label37.Text = "cs11=";
            label2.Text = "c12=";
            label24.Text = "c2=";
            label27.Text = "cs2=";
        }

        //установка изображений в отчетах
        void getCurrentImg(ref string path)
        {
            // When the current-image option is off, the path becomes null and no file is written.
            if (!optform.getCurimCh())
            {
                path = null;
            }
            else if (currentelem is Pipe && !currentelem.isEN())
            {
                Resources.reppipe.Save(path);
            }
            else if (currentelem is Pipe && currentelem.isEN())
            {
                Resources.reppipeEN.Save(path);
            }
            else if (currentelem is Tee)
            {
                Resources.reptee.Save(path);
            }
            else if (currentelem is Elbow && !currentelem.isEN())
            {
                Resources.repelb.Save(path);
            }
            else if (currentelem is Elbow && currentelem.isEN())
            {
                Resources.repelbEN.Save(path);
            }
            else if (currentelem is Reducer && !currentelem.isEN())
            {
                Resources.reptaper.Save(path);
            }
            else if (currentelem is Reducer && currentelem.isEN() && currentelem.Dinchecked)
            {
                Resources.repredInnEN.Save(path);
            }
            else if (currentelem is Reducer && currentelem.isEN() && !currentelem.Dinchecked)
            {
                Resources.repreduserEN.Save(path);
            }
            else if (currentelem is End)
            {
                // For pnae and pnae2021 the image is saved here, but the following if/else then
                // also runs. Because the norm is not rd, the isEN branch is tested next, and it
                // can overwrite the same file.
                if (currentelem.Norm.Equals(Norms.pnae) || currentelem.Norm.Equals(Norms.pnae2021))
                {
                    switch (currentelem.End_type)
                    {
                        case EndType.type1: Resources.rependP1.Save(path); break;
                        case EndType.type2: Resources.rependP2.Save(path); break;
                        case EndType.type3: Resources.rependP3.Save(path); break;
                    }
                }

                // rd uses the same P images as pnae.
                if (currentelem.Norm.Equals(Norms.rd))
                {
                    switch (currentelem.End_type)
                    {
                        case EndType.type1: Resources.rependP1.Save(path); break;
                        case EndType.type2: Resources.rependP2.Save(path); break;
                        case EndType.type3: Resources.rependP3.Save(path); break;
                    }

                }
                else if (currentelem.isEN())
                {
                    switch (currentelem.End_type)
                    {
                        case EndType.type1: Resources.rependN1.Save(path); break;
                        case EndType.type2: Resources.rependN2.Save(path); break;
                        case EndType.type3: Resources.rependN3.Save(path); break;
                    }

                }
            }
        }

        //был ли выбран экспорт таблиц
        bool isTblCheched()
        {
            return optform.getTblCh();
        }

        //был ли выбран экспорт снимка формы
        void isPtrCheched(ref string val)
        {
            if (!optform.getPrtScrCh())
            {
                val = null;
            }
        }

        //метод показа данных в виде грида
        internal void ShowGrid()
        {
            // The grid is created once and reused, so its column setup and event handlers persist
            // between loads; a closed grid is disposed and made anew.
            if (grid == null || grid.IsDisposed)
            {
                grid = new ProjectDataGrid();
            }

            //указываем владельцем данную форму
            grid.Owner = this;

            try
            {
                //привязываем лист и расположение грида
                PutProjAndShowGrid();

                //загрузили параметр в детали грида
                regsaver.Open();

                // The visible columns are applied after binding, so the registry setting overrides
                // the defaults that binding produces.
                grid.SetVisibleCols(regsaver.GetRegColumns());

                regsaver.CloseRegistry();
            }
            catch (ArgumentException ex)
            {
                Logger.writeException(ex);
                MessageBox.Show(ResErrors.errgridbind + " " + ResErrors.fileIObad2);
            }
            catch (Exception ex)
            {
                Logger.writeException(ex);
                MessageBox.Show(ResErrors.errgridcr + " " + ResErrors.fileIObad2);
            }
        }

        //запуск фонового потока для создания отчета
        internal void MekaBackgroungOrders()
        {
            keepworker = new BackgroundWorker();

            keepworker.WorkerSupportsCancellation = true;
            keepworker.DoWork += Keepworker_DoWork;
            keepworker.RunWorkerAsync();
            // Dispose is called right after RunWorkerAsync while DoWork may still be running. The
            // running work is not stopped by this; only the worker's reference to the component is
            // dropped.
            keepworker.Dispose();
        }

        //запуск фонового потока для вычислений
        internal void MakeBackgroungCalculation()
        {
            keepworker = new BackgroundWorker();

            keepworker.WorkerSupportsCancellation = true;
            keepworker.DoWork += Calcworker_DoWork;
            keepworker.RunWorkerAsync();
            keepworker.Dispose();
        }

        //ссылка на метод создания отчета
        internal void Keepworker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker barep = sender as BackgroundWorker;
            makeProjReport(grid.getBindlist());
            // The flag is set after the report is written; nothing in DoWork ever checks it.
            barep.CancelAsync();
        }
        //ссылка на метод калькуляции данных
        internal void Calcworker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bacalc = sender as BackgroundWorker;

            try
            {
                if (!AbstrElement.QuickLoad)
                {
                    grid.CalcWithStop();
                }
                else
                {
                    // The quick-load path marshals the whole recalculation onto the grid's UI
                    // thread, so it blocks the interface while it runs. The non-quick path calls
                    // CalcWithStop directly on the worker thread.
                    grid.Invoke(new Action(() => grid.CalcWithoutStop()));
                }

                grid.ResetNumbers();
                grid.setSaved(true);
                grid.AddListChangedEvent();
            }
            catch (NullReferenceException ex)
            {
                Logger.writeUnhahdledException(ex);
            }
            catch (ArgumentException ex)
            {
                MesgShowOnlySlow(ex.Message);
            }
            catch (Exception ex)
            {
                Logger.writeUnhahdledException(ex);
                MesgShowOnlySlow(ex.Message);
            }
            finally
            {
                //удалили тэг загрузки проекта
                Loadbutton.Tag = null;
                //убрали признак быстрой загрузки
                AbstrElement.QuickLoad = false;
                // CancelAsync only sets the cancellation flag, after the work has already
                // finished. The finally block above always clears the load tag and the QuickLoad
                // flag, whether the calculation succeeded or threw.
                bacalc.CancelAsync();
            }
        }
        //метод привязки данных проекта и его отображенияв таблице
        internal void PutProjAndShowGrid()
        {
            grid.BindProjectToGrid(projelems);
            grid.SetProgPath(currentprojlabel.Text);
            //заголовок грида - имя файла проекта
            int placer = currentprojlabel.Text.LastIndexOf("\\");
            // LastIndexOf returns -1 when there is no backslash, so Substring(0) shows the whole
            // path.
            grid.Text = currentprojlabel.Text.Substring(placer + 1);
            // The grid opens just to the right of this form, 5 pixels away and aligned with its
            // top.
            grid.Location = new Point(Right + 5, Top);
            grid.Show();
        }

        internal void ExecuteElem(AbstrElement elem)
        {
        }

        //сброс пути текущего проекта
        internal void ClearCurrentProj()
        {
            currentprojlabel.Text = string.Empty;
        }

        /// <summary>
        /// При ручком вводе данных и при вводе из проекта
        /// связывает элементы классов форм с переменными и
        /// получает из переменными данные.
        /// </summary>
        /// <param name="elem">Элемент типа абстрэлемент, который данный
        /// объект получает из проекта ИЛИ считывает из формы вручную
        /// </param>
        public void GetCurrentelemFromProjectGrid(AbstrElement elem)
        {
            // The from-project flag is raised while the element is assigned, and lowered at the
            // end.
            elem.setFromProjOrLast(true);
            // ChangePanels hands the norm shown in the window on to the element (AddNorms); an
            // element of the project keeps its own.
            string normname = elem.NormName;

            if (elem is Pipe)
            {
                //запомнили данные трубы и сбросили прошлую - это для оптимизации
                pipe = elem;
                // The matching last-element cache is cleared so that the project element takes
                // priority.
                lastpipe = null;
                calcinfo.SetDataFromCurelem(pipe.CalcInfo);

                menu.Detailchoice = ResDetType.pipe;
            }
            else if (elem is Elbow)
            {
                bend = elem;
                lastbend = null;
                calcinfo.SetDataFromCurelem(bend.CalcInfo);

                menu.Detailchoice = ResDetType.elbow;
            }
            else if (elem is Reducer)
            {
                taper = elem;
                lasttaper = null;
                calcinfo.SetDataFromCurelem(taper.CalcInfo);

                menu.Detailchoice = ResDetType.reducer;
            }
            else if (elem is Tee)
            {
                tee = elem;
                lasttee = null;
                calcinfo.SetDataFromCurelem(tee.CalcInfo);

                menu.Detailchoice = ResDetType.tee;
            }
            else if (elem is End)
            {
                end = elem;
                lastend = null;
                calcinfo.SetDataFromCurelem(end.CalcInfo);

                menu.Detailchoice = ResDetType.end;
            }
            else if (elem is Unknownelem)
            {
                unknown = elem;
                lastunknown = null;
                calcinfo.SetDataFromCurelem(unknown.CalcInfo);

                menu.Detailchoice = ResDetType.unkn;
            }
            if (normname != null && !normname.Equals(elem.NormName))
            {
                elem.NormName = normname;
                SetcurrentNorm(elem);
                changeMatandType();
            }

            elem.setFromProjOrLast(false);

            // Called once the flag has been reset.
            elem.UnBrokeStrs();
        }

    }
}
