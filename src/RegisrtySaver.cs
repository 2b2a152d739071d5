/*
 * Stores and reads the program's settings under a fixed key path in the current user's registry
 * hive, in separate sections for project info, calculation options, database paths, norm, report
 * folder and list columns. The constructor opens or creates every section through
 * InitAndOpenRegistry, and the Set and Get methods then work on those cached section handles until
 * CloseRegistry. Each name/value pair is saved as an empty subkey plus a value of the same name on
 * the section key; readers enumerate the subkeys and look up the matching values. Methods that
 * find a missing input or section log an exception through Logger.writeException and show
 * ResErrors.errreg instead of throwing.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

using System.Windows.Forms;

using Elements.Errors;

namespace Elements
{
    class RegisrtySaver
    {
        /// <summary>
        /// Root of every section below; CloseRegistry closes it along with the sections.
        /// </summary>
        RegistryKey rk = Registry.CurrentUser;
        /// <summary>
        /// Section handles stay null until InitAndOpenRegistry assigns them; methods that test them
        /// for null report the problem and skip the registry work.
        /// </summary>
        RegistryKey reginfo = null;
        RegistryKey regoptions = null;
        RegistryKey regpaths = null;
        RegistryKey regcolumns = null;
        RegistryKey regnorms = null;
        RegistryKey regrepfolder = null;

        /// <summary>
        /// The same name is used when the section is first opened and when SetRegColumns deletes
        /// and recreates it.
        /// </summary>
        private string colname = "COLUMNS";
        /// <summary>
        /// Hold the result of the last GetRegInfo, GetRegOptions, GetRegPaths and GetRegNorm call;
        /// each call replaces them, and the returned list is the same object the field holds.
        /// </summary>
        private List<string[]> calcinfo;
        private List<object[]> calcoptions;
        private List<string[]> paths;
        private int norms;

        public RegisrtySaver()
        {
            // The sections are opened here, so a new instance can be used without calling Open
            // first.
            InitAndOpenRegistry();
            if (rk != null && reginfo != null && rk.SubKeyCount > 0)
            {
                string[] names = rk.GetSubKeyNames();
                string[] infos = reginfo.GetSubKeyNames();
            }
        }

        /// <summary>
        /// Открыть установки из реестра, если уже нет ничего открытого.
        /// </summary>
        internal void Open()
        {
            InitAndOpenRegistry();
        }

        /// <summary>
        /// Открываем все разделы реестра 
        /// или создаем новые, если раньше не было записей.
        /// </summary>
        private void InitAndOpenRegistry()
        {
            try
            {
                // CreateSubKey opens a key that exists or creates it, so the same steps serve a
                // first run and later runs; calling this again only replaces the section fields
                // with new handles.
                RegistryKey software = rk.CreateSubKey("software");
                RegistryKey solmetor = software.CreateSubKey("SOLMETOR");
                RegistryKey mykey = solmetor.CreateSubKey("TCalc");

                reginfo = mykey.CreateSubKey("project_info");
                regoptions = mykey.CreateSubKey("calc_options");
                regpaths = mykey.CreateSubKey("paths");
                regnorms = mykey.CreateSubKey("norm");
                regrepfolder = mykey.CreateSubKey("repfolder");
                regcolumns = mykey.CreateSubKey(colname);
            }
            catch (Exception ex)
            {
                // If a step throws, the fields assigned before it keep their new handles and the
                // later ones keep their old values, null on a first call.
                Logger.writeException(ex);
                MessageBox.Show(ResErrors.errreg);
            }
        }

        public void CreateOrOpenRegNorms()
        {
            // The norm section gets its own subkey "norm", the same name SetRegNorms writes as a
            // value.
            if (regnorms == null)
            {
                MessageBox.Show(ResErrors.errreg);
                Logger.writeException(new Exception("Не создан/открыт рабочий раздел для актуальных норм расчета в реестре (null). Реестр не отредактирован."));
            }
            else
                regnorms.CreateSubKey("norm");
        }
        public void CreateOrOpenRegInfo(List<string[]> calcinfo)
        {
            if (calcinfo == null)
            {
                MessageBox.Show(ResErrors.errreg);
                Logger.writeException(new Exception("Не снята общая информация о расчете (null). Реестр не отредактирован."));
            }
            else if (reginfo == null)
            {
                MessageBox.Show(ResErrors.errreg);
                Logger.writeException(new Exception("Не создан/открыт рабочий раздел для общей инф. в реестре (null). Реестр не отредактирован."));
            }
            else
            {
                // Only the name of each pair is used; the subkey has no value yet, so GetRegInfo
                // reports it with "" until SetRegiInfo writes it.
                foreach (string[] s in calcinfo)
                    reginfo.CreateSubKey(s[0]);
            }
        }
        public void CreateOrOpenRegOptions(List<object[]> calcoptions)
        {
            if (calcoptions == null)
            {
                MessageBox.Show(ResErrors.errreg);
                Logger.writeException(new Exception("Не снята информация о расчетных опциях (null). Реестр не отредактирован."));
            }
            else if (regoptions == null)
            {
                MessageBox.Show(ResErrors.errreg);
                Logger.writeException(new Exception("Не создан/открыт рабочий раздел для опций в реестре (null). Реестр не отредактирован."));
            }
            else if (regpaths == null)
            {
                MessageBox.Show(ResErrors.errreg);
                Logger.writeException(new Exception("Не создан/открыт раздел путей баз данных в реестре (null). Реестр не отредактирован."));
            }
            else
            {
                foreach (object[] s in calcoptions)
                    regoptions.CreateSubKey(s[0].ToString());
            }
        }
        public void CreateOrOpenRegPaths(List<string[]> calcoptions)
        {
            if (calcoptions == null)
            {
                Logger.writeException(new Exception("Не снята информация о расчетных опциях (null). Реестр не отредактирован."));
                MessageBox.Show(ResErrors.errreg);
            }
            else if (regoptions == null)
            {
                Logger.writeException(new Exception("Не создан/открыт рабочий раздел для опций в реестре (null). Реестр не отредактирован."));
                MessageBox.Show(ResErrors.errreg);
            }
            else if (regpaths == null)
            {
                Logger.writeException(new Exception("Не создан/открыт раздел путей баз данных в реестре (null). Реестр не отредактирован."));
                MessageBox.Show(ResErrors.errreg);
            }
            else
            {
                foreach (string[] s in calcoptions)
                    regpaths.CreateSubKey(s[0].ToString());
            }
        }
        public void CreateOrOpenRegRepFolder()
        {
            // Has no null check, so it throws if InitAndOpenRegistry failed before this section
            // was opened.
            regrepfolder.CreateSubKey("repfolder");
        }

        /// <summary>
        /// Закрываем все ключи реестра.
        /// </summary>
        public void CloseRegistry()
        {
            reginfo.Close();
            regoptions.Close();
            regpaths.Close();
            regcolumns.Close();
            regnorms.Close();
            regrepfolder.Close();
            rk.Close();
        }

        /// <summary>
        /// Процедура записи в реестр инф. о проекте.
        /// </summary>
        public void SetRegiInfo(List<string[]> calcinfo)
        {
            if (calcinfo == null)
            {
                Logger.writeException(new Exception("Не снята общая информация о расчете (null). Реестр не отредактирован."));
                MessageBox.Show(ResErrors.errreg);
            }
            else if (reginfo == null)
            {
                Logger.writeException(new Exception("Не создан/открыт рабочий раздел в реестре (null). Реестр не отредактирован."));
                MessageBox.Show(ResErrors.errreg);
            }
            else
            {
                // Each pair becomes a subkey and a string value with the same name:
                // {"title","abc"} gives subkey title and value title="abc". The readers find the
                // value through the subkey, so both are needed.
                foreach (string[] s in calcinfo)
                {
                    reginfo.CreateSubKey(s[0]);
                    reginfo.SetValue(s[0], s[1]);
                }
            }
        }
        public void SetRegNorms(object outnorm)
        {
            if (regnorms == null)
            {
                Logger.writeException(new Exception("Не могу получить доступ для записи к каталогу реестра (norm)."));
                MessageBox.Show(ResErrors.errreg);
            }
            else
            {
                regnorms.CreateSubKey("norm");
                // SetValue picks the registry type from the runtime type, such as a DWORD for an
                // int and a string for a string; GetRegNorm parses the text either way.
                regnorms.SetValue("norm", outnorm);
            }
        }

        /// <summary>
        /// Процедура записи в реестр расчетных опций.
        /// </summary>
        public void SetRegOptions(List<object[]> calcoptions)
        {
            if (calcoptions == null)
            {
                Logger.writeException(new Exception("Не снята общая информация о расчете (null). Реестр не отредактирован."));
                MessageBox.Show(ResErrors.errreg);
            }
            else if (regoptions == null)
            {
                Logger.writeException(new Exception("Не создан/открыт рабочий раздел в реестре (null). Реестр не отредактирован."));
                MessageBox.Show(ResErrors.errreg);
            }
            else
            {
                foreach (object[] s in calcoptions)
                {
                    regoptions.CreateSubKey(s[0].ToString());
                    // Options are stored as text, so GetRegOptions returns strings in the value
                    // slots; a bool true comes back as "True".
                    regoptions.SetValue(s[0].ToString(), s[1].ToString());
                }
            }
        }

        /// <summary>
        /// Процедура записи в реестр потенциальных путей к БД.
        /// </summary>
        public void SetRegPaths(List<string[]> calcinfo)
        {
            if (calcinfo == null)
            {
                Logger.writeException(new Exception("Не снята общая информация о расчете (null). Реестр не отредактирован."));
                MessageBox.Show(ResErrors.errreg);
            }
            else if (reginfo == null)
            {
                Logger.writeException(new Exception("Не создан/открыт рабочий раздел в реестре (null). Реестр не отредактирован."));
                MessageBox.Show(ResErrors.errreg);
            }
            else if (regpaths == null)
            {
                Logger.writeException(new Exception("Не создан/открыт раздел путей баз данных в реестре (null). Реестр не отредактирован."));
                MessageBox.Show(ResErrors.errreg);
            }
            else
            {
                foreach (string[] s in calcinfo)
                {
                    regpaths.CreateSubKey(s[0]);
                    regpaths.SetValue(s[0], s[1]);
                }
            }
        }
        public void SetRegRepfolder(object tag5)
        {
            if (tag5 == null)
                return;
            // The folder is stored in the paths section, where GetRepfolder reads it; because a
            // subkey is created, GetRegPaths also lists it as a {"repfolder", path} pair.
            regpaths.CreateSubKey("repfolder");
            regpaths.SetValue("repfolder", tag5.ToString());
        }

        /// <summary>
        /// Процедура записи в реестр информации об активных столбцах в списке расчетов.
        /// </summary>
        /// <param name="columns"></param>
        public void SetRegColumns(List<string> columns)
        {
            if (columns == null)
            {
                Logger.writeException(new Exception("Не удалось получить информацию об активных столбцах списка (null). Реестр не отредактирован."));
                MessageBox.Show(ResErrors.errreg);
            }
            else
            {
                RegistryKey software = rk.CreateSubKey("software");
                RegistryKey solmetor = software.CreateSubKey("SOLMETOR");
                RegistryKey mykey = solmetor.CreateSubKey("TCalc");
                // Deleting first lets the stored set match the list exactly: stored A,B,C then a
                // call with A,C leaves only A and C. DeleteSubKeyTree throws if the section is
                // absent, which InitAndOpenRegistry normally prevents by creating it.
                mykey.DeleteSubKeyTree(colname);
                regcolumns = mykey.CreateSubKey(colname);
                foreach (string s in columns)
                {
                    // Column names are kept only as subkey names, with no values.
                    regcolumns.CreateSubKey(s);
                }
            }
        }


        /// <summary>
        /// Считываем инф. о репозитории.
        /// </summary>
        public string GetRepfolder()
        {
            // A missing value yields an empty string rather than null.
            object repfolderobj = regpaths.GetValue("repfolder");
            if (repfolderobj == null)
            {
                return string.Empty;
            }
            else
                return repfolderobj.ToString();
        }

        /// <summary>
        /// Считываем инф. об активных столбцах в списке.
        /// </summary>
        public List<string> GetRegColumns()
        {
            if (regcolumns == null)
            {
                Logger.writeException(new Exception("Не создан/открыт раздел столбцов в реестре (null). Реестр не отредактирован."));
                MessageBox.Show(ResErrors.errreg);
                return null;
            }

            // The list holds the subkey names in the order the registry returns them.
            string[] subkeysreg = regcolumns.GetSubKeyNames();
            List<string> columns = new List<string>(subkeysreg);
            return columns;
        }

        /// <summary>
        /// Процедура считывания из реестра инф. о проекте.
        /// </summary>
        public List<string[]> GetRegInfo()
        {
            // Reassigned before the null test, so the field holds an empty list even when null is
            // returned.
            calcinfo = new List<string[]>();
            if (reginfo == null)
            {
                Logger.writeException(new Exception("Не создан/открыт рабочий раздел в реестре (null). Реестр не отредактирован."));
                MessageBox.Show(ResErrors.errreg);
                return null;
            }

            // Entries are found through subkeys, so a value written without its subkey is not
            // listed; a subkey without a value gives a pair with "".
            string[] subkeysreg = ValueNames(reginfo);
            foreach (string s in subkeysreg)
            {
                object val = reginfo.GetValue(s);
                if (val != null)
                    calcinfo.Add(new string[2] { s, val.ToString() });
                else
                    calcinfo.Add(new string[2] { s, "" });
            }
            return calcinfo;
        }
        public int GetRegNorm()
        {
            // Missing section or missing value both give 0; a stored value is parsed from its
            // text.
            if (regnorms == null)
                norms = 0;
            else
            {
                object resultnorm = regnorms.GetValue("norm");
                if (resultnorm == null)
                {
                    norms = 0;
                    return norms;
                }
                else
                    Int32.TryParse(resultnorm.ToString(), out norms);
            }
            // Only 0 to 3 are kept: "2" returns 2, while "7" shows ResErrors.regintnorm and
            // returns 0.
            if (norms != 0 && norms != 1 && norms != 2 && norms != 3)
            {
                MessageBox.Show(ResErrors.regintnorm);
                norms = 0;
            }
            return norms;
        }

        /// <summary>
        /// Процедура считывания из реестра потенциальных путей к БД.
        /// </summary>
        public List<string[]> GetRegPaths()
        {
            paths = new List<string[]>();

            if (regpaths == null)
            {
                Logger.writeException(new Exception("Не создан/открыт раздел  (null). Реестр не отредактирован."));
                MessageBox.Show(ResErrors.errreg);
                return null;
            }

            string[] subkeysreg = ValueNames(regpaths);
            foreach (string s in subkeysreg)
            {
                object val = regpaths.GetValue(s);
                if (val != null)
                    paths.Add(new string[2] { s, val.ToString() });
                else
                    paths.Add(new string[2] { s, "" });
            }
            return paths;
        }

        /// <summary>
        /// Процедура считывания из реестра расчетных опций.
        /// </summary>
        public List<object[]> GetRegOptions()
        {
            calcoptions = new List<object[]>();

            if (regoptions == null)
            {
                Logger.writeException(new Exception("Не создан/открыт рабочий раздел в реестре для опций (null). Реестр не отредактирован."));
                MessageBox.Show(ResErrors.errreg);
                return null;
            }

            string[] subkeysreg = ValueNames(regoptions);
            foreach (string s in subkeysreg)
            {
                object val = regoptions.GetValue(s);
                // Unlike info and paths, an option whose subkey has no value is left out instead
                // of added with "".
                if (val != null)
                    calcoptions.Add(new object[2] { s, val });
            }
            return calcoptions;
        }

        /// <summary>
        /// The subkey names of a key, each spelt as the value of the same name when there is one.
        /// Registry names are case-insensitive, and Mono returns subkey names in lower case while
        /// GetValue matches value names by case.
        /// </summary>
        private static string[] ValueNames(RegistryKey key)
        {
            string[] values = key.GetValueNames();
            // With subkey "matbase" and value "MATBASE" this returns "MATBASE", which GetValue
            // then finds; a subkey with no matching value keeps its own spelling.
            return Array.ConvertAll(key.GetSubKeyNames(), s =>
                Array.Find(values, v => string.Equals(v, s, StringComparison.OrdinalIgnoreCase)) ?? s);
        }

        /// <summary>
        /// Считывание из реестра.
        /// </summary>
        /// <param name="rkey"></param>
        private void GetRegValues(RegistryKey rkey)
        {
            string[] subkeys = rkey.GetSubKeyNames();

            // Subkeys A and B give "A ; B ; "; with no subkeys result stays null when shown.
            string result = null;
            foreach (string s in subkeys)
            {
                result = result + s + " ; ";
            }
            MessageBox.Show(result);
        }
        internal string GetMatbasePath()
        {
            // The subkey is opened read-only only to test that it exists; the path itself is read
            // from the value of the same name on the paths section.
            RegistryKey mkey = regpaths.OpenSubKey("MATBASE",false);
            if(mkey == null)
            {
                return MatbaseDBuser.getBasepath();
            }
            // A subkey without its value, as CreateOrOpenRegPaths makes, also falls back to
            // MatbaseDBuser.getBasepath().
            object mval = regpaths.GetValue("MATBASE");
            return mval != null ? mval.ToString() : MatbaseDBuser.getBasepath();
        }
    }
}
