/*
 * Starts a hidden command shell with redirected standard input, working in the mrtool folder under
 * the startup path, and types a fixed batch of mrtool.exe commands into it. The export command
 * carries a target path built as startup path, backslash, destination name plus ".pdf". The
 * commands are written and the method returns without waiting for the shell.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Elements
{
    /// <summary>
    ///   Класс предназначен для создания документов PDF в отдельном процессе
    /// </summary>
    class PDFCreator
    {

        internal static void createPDF(string filesourse, string picsourse, string filedest)
        {
            string put = Application.StartupPath;
            string[] arg = { @"@echo off",
                       "mrtool.exe -c",
                       "mrtool.exe -cp \"" + put +"\\"+ (filedest ?? string.Empty).Replace("\"", string.Empty) +".pdf\"",
                       "mrtool.exe -ex",

                     };
            var workingdir = System.IO.Path.Combine(put, "mrtool");
            Process pdfProcess = new Process();
            // Off Windows the shell is the stand-in cmd.exe in the mrtool folder.
            pdfProcess.StartInfo = new ProcessStartInfo(Environment.OSVersion.Platform == PlatformID.Unix ? System.IO.Path.Combine(workingdir, "cmd.exe") : "cmd.exe");
            pdfProcess.StartInfo.CreateNoWindow = true;
            pdfProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            pdfProcess.StartInfo.RedirectStandardInput = true;
            pdfProcess.StartInfo.UseShellExecute = false;
            pdfProcess.StartInfo.WorkingDirectory = workingdir;
            pdfProcess.Start();

            foreach (var exec in arg)
            {
                pdfProcess.StandardInput.WriteLine(exec);
            }
        }
    }
}
