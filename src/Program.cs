/*
 * Starts the desktop application: reads an optional ProtectionKeyId from the registry, initializes
 * the Sentinel licensing session, sets up logging and an unhandled-exception hook, then runs
 * FormElemPanels. Any exception during startup or while the form runs is logged and shown in a
 * message box, and ApplicationExit logs out of Sentinel.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Globalization;
using SentinelNET;

namespace Elements
{
    static class Program
    {
        [DllImport("user32.dll")]
        private static extern bool SetProcessDPIAware();

        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                
                long protectionKeyId = 0;
                // The current-user key is tried first, then the 32-bit view under the local
                // machine; with neither key nor value the id stays 0, and a non-numeric value
                // throws into the catch below.
                RegistryKey settings = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\SOLMETOR\TCalc\Settings");
                if (settings == null)
                {
                    settings = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\SOLMETOR\TCalc\Settings");
                }
                if (settings != null)
                    protectionKeyId = Convert.ToInt64(settings.GetValue("ProtectionKeyId", 0));

                // ReleaseDate is parsed as hexadecimal; a value that is not hex throws
                // FormatException, caught below.
                Sentinel.InitInstance((ProductId)6, -1, -1, protectionKeyId,
                    UInt32.Parse(Properties.Resources.ReleaseDate, NumberStyles.HexNumber));

                Logger.Create();
                // The handler only logs; it does not keep the process from terminating.
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(AddToLog);

                //запуск в окне расчета с определенным файлом

                string[] commandLine = Environment.GetCommandLineArgs();

                if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6)
                {
                    // Marking the process DPI aware must precede creating any form; the call is
                    // skipped below major version 6, where it does not exist, and off Windows, where
                    // user32 does not exist.
                    SetProcessDPIAware();
                }
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // Registered only after Sentinel init succeeded, so a failed start never calls
                // Logout.
                Application.ApplicationExit += new EventHandler(OnApplicationExit);

                // GetCommandLineArgs puts the executable path at index 0, so length 2 means
                // exactly one argument, passed to the form; more arguments open an empty form.
                if (commandLine.Length == 2)
                {
                    Application.Run(new FormElemPanels(commandLine[1]));
                }
                else
                {
                    Application.Run(new FormElemPanels());
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                Logger.writeException(ex);
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                Logger.writeException(ex);
                MessageBox.Show(ex.Message);
            
            }
        }

        internal static void OnApplicationExit(System.Object sender, EventArgs eventArgs)
        {
            Sentinel.Logout();
        }



        private static void AddToLog(object sender, UnhandledExceptionEventArgs args)
        {
            Exception e = (Exception)args.ExceptionObject;
            Logger.writeUnhahdledException(e);
        }
    }





}
