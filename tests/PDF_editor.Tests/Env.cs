/*
 * Creates the application-data folders and points Program's settings and registration file names
 * into one of them, so tests can run what Program.Main would set up. Calling the empty Init runs
 * that setup once, before the first test needs it.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace PDF_editor.Tests
{
    /// <summary>
    /// The folders and file names that Program.Main sets up before any form runs.
    /// </summary>
    static class Env
    {
        public static readonly string AppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        public static readonly string SourcePdf = Path.Combine(Application.StartupPath, "source.pdf");

        static Env()
        {
            string Folder = Path.Combine(AppData, "PDFTOVIDEO");
            Directory.CreateDirectory(Folder);
            Directory.CreateDirectory(Path.Combine(AppData, "PDFEDITOR"));
            Program.SettingsFileName = Path.Combine(Folder, "settings.cfg");
            Program.RegDataFileName = Path.Combine(Folder, "reg.dat");
        }

        /// <summary>
        /// Empty: calling it forces the static constructor to run, so both folders exist and both
        /// file names are set.
        /// </summary>
        public static void Init() { }
    }
}
