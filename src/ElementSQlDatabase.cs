/*
 * Wraps one SQLite database file in which the detail_tables table maps each docnum to the name of
 * that document's own data table. The constructor resolves the file path and creates a connection
 * only if the file exists, which Connected reports. Every other method that uses connection
 * dereferences it without a null check, so callers need Connected to be true first. CreateTable
 * imports an importer's rows inside one transaction, and DeleteSelected removes a document's rows
 * from detail_type, station_type and detail_tables and then drops its table. GetDocList finds
 * docnums, and GetAllTablesFromDocListDS or GetFoundDetailsTable then read the tables those
 * docnums map to. CreateTable, GetDocList, GetOnedocTableObjDT, GetFoundDetailsTable and
 * DeleteSelected each open the shared connection and close it again, while GetOnedocTableObj and
 * the two Put helpers run on whatever state the caller left.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using SentinelNET;
using System.Windows.Forms;
using System.IO;
using Elements.Errors;

namespace Elements
{
    /// <summary>
    /// Класс, работающий с БД и итоговой таблицей
    /// </summary>
    internal class ElementSQlDatabase : IDisposable
    {
        //имя базы
        string basename = "details.tcd";
        //соединение с бд
        SQLiteConnection connection = null;
        //путь к бд
        string basepath = null;

        

        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="newpath">путь к бд, или null</param>

        internal ElementSQlDatabase(string newpath)
        {
            
            //если путь некорректный - смотрим по стандартному
            if (newpath == null || newpath.Length == 0)
            {
                // A null or empty path falls back to details.tcd in the folder given by
                // Application.StartupPath.
                basepath = Path.Combine(Application.StartupPath, basename);
                
            }
            else
            {
                basepath = newpath;
            }
            
            //если файла нет, соединение не создаётся (см. Connected)

            if (File.Exists(basepath))
            {
                // Only the connection object is created here. Nothing opens it until a method
                // below calls Open.
                connection = new SQLiteConnection(string.Format("Data Source={0};", basepath));
                
            }

        }


        /// <summary>
        /// Проверяет, удалось ли найти бд
        /// </summary>
        /// <returns>истина, если удалось, иначе - ложь</returns>
        internal bool Connected()
        {
            // Reports only whether the file existed when the object was constructed. It neither
            // opens nor tests the connection.
            if (connection != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        

        
        //--------------------------------------
        /// <summary>
        /// Создать новую таблицу из строки с именем док-та
        /// </summary>
        /// <param name="importer">объект, который возвращает запросы, полученные из таблицы</param>
        /// <param name="detail">имя детали из DetailType</param>
        internal void CreateTable(SQLTableImporter importer, string detail)
        {
            // Open sits before the try, so the finally that closes the connection covers every
            // step after it, including the early returns.
            connection.Open();

            try
            {
                // Called before any of the importer's query getters below. Any result it returns
                // is not used.
                importer.CreateTable();

                //проверка, создавали ли таблицу с таким именем
                SQLiteCommand command = new SQLiteCommand(importer.IfExists(), connection);
                SQLiteDataReader reader = command.ExecuteReader();
                int counter = 0;
                while (reader.Read())
                {
                    // counter keeps the first column of the last row read, as a 16-bit integer.
                    // Any positive value stops the import.
                    counter = reader.GetInt16(0);
                }

                // This check runs before the transaction begins, so an existing table leaves the
                // database untouched.
                if (counter > 0)
                {
                    MessageBox.Show(ResErrors.sqltableex);
                    return;
                }

                //--------------DETAIL_TYPE---------------
                //Используем транзакции для увеличения скорости записи
                using (SQLiteTransaction transaction = connection.BeginTransaction())
                {
                    SQLiteCommand docCommand = new SQLiteCommand(importer.GetBuild(), connection);

                    //список String[] всех значений их таблицы
                    List<String[]> list = importer.getDataList();
                    // Drops the first entry, so list[0] below and the insert loops see only the
                    // remaining rows.
                    list.Remove(list[0]);

                    // The column count of the first remaining row picks the GetAdd overload: 8,
                    // 18, 12, 20 or 11 values. Each branch runs GetBuild's statement once and then
                    // one insert per row, passing element[0] to element[n-1] in order. For
                    // example, a first row of 12 strings takes the third branch. Later rows are
                    // indexed up to the same count.
                    if (list[0].Count() == 8)
                    {
                        docCommand.ExecuteNonQuery();
                        foreach (String[] element in list)
                        {

                            SQLiteCommand add = new SQLiteCommand(importer.GetAdd(element[0], element[1], element[2], element[3],
                                element[4], element[5], element[6], element[7]), connection);

                            add.ExecuteNonQuery();
                        }
                    }
                    else if (list[0].Count() == 18)
                    {
                        docCommand.ExecuteNonQuery();
                        foreach (String[] element in list)
                        {

                            SQLiteCommand add = new SQLiteCommand(importer.GetAdd(element[0], element[1], element[2],
                                element[3], element[4], element[5], element[6], element[7], element[8], element[9],
                                element[10], element[11], element[12], element[13], element[14], element[15],
                                element[16], element[17]), connection);

                            add.ExecuteNonQuery();
                        }
                    }
                    else if (list[0].Count() == 12)
                    {
                        docCommand.ExecuteNonQuery();
                        foreach (String[] element in list)
                        {

                            SQLiteCommand add = new SQLiteCommand(importer.GetAdd(element[0], element[1], element[2],
                                element[3], element[4], element[5], element[6], element[7], element[8], element[9],
                                element[10], element[11]), connection);

                            add.ExecuteNonQuery();
                        }
                    }
                    else if (list[0].Count() == 20)
                    {
                        docCommand.ExecuteNonQuery();
                        foreach (String[] element in list)
                        {

                            SQLiteCommand add = new SQLiteCommand(importer.GetAdd(element[0], element[1], element[2],
                                element[3], element[4], element[5], element[6], element[7], element[8], element[9],
                                element[10], element[11], element[12], element[13], element[14], element[15],
                                element[16], element[17], element[18], element[19]), connection);

                            add.ExecuteNonQuery();
                        }
                    }
                    else if (list[0].Count() == 11)
                    {
                        docCommand.ExecuteNonQuery();
                        foreach (String[] element in list)
                        {

                            SQLiteCommand add = new SQLiteCommand(importer.GetAdd(element[0], element[1], element[2],
                                element[3], element[4], element[5], element[6], element[7], element[8], element[9],
                                element[10]), connection);

                            add.ExecuteNonQuery();
                        }
                    }
                    else
                    {
                        // Returning from inside the using disposes the transaction without Commit,
                        // so the GetBuild statement already run is rolled back. The finally then
                        // calls Close a second time.
                        MessageBox.Show(ResErrors.sqlinvcols);
                        connection.Close();
                        return;
                    }

                    //--------------STATION_TYPE--------------
                    SQLiteCommand stat = new SQLiteCommand(importer.GetNorm(), connection);
                    // After all rows are inserted, the GetNorm, GetqType and AddTablename
                    // statements run in the same transaction, in that order.
                    stat.ExecuteNonQuery();

                    //--------------QUESTION_TYPE--------------
                    SQLiteCommand qType = new SQLiteCommand(importer.GetqType(), connection);
                    qType.ExecuteNonQuery();

                    //--------------TABLE_TYPE--------------
                    SQLiteCommand tbName = new SQLiteCommand(importer.AddTablename(), connection);
                    tbName.ExecuteNonQuery();

                    // Nothing from this import persists before this Commit. An exception anywhere
                    // above leaves the transaction uncommitted, and disposing it rolls the work
                    // back.
                    transaction.Commit();
                }
                
               
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Получить список документов по вхождению в имя, норме, обозначению
        /// </summary>
        /// <param name="elemviewDetailType">вхождение</param>
        /// <param name="norm">норма</param>
        /// <returns>список документов</returns>
        internal List<string[]> GetDocList(string elemviewDetailType, string norm)
        {
            List<string[]> docList = new List<string[]>();

            connection.Open();

            // Selects docnums in station_type whose norms equals norm exactly and that also appear
            // in detail_type with a prog_type containing the search text.
            string tempSelectTableNames = "SELECT docnum FROM[station_type] where docnum in "+
                "(select docnum from detail_type where prog_type LIKE lower(@detailType)) and norms = @norm";
            SQLiteCommand command = new SQLiteCommand(tempSelectTableNames, connection);
            // Wrapping with % makes LIKE a substring match: "flange" becomes "%flange%". An empty
            // string matches every non-null prog_type.
            command.Parameters.AddWithValue("@detailType", "%" + elemviewDetailType + "%");
            command.Parameters.AddWithValue("@norm", norm);
            SQLiteDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                // Each docnum is wrapped in a one-element array, which callers read as elem[0].
                string[] tempArr = new string[] { reader.GetString(0) };
                docList.Add(tempArr);
                // Without a Sentinel key the loop stops after the first document, so the caller
                // gets at most one entry.
                if (docList.Count == 1 && !Sentinel.KeyPresent)
                {
                    break;
                }
            }

            // a reader left unfinished by the break keeps the base locked for later writes
            reader.Close();
            connection.Close();
            return docList;
        }

        /// <summary>
        /// Получить содержимое таблицы документа в двумерном списке с значениями object
        /// </summary>
        /// <param name="docnumber">номер дока</param>
        /// <returns>двумерный список с значениями типа object</returns> 
        internal List<object[]> GetOnedocTableObj(string docnumber)
        {
            // The method neither opens nor closes the connection, so it must be called while the
            // connection is open, as GetOnedocTableObjDT does.
            List<object[]> table = new List<object[]>();

            //получить имя таблицы
            SQLiteCommand selectTableName = new SQLiteCommand("select table_name from detail_tables where docnum = @docnum;", connection);
            selectTableName.Parameters.AddWithValue("@docnum", docnumber);
            SQLiteDataReader reader = selectTableName.ExecuteReader();
            string tableName = "";
            // If several rows match, the last one wins. If none match, tableName stays empty.
            while (reader.Read())
            {
                tableName = reader.GetString(0);
            }

            // Table names cannot be bound as parameters, so the name is spliced into the text.
            // SQLite accepts a single-quoted name in FROM as an identifier.
            SQLiteCommand selectonedoctable = new SQLiteCommand("select * from '" + tableName + "';", connection);

            table = PutSelectIntoListObj(selectonedoctable);

            return table;
        }

        /// <summary>
        /// Получить таблицу документа в DataTable
        /// </summary>
        /// <param name="docnumber">номер дока</param>
        /// <returns></returns>
        DataTable GetOnedocTableObjDT(string docnumber)
        {
            DataTable temptable = new DataTable();

            // Stays open across the nested GetOnedocTableObj call, which relies on it, and is
            // closed at the end.
            connection.Open();

            //получить имя таблицы
            SQLiteCommand selectTableName = new SQLiteCommand("select table_name from detail_tables where docnum = @docnum;", connection);
            selectTableName.Parameters.AddWithValue("@docnum", docnumber);
            SQLiteDataReader reader = selectTableName.ExecuteReader();
            string tableName = "";
            while (reader.Read())
            {
                tableName = reader.GetString(0);
            }

            SQLiteCommand selectTabColonsNames = new SQLiteCommand("pragma table_info('" + tableName + "');", connection);
            reader = selectTabColonsNames.ExecuteReader();

            List<string> colonsnames = new List<string>();
            string name = null;
            //добавление колонок в таблицу взависимости от строки с данными
            while (reader.Read())
            {
                name = reader.GetString(1);
                colonsnames.Add(name);
            }

            // Columns are typed Object so that ItemArray accepts any stored value, including
            // DBNull.
            foreach (string elem in colonsnames)
            {
                //имена колонок
                temptable.Columns.Add(new DataColumn(elem, typeof(Object)));
            }

            //подготовленный список строк
            List<object[]> table = GetOnedocTableObj(docnumber);
            
            foreach (Object[] elem in table)
            {
                DataRow dataRow = temptable.NewRow();
                dataRow.ItemArray = elem;
                temptable.Rows.Add(dataRow);
            }

            //закрытая таблица документа
            connection.Close();
            return temptable;
        }

        /// <summary>
        /// Получить все таблицы, очищенные по введённым параметрам, в DataSet
        /// </summary>
        /// <param name="elemviewDetailType"></param>
        /// <param name="norm"></param>
        /// <returns></returns>
        internal DataSet GetAllTablesFromDocListDS(string elemviewDetailType, string norm)
        {
            DataSet temps = new DataSet();

            // GetDocList has closed the connection before this loop, and each GetOnedocTableObjDT
            // call opens and closes it again.
            List<string[]> documents = GetDocList(elemviewDetailType, norm);
            

            if (documents == null)
            {
                return null;
            }

            // Builds one DataTable per docnum in GetDocList order. Because the tables are unnamed,
            // DataSet.Tables.Add gives them default names such as Table1 and Table2.
            foreach(string[] elem in documents)
            {
                DataTable temp1 = GetOnedocTableObjDT(elem[0]);
                temps.Tables.Add(temp1);
            }

            return temps;
        }

        /// <summary>
        /// Поместить все данные из результата запроса в таблицу
        /// </summary>
        /// <param name="selectonedoctable">объект запроса</param>
        /// <returns>значения из запроса</returns>
        static List<string[]> PutSelectIntoList(SQLiteCommand selectonedoctable)
        {
            // Every value is flattened with ToString. A database NULL becomes an empty string, and
            // numbers use the current culture's format.
            List<string[]> foundlist = new List<string[]>();

            //чтение полученного уже ответа из БД (ТаблицаДока)
            SQLiteDataReader reader = selectonedoctable.ExecuteReader();
            //для каждой строки ответа
            while (reader.Read())
            {
                //выделяем массив параметров - ТЕКУЩАЯ СТРОКА
                string[] temparr = new string[reader.FieldCount];
                //для каждого элемента строки
                for (int I = 0; I < reader.FieldCount; I++)
                {
                    //получаем его в массив строк
                    temparr[I] = reader.GetValue(I).ToString();
                }
                //добавляем всю строку в список
                foundlist.Add(temparr);
            }
            //таблица найденных элементов

            return foundlist;
        }

        /// <summary>
        /// Поместить все данные из результата запроса в таблицу с данными типа object
        /// </summary>
        /// <param name="selectonedoctable">объект запроса</param>
        /// <returns>значения из запроса</returns>
        static List<object[]> PutSelectIntoListObj(SQLiteCommand selectonedoctable)
        {
            // Values are kept exactly as the reader returns them, with DBNull.Value for NULL.
            List<object[]> foundlist = new List<object[]>();

            //чтение полученного уже ответа из БД (ТаблицаДока)
            SQLiteDataReader reader = selectonedoctable.ExecuteReader();
            //для каждой строки ответа
            while (reader.Read())
            {
                //выделяем массив параметров - ТЕКУЩАЯ СТРОКА
                object[] temparr = new object[reader.FieldCount];
                //для каждого элемента строки
                for (int I = 0; I < reader.FieldCount; I++)
                {
                    //получаем его в массив объектов
                    temparr[I] = reader.GetValue(I);
                }
                //добавляем всю строку в список
                foundlist.Add(temparr);
            }
            //таблица найденных элементов

            return foundlist;
        }

        /// <summary>
        /// Получить таблицу найденных деталей
        /// </summary>
        /// <param name="docnumbers">номера доков</param>
        /// <param name="Dn"></param>
        /// <param name="S"></param>
        /// <param name="R"></param>
        /// <param name="S1"></param>
        /// <param name="mat"></param>
        /// <returns></returns>
        internal List<string[]> GetFoundDetailsTable(string[] docnumbers, string Dn, string S, string R, string S1, string mat)
        {

            List<string[]> foundlist = new List<string[]>();
            

            // docnumbers must be non-null. An empty array returns null rather than an empty list.
            if (docnumbers.Count() == 0)
            {
                return null;
            }

            //выделяем команду для выполнения единственного ОДНОРОДНОГО запроса
            string SQ = "";
            // For one docnum SQ is "= @doc0". For three it becomes "in (@doc0, @doc1, @doc2)",
            // with one parameter per index bound below.
            if (docnumbers.Count() == 1)
            {
                SQ += "= @doc0";
            }

            //создаём запрос и получаем все имена таблиц в список
            if (docnumbers.Count() > 1)
            {
                SQ += "in (@doc0";
                for (int I = 1; I < docnumbers.Count(); I++)
                {
                    SQ += ", @doc" + I;
                }
                SQ += ")";
            }
            
            //имена таблиц, в которых будем искать параметры
            SQLiteCommand selectTableNames = new SQLiteCommand("select table_name from detail_tables where docnum " + SQ + ";", connection);
            for (int I = 0; I < docnumbers.Count(); I++)
            {
                selectTableNames.Parameters.AddWithValue("@doc" + I, docnumbers[I]);
            }

            // The connection is opened only after the command is built, because building it does
            // not need an open connection.
            connection.Open();
            try
            {
            SQLiteDataReader reader = selectTableNames.ExecuteReader();
            List<string> tablesnames = new List<string>();
            while (reader.Read())
            {
                tablesnames.Add(reader.GetString(0));
            }
            reader.Close();


            // Returns null when none of the docnums has a row in detail_tables. The finally still
            // closes the connection.
            if (tablesnames.Count() == 0)
            {
                return null;
            }

            //собираем условия запроса
            string req = "";
            
            // Each non-empty filter adds one equality, joined with " and ". An empty string means
            // no filter on that column, and null strings cannot be passed. For example, Dn and S1
            // set gives "Dn=@Dn and S1=@S1".
            if (Dn.Length > 0)
            {
                req += "Dn=@Dn";
            }

            if (S.Length > 0)
            {
                if (req.Length > 0)
                    req += " and ";
                req += "S=@S";
            }

            if (R.Length > 0)
            {
                if (req.Length > 0)
                    req += " and ";

                req += "R=@R";
            }

            if (S1.Length > 0)
            {
                if (req.Length > 0)
                    req += " and ";
                req += "S1=@S1";
            }

            if (mat.Length > 0)
            {
                if (req.Length > 0)
                    req += " and ";
                req += "mat=@mat";
            }

            

            
            //         получившийся запрос к таблицам
            SQLiteCommand selectonedoctable = new SQLiteCommand(string.Join(" union all ", tablesnames.Select(t => "select * from '" + t + "'" + (req.Length > 0 ? " where " + req : ""))) + ";", connection);
            // Each parameter is added once but serves every SELECT of the union, because all parts
            // use the same names. For example, tables T1 and T2 with only Dn set give: select *
            // from 'T1' where Dn=@Dn union all select * from 'T2' where Dn=@Dn;. SQLite requires
            // every table in the union to have the same column count, and each filtered column
            // must exist in every table.
            if (Dn.Length > 0)
                selectonedoctable.Parameters.AddWithValue("@Dn", Dn);
            if (S.Length > 0)
                selectonedoctable.Parameters.AddWithValue("@S", S);
            if (R.Length > 0)
                selectonedoctable.Parameters.AddWithValue("@R", R);
            if (S1.Length > 0)
                selectonedoctable.Parameters.AddWithValue("@S1", S1);
            if (mat.Length > 0)
                selectonedoctable.Parameters.AddWithValue("@mat", mat);

            // Rows come back as strings. The result is an empty list, not null, when tables exist
            // but no row matches.
            foundlist = PutSelectIntoList(selectonedoctable);

            return foundlist;
            }
            finally
            {
                connection.Close();
            }

        }

        /// <summary>
        /// Удалить выбранный документ из базы
        /// </summary>
        /// <param name="docnum">номер документа</param>
        internal void DeleteSelected(string docnum)
        {
            // Closing first puts the connection in a closed state, whatever earlier calls left,
            // before Open on the next line.
            connection.Close();

            connection.Open();

            // The same message is shown both for a missing table name and for any exception below.
            string errormessage = ResErrors.sqldroperr;

            try
            {

                
                // получить имя таблицы для удаления
                string tempSelectTableName = "select table_name from 'detail_tables' where docnum = @docnum ";
                SQLiteCommand command = new SQLiteCommand(tempSelectTableName, connection);
                command.Parameters.AddWithValue("@docnum", docnum);
                SQLiteDataReader reader = command.ExecuteReader();

                string tableName = "";
                while (reader.Read())
                {
                    tableName = reader.GetString(0);
                }

                reader.Close();

                // When no table is registered for the docnum, the method shows a message, writes a
                // log entry and deletes nothing.
                if (tableName.Length == 0)
                {
                    MessageBox.Show(ResErrors.sqldroperr);
                    Logger.writeData(new string[] { "ElementSQlDatabase", " DeleteSelected", "Имя таблицы для документа " + docnum + " не найдено." });
                    return;
                }

                // удаление записи об этом документе
                using (SQLiteTransaction transaction = connection.BeginTransaction())
                {
                    // The three metadata deletions share one transaction, so either all of them
                    // are committed or none are.
                    string tempDelete = "DELETE FROM 'detail_type' WHERE docnum = @docnum;";
                    using (SQLiteCommand deleteDetail = new SQLiteCommand(tempDelete, connection))
                    {
                        deleteDetail.Parameters.AddWithValue("@docnum", docnum);
                        deleteDetail.ExecuteNonQuery();
                    }

                    
                    tempDelete = "DELETE FROM 'station_type' WHERE docnum = @docnum;";
                    using (SQLiteCommand deleteDetail = new SQLiteCommand(tempDelete, connection))
                    {
                        deleteDetail.Parameters.AddWithValue("@docnum", docnum);
                        deleteDetail.ExecuteNonQuery();
                    }

                    
                    tempDelete = "DELETE FROM 'detail_tables' WHERE docnum = @docnum;";
                    using (SQLiteCommand deleteDetail = new SQLiteCommand(tempDelete, connection))
                    {
                        deleteDetail.Parameters.AddWithValue("@docnum", docnum);
                        deleteDetail.ExecuteNonQuery();
                    }

                    transaction.Commit();
                }


                // ПОЛНОЕ УДАЛЕНИЕ ТАБЛИЦЫ

                // выполняем запрос, который удаляет таблицу
                SQLiteCommand dropComm = new SQLiteCommand("DROP TABLE '" + tableName + "';", connection);
                // The drop runs after the commit and outside the transaction. If it throws, the
                // catch shows the message, but the three deletions stay committed and the table
                // remains.
                dropComm.ExecuteNonQuery();

            }
            catch (Exception)
            {
                // Any exception ends here after the message box, so the caller gets no signal of
                // whether the delete succeeded.
                MessageBox.Show(errormessage);
            }

            finally{
                connection.Close();
            }

        }

        /// <summary>
        /// Replaces only dots, hyphens and spaces with underscores. For example, "AB-1.2 x" becomes
        /// "AB_1_2_x".
        /// </summary>
        string correctToRightTablename(string temp)
        {   //заменяем точки, дефисы и пробелы на подчёркивания
            string val1 = temp.Replace(".", "_");
            string val2 = val1.Replace("-", "_");
            string val3 = val2.Replace(" ", "_");
            return val3;
        }


        /// <summary>
        /// As an explicit interface implementation, this can be reached only through an IDisposable
        /// reference, such as a using statement. The ?. covers the case where the file was missing
        /// and no connection was created.
        /// </summary>
        void IDisposable.Dispose()
        {
            connection?.Dispose();//освобождаем ресурсы
        }
    }
}
