/*
 * Converts a project document (by default dP_proj.tca) into tc.xml, a flat list of AbstrElement
 * entries under Project/proj. setDocName or setdefaultDocName loads the source into dPdoc.
 * createTcXml or createTcXmlxsi then finds the root's code, components, load_groups, sections,
 * tees and materials children by name fragment, resolves each component's section and loading
 * group by their name attributes, and writes one entry per loading mode, or a single entry when no
 * group applies. createTcXmlxsi also reads material tables into matimport_list and sets the static
 * MaterialImport temperature around each allowable-stress lookup, resetting it to zero after each
 * mode.
 */
namespace Elements
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Linq;

    /// <summary>
    /// Holds one loaded source document and converts it. The two converters share dPdoc and
    /// default_docname; only createTcXmlxsi uses the empty flag and matimport_list.
    /// </summary>
    internal class dPipeAdapter
    {
        /// <summary>
        /// A relative path, so it is resolved against the process's current directory.
        /// setdefaultDocName loads it, and createTcXmlxsi falls back to it when dPdoc is null.
        /// </summary>
        private string default_docname = "dP_proj.tca";
        /// <summary>
        /// The loaded source project. It is null until a load succeeds, and setDocName sets it back
        /// to null when the named file is missing.
        /// </summary>
        private XDocument dPdoc;
        private Project dPproj;
        /// <summary>
        /// createTcXmlxsi sets this when the source has no code element, has neither sections nor
        /// tees, or has neither components nor tees. No member of this class sets it back to false,
        /// so every later createTcXmlxsi call returns null at once.
        /// </summary>
        private bool empty = false;
        private string commonPath;
        /// <summary>
        /// Material tables read by createTcXmlxsi. Each call that finds a materials section
        /// replaces the list, and lookups by material name happen only within that same call.
        /// </summary>
        private List<MaterialImport> matimport_list = null;

        /// <summary>
        /// Checks only whether the file at path exists and shows a message when it does not;
        /// nothing is loaded or stored.
        /// </summary>
        internal void getProj(string path)
        {
            if (File.Exists(path) != true)
            {
                MessageBox.Show("Не удалось получить проект из dP");
            }
        }

        /// <summary>
        /// XDocument.Load throws if the file is missing or not well-formed XML. The exception
        /// reaches the caller and dPdoc keeps its previous value.
        /// </summary>
        internal void setdefaultDocName()
        {
            // установка проекта "по умолчанию"
            // по умолчанию берется dP_proj.tca
            dPdoc = XDocument.Load(default_docname);
        }

        /// <summary>
        /// A missing file clears any project loaded before, so isEmpty then reports true. An
        /// existing but malformed file makes XDocument.Load throw, and dPdoc keeps its previous
        /// value.
        /// </summary>
        internal void setDocName(string name)
        {
            // установка проекта согласно имени
            if (File.Exists(name) == false)
            {
                // если такого файла не существует, то предупредить и сбросить dPdoc
                MessageBox.Show("Не найден файл " + name);
                dPdoc = null;
            }
            else dPdoc = XDocument.Load(name);
        }

        /// <summary>
        /// Reports only whether a source document is loaded; it does not read the empty flag that
        /// createTcXmlxsi sets.
        /// </summary>
        internal bool isEmpty()
        {
            return dPdoc == null;
        }

        /// <summary>
        /// Builds tc.xml with unqualified element names, taking each entry's type from the
        /// component's type attribute. It returns an empty string without touching any file when
        /// nothing is loaded; otherwise it returns the relative path tc.xml, written in the current
        /// directory.
        /// </summary>
        internal string createTcXml()
        {
            // создание файла tc.xml
            string result;
            if (dPdoc == null)
            {
                return string.Empty;
            }
            var root = dPdoc.Root;

            // Each root section is the first child whose name contains the fragment, so all six
            // must exist; First throws InvalidOperationException when any is missing. Because
            // Contains matches anywhere in a name, child order decides which child wins when
            // several names match.
            var xml_first_elem = dPdoc.Root.Elements().First(p => p.Name.ToString().Contains("code"));
            var xml_components2 = dPdoc.Root.Elements().First(p => p.Name.ToString().Contains("components"));
            var xml_loading_elem = dPdoc.Root.Elements().First(p => p.Name.ToString().Contains("load_groups"));
            var xml_sections_elem = dPdoc.Root.Elements().First(p => p.Name.ToString().Contains("sections"));
            var xml_teesec_elem = dPdoc.Root.Elements().First(p => p.Name.ToString().Contains("tees"));
            var xml_mat_elem = dPdoc.Root.Elements().First(p => p.Name.ToString().Contains("materials"));

            XDocument xsi_tc;
            // The namespace declaration is built through XNamespace.Xmlns, as in createTcXmlxsi.
            xsi_tc = new XDocument(new XElement("Project", new XAttribute(XNamespace.Xmlns + "xsi", "http://www.w3.org/2001/XMLSchema-instance"), new XElement("proj")));
            // curr, cast below, is the proj element, and every generated entry is appended to it.
            XNode curr = xsi_tc.Root.FirstNode;
            XElement ext_xsi_tc = (XElement)curr;

            foreach (var loadelem in xml_components2.Elements())
            {
                var curelem = new XElement("AbstrElement", new XAttribute("type", loadelem.Attribute("type").Value));
                // A code containing "PNAE" gives Norm PNAE. Any other value is kept only if
                // Enum.TryParse maps it to a Norms member, for example "pnae", and anything
                // unparsed falls back to PNAE.
                if (xml_first_elem.Value.Contains("PNAE"))
                {
                    curelem.Add(new XElement("Norm", "PNAE"));
                }
                else
                {
                    Norms norm = Norms.pnae;

                    if (Enum.TryParse(xml_first_elem.Value.ToString(), out norm))
                    {
                        curelem.Add(new XElement("Norm", xml_first_elem.Value));
                    }
                    else curelem.Add(new XElement("Norm", "PNAE"));
                }
                // Type checks here are lowercase substring tests, so "Reducer" and "reducer_2"
                // both match. A type that matches no branch still gets its Norm and mode data.
                if (loadelem.Attribute("type").Value.ToString().ToLower().Contains("reducer"))
                {
                    // The reducer's cs_big and cs_small children hold section names.
                    // FirstOrDefault returns null when no section carries that name, and the
                    // main_diameter read below then throws NullReferenceException.
                    var refsec1 = xml_sections_elem.Elements().FirstOrDefault(p => p.Attribute("name").Value == loadelem.Elements().First(m => m.Name.ToString().Contains("cs_big")).Value);
                    var refsec2 = xml_sections_elem.Elements().FirstOrDefault(p => p.Attribute("name").Value == loadelem.Elements().First(m => m.Name.ToString().Contains("cs_small")).Value);
                    curelem.Add(new XElement("Main_Diameter", refsec1.Elements().First(p => p.Name.ToString().Contains("main_diameter")).Value));
                    curelem.Add(new XElement("MainTaperDiameter", refsec2.Elements().First(p => p.Name.ToString().Contains("main_diameter")).Value));
                    curelem.Add(new XElement("Length", loadelem.Elements().First(p => p.Name.ToString().Contains("length")).Value));
                    curelem.Add(new XElement("Mat", loadelem.Elements().First(p => p.Name.ToString().Contains("material")).Value));
                }
                if (loadelem.Attribute("type").Value.ToString().ToLower().Contains("pipe"))
                {
                    // The cs attribute names the section whose geometry and material
                    // AddSectionData copies into the entry.
                    var refsec = xml_sections_elem.Elements().FirstOrDefault(p => p.Attribute("name").Value == loadelem.Attribute("cs").Value);
                    AddSectionData(curelem, refsec);
                }
                if (loadelem.Attribute("type").Value.ToString().ToLower().Contains("elbow"))
                {
                    curelem.Add(new XElement("Bend_type", "GNR"));
                    curelem.Add(new XElement("Radius", loadelem.Elements().First(p => p.Name.ToString().Contains("radius")).Value));
                    curelem.Add(new XElement("Oval", loadelem.Elements().First(p => p.Name.ToString().Contains("oval")).Value));
                    curelem.Add(new XElement("Outer_Stoutness", loadelem.Elements().First(p => p.Name.ToString().Contains("outer_stoutness")).Value));

                    var refsec = xml_sections_elem.Elements().FirstOrDefault(p => p.Attribute("name").Value == loadelem.Attribute("cs").Value);
                    AddSectionData(curelem, refsec);
                }

                // A miter is written with type elbow and Bend_type MTR and has no oval or
                // outer_stoutness, while an ordinary elbow gets GNR plus those two values.
                if (loadelem.Attribute("type").Value.ToString().ToLower().Contains("miter"))
                {
                    curelem.Attribute("type").Value = "elbow";
                    curelem.Add(new XElement("Bend_type", "MTR"));
                    curelem.Add(new XElement("Radius", loadelem.Elements().First(p => p.Name.ToString().Contains("radius")).Value));
                    var refsec = xml_sections_elem.Elements().FirstOrDefault(p => p.Attribute("name").Value == loadelem.Attribute("cs").Value);
                    AddSectionData(curelem, refsec);
                }

                // The lg attribute names the loading group. When no group matches, refgroup is
                // null and the foreach throws.
                var refgroup = xml_loading_elem.Elements().FirstOrDefault(p => p.Attribute("name").Value == loadelem.Attribute("lg").Value);
                // Each mode of the group yields one entry. The four mode values are appended, a
                // deep copy of curelem goes into proj, and the four values are removed again so
                // the next mode starts from the shared data. For example, a group with modes 1 and
                // 2 gives two entries that differ only in Pressure, Temperature, Year and Addinfo.
                foreach (var modeelem in refgroup.Elements())
                {
                    curelem.Add(new XElement("Pressure", modeelem.Elements().First(p => p.Name.ToString().Contains("pressure")).Value));
                    curelem.Add(new XElement("Temperature", modeelem.Elements().First(p => p.Name.ToString().Contains("temperature")).Value));
                    curelem.Add(new XElement("Year", modeelem.Elements().First(p => p.Name.ToString().Contains("tau")).Value));
                    curelem.Add(new XElement("Addinfo", "mode " + modeelem.Attribute("name").Value));
                    ext_xsi_tc.Add(new XElement(curelem));
                    // The four LastNode removals match the four elements appended for this mode;
                    // each further per-mode element would need another removal.
                    curelem.LastNode.Remove();
                    curelem.LastNode.Remove();
                    curelem.LastNode.Remove();
                    curelem.LastNode.Remove();
                }

                curelem = null;
            }
            var path = @"tc.xml";
            xsi_tc.Save(path);
            result = path;
            return result;
        }

        /// <summary>
        /// Builds tc.xml in the layout that carries xsi:type attributes and tolerates missing root
        /// sections where it can. It returns null when empty is already set or the source is judged
        /// unusable; otherwise it returns the relative path tc.xml.
        /// </summary>
        internal string createTcXmlxsi()
        {
            // формирование tc.xml с пространством имен xsi
            if (empty == true)
            {
                return null;
            }

            // The file chosen by setDocName, else the default project file.
            XDocument doc = dPdoc ?? XDocument.Load(default_docname);
            var root = doc.Root;

            XElement xml_first_elem = null;
            try
            {
                // Without a code child no norm can be written, so the method shows a message, sets
                // empty and stops.
                xml_first_elem = doc.Root.Elements().First(p => p.Name.ToString().Contains("code"));
            }
            catch (InvalidOperationException) // если не удалось найти
            {
                MessageBox.Show("В проекте не определены расчетные нормы.");
                empty = true;
                return null;
            }

            // Accepted norms are the names of Norms.pnae, rd and en, compared after lowercasing,
            // so "PNAE" or "Rd" pass. Any other value gets a message and is overwritten with "nil"
            // in the source document itself. When dPdoc is the source, that change stays in memory
            // for later calls.
            if (!xml_first_elem.Value.ToLower().Equals(Norms.pnae.ToString()) && !xml_first_elem.Value.ToLower().Equals(Norms.rd.ToString()) && !xml_first_elem.Value.ToLower().Equals(Norms.en.ToString()))
            {
                MessageBox.Show("В проекте не определены расчетные нормы.");
                xml_first_elem.Value = "nil";
            }

            XElement xml_components2 = null;
            try
            {
                // наличие в проекте сечений
                xml_components2 = doc.Root.Elements().First(p => p.Name.ToString().Contains("components"));
            }
            catch (InvalidOperationException)
            {
                // в проекте отсутствуют компоненты
            }

            XElement xml_loading_elem = null;
            try
            {
                // наличие в проекте групп нагрузок
                xml_loading_elem = doc.Root.Elements().First(p => p.Name.ToString().Contains("load_groups"));
            }
            catch (InvalidOperationException)
            {
                // в проекте отсутствуют группы нагружения
            }

            XElement xml_sections_elem = null;
            try
            {
                // наличие в проекте групп сечений
                xml_sections_elem = doc.Root.Elements().First(p => p.Name.ToString().Contains("sections"));
            }
            catch (InvalidOperationException)
            {
                // Components cannot be resolved without sections, so they are dropped and only
                // tees can still be written.
                xml_components2 = null;
                MessageBox.Show("В загружаемом проекте отсутствуют сечения.");
            }

            XElement xml_teesec_elem = null;
            try
            {
                // наличие в проекте тройников
                xml_teesec_elem = doc.Root.Elements().First(p => p.Name.ToString().Contains("tees"));
            }
            catch (InvalidOperationException)
            {
                // если метод выполнен, то в проекте отсутствует запись tees
            }

            // With no sections and no tees, the method returns null after only the
            // missing-sections message above. With components dropped or absent and no tees, it
            // shows the empty-project message. Both cases set empty.
            if (xml_sections_elem == null && xml_teesec_elem == null)
            {
                empty = true;
                return null;
            }
            else if (xml_components2 == null && xml_teesec_elem == null)
            {
                MessageBox.Show("Загружаемый проект пуст.");
                empty = true;
                return null;
            }

            XElement xml_mat_elem = null;
            try
            {
                // наличие в проекте описания материалов
                xml_mat_elem = doc.Root.Elements().First(p => p.Name.ToString().Contains("materials"));
            }
            catch (InvalidOperationException)
            {
                // если метод выполнен, то в проекте отсутствует описание материалов
            }

            XDocument xsi_tc;
            string xsix = "http://www.w3.org/2001/XMLSchema-instance";
            XNamespace xsi_nmsp = xsix;
            // The root declares the xsi prefix, so attributes named xsi_nmsp + "type" are written
            // as xsi:type.
            xsi_tc = new XDocument(new XElement("Project", new XAttribute(XNamespace.Xmlns + "xsi", "http://www.w3.org/2001/XMLSchema-instance"), new XElement("proj")));
            XNode curr = xsi_tc.Root.FirstNode;

            // ext_xsi_tc is the proj element; every component and tee entry is appended to it.
            XElement ext_xsi_tc = (XElement)curr;

            // формирование модуля с материалами
            if (xml_mat_elem != null)
            {
                matimport_list = new List<MaterialImport>();

                // The walk starts at the first materials child whose name contains "mat", and
                // First throws if there is none. It then follows NextNode siblings, skipping
                // comments and other non-element nodes.
                XNode cur_mat = xml_mat_elem.Elements().First(p => p.Name.ToString().Contains("mat"));
                while (cur_mat != null)
                {
                    var material_elem = cur_mat as XElement;
                    if (material_elem == null)
                    {
                        cur_mat = cur_mat.NextNode;
                        continue;
                    }

                    MaterialImport mm = new MaterialImport();
                    // The name attribute is required; a missing one throws NullReferenceException
                    // outside any try block.
                    mm.setname(material_elem.Attribute("name").Value);
                    mm.setCode(xml_first_elem.Value.ToString().ToLower());
                    try
                    {
                        // A missing type attribute is only logged, and the material is kept
                        // without a type.
                        mm.setMType(material_elem.Attribute("type").Value);
                    }
                    catch (NullReferenceException exc)
                    {
                        Logger.writeException(exc);
                    }

                    // t_su_sy holds three space-separated lists, taken from its first children
                    // whose names contain t, su and sy. For example, "\n 20 100 200" loses the
                    // newline and splits into "", "20", "100", "200"; SkipWhile drops the leading
                    // empty entry, leaving three values.
                    var current_elem = material_elem.Elements().First(p => p.Name.ToString().Contains("t_su_sy"));
                    XNode current_node = current_elem;
                    var current_xml = (XElement)current_node;
                    var vals = current_xml.Elements().First(p => p.Name.ToString().Contains("t")).Value;
                    mm.serTempArr(mm.ConvertStringarrToDoubleArr(vals.ToString().Replace("\n", "").Split(' ').SkipWhile(string.IsNullOrWhiteSpace).ToArray()));
                    vals = current_xml.Elements().First(p => p.Name.ToString().Contains("su")).Value;
                    mm.serUlsArr(mm.ConvertStringarrToDoubleArr(vals.ToString().Replace("\n", "").Split(' ').SkipWhile(string.IsNullOrWhiteSpace).ToArray()));
                    vals = current_xml.Elements().First(p => p.Name.ToString().Contains("sy")).Value;
                    mm.serYeldArr(mm.ConvertStringarrToDoubleArr(vals.ToString().Replace("\n", "").Split(' ').SkipWhile(string.IsNullOrWhiteSpace).ToArray()));
                    // Every sibling element after t_su_sy is a time-dependent table keyed in
                    // yearstrs by its tau attribute.
                    current_node = current_elem.NextNode;
                    if (current_node != null)
                    {
                        mm.yearstrs = new Dictionary<double, double[]>();
                        // The first such sibling's t list is the temperature grid, stored under
                        // key -1 ahead of the tau-keyed rows.
                        var tempgrid = ((XElement)current_node).Elements().First(p => p.Name.ToString().Contains("t")).Value.ToString();
                        var tmparr = tempgrid.ToString().Replace("\n", "").Split(' ').SkipWhile(string.IsNullOrWhiteSpace).ToArray();

                        try
                        {
                            mm.yearstrs.Add(-1, mm.ConvertStringarrToDoubleArr(tmparr));
                        }
                        catch (Exception exc) // обработка исключения неверного формата
                        {
                            Logger.writeException(exc);
                            MessageBox.Show(exc.Message);
                            mm.yearstrs = null;
                        }

                        // The loop starts again at that same first sibling, so it supplies both
                        // the grid and its own tau row. A tau that does not parse gives key 0. A
                        // repeated key makes Dictionary.Add throw, which is logged and shown, and
                        // yearstrs is then left null.
                        while (current_node != null)
                        {
                            var curr_node = (XElement)current_node;
                            double yearval = 0.0;
                            double.TryParse(curr_node.Attribute("tau").Value.ToString(), out yearval);
                            var temps = curr_node.Elements().First(p => p.Name.ToString().Contains("sa")).Value.ToString();
                            var tmparr2 = temps.ToString().Replace("\n", "").Split(' ').SkipWhile(string.IsNullOrWhiteSpace).ToArray();

                            try
                            {
                                mm.yearstrs.Add(yearval, mm.ConvertStringarrToDoubleArr(tmparr2));
                            }
                            catch (Exception exc)
                            {
                                // обработка исключения неверного формата
                                Logger.writeException(exc);
                                MessageBox.Show(exc.Message);
                                mm.yearstrs = null;
                            }

                            current_node = curr_node.NextNode;
                        }
                    }

                    cur_mat = cur_mat.NextNode;
                    matimport_list.Add(mm);
                }

            }

            if (xml_components2 != null)
            {
                // Each child of components becomes one entry per mode of its loading group, or a
                // single entry when the project has no load_groups section.
                foreach (var loadelem in xml_components2.Elements())
                {

                    {
                        // XName.ToString yields "{ns}local" for a namespaced name, so only the
                        // text after the last '}' is kept. With no namespace, LastIndexOf returns
                        // -1 and the whole name stays. The first letter is then raised, so
                        // "{ns}pipe" and "pipe" both become "Pipe".
                        string loadtype = loadelem.Name.ToString();
                        var firstRBLocation = loadtype.LastIndexOf('}');
                        loadtype = loadtype.Substring(firstRBLocation + 1, loadtype.Length - firstRBLocation - 1);
                        loadtype = loadtype.Substring(0, 1).ToUpper() + loadtype.Substring(1);
                        XElement curelem = new XElement("AbstrElement", new XAttribute(xsi_nmsp + "type", loadtype));

                        // The "PNAE" test is case-sensitive. Other validated codes are written
                        // lowercased, so "RD" becomes "rd", and a rejected code is written as
                        // "nil".
                        if (xml_first_elem.Value.Contains("PNAE"))
                        {
                            curelem.Add(new XElement(xsi_nmsp + "Norm", "pnae"));
                        }
                        else
                        {
                            curelem.Add(new XElement(xsi_nmsp + "Norm", xml_first_elem.Value.ToString().ToLower()));
                        }

                        // After lowercasing, the type must match exactly, so only reducer, pipe,
                        // elbow and miter get geometry; any other type carries only Norm and mode
                        // data.
                        if (loadtype.ToLower().Equals("reducer"))
                        {
                            // As in createTcXml, a section name that matches nothing leaves
                            // refsec1 or refsec2 null, and the read of its main_diameter then
                            // throws.
                            var refsec1 = xml_sections_elem.Elements()
                                              .FirstOrDefault(p => p.Attribute("name").Value == loadelem.Elements()
                                                                       .First(m => m.Name.ToString().Contains("cs_big"))
                                                                      .Value);
                            var refsec2 = xml_sections_elem.Elements()
                                              .FirstOrDefault(p => p.Attribute("name").Value == loadelem.Elements()
                                                                       .First(m => m.Name.ToString().Contains("cs_small"))
                                                                      .Value);
                            curelem.Add(new XElement(xsi_nmsp + "Main_Diameter", refsec1.Elements().First(p => p.Name.ToString().Contains("main_diameter")).Value));
                            curelem.Add(new XElement(xsi_nmsp + "MainTaperDiameter", refsec2.Elements().First(p => p.Name.ToString().Contains("main_diameter")).Value));
                            curelem.Add(new XElement(xsi_nmsp + "TLength", loadelem.Elements().First(p => p.Name.ToString().Contains("length")).Value));
                            // Mat is the first reducer child whose name contains "mat", and
                            // Dinchecked is always written as false.
                            curelem.Add(new XElement(xsi_nmsp + "Mat", loadelem.Elements().First(p => p.Name.ToString().Contains("mat")).Value));
                            curelem.Add(new XElement(xsi_nmsp + "Dinchecked", "false"));
                        }

                        if (loadtype.ToLower().Equals("pipe"))
                        {
                            var refsec = xml_sections_elem.Elements().FirstOrDefault(p => p.Attribute("name").Value == loadelem.Attribute("cs").Value);
                            AddSectionData(curelem, refsec, xsi_nmsp);
                        }

                        if (loadtype.ToLower().Equals("elbow"))
                        {
                            curelem.Add(new XElement(xsi_nmsp + "Bend_type", "GNR"));
                            curelem.Add(new XElement(xsi_nmsp + "Radius", loadelem.Elements().First(p => p.Name.ToString().Contains("radius")).Value));
                            curelem.Add(new XElement(xsi_nmsp + "Oval", loadelem.Elements().First(p => p.Name.ToString().Contains("oval")).Value));
                            curelem.Add(new XElement(xsi_nmsp + "Outer_Stoutness", loadelem.Elements().First(p => p.Name.ToString().Contains("outer_stoutness")).Value));

                            var refsec = xml_sections_elem.Elements().FirstOrDefault(p => p.Attribute("name").Value == loadelem.Attribute("cs").Value);
                            AddSectionData(curelem, refsec, xsi_nmsp, true);
                        }

                        // A miter is rewritten as type Elbow with Bend_type MTR and no oval or
                        // outer_stoutness. Both bend kinds pass bend as true, so the section's
                        // weld value is also written to the side fields.
                        if (loadtype.ToLower().Equals("miter"))
                        {
                            curelem.Attribute(xsi_nmsp + "type").Value = "Elbow";
                            curelem.Add(new XElement(xsi_nmsp + "Bend_type", "MTR"));
                            curelem.Add(new XElement(xsi_nmsp + "Radius", loadelem.Elements().First(p => p.Name.ToString().Contains("radius")).Value));
                            var refsec = xml_sections_elem.Elements().FirstOrDefault(p => p.Attribute("name").Value == loadelem.Attribute("cs").Value);
                            AddSectionData(curelem, refsec, xsi_nmsp, true);
                        }

                        if (xml_loading_elem != null)
                        {
                            // When no group matches the lg attribute, refgroup is null and the
                            // foreach throws.
                            var refgroup = xml_loading_elem.Elements().FirstOrDefault(p => p.Attribute("name").Value == loadelem.Attribute("lg").Value);
                            // modeStart counts the children holding component-level data; the trim
                            // after each mode cuts curelem back to this count.
                            int modeStart = curelem.Nodes().Count();
                            foreach (var modeelem in refgroup.Elements())
                            {
                                curelem.Add(new XElement(xsi_nmsp + "Pressure", modeelem.Elements().First(p => p.Name.ToString().Contains("pressure")).Value));
                                curelem.Add(new XElement(xsi_nmsp + "Temperature", modeelem.Elements().First(p => p.Name.ToString().Contains("temperature")).Value));
                                curelem.Add(new XElement(xsi_nmsp + "Year", modeelem.Elements().First(p => p.Name.ToString().Contains("tau")).Value));
                                curelem.Add(new XElement(xsi_nmsp + "Addinfo", "mode " + modeelem.Attribute("name").Value));
                                if (xml_mat_elem != null)
                                {
                                    int tmpval = 0;
                                    // Material lookups run only when a materials section exists
                                    // and the mode temperature parses as an integer under the
                                    // current culture, so "20.5" skips them. The parsed value
                                    // becomes the static MaterialImport temperature before
                                    // getAllowableStress is called.
                                    if (int.TryParse(modeelem.Elements().First(p => p.Name.ToString().Contains("temperature")).Value, out tmpval))
                                    {
                                        MaterialImport.setTemp(tmpval);

                                        try
                                        {
                                            // The material is matched by comparing each getmat()
                                            // with the first entry child whose name contains
                                            // "Mat", which is case-sensitive. If nothing matches,
                                            // First throws and Mat_Type is left out of this mode's
                                            // entry.
                                            curelem.Add(new XElement(xsi_nmsp + "Mat_Type", matimport_list.Where(p => p.getmat().Equals(curelem.Elements().First(n => n.Name.ToString().Contains("Mat")).Value)).First().getMType()));
                                        }
                                        catch (Exception)
                                        {
                                        }

                                        try
                                        {
                                            curelem.Add(new XElement(xsi_nmsp + "loadAlStress", matimport_list.Where(p => p.getmat().Equals(curelem.Elements().First(n => n.Name.ToString().Contains("Mat")).Value)).First().getAllowableStress()));
                                        }
                                        catch (Exception)
                                        {
                                            // When the lookup fails, loadAlStress falls back to 0,
                                            // so every mode whose temperature parsed carries the
                                            // element.
                                            curelem.Add(new XElement(xsi_nmsp + "loadAlStress", 0));
                                        }
                                    }
                                }

                                // new XElement(curelem) makes a deep copy, so trimming curelem
                                // afterwards leaves the stored entry intact.
                                ext_xsi_tc.Add(new XElement(curelem));
                                // Removes every child appended for this mode, including any
                                // Mat_Type or loadAlStress, so the next mode starts from the
                                // shared component data.
                                while (curelem.Nodes().Count() > modeStart) curelem.LastNode.Remove();
                                MaterialImport.setTemp(0);
                            }
                        }
                        else
                        {
                            // Without load_groups the component is written once, with Norm and
                            // geometry only.
                            ext_xsi_tc.Add(new XElement(curelem));
                        }

                        curelem = null;
                    }
                }
            }

            if (xml_teesec_elem != null)
            {
                foreach (var loadelem in xml_teesec_elem.Elements())
                {

                    {
                        // Each child of tees becomes an entry of type Tee, with its geometry read
                        // directly from the tee rather than from a section.
                        XElement curelem = new XElement("AbstrElement", new XAttribute(xsi_nmsp + "type", "Tee"));

                        if (xml_first_elem.Value.Contains("PNAE"))
                        {
                            curelem.Add(new XElement(xsi_nmsp + "Norm", "pnae"));
                        }
                        else
                        {
                            curelem.Add(new XElement(xsi_nmsp + "Norm", xml_first_elem.Value.ToString().ToLower()));
                        }

                        // Each value is the first tee child whose name contains the fragment, so
                        // child order decides any overlap. Mat and Mat_Branch both read the same
                        // first "mat" child.
                        curelem.Add(new XElement(xsi_nmsp + "Main_Diameter", loadelem.Elements().First(p => p.Name.ToString().Contains("dr")).Value));
                        curelem.Add(new XElement(xsi_nmsp + "Mat", loadelem.Elements().First(p => p.Name.ToString().Contains("mat")).Value));
                        curelem.Add(new XElement(xsi_nmsp + "Main_Stoutness", loadelem.Elements().First(p => p.Name.ToString().Contains("tr")).Value));
                        curelem.Add(new XElement(xsi_nmsp + "CCOR", loadelem.Elements().First(p => p.Name.ToString().Contains("cr")).Value));
                        curelem.Add(new XElement(xsi_nmsp + "Pipe_Length", loadelem.Elements().First(p => p.Name.ToString().Contains("length")).Value));
                        curelem.Add(new XElement(xsi_nmsp + "Branch_stoutness", loadelem.Elements().First(p => p.Name.ToString().Contains("tb")).Value));
                        curelem.Add(new XElement(xsi_nmsp + "Branch_diameter", loadelem.Elements().First(p => p.Name.ToString().Contains("db")).Value));
                        curelem.Add(new XElement(xsi_nmsp + "CCORS", loadelem.Elements().First(p => p.Name.ToString().Contains("cb")).Value));
                        curelem.Add(new XElement(xsi_nmsp + "Mat_Branch", loadelem.Elements().First(p => p.Name.ToString().Contains("mat")).Value));
                        curelem.Add(new XElement(xsi_nmsp + "Branch_heigh", loadelem.Elements().First(p => p.Name.ToString().Contains("height")).Value));

                        // A tee is written only when the project has a load_groups section;
                        // otherwise this tee adds nothing to proj.
                        if (xml_loading_elem != null)
                        {
                            // The lgr and lgb children name two loading groups. When either group
                            // is missing, the tee is written once without mode data.
                            var refgroupbr = xml_loading_elem.Elements().FirstOrDefault(p => p.Attribute("name").Value == loadelem.Elements().First(t => t.Name.ToString().Contains("lgr")).Value);
                            var refgroupmb = xml_loading_elem.Elements().FirstOrDefault(p => p.Attribute("name").Value == loadelem.Elements().First(t => t.Name.ToString().Contains("lgb")).Value);
                            if (refgroupbr != null && refgroupmb != null)
                            {
                                int modeStart = curelem.Nodes().Count();
                                // Modes come from the lgr group, and each is paired with the lgb
                                // mode of the same name; First throws if lgb lacks that name.
                                foreach (var modeelem in refgroupbr.Elements())
                                {
                                    double firstPashes = 0.0;
                                    double secondPashes = 0.0;
                                    var cmp = refgroupmb.Elements().First(p => p.Attribute("name").Value.ToString().Equals(modeelem.Attribute("name").Value.ToString()));
                                    // Commas are replaced by dots and the values are parsed with
                                    // the invariant culture. If
                                    // either value fails to parse, Pressure is simply omitted for
                                    // this mode.
                                    if (double.TryParse(modeelem.Elements().First(p => p.Name.ToString().Contains("pressure")).Value.ToString().Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out firstPashes))
                                    {
                                        // For example, pressures "1,5" and "2.0" parse as 1.5 and
                                        // 2.0, so Pressure is written as 2.
                                        if (double.TryParse(cmp.Elements().First(p => p.Name.ToString().Contains("pressure")).Value.ToString().Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out secondPashes))
                                        {
                                            // можно проводить операции сравнения
                                            curelem.Add(new XElement(xsi_nmsp + "Pressure", Math.Max(firstPashes, secondPashes)));
                                        }
                                    }

                                    double firstCelcius = 0.0;
                                    double secondCelcius = 0.0;
                                    if (double.TryParse(modeelem.Elements().First(p => p.Name.ToString().Contains("temperature")).Value.ToString().Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out firstCelcius))
                                    {
                                        if (double.TryParse(cmp.Elements().First(p => p.Name.ToString().Contains("temperature")).Value.ToString().Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out secondCelcius))
                                        {
                                            // можно проводить операции сравнения
                                            curelem.Add(new XElement(xsi_nmsp + "Temperature", Math.Max(firstCelcius, secondCelcius)));
                                        }
                                    }

                                    double firstSigma = 0.0;
                                    double secondSigma = 0.0;
                                    // Year is likewise the larger of the two tau values, and it is
                                    // left out if either value fails to parse.
                                    if (double.TryParse(modeelem.Elements().First(p => p.Name.ToString().Contains("tau")).Value.ToString().Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out firstSigma))
                                    {
                                        if (double.TryParse(cmp.Elements().First(p => p.Name.ToString().Contains("tau")).Value.ToString().Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out secondSigma))
                                        {
                                            // можно проводить операции сравнения
                                            curelem.Add(new XElement(xsi_nmsp + "Year", Math.Max(firstSigma, secondSigma)));
                                        }
                                    }

                                    if (xml_mat_elem != null)
                                    {
                                        int tmpval = 0;
                                        if (int.TryParse(modeelem.Elements().First(p => p.Name.ToString().Contains("temperature")).Value, out tmpval))
                                        {
                                            MaterialImport.setTemp(tmpval);

                                            try
                                            {
                                                // The same material lookup as for components, keyed
                                                // on the entry's first child whose name contains
                                                // "Mat".
                                                curelem.Add(new XElement(xsi_nmsp + "Mat_Type", matimport_list.Where(p => p.getmat().Equals(curelem.Elements().First(n => n.Name.ToString().Contains("Mat")).Value)).First().getMType()));
                                            }
                                            catch (Exception)
                                            {
                                            }

                                            try
                                            {
                                                curelem.Add(new XElement(xsi_nmsp + "loadAlStress", matimport_list.Where(p => p.getmat().Equals(curelem.Elements().First(n => n.Name.ToString().Contains("Mat")).Value)).First().getAllowableStress()));
                                            }
                                            catch (Exception)
                                            {
                                                curelem.Add(new XElement(xsi_nmsp + "loadAlStress", 0));
                                            }
                                        }
                                    }

                                    if (xml_mat_elem != null)
                                    {
                                        // Nothing is added here if no material matches the tee's
                                        // mat element. The
                                        // same value is written for both run and branch allowable
                                        // stress.
                                        var tempCurMat = matimport_list.Where(p => p.getmat().Equals(loadelem.Elements().First(n => n.Name.ToString().Contains("mat")).Value)).FirstOrDefault();
                                        if (tempCurMat != null)
                                        {
                                            var tempCurValue = tempCurMat.getAllowableStress();
                                            // loadAlStress is added here only when the block above
                                            // added none, for example when the mode temperature
                                            // was not an integer.
                                            if (curelem.Element(xsi_nmsp + "loadAlStress") == null)
                                            {
                                                curelem.Add(new XElement(xsi_nmsp + "loadAlStress", tempCurValue));
                                            }
                                            curelem.Add(new XElement(xsi_nmsp + "loadbrAlStress", tempCurValue));
                                        }
                                    }

                                    // Addinfo comes last, so a mode named 2 gives "mode 2".
                                    curelem.Add(new XElement(xsi_nmsp + "Addinfo", "mode " + modeelem.Attribute("name").Value));
                                    // The deep copy goes into proj before the trim, so each stored
                                    // Tee entry keeps its own mode values.
                                    ext_xsi_tc.Add(new XElement(curelem));
                                    // The per-mode children here are Pressure, Temperature, Year
                                    // (each only if both values parsed), optional Mat_Type and
                                    // loadAlStress entries, and Addinfo, so their count varies per
                                    // mode; all children appended for this mode are removed.
                                    while (curelem.Nodes().Count() > modeStart) curelem.LastNode.Remove();
                                    MaterialImport.setTemp(0);
                                }
                            }
                            else
                            {
                                ext_xsi_tc.Add(new XElement(curelem));
                            }
                        }

                        curelem = null;
                    }
                }
            }

            // The element values go to the empty namespace, where XmlSerializer reads them; only
            // xsi:type stays in xsi.
            foreach (XElement valelem in ext_xsi_tc.Descendants()) valelem.Name = valelem.Name.LocalName;
            // The relative path overwrites any tc.xml in the current directory, and the same path
            // is returned to the caller.
            xsi_tc.Save("tc.xml");
            return @"tc.xml";
        }

        internal void getMaterialsfromTCA()
        {
        }

        /// <summary>
        /// Appends the section's fields in a fixed order, each taken from the first section child
        /// whose name contains the fragment. cs must be non-null and hold all six values, or the
        /// lookup throws. With bend set, the two side weld entries come first, followed by
        /// Main_Diameter, Main_Stoutness, Main_CT, CCOR, Long_weld_durability and Mat.
        /// </summary>
        private static void AddSectionData(XElement curelem, XElement cs, XNamespace xsi, bool bend = false)
        {
            // A bend takes the section's weld factor for its sides too (φ1, φ2).
            if (bend)
            {
                string jw = cs.Elements().First(p => p.Name.ToString().Contains("long_weld_durability")).Value;
                curelem.Add(new XElement(xsi + "Long_weld_durability_Out", jw), new XElement(xsi + "Long_weld_durability_Inn", jw));
            }
            curelem.Add(new XElement(xsi + "Main_Diameter", cs.Elements().First(p => p.Name.ToString().Contains("main_diameter")).Value));
            curelem.Add(new XElement(xsi + "Main_Stoutness", cs.Elements().First(p => p.Name.ToString().Contains("main_stoutness")).Value));
            curelem.Add(new XElement(xsi + "Main_CT", cs.Elements().First(p => p.Name.ToString().Contains("main_ct")).Value));
            curelem.Add(new XElement(xsi + "CCOR", cs.Elements().First(p => p.Name.ToString().Contains("ccor")).Value));
            curelem.Add(new XElement(xsi + "Long_weld_durability", cs.Elements().First(p => p.Name.ToString().Contains("long_weld_durability")).Value));
            curelem.Add(new XElement(xsi + "Mat", cs.Elements().First(p => p.Name.ToString().Contains("mat")).Value));
        }

        /// <summary>
        /// Writes the same six fields without a namespace and without side weld entries; only
        /// createTcXml uses this version.
        /// </summary>
        private static void AddSectionData(XElement curelem, XElement cs)
        {
            curelem.Add(new XElement("Main_Diameter", cs.Elements().First(p => p.Name.ToString().Contains("main_diameter")).Value));
            curelem.Add(new XElement("Main_Stoutness", cs.Elements().First(p => p.Name.ToString().Contains("main_stoutness")).Value));
            curelem.Add(new XElement("Main_CT", cs.Elements().First(p => p.Name.ToString().Contains("main_ct")).Value));
            curelem.Add(new XElement("CCOR", cs.Elements().First(p => p.Name.ToString().Contains("ccor")).Value));
            curelem.Add(new XElement("Long_weld_durability", cs.Elements().First(p => p.Name.ToString().Contains("long_weld_durability")).Value));
            curelem.Add(new XElement("Mat", cs.Elements().First(p => p.Name.ToString().Contains("mat")).Value));
        }
    }
}
