/*
 * Drives a window for calculating one pipeline element at a time. The constructors set the ru-RU
 * culture, build the form, fill the norm list and share one material database connection and one
 * parsed material table between every instance through static fields. Assigning currentelem
 * replaces the BindingSource and rebinds all input boxes, result labels and result colours to that
 * element. The element's norm decides which materials are queried into the three material
 * comboboxes. The file-argument constructor opens a project from the command line, passing .tca
 * files through dPipeAdapter to get XML. On closing, calculation info, options, data paths, the
 * norm index and the report folder are written through the registry saver.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Elements.ElementsDBClasses;
using Elements.Errors;
using SentinelNET;

namespace Elements
{
    public partial class FormElemPanels : Form
    {

        #region не сгруппированное

        public SortSearchibleBindlist<AbstrElement> projelems { get; set; }
        /// <summary>
        /// Static, so all instances of the form share one connection object. AddNormsFirst creates
        /// it only while it is still null, so later instances reuse the base path set for the first
        /// one.
        /// </summary>
        internal static MatbaseDBuser matbaseSql;
        private FormDetailMenu menu;
        private ElementCalcKeeperByCell keeper;
        private ElementCalcKeeperByRange rangekeeper;
        private RegisrtySaver regsaver;
        private FormInfo calcinfo;
        private Formabout about;
        private ITeeConvertable res;
        private Panel panelGeom;
        private AbstrElement lastpipe;
        private AbstrElement lastbend;
        internal AbstrElement lasttaper;
        private AbstrElement lasttee;
        private AbstrElement lastend;
        private AbstrElement lastunknown;
        private Panel panelFi;
        private TextBox taperalpha;
        private TextBox taperL;
        private TextBox taperSk;
        private TextBox taperSk0;
        private Label taperDlabel;
        private Label taperDminlabel;
        private TextBox taperDmin;
        private TextBox taperD;
        private CheckBox butonDIn;
        private Label Dminsymbol;
        private Label Dsymbol;
        private PictureBox taperPic;
        private Label rc;
        private Label rcsim;
        private Label rcun;
        private TextBox neckrad;
        /// <summary>
        /// Display names of the norms placed in NormcomboBox. The same strings are compared with
        /// currentelem.NormName and with the last selection passed to AddNorms.
        /// </summary>
        private const string nil = "Не определены";
        private const string pnae = "ПНАЭ Г-7-002-86";
        private const string pnae2021 = "ГОСТ Р 59115.8-2021";
        private const string rd = "РД 10-249-98";
        private const string en = "EN 13480-3";
        private const string enb = "EN 13480-3 app B";
        private const string en10 = "EN 10253-2";
        private CsvParser parsedBaseWindow;
        /// <summary>
        /// Static material table filled by ParseMatBaseCsv and shared by every instance. When the
        /// parser returns nothing, this list is emptied rather than replaced.
        /// </summary>
        public static List<string[]> matbaseData;
        internal static List<string[]> current_matbase;
        private List<string> actualmatd;
        private List<Dictionary<string, string>> loadprojectData;
        private string startargpath;
        private FormElementDBViewer dbviewer;
        private List<Object> DB_detail;

        public List<object> DBdetail { get => DB_detail; set => DB_detail = value; }

        private AbstrElement pipe = new Pipe();
        private AbstrElement bend = new Elbow();
        internal AbstrElement taper = new Reducer();
        private AbstrElement tee = new Tee();
        internal AbstrElement end = new End();
        private AbstrElement unknown = new Unknownelem();
        /// <summary>
        /// Starts as a Pipe, so AddNormsFirst in the constructor builds the pipe norm list. The
        /// initializer bypasses the currentelem setter, so nothing is bound until the first
        /// assignment.
        /// </summary>
        private AbstrElement _currentelem = new Pipe();
        internal FormCalcOptions optform = new FormCalcOptions();
        private string pipeproj = string.Empty;
        private string bendproj = string.Empty;
        internal IntegrTest integrtest;
        internal BindingSource source;
        private ProjectDataGrid grid;
        private Microsoft.Office.Interop.Excel.Application excelapp;
        private string[] en10mat = new string[] { "AUS", "Non AUS" };
        private BackgroundWorker keepworker;
        private int maxwith;
        /// <summary>
        /// Starts as the parser's default file name. ParseMatBaseCsv overwrites it first with the
        /// registry path and then with the path the parser reports.
        /// </summary>
        private string path = CsvParser.Getfilename();
        private int linemum = 0;
        private System.ComponentModel.IContainer components = null;
        private PanelPipeGeom pipegeom;
        private PanelBendGeom bendgeom;


        #endregion

        #region отрисовка панелей и контроллов

        /// <summary>
        /// Win32 wait on a kernel handle with a millisecond timeout. SetLastError lets
        /// Marshal.GetLastWin32Error read the error code after a failed wait.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        extern static uint WaitForSingleObject(IntPtr hHandle, uint dwMilliseconds);

        //отрисовка геометр панели для вывода свойств текущего элемента
        internal void redgeomRebind()
        {
            // lasttaper is cleared before ChangePanels is asked for the reducer panel, so that
            // call sees no stored reducer.
            lasttaper = null;
            ChangePanels(new DetailEventArgs(ResDetType.reducer));
        }

        public FormElemPanels()
        {
            // The culture is set before InitializeComponent, so controls and every later
            // number-to-text conversion use Russian formatting, for example 2.5 shown as "2,5".
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("ru-RU");
            Thread.CurrentThread.CurrentUICulture = ci;
            Thread.CurrentThread.CurrentCulture = ci;
            Application.CurrentCulture = ci;
            InitializeComponent();
            AddNormsFirst();
            AddTooltips();
            // Under ru-RU, DateTime.ToString() gives "dd.MM.yyyy HH:mm:ss", so the first
            // space-separated token is only the date part of the executable's creation time.
            var str = File.GetCreationTime(Application.ExecutablePath).ToString();
            var data = str.Split(' ');
            daterow = data[0];

            FormClosing += new FormClosingEventHandler(OnClosing);

            //установка дабл бафферинга панелей

            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(this, true, null);
            // DoubleBuffered is protected on Control, so it is set through reflection. The call
            // above sets it on the form and this one on panelMat, so both paint through an
            // off-screen buffer.
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(panelMat, true, null);

            Text += "[" + ResReport.build + " 27.09.2025]";
        }

        private void AddScroll()
        {
            // The scroll bar is docked to the right edge of the form and added with no scroll
            // handler attached.
            VScrollBar vScrollBar = new VScrollBar();
            vScrollBar.Dock = DockStyle.Right;
            this.Controls.Add(vScrollBar);

        }

        /// <summary>
        /// Static, so the last constructed form's value is shared. Each constructor stores here the
        /// date part of a file time of the executable.
        /// </summary>
        public static string daterow;

        internal void ldndtee()
        {
            // The tee panel is rebound through res before the Fi values.
            res.RebindTeepanel();
            res.RebindFi();
        }
        //внутренняя проверка вызываемая при закрытии программы
        internal void OnClosing(object sender, FormClosingEventArgs e)
        {
            // Temporary files are cleared before anything is saved. Every registry write that
            // follows sits between Open and CloseRegistry.
            ElementCalcGetterFromTxt.ClearTemp();
            regsaver.Open();
            regsaver.SetRegiInfo(calcinfo.GetData());
            regsaver.SetRegOptions(optform.GetData());
            List<string[]> listcsv = new List<string[]>();
            if (parsedBaseWindow != null)
            {
                listcsv.Add(parsedBaseWindow.GetData());
            }
            if (dbviewer != null)
            {
                listcsv.Add(dbviewer.GetData());
            }

            // Paths come only from the CSV parser and the database viewer that were actually
            // created. Their registry keys are created or opened before the values are written, so
            // an empty list writes no path.
            regsaver.CreateOrOpenRegPaths(listcsv);
            regsaver.SetRegPaths(listcsv);
            regsaver.SetRegNorms(setNormNum());
            regsaver.SetRegRepfolder(button2.Tag);
            regsaver.CloseRegistry();

        }

        private int setNormNum()
        {
            // Maps the combobox position to the stored norm number. Positions 0–3 (rd, pnae,
            // pnae2021, en) are stored as they are, position 4 is stored as 0 and position 5 as 3.
            // With nothing selected, -1 is returned. For a tee list, position 4 is en10 and gives
            // 0, and position 5 is the undefined entry and gives 3.
            if (NormcomboBox.SelectedIndex == 4)
                return 0;
            else if (NormcomboBox.SelectedIndex == 5)
                return 3;
            else
                return NormcomboBox.SelectedIndex;
        }

        //сохранение колонок для загружаемого проекта
        internal void saveprojcols()
        {
            regsaver.SetRegColumns(grid.GetVisibleColumns());
        }

        internal void ChangeElem(AbstrElement changed)
        {
            // Assigning through the property, not the field, rebinds every box to the changed
            // element.
            currentelem = changed;
        }

        //текущий элемент
        public AbstrElement currentelem
        {
            get { return _currentelem; }
            set
            {
                // Each assignment, even of the same element, rebuilds the BindingSource and all
                // bindings.
                _currentelem = value;
                BindCurrentelemToTB();
            }
        }

        private void ConvertUnitsC11()
        {
            if (currentelem == null) return;

            else if (currentelem.percentC11 > 0)
            {
                // For example, a percentC11 of 12.5 shows the length unit followed by " 12,5%",
                // because the ru-RU culture writes a decimal comma. Zero or a negative value shows
                // the bare unit.
                c11un.Text = ResReport.lengthunit + " " + currentelem.percentC11.ToString() + "%";

            }
            else
            {
                c11un.Text = ResReport.lengthunit;
            }
        }

        private void ConvertUnitsC12()
        {
            if (currentelem == null) return;

            else if (currentelem.percentC12 > 0)
            {
                // Same rule as the C11 unit label, applied to percentC12.
                c12un.Text = ResReport.lengthunit + " " + currentelem.percentC12.ToString() + "%";

            }
            else
            {
                c12un.Text = ResReport.lengthunit;
            }
        }

        private void ConvertUnitsCCOR()
        {
            if (currentelem == null) return;

            else if (currentelem.percentCCOR > 0)
            {
                // Same rule as the C11 unit label, applied to percentCCOR.
                ccorun.Text = ResReport.lengthunit + " " + currentelem.percentCCOR.ToString() + "%";

            }
            else
            {
                ccorun.Text = ResReport.lengthunit;
            }
        }

        internal void BindCurrentelemToTB()
        {

            // A fresh BindingSource is made for every element, so controls bound to the previous
            // one must be rebound below to follow the new element.
            source = new BindingSource();
            source.DataSource = currentelem;
            RebindSourceToTB(C11box);
            RebindSourceToTB(CCORbox);
            ConvertUnitsC11();
            ConvertUnitsCCOR();
            RebindSourceToTB(textBoxCS11);
            RebindSourceToTB(Cs12Box);
            RebindSourceToTB(addinfo);
            RebindSourceToTB(CCORSbox);
            // C12box is bound only for a Reducer. For other elements it stays as it was.
            if (currentelem is Reducer)
            {
                RebindSourceToTB(C12box);
            }
            ResetC11Brunits();
            ResetCCORSunits();
            ResetC12units();


            RebindSourceToTB(textBoxYear);
            RebindSourceToTB(textBoxTemp);
            RebindSourceToTB(textBoxPres);
            RebindSourceToTB(textBoxHTemp);

            RebindSourceToTB(textBoxAlstress);
            RebindSourceToTB(textBoxBrAlstr);
            RebindSourceToTB(textBoxPadAlstr);
            RebindSourceToTB(textBoxAlstressH);
            RebindSourceToTB(textBoxBrAlstrH);
            RebindSourceToTB(textBoxPadAlstrH);

            // From here on, the property name is passed explicitly because the control name
            // differs from the element's property.
            RebindSourceToTB(textBoxSP, "SP");

            RebindSourceToTB(labelcalcedparam, "Labelcalcedparam");
            RebindSourceToTB(labelSP, "LabelSP");
            RebindSourceToTB(labelSPunit, "LabelSPunit");
            RebindSourceToTB(labelfinalcompare,"Labelfinalcompare");
            RebindSourceToTB(labelresultwords,"Labelresultwords");

            RebindSourceToTB(labelcalcedparamOut, "LabelcalcedparamOut");
            RebindSourceToTB(labelcalcedparamInn, "LabelcalcedparamInn");
            RebindSourceToTB(labelSPOut,"labelSPOut");
            RebindSourceToTB(labelSPInn, "labelSPInn");
            RebindSourceToTB(textBoxSPOut, "SPOut");
            RebindSourceToTB(textBoxSPInn,"SPInn");
            RebindSourceToTB(labelSPOutunit,"labelSPOutunit");
            RebindSourceToTB(labelSPInnunit, "labelSPInnunit");
            RebindSourceToTB(labelfinalcompareOut, "LabelfinalcompareOut");
            RebindSourceToTB(labelfinalcompareInn, "LabelfinalcompareInn");
            RebindSourceToTB(labelresultwordsout, "LabelresultwordsOut");
            RebindSourceToTB(labelresultwordsinn, "LabelresultwordsInn");

            RebindSourceToTB(labelcondparam, "Labelcondparam");
            // Formatting is enabled so the element's colour value can be applied to ForeColor.
            // DataSourceUpdateMode.Never keeps the label from ever writing its colour back to the
            // element.
            labelresultwords.DataBindings.Add("ForeColor", source, "LabelresultwordsColor", true,
                   DataSourceUpdateMode.Never);
            labelfinalcompare.DataBindings.Add("ForeColor", source, "LabelresultwordsColor", true,
                DataSourceUpdateMode.Never);
            labelresultwordsout.DataBindings.Add("ForeColor", source, "LabelresultwordsColorOut", true,
                DataSourceUpdateMode.Never);
            labelfinalcompareOut.DataBindings.Add("ForeColor", source, "LabelresultwordsColorOut", true,
                DataSourceUpdateMode.Never);
            labelresultwordsinn.DataBindings.Add("ForeColor", source, "LabelresultwordsColorInn", true,
                DataSourceUpdateMode.Never);
            labelfinalcompareInn.DataBindings.Add("ForeColor", source, "LabelresultwordsColorInn", true,
                DataSourceUpdateMode.Never);

            RebindSourceToTB(labelskparam, "sklabel");

            RebindSourceToTB(sksp, "sksymbols");
            RebindSourceToTB(textBoxskres, "skparam");
            RebindSourceToTB(skunit, "skunit");
            RebindSourceToTB(skcompare, "skcompare");
            RebindSourceToTB(skresultwords, "skwords");

            RebindSourceToTB(sk0param, "sk0label");

            RebindSourceToTB(sk0symbol, "sk0symbols");
            RebindSourceToTB(textBoxsk0, "sk0param");
            RebindSourceToTB(sk0unit, "sk0unit");
            RebindSourceToTB(sk0compare, "sk0compare");
            RebindSourceToTB(sk0words, "sk0words");

            RebindSourceToTB(pdop_param, "pdop_param");

            RebindSourceToTB(pdopsymbol, "pdopsymbol");
            RebindSourceToTB(textbox_pdop, "textbox_pdop");
            RebindSourceToTB(pdopunit, "pdopunit");

            RebindSourceToTB(pHID_param, "pHID_param");

            RebindSourceToTB(pHIDsymbol, "pHIDsymbol");
            RebindSourceToTB(textbox_pHID, "textbox_pHID");
            RebindSourceToTB(pHIDunit, "pHIDunit");


            skcompare.DataBindings.Add("ForeColor", source, "skwordscolor", true,
                DataSourceUpdateMode.Never);
            skresultwords.DataBindings.Add("ForeColor", source, "skwordscolor", true,
                DataSourceUpdateMode.Never);

            sk0compare.DataBindings.Add("ForeColor", source, "sk0wordscolor", true,
                DataSourceUpdateMode.Never);
            sk0words.DataBindings.Add("ForeColor", source, "sk0wordscolor", true,
                DataSourceUpdateMode.Never);
            // An element that already carries calculation info pushes it into the info form.
            // Otherwise the element takes the info form's current dictionary, so that data carries
            // over to an element that had none.
            if (currentelem.CalcInfo != null)
                calcinfo.SetDataFromCurelem(currentelem.CalcInfo);
            else
            {
                currentelem.CalcInfo = calcinfo.GetInfoDict();
            }
        }

        #endregion

        #region constructor

        //конструктор, передающий путь к файлу из аргумента
        public FormElemPanels(string filename)
        {
            string[] words;

            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("ru-RU");
            Thread.CurrentThread.CurrentUICulture = ci;
            Thread.CurrentThread.CurrentCulture = ci;
            Application.CurrentCulture = ci;
            // This constructor uses the executable's last write time, where the parameterless one
            // uses its creation time. The first token is the date in both cases.
            var str = File.GetLastWriteTime(Application.ExecutablePath).ToString();
            words = str.Split(' ');
            daterow = words[0];
            // TopMost keeps the window above other windows when it is started with a file
            // argument.
            TopMost = true;
            // When Sentinel.KeyPresent is false, a message is shown and the form is built exactly
            // as in the parameterless constructor, without opening the file.
            if (!Sentinel.KeyPresent)
            {
                MessageBox.Show(ResErrors.nolicensenoload);
                InitializeComponent();
                AddNormsFirst();
                AddTooltips();
                typeof(Control).GetProperty("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic)
                    .SetValue(this, true, null);
                typeof(Control).GetProperty("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic)
                    .SetValue(panelMat, true, null);
                FormClosing += new FormClosingEventHandler(OnClosing);
                Text += "[" + ResReport.build + " " + daterow + "]";
            }
            else
            {
                startargpath = filename;
                // The extension is everything from the last dot, for example ".tca" from "a.tca".
                string extension = filename.Substring(filename.LastIndexOf('.'));
                // A path without a drive separator that is not rooted on this host is treated as
                // relative to the current directory. For example, "a.tca" becomes
                // "<current directory>\a.tca".
                if (!filename.Contains(":\\") && !Path.IsPathRooted(filename))
                {
                    startargpath = Path.Combine(Environment.CurrentDirectory, filename);
                }
                // A path that does not exist shows the resolved path and ends the process with
                // exit code 0 before any control is created.
                if (!File.Exists(startargpath))
                {
                    MessageBox.Show(ResErrors.filenotf + " " + startargpath + ".");
                    Environment.Exit(0);
                }
                try
                {
                    AbstrElement.QuickLoad = true;  // выключает проверку размера текста для данного случая (ее выполняет dP Adapter) 

                    InitializeComponent();
                    AddNormsFirst();
                    AddTooltips();
                    // Double buffering is set on each of the six panels, so all of them paint
                    // through an off-screen buffer.
                    SetDoubleBuffered(panelMat);
                    SetDoubleBuffered(panelParams);
                    SetDoubleBuffered(panelofpanels);
                    SetDoubleBuffered(panelResults);
                    SetDoubleBuffered(panelToler);
                    SetDoubleBuffered(panelButtons);

                    Text += "[" + ResReport.build + " " + daterow + "]";
                    FormClosing += new FormClosingEventHandler(OnClosing);
                    //загрузка файла

                    if (menu == null)
                    {
                        // The menu is created with the load button as its parent action.
                        // ChangePanels is subscribed before SetPipe, so the pipe selection already
                        // reaches this form.
                        menu = new FormDetailMenu();
                        menu.Parentload = GetLoadButton();
                        menu.DetailChanged += new DetailEventArgs.DetailEventHandler(ChangePanels);
                        menu.SetPipe();
                    }
                    // The resolved full path, not the raw argument, is stored on the load button.
                    Loadbutton_SetTag(startargpath);
                    // Equals here is ordinal and case-sensitive, so only a lower-case ".tca"
                    // suffix goes through the adapter. Any other extension loads nothing in this
                    // constructor.
                    if (extension.Equals(".tca"))
                    {
                        dPipeAdapter adaptedtc = new dPipeAdapter();
                        adaptedtc.setDocName(filename);
                        // An adapter with no content ends the process with exit code 0 without
                        // showing a message.
                        if (adaptedtc.isEmpty())
                        {
                            Environment.Exit(0);
                        }
                        loaddPXml(adaptedtc.createTcXmlxsi());
                    }
                }
                catch (Exception s)
                {
                    // Any exception during setup or loading is logged, reported together with the
                    // path and ends the process, so the window never opens half-loaded.
                    Logger.writeException(s);
                    MessageBox.Show(ResErrors.fileIObad1 + "\n" + startargpath + "\n" + ResErrors.fileIObad2);
                    Environment.Exit(0);
                }

            }
        }



        #endregion

        #region Event-обработчики


        #region не сгруппированные и неразобранные обработчики

        internal void Sn_Leave(object sender, EventArgs e)
        {
        }

        internal void Sn_TCH(object sender, EventArgs e)
        {
        }

        internal void CheckedSK(object sender, EventArgs e)
        {
            // Checking enables taperSk, binds it to the element and highlights it. Unchecking
            // reverses each of these steps.
            CheckBox cb = sender as CheckBox;
            if (cb.Checked)
            {
                cb.BackColor = Color.Orange;
                taperSk.Enabled = true;
                RebindSourceToTB(taperSk);
                taperSk.BackColor = Color.PeachPuff;
            }
            else
            {
                cb.BackColor = Color.Tan;
                taperSk.Enabled = false;
                // The binding is removed before the box is emptied, so the cleared box is no
                // longer tied to the element.
                ClearBindsourceTB(taperSk);
                taperSk.Clear();
                taperSk.BackColor = panelGeom.BackColor;
            }
        }

        internal void CheckedSk0(object sender, EventArgs e)
        {
            // Same toggle as CheckedSK, applied to taperSk0.
            CheckBox cb = sender as CheckBox;
            if (cb.Checked)
            {
                cb.BackColor = Color.Orange;
                taperSk0.Enabled = true;
                RebindSourceToTB(taperSk0);
                taperSk0.BackColor = Color.PeachPuff;
            }
            else
            {
                cb.BackColor = Color.Tan;
                taperSk0.Enabled = false;
                ClearBindsourceTB(taperSk0);
                taperSk0.Clear();
                taperSk0.BackColor = panelGeom.BackColor;
            }
        }

        #endregion
        #region добавление норм и материалов в комбобоксы

        internal void AddNormsFirst()
        {
            //связь с БД объявляется только для первого вызова формы - то есть для запуска программы (или она есть уже загруженная)
            if (matbaseSql == null)
            {
                // Created only for the first form instance. Later instances skip both the creation
                // and the registry read.
                matbaseSql = new MatbaseDBuser();
                //путь к БД не хардкорится, а берется из реестра
                if (regsaver == null)
                {
                    regsaver = new RegisrtySaver();
                }
                regsaver.Open();
                try
                {
                 matbaseSql.setBasePAth(regsaver.GetMatbasePath());
                }
                catch (NullReferenceException n)
                {
                    // A NullReferenceException while reading or setting the path is only logged,
                    // so the form still opens without a base path and the registry is still closed
                    // below.
                    Logger.writeException(n);
                }
                regsaver.CloseRegistry();

            }
            // The norm list is always rebuilt for the current element, even when the connection
            // already existed.
            addnormsifMatbaseBroken(currentelem);
            // SelectionChangeCommitted fires only when the user changes the selection, so
            // programmatic selections in AddNorms do not clear materials.
            NormcomboBox.SelectionChangeCommitted += new EventHandler(ClearMatOfCurrentelem);

        }

        private void addnormsifMatbaseBroken(AbstrElement currentelem)
        {
            // Elbow lists rd, pnae, pnae2021, en and enb, with no undefined entry. Tee adds en10
            // and then the undefined entry. Every other element adds only the undefined entry
            // after the four common norms.
            NormcomboBox.Items.Clear();
            NormcomboBox.Items.AddRange(new object[] { rd,pnae,pnae2021, en});
            if (currentelem is Elbow)
            {
                NormcomboBox.Items.Add(enb);
            }
            else
            {
                if (currentelem is Tee)
                {
                    NormcomboBox.Items.Add(en10);
                }
                NormcomboBox.Items.Add(nil);
            }
        }

        internal void AddNorms(string last)
        {
            NormcomboBox.Items.Clear();
            addnormsifMatbaseBroken(currentelem);
            // The previous norm is kept when it is still offered and en is chosen otherwise. For
            // example, enb selected on an elbow falls back to en after switching to a pipe.
            if (NormcomboBox.Items.Contains(last))
            {
                NormcomboBox.SelectedItem = last;
            }
            else
            {
                NormcomboBox.SelectedItem = en;
            }
        }

        private void ClearMatOfCurrentelem(object sender, EventArgs e)
        {
            // Materials are cleared only when the chosen norm's text differs from the name stored
            // on the element. Reselecting the same norm keeps them.
            if (!NormcomboBox.SelectedItem.ToString().Equals(currentelem.NormName))
            {
                ClearMaterials(currentelem);
            }
        }

        #endregion

        #region взаимодействие с базой материалов

        //общее для всех парсинг базы шаблонов из файлов из CSV (без sql)
        internal void ParseMatBaseCsv()
        {
            // The parser is created once, with the base path read from the registry. Later calls
            // reuse it.
            if (parsedBaseWindow == null)
            {
                //путь к файлу материалов жестко не хардкорится, а берется из реестра
                if (regsaver == null)
                {
                    regsaver = new RegisrtySaver();
                }
                regsaver.Open();
                path = regsaver.GetMatbasePath();
                regsaver.CloseRegistry();
                parsedBaseWindow = new CsvParser(path, this);
            }
            // The path is refreshed from the parser on every call, so it follows any path the
            // parser now holds.
            path = parsedBaseWindow.GetPath();
            // The table is replaced only by non-empty parsed data. A null or empty parse empties
            // the existing shared list, and does nothing if no list exists yet.
            if (parsedBaseWindow.getParsedData() != null
                && parsedBaseWindow.getParsedData().Count != 0)
            {
                matbaseData = parsedBaseWindow.getParsedData();
            }
            else
            {

                matbaseData?.Clear();
            }
            // due to dcl problems the
            // matbase is shared statically.

        }

        public void AddMatsToMatcombobox()
        {

            //сброс
            MatcomboBox.Items.Clear();
            // Each combobox is reset to a single placeholder at index 0 and selected. If the query
            // fails, that placeholder is all that remains.
            MatcomboBox.Items.Insert(0, "Не определен");
            MatcomboBox.SelectedIndex = 0;
            string currnorm = currentelem.Norm.ToString();
            if (currnorm.Equals("enb"))
            {
                currnorm = "en";
            }
            MatcomboBox.SelectedIndex = 0;
            BranchMatcomboBox.Items.Clear();
            BranchMatcomboBox.Items.Insert(0, "Не определен");
            BranchMatcomboBox.SelectedIndex = 0;
            PadMatcomboBox.Items.Clear();
            PadMatcomboBox.Items.Insert(0, "Не определен");
            PadMatcomboBox.SelectedIndex = 0;
            // pnae2021 is queried as the Norms value with underlying number 0. Every other norm is
            // queried with its own value.
            try
            {
                //запрос к базе
                string[] filteredMats =
                    matbaseSql.getMaterialsForCurrentNorm(
                        (Norms)((currentelem.Norm != Norms.pnae2021) ? (int)currentelem.Norm : 0))
                        .ToArray();
                // A null result returns with only the placeholders in place.
                if (filteredMats == null)
                {
                    return;
                }
                // добавление отфильтрованного списка в комбобоксы
                MatcomboBox.Items.AddRange(filteredMats);
                // The same filtered array fills the main, branch and pad comboboxes, so all three
                // offer identical materials.
                BranchMatcomboBox.Items.AddRange(filteredMats);
                PadMatcomboBox.Items.AddRange(filteredMats);
                // The last successful material list is kept as a separate List.
                actualmatd = filteredMats.ToList();
            }
            catch (NullReferenceException n)
            {
                // A NullReferenceException, for example when no connection path was set, is only
                // logged and not shown to the user.
                Logger.writeException(n);

                
            }
            catch (Exception z)
            {
                // Any other failure is logged and its message is shown to the user.
                Logger.writeException(z);
                MessageBox.Show(z.Message);
            }
           
        }

        private static bool IsNotEmptyAndNotMaterial(string value)
        {
            // Returns true only when the value is non-empty and is not the literal header word
            // "Материал".
            bool notEmpty = value.Length != 0;
            bool notMaterial = !value.Equals("Материал");
            return notEmpty && notMaterial;
        }

        #endregion

        #region сеттеры в комбобоксы

        //методы загрузки данных из грида на формы в комбобоксы и поля ввода
        internal void setCommonYear(double year)
        {
            // Converted with the thread's ru-RU culture, so 2.5 appears as "2,5".
            textBoxYear.Text = year.ToString();
        }

        internal void setCommonTemp(double temp)
        {
            textBoxTemp.Text = temp.ToString();
        }

        internal void SetMatcombItem(string mat)
        {
            try
            {
                // Every item is compared and the matching one is selected. An item that does not
                // match leaves the previous selection as it was.
                foreach (string validmat in MatcomboBox.Items)
                {
                    if (validmat.Equals(mat))
                    {
                        MatcomboBox.SelectedItem = mat;
                    }
                }
                // The log entry is written only when the selection ends on the placeholder at
                // index 0 or on nothing. The exception is caught right below, so no caller sees
                // it.
                if (MatcomboBox.SelectedIndex <= 0)
                {
                    throw new System.IO.FileLoadException("Материал из грида отсутствует в комбобоксе");
                }
            }
            catch (System.IO.FileLoadException e)
            {
                Logger.writeException(e);
            }
        }

        internal void SetMatToCombobox(string mat)
        {
            try
            {
                // A material present in the items is selected and the method returns. Otherwise
                // the absence is logged through the exception caught below, and the selection is
                // left unchanged.
                if (MatcomboBox.Items.Contains(mat))
                {
                    MatcomboBox.SelectedItem = mat;
                    return;
                }
                throw new System.IO.FileLoadException("Материал из грида отсутствует в комбобоксе");

            }
            catch (System.IO.FileLoadException e)
            {
                Logger.writeException(e);
            }
        }

        #endregion

        #endregion
    }

}
