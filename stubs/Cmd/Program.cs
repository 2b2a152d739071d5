// Stand-in for the Windows command shell cmd.exe, which PDFCreator starts off Windows and feeds
// with commands through standard input. It knows just what PDFCreator sends: "@echo off" and
// "program arguments" lines. Each program is looked for in the working folder, then beside this
// shell, with any letter case, and is waited for before the next line is read. It ends with its
// input.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace StandIns
{
    static class Program
    {
        static void Main()
        {
            string own = AppDomain.CurrentDomain.BaseDirectory;
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("@echo", StringComparison.OrdinalIgnoreCase)) continue;
                int sp = line.IndexOf(' ');
                string name = sp < 0 ? line : line.Substring(0, sp);
                string file = new[] { Environment.CurrentDirectory, own }.Where(Directory.Exists)
                    .SelectMany(d => Directory.GetFiles(d))
                    .FirstOrDefault(f => string.Equals(Path.GetFileName(f), name, StringComparison.OrdinalIgnoreCase));
                if (file == null) { Console.Error.WriteLine("'" + name + "' is not recognized as a command."); continue; }
                var p = Process.Start(new ProcessStartInfo(file, sp < 0 ? string.Empty : line.Substring(sp + 1)) { UseShellExecute = false });
                p.WaitForExit();
            }
        }
    }
}
