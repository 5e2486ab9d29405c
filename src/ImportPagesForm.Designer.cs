using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PDF_editor
{
    public class ImportPagesForm : Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PDF_editor.ImportPagesForm));
            this.panelTop = new System.Windows.Forms.Panel();
            this.btnOpen = new System.Windows.Forms.Button();
            this.tbFileName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnInsertEmptyPage = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnInsert = new System.Windows.Forms.Button();
            this.lvPages = new System.Windows.Forms.ListView();
            this.ilPagesThumbnails = new System.Windows.Forms.ImageList(this.components);
            this.cbSelectAllPages = new Krypton.Toolkit.KryptonCheckBox();
            this.panelTop.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.btnOpen);
            this.panelTop.Controls.Add(this.tbFileName);
            this.panelTop.Controls.Add(this.label1);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(484, 30);
            this.panelTop.TabIndex = 0;
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpen.Location = new System.Drawing.Point(445, 4);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(27, 23);
            this.btnOpen.TabIndex = 2;
            this.btnOpen.Text = "..";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // tbFileName
            // 
            this.tbFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFileName.Location = new System.Drawing.Point(75, 6);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.ReadOnly = true;
            this.tbFileName.Size = new System.Drawing.Size(364, 20);
            this.tbFileName.TabIndex = 1;
            this.tbFileName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Source file";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cbSelectAllPages);
            this.panel2.Controls.Add(this.btnInsertEmptyPage);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnInsert);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 225);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(484, 36);
            this.panel2.TabIndex = 1;
            // 
            // btnInsertEmptyPage
            // 
            this.btnInsertEmptyPage.Location = new System.Drawing.Point(15, 6);
            this.btnInsertEmptyPage.Name = "btnInsertEmptyPage";
            this.btnInsertEmptyPage.Size = new System.Drawing.Size(121, 23);
            this.btnInsertEmptyPage.TabIndex = 2;
            this.btnInsertEmptyPage.Text = "Insert Empty Page";
            this.btnInsertEmptyPage.UseVisualStyleBackColor = true;
            this.btnInsertEmptyPage.Click += new System.EventHandler(this.btnInsertEmptyPage_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(397, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(316, 6);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(75, 23);
            this.btnInsert.TabIndex = 0;
            this.btnInsert.Text = "Insert";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // lvPages
            // 
            this.lvPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPages.HideSelection = false;
            this.lvPages.LargeImageList = this.ilPagesThumbnails;
            this.lvPages.Location = new System.Drawing.Point(0, 30);
            this.lvPages.Name = "lvPages";
            this.lvPages.Size = new System.Drawing.Size(484, 195);
            this.lvPages.TabIndex = 2;
            this.lvPages.UseCompatibleStateImageBehavior = false;
            // 
            // ilPagesThumbnails
            // 
            this.ilPagesThumbnails.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.ilPagesThumbnails.ImageSize = new System.Drawing.Size(168, 168);
            this.ilPagesThumbnails.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // cbSelectAllPages
            // 
            this.cbSelectAllPages.Location = new System.Drawing.Point(203, 6);
            this.cbSelectAllPages.Name = "cbSelectAllPages";
            this.cbSelectAllPages.Size = new System.Drawing.Size(107, 20);
            this.cbSelectAllPages.TabIndex = 3;
            this.cbSelectAllPages.Values.Text = "Select all pages";
            this.cbSelectAllPages.CheckedChanged += new System.EventHandler(this.cbSelectAllPages_CheckedChanged);
            // 
            // ImportPagesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 261);
            this.Controls.Add(this.lvPages);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportPagesForm";
            this.PaletteMode = Krypton.Toolkit.PaletteMode.Microsoft365BlackDarkModeAlternate;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import Pages";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ImportPagesForm_FormClosed);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public string FileName = "";
        public List<int> PageNbrs = new List<int>();
        private Panel panelTop;
        private Button btnOpen;
        private TextBox tbFileName;
        private Label label1;
        private Panel panel2;
        private ListView lvPages;
        private ImageList ilPagesThumbnails;
        private Button btnCancel;
        private Button btnInsert;
        private Button btnInsertEmptyPage;
        private Krypton.Toolkit.KryptonCheckBox cbSelectAllPages;

        private void btnOpen_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog d = new OpenFileDialog();
            d.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            d.Filter = "PDF files|*.pdf";
            d.Title = "Please select PDF file";
            if (d.ShowDialog() == DialogResult.OK)
            {
                tbFileName.Text = d.FileName;
                ExtendedPdfDocument doc = new ExtendedPdfDocument(tbFileName.Text);
                this.ilPagesThumbnails.Images.Clear();
                for (int i = 0; i < doc.Thumbnails.Count; i++)
                {
                    // A copy, since doc.Dispose below frees the thumbnails that the list draws from.
                    this.ilPagesThumbnails.Images.Add(new System.Drawing.Bitmap(doc.Thumbnails[i]));
                }
                lvPages.Items.Clear();
                for (int i = 1; i <= doc.Thumbnails.Count; i++)
                {
                    lvPages.Items.Add(string.Format("Page {0}", i));
                    lvPages.Items[i - 1].ImageIndex = i - 1;
                }
                doc.Dispose();
            }
            d.Dispose();
        }

        private void btnInsertEmptyPage_Click(object sender, System.EventArgs e)
        {
            FileName = "NewPage";
            PageNbrs = new List<int>();
            this.Close();
        }

        private void btnInsert_Click(object sender, System.EventArgs e)
        {
            if (lvPages.SelectedItems.Count == 0)
            {
                MessageBox.Show("Please choose the page!");
                return;
            }
            FileName = tbFileName.Text;
            PageNbrs = new List<int>();
            for (int i = 0; i < lvPages.SelectedItems.Count; i++)
            {
                PageNbrs.Add(lvPages.SelectedItems[i].Index);
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            FileName = "";
            PageNbrs = new List<int>();
            this.Close();
        }

        private void ImportPagesForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        public ImportPagesForm()
        {
            InitializeComponent();

        }

        private void cbSelectAllPages_CheckedChanged(object sender, System.EventArgs e)
        {
            for (int i = 0; i < lvPages.Items.Count; i++)
            {
                lvPages.Items[i].Selected = cbSelectAllPages.Checked;
            }
        }
    }
}
