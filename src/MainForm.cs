using System;
using System.Drawing;
using System.Windows.Forms;

namespace PDF_editor
{
    /// <summary>
    /// The start of the PDF editor: opens a chosen PDF, or a new one, in EditorForm. It is shown
    /// while the video editor is hidden, so closing it ends the program.
    /// </summary>
    public class MainForm : Krypton.Toolkit.KryptonForm
    {
        private Button btnOpenPDF;
        private Button btnNewPDF;

        public MainForm()
        {
            btnOpenPDF = new Button() { Text = "Open PDF", Location = new Point(15, 15), Size = new Size(150, 40) };
            btnNewPDF = new Button() { Text = "New PDF", Location = new Point(180, 15), Size = new Size(150, 40) };
            btnOpenPDF.Click += btnOpenPDF_Click;
            btnNewPDF.Click += btnNewPDF_Click;
            Controls.AddRange(new Control[] { btnOpenPDF, btnNewPDF });

            ClientSize = new Size(345, 70);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "PDF EDITOR";
            FormClosed += MainForm_FormClosed;
        }

        private void btnOpenPDF_Click(object sender, EventArgs e)
        {
            OpenFileDialog D = new OpenFileDialog();
            D.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            D.Filter = "PDF files|*.pdf";
            if (D.ShowDialog() == DialogResult.OK)
            {
                new EditorForm(D.FileName).Show();
            }
        }

        private void btnNewPDF_Click(object sender, EventArgs e)
        {
            new EditorForm("").Show();
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }
    }
}
