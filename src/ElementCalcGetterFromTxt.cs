/*
 * Loads a project file, chosen in a dialog or given by path. The file is first copied to a
 * temporary file, and the copy is parsed line by line into a list of key/value dictionaries that
 * Getload hands out. An optional header line starting with # supplies extra pairs, which are
 * merged into the first $ record that follows it. The loaded file name also sets the static
 * results directory, which CreateProjDir derives from it and clears. A load must therefore come
 * before CreateProjDir, or the default folder is used.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Elements
{
    //для чтения файлов загрузки
    class ElementCalcGetterFromTxt
    {
        /// <summary>
        /// This is a relative path, so it resolves against the process's current directory. Because
        /// the field is static, every load overwrites the same copy.
        /// </summary>
        private static string tempfile = "~temp";
        private string path = "";
        private string currentproj = "";
        /// <summary>
        /// This field is static and is reassigned by CreateProjDir and DEfaultProjDir, so every
        /// caller sees the value from the most recent call.
        /// </summary>
        private static string projectdirectory = Application.StartupPath + "\\_default_results";
        public string GetCurProj()
        {
            return currentproj;
        }
        /// <summary>
        /// Resets the directory after CreateProjDir has changed it. It does not create the folder;
        /// GetProjDir does that when called.
        /// </summary>
        public static string DEfaultProjDir()
        {
            return projectdirectory = Application.StartupPath + "\\_default_results";
        }
        public static string GetProjDir()
        {
            if( !Directory.Exists( projectdirectory ) )
            {
                Directory.CreateDirectory( projectdirectory );
            }
            return projectdirectory;
        }
        public void CreateProjDir()
        {
            // currentproj stays empty until a load has copied a file, so without a load results go
            // to the default folder.
            if( currentproj == null || currentproj.Length == 0 )
            {
                MessageBox.Show( "Не удалось получить имя файла проекта. Пишу результаты в каталог _default_results." );
                if( !Directory.Exists( projectdirectory ) )
                {
                    Directory.CreateDirectory( projectdirectory );
                }
            }
            else
            {
                // For example, C:\proj\a.tclc becomes C:\proj\a.tclc_results.
                projectdirectory = currentproj + "_results";
                // A bare name with no drive or backslash is placed under the startup folder, so
                // a.tclc_results becomes StartupPath\a.tclc_results.
                if( !projectdirectory.Contains( ':' ) && !projectdirectory.Contains( "\\" ) )
                {
                    projectdirectory = Application.StartupPath + "\\" + projectdirectory;
                }
                // Only files at the top level are deleted, not subfolders. An IOException on one
                // file shows a message and the loop moves on to the next file.
                if( Directory.Exists( projectdirectory ) )
                {
                    DirectoryInfo dir = new DirectoryInfo( projectdirectory );
                    foreach( FileInfo fileInfo in dir.GetFiles() )
                    {
                        try
                        {
                            fileInfo.Delete();
                        }
                        catch( IOException e )
                        {
                            MessageBox.Show( "Не могу удалить неактуальные отчеты из папки  " + projectdirectory + " : " + e.Message );
                        }
                    }
                }
                else
                {
                    Directory.CreateDirectory( projectdirectory );
                }
            }
        }

        public static void ClearTemp()
        {
            File.Delete( tempfile );
        }
        public static string GetTempfileName()
        {
            return tempfile;
        }
        /// <summary>
        /// fullfilename stays null if the dialog is cancelled or reading fails.
        /// </summary>
        public ElementCalcGetterFromTxt()
        {
            fullfilename = openLoadStream();
        }

        public ElementCalcGetterFromTxt( string filename )
        {
            openLoadStream( filename );
        }

        private string openLoadStream()
        {
            Stream myStream = null;
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = path;
            openFileDialog1.Filter = "tclc files (*.tclc)|*.tclc|txt files (*.txt)|*.txt|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            if( openFileDialog1.ShowDialog() == DialogResult.OK )
            {
                try
                {
                    // File.Copy without overwrite throws when the destination exists, so the old
                    // copy is deleted first.
                    if( File.Exists( tempfile ) )
                    {
                        File.Delete( tempfile );
                    }
                    File.Copy( openFileDialog1.FileName, tempfile );
                    // This is set before parsing, so it keeps the chosen name even when parsing
                    // then fails.
                    currentproj = openFileDialog1.FileName;
                    myStream = new FileStream( tempfile, FileMode.Open, FileAccess.ReadWrite, FileShare.None );
                    if( myStream != null )
                    {
                        using( myStream )
                        {
                            parseDataFromFile( myStream );
                            myStream.Close();
                            return openFileDialog1.FileName;
                        }
                    }
                    else
                    {
                        throw new NullReferenceException( "Получен myStream == null в openLoadStream()" );
                    }
                }
                catch( NullReferenceException ex )
                {
                    // Both handlers do the same work: log the exception, show a message, remove
                    // the temp copy and return null.
                    Logger.writeException( ex );
                    MessageBox.Show( "Не могу получить данные из файла " + openFileDialog1.FileName );
                    File.Delete( tempfile );
                    return null;
                }
                catch( Exception ex2 )
                {
                    Logger.writeException( ex2 );
                    MessageBox.Show( "Не могу получить данные из файла " + openFileDialog1.FileName );
                    File.Delete( tempfile );
                    return null;
                }

            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Unlike the dialog version, this shows no message on failure. Instead it sets parsedList
        /// to null, and Getload then reports the problem. This overload does not set fullfilename.
        /// </summary>
        private void openLoadStream( String filename )
        {
            Stream myStream = null;
            try
            {
                if( File.Exists( tempfile ) )
                {
                    File.Delete( tempfile );
                }
                File.Copy( filename, tempfile );
                currentproj = filename;
                FileStream fs = new FileStream( tempfile, FileMode.Open, FileAccess.Read, FileShare.None );
                myStream = fs;
                using( fs )
                {
                    if( myStream != null )
                    {
                        parseDataFromFile( myStream );
                        myStream.Close();
                    }
                    else
                    {
                        throw new NullReferenceException( "Получен myStream == null в openLoadStream(String filename)" );
                    }
                }
            }
            catch( NullReferenceException ex0 )
            {
                Logger.writeException( ex0 );
                File.Delete( tempfile );
                parsedList = null;
            }
            catch( Exception ex )
            {
                Logger.writeException( ex );
                File.Delete( tempfile );
                parsedList = null;
            }
        }
        internal string getFullFileName()
        {
            return fullfilename;
        }

        /// <summary>
        /// Only the parameterless constructor assigns this field.
        /// </summary>
        private string fullfilename;
        private List<Dictionary<string, string>> parsedList;
        private Dictionary<string, string> infoData;
        private int linenum = 0;

        /// <summary>
        /// Returns null, with a message, when no parse has run or the load failed.
        /// </summary>
        public List<Dictionary<string, string>> Getload()
        {
            if( parsedList != null )
            {
                return parsedList;
            }
            else
            {
                MessageBox.Show( "Лист для загрузки данных из проекта не создан." );
                return null;
            }
        }
        /// <summary>
        /// Each non-empty line that contains no // must be one of two kinds. It may be the first
        /// line starting with #, which becomes the header. Otherwise it must start with $, followed
        /// by key:value fields separated by semicolons; any other line sets errflag.
        /// </summary>
        private void parseDataFromFile( Stream loadstream )
        {
            // A fresh list is created on each call, so records from an earlier parse are dropped.
            parsedList = new List<Dictionary<string, string>>();
            using( StreamReader sr = new StreamReader( loadstream, Encoding.Default ) )
            {
                string input;
                bool errflag = false;
                bool infoloaded = false;
                while( ( input = sr.ReadLine() ) != null )
                {
                    linenum++;
                    Dictionary<string, string> curDict = new Dictionary<string, string>();
                    // This check must come before input.First() below, which would throw on an
                    // empty string.
                    if( input.Length == 0 )
                    {
                        continue;
                    }
                    // A // anywhere in the line skips it whole, so $Pipe;D:200;//note is skipped
                    // entirely.
                    if( input.Contains( "//" ) )
                    {
                        continue;
                    }
                    string[] records = null;
                    string[] columns = null;
                    // Only the first # line is read as the header. Later # lines fall through to
                    // errflag.
                    if( input.First().Equals( '#' ) && !infoloaded )
                    {
                        infoData = new Dictionary<string, string>();
                        string curinput = input.TrimStart( '#' );
                        // A header with no semicolon, such as #D:200, leaves infoData empty but
                        // still marks the header as loaded.
                        if( curinput.Contains( ";" ) )
                        {
                            records = curinput.Split( ';' );
                            for( int i = 0; i < records.Count(); i++ )
                            {
                                if( records[i].Contains( ":" ) )
                                {
                                    columns = records[i].Split( ':' );
                                    // Text after a second colon is ignored. An empty value is kept
                                    // here. A duplicate key throws ArgumentException, which the
                                    // openLoadStream handlers catch, so the whole load fails.
                                    infoData.Add( columns[0], columns[1] );
                                }
                            }
                        }
                        infoloaded = true;
                        continue;
                    }
                    if( input.First().Equals( '$' ) )
                    {
                        if( input.Contains( ";" ) )
                        {
                            records = input.Split( ';' );
                            // For example, "$Pipe ;D:200;S:10" gives $=Pipe, D=200 and S=10. The
                            // spaces are trimmed before the leading $ is removed.
                            curDict.Add( "$", records[0].Trim( ' ' ).TrimStart( '$' ) );
                            for( int i = 1; i < records.Count(); i++ )
                            {
                                if( records[i].Contains( ":" ) )
                                {
                                    columns = records[i].Split( ':' );
                                    // A field such as D: or :200 is dropped without any message.
                                    if( columns.Count() >= 2 && columns[0].Length > 0 && columns[1].Length > 0 )
                                    {
                                        // A key repeated within one line, or one that matches a
                                        // header key added below, throws and fails the load.
                                        curDict.Add( columns[0], columns[1] );
                                    }
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show( "Не найдены разделители наименования и величины в файле для загрузки проекта либо имеется незакомментированная строка. Требуются разделители ; или : без пробела (например, Диаметр:200)." );
                            // Records parsed before this line remain in parsedList and are still
                            // returned.
                            return;
                        }
                        if( infoData != null )
                        {
                            foreach( KeyValuePair<string, string> info in infoData )
                            {
                                curDict.Add( info.Key, info.Value );
                                // foreach keeps enumerating the original dictionary, so all header
                                // pairs go into this first $ record. The null then stops any later
                                // record from receiving them.
                                infoData = null;
                            }
                        }
                        parsedList.Add( curDict );
                    }
                    else
                    {
                        errflag = true;
                    }
                }
                // The message is suppressed while AbstrElement.QuickLoad is true. Unrecognised
                // lines are skipped either way.
                if( errflag && !AbstrElement.QuickLoad )
                {
                    MessageBox.Show( "В проекте имеются нераспознанные строки." );
                }
            }
        }
    }
}
