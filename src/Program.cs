/*
 * Starts the program: creates a settings folder and the working-copy folder under ApplicationData,
 * keeps the settings and registration file paths, then runs the video editor form on source.pdf
 * beside the executable.
 */
using System;
using System.Windows.Forms;
using System.IO;
using PDF_editor;
using PDF_editor.VideoProject;

namespace PDF_editor
{
    static class Program
    {
        public static string SettingsFileName;
        public static ExtendedPdfDocument PDFdoc;
        public static bool IsDemoVersion = true;
        public static string RegDataFileName;
        public static string folder;
        public static RegData AppRegData;
        

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {

            string tmpFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PDFTOVIDEO");
            Directory.CreateDirectory(tmpFolder);

            SettingsFileName = string.Format("{0}\\settings.cfg", tmpFolder);
            RegDataFileName = string.Format("{0}\\reg.dat", tmpFolder);

            // ExtendedPdfDocument copies and saves its working files into this folder without
            // creating it, so it must exist before any document opens.
            System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "//PDFEDITOR//");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Run blocks until that form closes.
            Application.Run(new VideoEditorForm(Application.StartupPath + "\\source.pdf"));
        }

        
    }
}
