using System.IO;

namespace PDF_editor.VideoProject
{
    /// <summary>
    /// The registration e-mail and code, kept as two lines of a text file.
    /// </summary>
    public class RegData
    {
        public string RegEmail = "";
        public string RegCode = "";

        /// <summary>
        /// Gives empty values when the file does not exist.
        /// </summary>
        public static RegData Load(string FileName)
        {
            RegData Data = new RegData();
            if (File.Exists(FileName))
            {
                string[] Lines = File.ReadAllLines(FileName);
                Data.RegEmail = Lines[0];
                Data.RegCode = Lines[1];
            }
            return Data;
        }

        public void Save(string FileName)
        {
            File.WriteAllLines(FileName, new string[] { RegEmail, RegCode });
        }
    }
}
