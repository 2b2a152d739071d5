/*
 * Gives the panel form a static help-file path under the startup folder, the assembly version
 * string and a private three-value license enum, and provides a static logger. Logger appends
 * exception and data text to one log file. Create picks that file's location and rotates it into
 * an archive once it grows large. Writes made before Create use the fixed default path.
 */
namespace Elements
{
    using System;
    using System.Data.SqlClient;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;
    using System.IO;
    using System.Windows.Forms;
    using System.Reflection;
    using System.Data.SQLite;



    
    /// <summary>
    /// Элемент "Панель свариваемая"
    /// </summary>
    public partial class FormElemPanels : Form
    {
        internal static string helppath  = Application.StartupPath + "\\ru-RU\\TCALC.chm";
        internal static string ver = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        private enum LicenseOperations
        {
            Update = 0,
            Imprint = 1,
            Fingerprint = 2
        }
    }

    internal static class Logger
    {
        /// <summary>
        /// Default paths. Create may redirect both, so other code should read the current log path
        /// through getLogPath.
        /// </summary>
        private static string logfilename = @"C:\Users\User\AppData\Local\SOLMETOR\TCALC\log.txt";
        private static string archve = @"C:\Users\User\AppData\Local\SOLMETOR\TCALC\logarchive.txt";
        public static void Create()
        {
            // Both names move to AbstrElement.getmyDocDir() only when the fixed folder is missing.
            if (Directory.Exists(@"C:\Users\User\AppData\Local\SOLMETOR\TCALC")==false)
            {
                logfilename = Path.Combine(AbstrElement.getmyDocDir(), "log.txt");
                archve = Path.Combine(AbstrElement.getmyDocDir(), "logarchive.txt");
            }
            if (File.Exists(logfilename))
            {
                FileInfo f = new FileInfo(logfilename);
                // At 128000 bytes or more the archive is replaced by the log, which is then
                // removed so the next append starts a fresh file. Only one archive is kept. The
                // archive is deleted first because File.Copy without overwrite throws when the
                // target exists.
                if (f.Length >= 128000)
                {
                    File.Delete(archve);
                    File.Copy(logfilename, archve);
                    File.Delete(logfilename);
                }
            }
        }

        public static void writeException(Exception ex)
        {
            // Writes three lines per exception: timestamp and message, then type, target site and
            // source, then a separator.
            string tex = DateTime.Now.ToString() + " ; " + ex.Message + Environment.NewLine;
            System.IO.File.AppendAllText(logfilename, tex);
            tex = ex.GetType()?.ToString() + " ; " + ex.TargetSite?.ToString() + " ; " + ex.Source + " ; " +
                                        ex.TargetSite?.ToString() + Environment.NewLine;
            System.IO.File.AppendAllText(logfilename, tex);
            tex = "---------------------------" + Environment.NewLine;
            System.IO.File.AppendAllText(logfilename, tex);
        }
        public static void writeUnhahdledException(Exception ex)
        {
            // Same layout as writeException, with the marker prefix that sets unhandled entries
            // apart.
            string tex = "***UNHANDLED***" + DateTime.Now.ToString() + " ; " + ex.Message + Environment.NewLine;
            System.IO.File.AppendAllText(logfilename, tex);
            tex = ex.GetType()?.ToString() + " ; " + ex.TargetSite?.ToString() + " ; " + ex.Source + " ; " +
                                        ex.TargetSite?.ToString() + Environment.NewLine;
            System.IO.File.AppendAllText(logfilename, tex);
            tex = "---------------------------" + Environment.NewLine;
            System.IO.File.AppendAllText(logfilename, tex);
        }

        public static void writeData(string[] exdata)
        {
            string tex = "";
            foreach (string sstr in exdata)
            {
                // Each item gets " : " and no newline is added, so {"a","b"} appends "a : b : "
                // and the next write continues that line.
                tex = tex + sstr + " : ";
            }
            System.IO.File.AppendAllText(logfilename, tex);
        }

        internal static string getLogPath()
        {
            return logfilename;
        }
    }

   
}
