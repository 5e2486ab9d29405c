namespace PDF_editor {
    public partial class EditorForm : Krypton.Toolkit.KryptonForm {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditorForm));
            this.kscMainContainer = new Krypton.Toolkit.KryptonSplitContainer();
            this.lvThumbnails = new System.Windows.Forms.ListView();
            this.ilPagesThumbnails = new System.Windows.Forms.ImageList(this.components);
            this.pPreview = new System.Windows.Forms.Panel();
            this.btnCloseThumbnails = new System.Windows.Forms.Button();
            this.ilDevider = new System.Windows.Forms.ImageList(this.components);
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpEditPage = new System.Windows.Forms.TabPage();
            this.scPageEdit = new System.Windows.Forms.SplitContainer();
            this.khgDrawing = new Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup4 = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.nudDrawingOpacity = new Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonLabel8 = new Krypton.Toolkit.KryptonLabel();
            this.btnAddFigureCancel = new Krypton.Toolkit.KryptonButton();
            this.rbFigureHorizLine = new Krypton.Toolkit.KryptonRadioButton();
            this.panelFigureColor = new Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel5 = new Krypton.Toolkit.KryptonLabel();
            this.rbFigureVertLine = new Krypton.Toolkit.KryptonRadioButton();
            this.rbFigureRectangle = new Krypton.Toolkit.KryptonRadioButton();
            this.btnAddFigure = new Krypton.Toolkit.KryptonButton();
            this.btnAddFigureApply = new Krypton.Toolkit.KryptonButton();
            this.khgLinks = new Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup3 = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnAddLinkCancel = new Krypton.Toolkit.KryptonButton();
            this.lblLinks = new Krypton.Toolkit.KryptonLabel();
            this.btnAddLink = new Krypton.Toolkit.KryptonButton();
            this.btnAddLinkApply = new Krypton.Toolkit.KryptonButton();
            this.cbPages = new Krypton.Toolkit.KryptonComboBox();
            this.rbPageLink = new Krypton.Toolkit.KryptonRadioButton();
            this.rbWebLink = new Krypton.Toolkit.KryptonRadioButton();
            this.tbWebLink = new Krypton.Toolkit.KryptonTextBox();
            this.khgImage = new Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup2 = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.cbImagesApplyToAllPages = new Krypton.Toolkit.KryptonCheckBox();
            this.btnAddImageCancel = new Krypton.Toolkit.KryptonButton();
            this.btnAddImageApply = new Krypton.Toolkit.KryptonButton();
            this.btnAddImage = new Krypton.Toolkit.KryptonButton();
            this.cbAddImageSaveAspectRatio = new Krypton.Toolkit.KryptonCheckBox();
            this.khgText = new Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup1 = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnAddTextCancel = new Krypton.Toolkit.KryptonButton();
            this.cbApplyToAllPages = new Krypton.Toolkit.KryptonCheckBox();
            this.btnAddText = new Krypton.Toolkit.KryptonButton();
            this.btnTextFormatBottomRight = new Krypton.Toolkit.KryptonButton();
            this.btnTextFormatRightMiddle = new Krypton.Toolkit.KryptonButton();
            this.btnTextFormatTopRight = new Krypton.Toolkit.KryptonButton();
            this.btnTextFormatBottomMiddle = new Krypton.Toolkit.KryptonButton();
            this.btnTextFormatCenterCenter = new Krypton.Toolkit.KryptonButton();
            this.btnTextFormatTopMiddle = new Krypton.Toolkit.KryptonButton();
            this.btnTextFormatBottomLeft = new Krypton.Toolkit.KryptonButton();
            this.btnTextFormatLeftMiddle = new Krypton.Toolkit.KryptonButton();
            this.btnTextFormatTopLeft = new Krypton.Toolkit.KryptonButton();
            this.kryptonLabel4 = new Krypton.Toolkit.KryptonLabel();
            this.tbText = new Krypton.Toolkit.KryptonTextBox();
            this.btnAddTextApply = new Krypton.Toolkit.KryptonButton();
            this.cbItalicText = new Krypton.Toolkit.KryptonCheckBox();
            this.cbBoldText = new Krypton.Toolkit.KryptonCheckBox();
            this.nudFontSize = new Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonLabel3 = new Krypton.Toolkit.KryptonLabel();
            this.panelFontColor = new Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel2 = new Krypton.Toolkit.KryptonLabel();
            this.cbFont = new Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel1 = new Krypton.Toolkit.KryptonLabel();
            this.khgBackground = new Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup5 = new Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnTest = new Krypton.Toolkit.KryptonButton();
            this.nudBackgroundOpacity = new Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonLabel9 = new Krypton.Toolkit.KryptonLabel();
            this.panelBkColor = new Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel7 = new Krypton.Toolkit.KryptonLabel();
            this.btnAddBackgroundCancel = new Krypton.Toolkit.KryptonButton();
            this.kryptonLabel6 = new Krypton.Toolkit.KryptonLabel();
            this.cbBackgroundPosition = new Krypton.Toolkit.KryptonComboBox();
            this.cbApplyBackgroundToAllPages = new Krypton.Toolkit.KryptonCheckBox();
            this.btnFillBackgroundColor = new Krypton.Toolkit.KryptonButton();
            this.btnAddBackgroundApply = new Krypton.Toolkit.KryptonButton();
            this.btnAddBackgroundImage = new Krypton.Toolkit.KryptonButton();
            this.btnCloseEditors = new System.Windows.Forms.Button();
            this.tpPages = new System.Windows.Forms.TabPage();
            this.lvEditPages = new System.Windows.Forms.ListView();
            this.ilEditPages = new System.Windows.Forms.ImageList(this.components);
            this.pTopMenu = new System.Windows.Forms.Panel();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnCrop = new System.Windows.Forms.Button();
            this.btnRotate = new System.Windows.Forms.Button();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnExtract = new System.Windows.Forms.Button();
            this.ilTabControl = new System.Windows.Forms.ImageList(this.components);
            this.kcbTextEditColor = new Krypton.Toolkit.KryptonColorButton();
            this.label3 = new System.Windows.Forms.Label();
            this.nudTextEditFontSize = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.label4 = new System.Windows.Forms.Label();
            this.cdFontColor = new Krypton.Toolkit.KryptonColorDialog();
            this.panelEditPage = new ExtPanel();
            ((System.ComponentModel.ISupportInitialize)(this.kscMainContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kscMainContainer.Panel1)).BeginInit();
            this.kscMainContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kscMainContainer.Panel2)).BeginInit();
            this.kscMainContainer.Panel2.SuspendLayout();
            this.kscMainContainer.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tpEditPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scPageEdit)).BeginInit();
            this.scPageEdit.Panel1.SuspendLayout();
            this.scPageEdit.Panel2.SuspendLayout();
            this.scPageEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgDrawing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgDrawing.Panel)).BeginInit();
            this.khgDrawing.Panel.SuspendLayout();
            this.khgDrawing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelFigureColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgLinks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgLinks.Panel)).BeginInit();
            this.khgLinks.Panel.SuspendLayout();
            this.khgLinks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgImage.Panel)).BeginInit();
            this.khgImage.Panel.SuspendLayout();
            this.khgImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgText.Panel)).BeginInit();
            this.khgText.Panel.SuspendLayout();
            this.khgText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelFontColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFont)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgBackground.Panel)).BeginInit();
            this.khgBackground.Panel.SuspendLayout();
            this.khgBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBkColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBackgroundPosition)).BeginInit();
            this.tpPages.SuspendLayout();
            this.pTopMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTextEditFontSize)).BeginInit();
            this.SuspendLayout();
            // 
            // kscMainContainer
            // 
            this.kscMainContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.kscMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kscMainContainer.Location = new System.Drawing.Point(0, 0);
            this.kscMainContainer.Name = "kscMainContainer";
            // 
            // kscMainContainer.Panel1
            // 
            this.kscMainContainer.Panel1.Controls.Add(this.lvThumbnails);
            this.kscMainContainer.Panel1.Controls.Add(this.pPreview);
            this.kscMainContainer.Panel1.Controls.Add(this.btnCloseThumbnails);
            // 
            // kscMainContainer.Panel2
            // 
            this.kscMainContainer.Panel2.Controls.Add(this.tabControl);
            this.kscMainContainer.Size = new System.Drawing.Size(1184, 861);
            this.kscMainContainer.SplitterDistance = 369;
            this.kscMainContainer.TabIndex = 0;
            // 
            // lvThumbnails
            // 
            this.lvThumbnails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvThumbnails.HideSelection = false;
            this.lvThumbnails.LargeImageList = this.ilPagesThumbnails;
            this.lvThumbnails.Location = new System.Drawing.Point(0, 30);
            this.lvThumbnails.Name = "lvThumbnails";
            this.lvThumbnails.Size = new System.Drawing.Size(356, 831);
            this.lvThumbnails.TabIndex = 0;
            this.lvThumbnails.UseCompatibleStateImageBehavior = false;
            this.lvThumbnails.SelectedIndexChanged += new System.EventHandler(this.lvThumbnails_SelectedIndexChanged);
            // 
            // ilPagesThumbnails
            // 
            this.ilPagesThumbnails.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.ilPagesThumbnails.ImageSize = new System.Drawing.Size(168, 168);
            this.ilPagesThumbnails.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pPreview
            // 
            this.pPreview.Dock = System.Windows.Forms.DockStyle.Top;
            this.pPreview.Location = new System.Drawing.Point(0, 0);
            this.pPreview.Name = "pPreview";
            this.pPreview.Size = new System.Drawing.Size(356, 30);
            this.pPreview.TabIndex = 2;
            // 
            // btnCloseThumbnails
            // 
            this.btnCloseThumbnails.BackColor = System.Drawing.Color.White;
            this.btnCloseThumbnails.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCloseThumbnails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCloseThumbnails.ImageIndex = 0;
            this.btnCloseThumbnails.ImageList = this.ilDevider;
            this.btnCloseThumbnails.Location = new System.Drawing.Point(356, 0);
            this.btnCloseThumbnails.Name = "btnCloseThumbnails";
            this.btnCloseThumbnails.Size = new System.Drawing.Size(13, 861);
            this.btnCloseThumbnails.TabIndex = 1;
            this.btnCloseThumbnails.UseVisualStyleBackColor = false;
            this.btnCloseThumbnails.Click += new System.EventHandler(this.btnCloseThumbnails_Click);
            // 
            // ilDevider
            // 
            this.ilDevider.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilDevider.ImageStream")));
            this.ilDevider.TransparentColor = System.Drawing.Color.Transparent;
            this.ilDevider.Images.SetKeyName(0, "left-arrow.png");
            this.ilDevider.Images.SetKeyName(1, "right-arrow.png");
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tpEditPage);
            this.tabControl.Controls.Add(this.tpPages);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.ImageList = this.ilTabControl;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(810, 861);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tpEditPage
            // 
            this.tpEditPage.Controls.Add(this.scPageEdit);
            this.tpEditPage.ImageIndex = 0;
            this.tpEditPage.Location = new System.Drawing.Point(4, 31);
            this.tpEditPage.Name = "tpEditPage";
            this.tpEditPage.Padding = new System.Windows.Forms.Padding(3);
            this.tpEditPage.Size = new System.Drawing.Size(802, 826);
            this.tpEditPage.TabIndex = 0;
            this.tpEditPage.Text = "Edit page";
            this.tpEditPage.UseVisualStyleBackColor = true;
            // 
            // scPageEdit
            // 
            this.scPageEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scPageEdit.Location = new System.Drawing.Point(3, 3);
            this.scPageEdit.Name = "scPageEdit";
            // 
            // scPageEdit.Panel1
            // 
            this.scPageEdit.Panel1.Controls.Add(this.panelEditPage);
            // 
            // scPageEdit.Panel2
            // 
            this.scPageEdit.Panel2.Controls.Add(this.khgDrawing);
            this.scPageEdit.Panel2.Controls.Add(this.khgLinks);
            this.scPageEdit.Panel2.Controls.Add(this.khgImage);
            this.scPageEdit.Panel2.Controls.Add(this.khgText);
            this.scPageEdit.Panel2.Controls.Add(this.khgBackground);
            this.scPageEdit.Panel2.Controls.Add(this.btnCloseEditors);
            this.scPageEdit.Size = new System.Drawing.Size(796, 820);
            this.scPageEdit.SplitterDistance = 489;
            this.scPageEdit.TabIndex = 0;
            this.scPageEdit.Resize += new System.EventHandler(this.scPageEdit_Resize);
            // 
            // khgDrawing
            // 
            this.khgDrawing.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup4});
            this.khgDrawing.Dock = System.Windows.Forms.DockStyle.Top;
            this.khgDrawing.Location = new System.Drawing.Point(13, 695);
            this.khgDrawing.Name = "khgDrawing";
            this.khgDrawing.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            // 
            // khgDrawing.Panel
            // 
            this.khgDrawing.Panel.Controls.Add(this.nudDrawingOpacity);
            this.khgDrawing.Panel.Controls.Add(this.kryptonLabel8);
            this.khgDrawing.Panel.Controls.Add(this.btnAddFigureCancel);
            this.khgDrawing.Panel.Controls.Add(this.rbFigureHorizLine);
            this.khgDrawing.Panel.Controls.Add(this.panelFigureColor);
            this.khgDrawing.Panel.Controls.Add(this.kryptonLabel5);
            this.khgDrawing.Panel.Controls.Add(this.rbFigureVertLine);
            this.khgDrawing.Panel.Controls.Add(this.rbFigureRectangle);
            this.khgDrawing.Panel.Controls.Add(this.btnAddFigure);
            this.khgDrawing.Panel.Controls.Add(this.btnAddFigureApply);
            this.khgDrawing.Panel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.khgDrawing.Size = new System.Drawing.Size(290, 160);
            this.khgDrawing.StateNormal.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khgDrawing.TabIndex = 6;
            this.khgDrawing.ValuesPrimary.Heading = "Drawing";
            this.khgDrawing.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("khgDrawing.ValuesPrimary.Image")));
            this.khgDrawing.ValuesSecondary.Heading = "Draw something into your PDF document";
            // 
            // buttonSpecHeaderGroup4
            // 
            this.buttonSpecHeaderGroup4.Type = Krypton.Toolkit.PaletteButtonSpecStyle.Close;
            this.buttonSpecHeaderGroup4.UniqueName = "66e236d8c36e45949e23a21205867904";
            this.buttonSpecHeaderGroup4.Click += new System.EventHandler(this.buttonSpecHeaderGroup4_Click);
            // 
            // nudDrawingOpacity
            // 
            this.nudDrawingOpacity.AllowDecimals = true;
            this.nudDrawingOpacity.DecimalPlaces = 1;
            this.nudDrawingOpacity.Location = new System.Drawing.Point(236, 28);
            this.nudDrawingOpacity.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDrawingOpacity.Name = "nudDrawingOpacity";
            this.nudDrawingOpacity.Size = new System.Drawing.Size(42, 22);
            this.nudDrawingOpacity.TabIndex = 15;
            this.nudDrawingOpacity.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDrawingOpacity.ValueChanged += new System.EventHandler(this.nudDrawingOpacity_ValueChanged);
            // 
            // kryptonLabel8
            // 
            this.kryptonLabel8.Location = new System.Drawing.Point(188, 30);
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Size = new System.Drawing.Size(52, 20);
            this.kryptonLabel8.TabIndex = 14;
            this.kryptonLabel8.Values.Text = "Opacity";
            // 
            // btnAddFigureCancel
            // 
            this.btnAddFigureCancel.Location = new System.Drawing.Point(188, 89);
            this.btnAddFigureCancel.Name = "btnAddFigureCancel";
            this.btnAddFigureCancel.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnAddFigureCancel.Size = new System.Drawing.Size(90, 25);
            this.btnAddFigureCancel.StateNormal.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnAddFigureCancel.StateNormal.Border.Rounding = 7F;
            this.btnAddFigureCancel.TabIndex = 13;
            this.btnAddFigureCancel.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnAddFigureCancel.Values.Image")));
            this.btnAddFigureCancel.Values.Text = "Cancel";
            this.btnAddFigureCancel.Visible = false;
            this.btnAddFigureCancel.Click += new System.EventHandler(this.btnAddFigureCancel_Click);
            // 
            // rbFigureHorizLine
            // 
            this.rbFigureHorizLine.Location = new System.Drawing.Point(15, 61);
            this.rbFigureHorizLine.Name = "rbFigureHorizLine";
            this.rbFigureHorizLine.Size = new System.Drawing.Size(105, 20);
            this.rbFigureHorizLine.TabIndex = 12;
            this.rbFigureHorizLine.Values.Text = "Horizontal Line";
            // 
            // panelFigureColor
            // 
            this.panelFigureColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelFigureColor.Location = new System.Drawing.Point(257, 1);
            this.panelFigureColor.Name = "panelFigureColor";
            this.panelFigureColor.Size = new System.Drawing.Size(21, 21);
            this.panelFigureColor.TabIndex = 11;
            this.panelFigureColor.Click += new System.EventHandler(this.panelFigureColor_Click);
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(188, 2);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(40, 20);
            this.kryptonLabel5.TabIndex = 10;
            this.kryptonLabel5.Values.Text = "Color";
            // 
            // rbFigureVertLine
            // 
            this.rbFigureVertLine.Location = new System.Drawing.Point(15, 30);
            this.rbFigureVertLine.Name = "rbFigureVertLine";
            this.rbFigureVertLine.Size = new System.Drawing.Size(89, 20);
            this.rbFigureVertLine.TabIndex = 9;
            this.rbFigureVertLine.Values.Text = "Vertical Line";
            // 
            // rbFigureRectangle
            // 
            this.rbFigureRectangle.Checked = true;
            this.rbFigureRectangle.Location = new System.Drawing.Point(15, 2);
            this.rbFigureRectangle.Name = "rbFigureRectangle";
            this.rbFigureRectangle.Size = new System.Drawing.Size(76, 20);
            this.rbFigureRectangle.TabIndex = 8;
            this.rbFigureRectangle.Values.Text = "Rectangle";
            // 
            // btnAddFigure
            // 
            this.btnAddFigure.Location = new System.Drawing.Point(188, 56);
            this.btnAddFigure.Name = "btnAddFigure";
            this.btnAddFigure.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnAddFigure.Size = new System.Drawing.Size(90, 25);
            this.btnAddFigure.TabIndex = 7;
            this.btnAddFigure.Values.Text = "Add figure";
            this.btnAddFigure.Click += new System.EventHandler(this.btnAddFigure_Click);
            // 
            // btnAddFigureApply
            // 
            this.btnAddFigureApply.Location = new System.Drawing.Point(92, 89);
            this.btnAddFigureApply.Name = "btnAddFigureApply";
            this.btnAddFigureApply.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnAddFigureApply.Size = new System.Drawing.Size(90, 25);
            this.btnAddFigureApply.StateNormal.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnAddFigureApply.StateNormal.Border.Rounding = 7F;
            this.btnAddFigureApply.TabIndex = 6;
            this.btnAddFigureApply.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnAddFigureApply.Values.Image")));
            this.btnAddFigureApply.Values.Text = "Apply";
            this.btnAddFigureApply.Visible = false;
            this.btnAddFigureApply.Click += new System.EventHandler(this.btnAddFigureApply_Click);
            // 
            // khgLinks
            // 
            this.khgLinks.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup3});
            this.khgLinks.Dock = System.Windows.Forms.DockStyle.Top;
            this.khgLinks.Location = new System.Drawing.Point(13, 565);
            this.khgLinks.Name = "khgLinks";
            this.khgLinks.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            // 
            // khgLinks.Panel
            // 
            this.khgLinks.Panel.Controls.Add(this.btnAddLinkCancel);
            this.khgLinks.Panel.Controls.Add(this.lblLinks);
            this.khgLinks.Panel.Controls.Add(this.btnAddLink);
            this.khgLinks.Panel.Controls.Add(this.btnAddLinkApply);
            this.khgLinks.Panel.Controls.Add(this.cbPages);
            this.khgLinks.Panel.Controls.Add(this.rbPageLink);
            this.khgLinks.Panel.Controls.Add(this.rbWebLink);
            this.khgLinks.Panel.Controls.Add(this.tbWebLink);
            this.khgLinks.Panel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.khgLinks.Size = new System.Drawing.Size(290, 130);
            this.khgLinks.StateNormal.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khgLinks.TabIndex = 5;
            this.khgLinks.ValuesPrimary.Heading = "Links";
            this.khgLinks.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("khgLinks.ValuesPrimary.Image")));
            this.khgLinks.ValuesSecondary.Heading = "Insert links into your PDF document";
            // 
            // buttonSpecHeaderGroup3
            // 
            this.buttonSpecHeaderGroup3.Type = Krypton.Toolkit.PaletteButtonSpecStyle.Close;
            this.buttonSpecHeaderGroup3.UniqueName = "66e236d8c36e45949e23a21205867904";
            this.buttonSpecHeaderGroup3.Click += new System.EventHandler(this.buttonSpecHeaderGroup3_Click);
            // 
            // btnAddLinkCancel
            // 
            this.btnAddLinkCancel.Location = new System.Drawing.Point(188, 58);
            this.btnAddLinkCancel.Name = "btnAddLinkCancel";
            this.btnAddLinkCancel.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnAddLinkCancel.Size = new System.Drawing.Size(90, 25);
            this.btnAddLinkCancel.StateNormal.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnAddLinkCancel.StateNormal.Border.Rounding = 7F;
            this.btnAddLinkCancel.TabIndex = 7;
            this.btnAddLinkCancel.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnAddLinkCancel.Values.Image")));
            this.btnAddLinkCancel.Values.Text = "Cancel";
            this.btnAddLinkCancel.Visible = false;
            this.btnAddLinkCancel.Click += new System.EventHandler(this.btnAddLinkCancel_Click);
            // 
            // lblLinks
            // 
            this.lblLinks.Location = new System.Drawing.Point(13, 31);
            this.lblLinks.Name = "lblLinks";
            this.lblLinks.Size = new System.Drawing.Size(26, 20);
            this.lblLinks.TabIndex = 6;
            this.lblLinks.Values.Text = "Url";
            // 
            // btnAddLink
            // 
            this.btnAddLink.Location = new System.Drawing.Point(13, 58);
            this.btnAddLink.Name = "btnAddLink";
            this.btnAddLink.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnAddLink.Size = new System.Drawing.Size(124, 25);
            this.btnAddLink.TabIndex = 5;
            this.btnAddLink.Values.Text = "Add link on page";
            this.btnAddLink.Click += new System.EventHandler(this.btnAddLink_Click);
            // 
            // btnAddLinkApply
            // 
            this.btnAddLinkApply.Location = new System.Drawing.Point(188, 29);
            this.btnAddLinkApply.Name = "btnAddLinkApply";
            this.btnAddLinkApply.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnAddLinkApply.Size = new System.Drawing.Size(90, 25);
            this.btnAddLinkApply.StateNormal.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnAddLinkApply.StateNormal.Border.Rounding = 7F;
            this.btnAddLinkApply.TabIndex = 4;
            this.btnAddLinkApply.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnAddLinkApply.Values.Image")));
            this.btnAddLinkApply.Values.Text = "Apply";
            this.btnAddLinkApply.Visible = false;
            this.btnAddLinkApply.Click += new System.EventHandler(this.btnAddLinkApply_Click);
            // 
            // cbPages
            // 
            this.cbPages.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cbPages.DropDownWidth = 121;
            this.cbPages.IntegralHeight = false;
            this.cbPages.Location = new System.Drawing.Point(53, 29);
            this.cbPages.Name = "cbPages";
            this.cbPages.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.cbPages.Size = new System.Drawing.Size(84, 21);
            this.cbPages.StateCommon.ComboBox.Content.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.cbPages.TabIndex = 2;
            this.cbPages.Text = "kryptonComboBox1";
            this.cbPages.SelectedIndexChanged += new System.EventHandler(this.cbPages_SelectedIndexChanged);
            // 
            // rbPageLink
            // 
            this.rbPageLink.Location = new System.Drawing.Point(100, 3);
            this.rbPageLink.Name = "rbPageLink";
            this.rbPageLink.Size = new System.Drawing.Size(135, 20);
            this.rbPageLink.TabIndex = 1;
            this.rbPageLink.Values.Text = "Document Page Link";
            // 
            // rbWebLink
            // 
            this.rbWebLink.Checked = true;
            this.rbWebLink.Location = new System.Drawing.Point(15, 3);
            this.rbWebLink.Name = "rbWebLink";
            this.rbWebLink.Size = new System.Drawing.Size(73, 20);
            this.rbWebLink.TabIndex = 0;
            this.rbWebLink.Values.Text = "Web Link";
            this.rbWebLink.CheckedChanged += new System.EventHandler(this.rbWebLink_CheckedChanged);
            // 
            // tbWebLink
            // 
            this.tbWebLink.Location = new System.Drawing.Point(48, 29);
            this.tbWebLink.Name = "tbWebLink";
            this.tbWebLink.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.tbWebLink.Size = new System.Drawing.Size(131, 23);
            this.tbWebLink.TabIndex = 3;
            this.tbWebLink.Text = "https://yourlink.com";
            this.tbWebLink.Enter += new System.EventHandler(this.tbWebLink_Enter);
            this.tbWebLink.Leave += new System.EventHandler(this.tbWebLink_Leave);
            // 
            // khgImage
            // 
            this.khgImage.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup2});
            this.khgImage.Dock = System.Windows.Forms.DockStyle.Top;
            this.khgImage.Location = new System.Drawing.Point(13, 435);
            this.khgImage.Name = "khgImage";
            this.khgImage.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            // 
            // khgImage.Panel
            // 
            this.khgImage.Panel.Controls.Add(this.cbImagesApplyToAllPages);
            this.khgImage.Panel.Controls.Add(this.btnAddImageCancel);
            this.khgImage.Panel.Controls.Add(this.btnAddImageApply);
            this.khgImage.Panel.Controls.Add(this.btnAddImage);
            this.khgImage.Panel.Controls.Add(this.cbAddImageSaveAspectRatio);
            this.khgImage.Panel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.khgImage.Size = new System.Drawing.Size(290, 130);
            this.khgImage.StateNormal.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khgImage.TabIndex = 4;
            this.khgImage.ValuesPrimary.Heading = "Images";
            this.khgImage.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("khgImage.ValuesPrimary.Image")));
            this.khgImage.ValuesSecondary.Heading = "Insert images into your PDF document";
            // 
            // buttonSpecHeaderGroup2
            // 
            this.buttonSpecHeaderGroup2.Type = Krypton.Toolkit.PaletteButtonSpecStyle.Close;
            this.buttonSpecHeaderGroup2.UniqueName = "66e236d8c36e45949e23a21205867904";
            this.buttonSpecHeaderGroup2.Click += new System.EventHandler(this.buttonSpecHeaderGroup2_Click);
            // 
            // cbImagesApplyToAllPages
            // 
            this.cbImagesApplyToAllPages.Location = new System.Drawing.Point(13, 60);
            this.cbImagesApplyToAllPages.Name = "cbImagesApplyToAllPages";
            this.cbImagesApplyToAllPages.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.cbImagesApplyToAllPages.Size = new System.Drawing.Size(123, 20);
            this.cbImagesApplyToAllPages.TabIndex = 22;
            this.cbImagesApplyToAllPages.Values.Text = "Apply to All Pages";
            // 
            // btnAddImageCancel
            // 
            this.btnAddImageCancel.Location = new System.Drawing.Point(188, 34);
            this.btnAddImageCancel.Name = "btnAddImageCancel";
            this.btnAddImageCancel.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnAddImageCancel.Size = new System.Drawing.Size(90, 25);
            this.btnAddImageCancel.StateNormal.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnAddImageCancel.StateNormal.Border.Rounding = 7F;
            this.btnAddImageCancel.TabIndex = 3;
            this.btnAddImageCancel.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnAddImageCancel.Values.Image")));
            this.btnAddImageCancel.Values.Text = "Cancel";
            this.btnAddImageCancel.Visible = false;
            this.btnAddImageCancel.Click += new System.EventHandler(this.btnAddImageCancel_Click);
            // 
            // btnAddImageApply
            // 
            this.btnAddImageApply.Location = new System.Drawing.Point(188, 3);
            this.btnAddImageApply.Name = "btnAddImageApply";
            this.btnAddImageApply.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnAddImageApply.Size = new System.Drawing.Size(90, 25);
            this.btnAddImageApply.StateNormal.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnAddImageApply.StateNormal.Border.Rounding = 7F;
            this.btnAddImageApply.TabIndex = 2;
            this.btnAddImageApply.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnAddImageApply.Values.Image")));
            this.btnAddImageApply.Values.Text = "Apply";
            this.btnAddImageApply.Visible = false;
            this.btnAddImageApply.Click += new System.EventHandler(this.btnAddImageApply_Click);
            // 
            // btnAddImage
            // 
            this.btnAddImage.Location = new System.Drawing.Point(13, 3);
            this.btnAddImage.Name = "btnAddImage";
            this.btnAddImage.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnAddImage.Size = new System.Drawing.Size(124, 25);
            this.btnAddImage.TabIndex = 0;
            this.btnAddImage.Values.Text = "Add image on page";
            this.btnAddImage.Click += new System.EventHandler(this.btnAddImage_Click);
            // 
            // cbAddImageSaveAspectRatio
            // 
            this.cbAddImageSaveAspectRatio.Location = new System.Drawing.Point(13, 34);
            this.cbAddImageSaveAspectRatio.Name = "cbAddImageSaveAspectRatio";
            this.cbAddImageSaveAspectRatio.Size = new System.Drawing.Size(116, 20);
            this.cbAddImageSaveAspectRatio.TabIndex = 1;
            this.cbAddImageSaveAspectRatio.Values.Text = "Save aspect ratio";
            // 
            // khgText
            // 
            this.khgText.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup1});
            this.khgText.Dock = System.Windows.Forms.DockStyle.Top;
            this.khgText.Location = new System.Drawing.Point(13, 170);
            this.khgText.Name = "khgText";
            this.khgText.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            // 
            // khgText.Panel
            // 
            this.khgText.Panel.Controls.Add(this.btnAddTextCancel);
            this.khgText.Panel.Controls.Add(this.cbApplyToAllPages);
            this.khgText.Panel.Controls.Add(this.btnAddText);
            this.khgText.Panel.Controls.Add(this.btnTextFormatBottomRight);
            this.khgText.Panel.Controls.Add(this.btnTextFormatRightMiddle);
            this.khgText.Panel.Controls.Add(this.btnTextFormatTopRight);
            this.khgText.Panel.Controls.Add(this.btnTextFormatBottomMiddle);
            this.khgText.Panel.Controls.Add(this.btnTextFormatCenterCenter);
            this.khgText.Panel.Controls.Add(this.btnTextFormatTopMiddle);
            this.khgText.Panel.Controls.Add(this.btnTextFormatBottomLeft);
            this.khgText.Panel.Controls.Add(this.btnTextFormatLeftMiddle);
            this.khgText.Panel.Controls.Add(this.btnTextFormatTopLeft);
            this.khgText.Panel.Controls.Add(this.kryptonLabel4);
            this.khgText.Panel.Controls.Add(this.tbText);
            this.khgText.Panel.Controls.Add(this.btnAddTextApply);
            this.khgText.Panel.Controls.Add(this.cbItalicText);
            this.khgText.Panel.Controls.Add(this.cbBoldText);
            this.khgText.Panel.Controls.Add(this.nudFontSize);
            this.khgText.Panel.Controls.Add(this.kryptonLabel3);
            this.khgText.Panel.Controls.Add(this.panelFontColor);
            this.khgText.Panel.Controls.Add(this.kryptonLabel2);
            this.khgText.Panel.Controls.Add(this.cbFont);
            this.khgText.Panel.Controls.Add(this.kryptonLabel1);
            this.khgText.Panel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.khgText.Size = new System.Drawing.Size(290, 265);
            this.khgText.StateNormal.HeaderPrimary.Content.LongText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khgText.StateNormal.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khgText.TabIndex = 3;
            this.khgText.ValuesPrimary.Heading = "Text";
            this.khgText.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("khgText.ValuesPrimary.Image")));
            this.khgText.ValuesSecondary.Heading = "Insert text into your PDF document";
            // 
            // buttonSpecHeaderGroup1
            // 
            this.buttonSpecHeaderGroup1.Type = Krypton.Toolkit.PaletteButtonSpecStyle.Close;
            this.buttonSpecHeaderGroup1.UniqueName = "66e236d8c36e45949e23a21205867904";
            this.buttonSpecHeaderGroup1.Click += new System.EventHandler(this.buttonSpecHeaderGroup1_Click);
            // 
            // btnAddTextCancel
            // 
            this.btnAddTextCancel.Location = new System.Drawing.Point(188, 189);
            this.btnAddTextCancel.Name = "btnAddTextCancel";
            this.btnAddTextCancel.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnAddTextCancel.Size = new System.Drawing.Size(90, 25);
            this.btnAddTextCancel.StateNormal.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnAddTextCancel.StateNormal.Border.Rounding = 7F;
            this.btnAddTextCancel.TabIndex = 22;
            this.btnAddTextCancel.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnAddTextCancel.Values.Image")));
            this.btnAddTextCancel.Values.Text = "Cancel";
            this.btnAddTextCancel.Visible = false;
            this.btnAddTextCancel.Click += new System.EventHandler(this.btnAddTextCancel_Click);
            // 
            // cbApplyToAllPages
            // 
            this.cbApplyToAllPages.Location = new System.Drawing.Point(15, 133);
            this.cbApplyToAllPages.Name = "cbApplyToAllPages";
            this.cbApplyToAllPages.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.cbApplyToAllPages.Size = new System.Drawing.Size(123, 20);
            this.cbApplyToAllPages.TabIndex = 21;
            this.cbApplyToAllPages.Values.Text = "Apply to All Pages";
            // 
            // btnAddText
            // 
            this.btnAddText.Location = new System.Drawing.Point(15, 189);
            this.btnAddText.Name = "btnAddText";
            this.btnAddText.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnAddText.Size = new System.Drawing.Size(95, 25);
            this.btnAddText.TabIndex = 20;
            this.btnAddText.Values.Text = "Add text";
            this.btnAddText.Click += new System.EventHandler(this.btnAddText_Click);
            // 
            // btnTextFormatBottomRight
            // 
            this.btnTextFormatBottomRight.Location = new System.Drawing.Point(160, 199);
            this.btnTextFormatBottomRight.Name = "btnTextFormatBottomRight";
            this.btnTextFormatBottomRight.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnTextFormatBottomRight.Size = new System.Drawing.Size(15, 15);
            this.btnTextFormatBottomRight.TabIndex = 19;
            this.btnTextFormatBottomRight.Values.Text = "";
            this.btnTextFormatBottomRight.Click += new System.EventHandler(this.btnTextFormatTopLeft_Click);
            // 
            // btnTextFormatRightMiddle
            // 
            this.btnTextFormatRightMiddle.Location = new System.Drawing.Point(160, 178);
            this.btnTextFormatRightMiddle.Name = "btnTextFormatRightMiddle";
            this.btnTextFormatRightMiddle.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnTextFormatRightMiddle.Size = new System.Drawing.Size(15, 15);
            this.btnTextFormatRightMiddle.TabIndex = 18;
            this.btnTextFormatRightMiddle.Values.Text = "";
            this.btnTextFormatRightMiddle.Click += new System.EventHandler(this.btnTextFormatTopLeft_Click);
            // 
            // btnTextFormatTopRight
            // 
            this.btnTextFormatTopRight.Location = new System.Drawing.Point(160, 157);
            this.btnTextFormatTopRight.Name = "btnTextFormatTopRight";
            this.btnTextFormatTopRight.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnTextFormatTopRight.Size = new System.Drawing.Size(15, 15);
            this.btnTextFormatTopRight.TabIndex = 17;
            this.btnTextFormatTopRight.Values.Text = "";
            this.btnTextFormatTopRight.Click += new System.EventHandler(this.btnTextFormatTopLeft_Click);
            // 
            // btnTextFormatBottomMiddle
            // 
            this.btnTextFormatBottomMiddle.Location = new System.Drawing.Point(139, 199);
            this.btnTextFormatBottomMiddle.Name = "btnTextFormatBottomMiddle";
            this.btnTextFormatBottomMiddle.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnTextFormatBottomMiddle.Size = new System.Drawing.Size(15, 15);
            this.btnTextFormatBottomMiddle.TabIndex = 16;
            this.btnTextFormatBottomMiddle.Values.Text = "";
            this.btnTextFormatBottomMiddle.Click += new System.EventHandler(this.btnTextFormatTopLeft_Click);
            // 
            // btnTextFormatCenterCenter
            // 
            this.btnTextFormatCenterCenter.Location = new System.Drawing.Point(139, 178);
            this.btnTextFormatCenterCenter.Name = "btnTextFormatCenterCenter";
            this.btnTextFormatCenterCenter.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnTextFormatCenterCenter.Size = new System.Drawing.Size(15, 15);
            this.btnTextFormatCenterCenter.StateCommon.Back.Image = ((System.Drawing.Image)(resources.GetObject("btnTextFormatCenterCenter.StateCommon.Back.Image")));
            this.btnTextFormatCenterCenter.StateCommon.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.TileFlipXY;
            this.btnTextFormatCenterCenter.TabIndex = 15;
            this.btnTextFormatCenterCenter.Values.Text = "";
            this.btnTextFormatCenterCenter.Click += new System.EventHandler(this.btnTextFormatTopLeft_Click);
            // 
            // btnTextFormatTopMiddle
            // 
            this.btnTextFormatTopMiddle.Location = new System.Drawing.Point(139, 157);
            this.btnTextFormatTopMiddle.Name = "btnTextFormatTopMiddle";
            this.btnTextFormatTopMiddle.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnTextFormatTopMiddle.Size = new System.Drawing.Size(15, 15);
            this.btnTextFormatTopMiddle.TabIndex = 14;
            this.btnTextFormatTopMiddle.Values.Text = "";
            this.btnTextFormatTopMiddle.Click += new System.EventHandler(this.btnTextFormatTopLeft_Click);
            // 
            // btnTextFormatBottomLeft
            // 
            this.btnTextFormatBottomLeft.Location = new System.Drawing.Point(118, 199);
            this.btnTextFormatBottomLeft.Name = "btnTextFormatBottomLeft";
            this.btnTextFormatBottomLeft.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnTextFormatBottomLeft.Size = new System.Drawing.Size(15, 15);
            this.btnTextFormatBottomLeft.TabIndex = 13;
            this.btnTextFormatBottomLeft.Values.Text = "";
            this.btnTextFormatBottomLeft.Click += new System.EventHandler(this.btnTextFormatTopLeft_Click);
            // 
            // btnTextFormatLeftMiddle
            // 
            this.btnTextFormatLeftMiddle.Location = new System.Drawing.Point(118, 178);
            this.btnTextFormatLeftMiddle.Name = "btnTextFormatLeftMiddle";
            this.btnTextFormatLeftMiddle.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnTextFormatLeftMiddle.Size = new System.Drawing.Size(15, 15);
            this.btnTextFormatLeftMiddle.TabIndex = 12;
            this.btnTextFormatLeftMiddle.Values.Text = "";
            this.btnTextFormatLeftMiddle.Click += new System.EventHandler(this.btnTextFormatTopLeft_Click);
            // 
            // btnTextFormatTopLeft
            // 
            this.btnTextFormatTopLeft.Location = new System.Drawing.Point(118, 157);
            this.btnTextFormatTopLeft.Name = "btnTextFormatTopLeft";
            this.btnTextFormatTopLeft.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnTextFormatTopLeft.Size = new System.Drawing.Size(15, 15);
            this.btnTextFormatTopLeft.TabIndex = 11;
            this.btnTextFormatTopLeft.Values.Text = "";
            this.btnTextFormatTopLeft.Click += new System.EventHandler(this.btnTextFormatTopLeft_Click);
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(15, 157);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(95, 20);
            this.kryptonLabel4.TabIndex = 10;
            this.kryptonLabel4.Values.Text = "Text formatting";
            // 
            // tbText
            // 
            this.tbText.Location = new System.Drawing.Point(15, 57);
            this.tbText.Multiline = true;
            this.tbText.Name = "tbText";
            this.tbText.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.tbText.Size = new System.Drawing.Size(263, 70);
            this.tbText.StateCommon.Content.Color1 = System.Drawing.Color.Silver;
            this.tbText.TabIndex = 9;
            this.tbText.Text = "Type in your text here";
            this.tbText.TextChanged += new System.EventHandler(this.tbText_TextChanged);
            this.tbText.Enter += new System.EventHandler(this.tbText_Enter);
            this.tbText.Leave += new System.EventHandler(this.tbText_Leave);
            // 
            // btnAddTextApply
            // 
            this.btnAddTextApply.Location = new System.Drawing.Point(188, 157);
            this.btnAddTextApply.Name = "btnAddTextApply";
            this.btnAddTextApply.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnAddTextApply.Size = new System.Drawing.Size(90, 25);
            this.btnAddTextApply.StateNormal.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnAddTextApply.StateNormal.Border.Rounding = 7F;
            this.btnAddTextApply.TabIndex = 8;
            this.btnAddTextApply.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnAddTextApply.Values.Image")));
            this.btnAddTextApply.Values.Text = "Apply";
            this.btnAddTextApply.Visible = false;
            this.btnAddTextApply.Click += new System.EventHandler(this.btnAddTextApply_Click);
            // 
            // cbItalicText
            // 
            this.cbItalicText.Location = new System.Drawing.Point(229, 29);
            this.cbItalicText.Name = "cbItalicText";
            this.cbItalicText.Size = new System.Drawing.Size(49, 20);
            this.cbItalicText.TabIndex = 7;
            this.cbItalicText.Values.Text = "Italic";
            this.cbItalicText.CheckedChanged += new System.EventHandler(this.cbItalic_CheckedChanged);
            // 
            // cbBoldText
            // 
            this.cbBoldText.Location = new System.Drawing.Point(175, 29);
            this.cbBoldText.Name = "cbBoldText";
            this.cbBoldText.Size = new System.Drawing.Size(48, 20);
            this.cbBoldText.TabIndex = 6;
            this.cbBoldText.Values.Text = "Bold";
            this.cbBoldText.CheckedChanged += new System.EventHandler(this.cbBoldText_CheckedChanged);
            // 
            // nudFontSize
            // 
            this.nudFontSize.Location = new System.Drawing.Point(121, 29);
            this.nudFontSize.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudFontSize.Minimum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.nudFontSize.Name = "nudFontSize";
            this.nudFontSize.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.nudFontSize.Size = new System.Drawing.Size(45, 22);
            this.nudFontSize.TabIndex = 5;
            this.nudFontSize.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudFontSize.ValueChanged += new System.EventHandler(this.nudFontSize_ValueChanged);
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(83, 31);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(32, 20);
            this.kryptonLabel3.TabIndex = 4;
            this.kryptonLabel3.Values.Text = "Size";
            // 
            // panelFontColor
            // 
            this.panelFontColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelFontColor.Location = new System.Drawing.Point(56, 29);
            this.panelFontColor.Name = "panelFontColor";
            this.panelFontColor.Size = new System.Drawing.Size(22, 22);
            this.panelFontColor.TabIndex = 3;
            this.panelFontColor.Click += new System.EventHandler(this.panelFontColor_Click);
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(15, 29);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(40, 20);
            this.kryptonLabel2.TabIndex = 2;
            this.kryptonLabel2.Values.Text = "Color";
            // 
            // cbFont
            // 
            this.cbFont.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cbFont.DropDownWidth = 222;
            this.cbFont.IntegralHeight = false;
            this.cbFont.Location = new System.Drawing.Point(56, 2);
            this.cbFont.Name = "cbFont";
            this.cbFont.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.cbFont.Size = new System.Drawing.Size(222, 21);
            this.cbFont.StateCommon.ComboBox.Content.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.cbFont.TabIndex = 1;
            this.cbFont.Text = "kryptonComboBox1";
            this.cbFont.SelectedIndexChanged += new System.EventHandler(this.cbFont_SelectedIndexChanged);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(15, 3);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(35, 20);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Values.Text = "Font";
            // 
            // khgBackground
            // 
            this.khgBackground.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup5});
            this.khgBackground.Dock = System.Windows.Forms.DockStyle.Top;
            this.khgBackground.Location = new System.Drawing.Point(13, 0);
            this.khgBackground.Name = "khgBackground";
            this.khgBackground.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            // 
            // khgBackground.Panel
            // 
            this.khgBackground.Panel.Controls.Add(this.btnTest);
            this.khgBackground.Panel.Controls.Add(this.nudBackgroundOpacity);
            this.khgBackground.Panel.Controls.Add(this.kryptonLabel9);
            this.khgBackground.Panel.Controls.Add(this.panelBkColor);
            this.khgBackground.Panel.Controls.Add(this.kryptonLabel7);
            this.khgBackground.Panel.Controls.Add(this.btnAddBackgroundCancel);
            this.khgBackground.Panel.Controls.Add(this.kryptonLabel6);
            this.khgBackground.Panel.Controls.Add(this.cbBackgroundPosition);
            this.khgBackground.Panel.Controls.Add(this.cbApplyBackgroundToAllPages);
            this.khgBackground.Panel.Controls.Add(this.btnFillBackgroundColor);
            this.khgBackground.Panel.Controls.Add(this.btnAddBackgroundApply);
            this.khgBackground.Panel.Controls.Add(this.btnAddBackgroundImage);
            this.khgBackground.Panel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.khgBackground.Size = new System.Drawing.Size(290, 170);
            this.khgBackground.StateNormal.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.khgBackground.TabIndex = 7;
            this.khgBackground.ValuesPrimary.Heading = "Background";
            this.khgBackground.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("khgBackground.ValuesPrimary.Image")));
            this.khgBackground.ValuesSecondary.Heading = "Set background of your PDF document";
            // 
            // buttonSpecHeaderGroup5
            // 
            this.buttonSpecHeaderGroup5.Type = Krypton.Toolkit.PaletteButtonSpecStyle.Close;
            this.buttonSpecHeaderGroup5.UniqueName = "66e236d8c36e45949e23a21205867904";
            this.buttonSpecHeaderGroup5.Click += new System.EventHandler(this.buttonSpecHeaderGroup5_Click);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(8, 95);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(57, 25);
            this.btnTest.TabIndex = 30;
            this.btnTest.Values.Text = "Test";
            this.btnTest.Visible = false;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // nudBackgroundOpacity
            // 
            this.nudBackgroundOpacity.AllowDecimals = true;
            this.nudBackgroundOpacity.DecimalPlaces = 1;
            this.nudBackgroundOpacity.Location = new System.Drawing.Point(73, 69);
            this.nudBackgroundOpacity.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBackgroundOpacity.Name = "nudBackgroundOpacity";
            this.nudBackgroundOpacity.Size = new System.Drawing.Size(42, 22);
            this.nudBackgroundOpacity.TabIndex = 29;
            this.nudBackgroundOpacity.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBackgroundOpacity.ValueChanged += new System.EventHandler(this.nudBackgroundOpacity_ValueChanged);
            // 
            // kryptonLabel9
            // 
            this.kryptonLabel9.Location = new System.Drawing.Point(13, 69);
            this.kryptonLabel9.Name = "kryptonLabel9";
            this.kryptonLabel9.Size = new System.Drawing.Size(52, 20);
            this.kryptonLabel9.TabIndex = 28;
            this.kryptonLabel9.Values.Text = "Opacity";
            // 
            // panelBkColor
            // 
            this.panelBkColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelBkColor.Location = new System.Drawing.Point(73, 38);
            this.panelBkColor.Name = "panelBkColor";
            this.panelBkColor.Size = new System.Drawing.Size(25, 25);
            this.panelBkColor.StateCommon.Color1 = System.Drawing.Color.Gainsboro;
            this.panelBkColor.TabIndex = 27;
            this.panelBkColor.Click += new System.EventHandler(this.panelBkColor_Click);
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.Location = new System.Drawing.Point(13, 38);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Size = new System.Drawing.Size(40, 20);
            this.kryptonLabel7.TabIndex = 26;
            this.kryptonLabel7.Values.Text = "Color";
            // 
            // btnAddBackgroundCancel
            // 
            this.btnAddBackgroundCancel.Location = new System.Drawing.Point(188, 99);
            this.btnAddBackgroundCancel.Name = "btnAddBackgroundCancel";
            this.btnAddBackgroundCancel.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnAddBackgroundCancel.Size = new System.Drawing.Size(90, 25);
            this.btnAddBackgroundCancel.StateNormal.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnAddBackgroundCancel.StateNormal.Border.Rounding = 7F;
            this.btnAddBackgroundCancel.TabIndex = 25;
            this.btnAddBackgroundCancel.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnAddBackgroundCancel.Values.Image")));
            this.btnAddBackgroundCancel.Values.Text = "Cancel";
            this.btnAddBackgroundCancel.Visible = false;
            this.btnAddBackgroundCancel.Click += new System.EventHandler(this.btnAddBackgroundCancel_Click);
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(13, 8);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(54, 20);
            this.kryptonLabel6.TabIndex = 24;
            this.kryptonLabel6.Values.Text = "Position";
            // 
            // cbBackgroundPosition
            // 
            this.cbBackgroundPosition.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cbBackgroundPosition.DropDownWidth = 121;
            this.cbBackgroundPosition.IntegralHeight = false;
            this.cbBackgroundPosition.Items.AddRange(new object[] {
            "Cover",
            "Stretch",
            "Repeat"});
            this.cbBackgroundPosition.Location = new System.Drawing.Point(73, 7);
            this.cbBackgroundPosition.Name = "cbBackgroundPosition";
            this.cbBackgroundPosition.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.cbBackgroundPosition.Size = new System.Drawing.Size(109, 21);
            this.cbBackgroundPosition.StateCommon.ComboBox.Content.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.cbBackgroundPosition.TabIndex = 23;
            this.cbBackgroundPosition.SelectedIndexChanged += new System.EventHandler(this.cbBackgroundStyle_SelectedIndexChanged);
            // 
            // cbApplyBackgroundToAllPages
            // 
            this.cbApplyBackgroundToAllPages.Location = new System.Drawing.Point(155, 69);
            this.cbApplyBackgroundToAllPages.Name = "cbApplyBackgroundToAllPages";
            this.cbApplyBackgroundToAllPages.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.cbApplyBackgroundToAllPages.Size = new System.Drawing.Size(123, 20);
            this.cbApplyBackgroundToAllPages.TabIndex = 22;
            this.cbApplyBackgroundToAllPages.Values.Text = "Apply to All Pages";
            // 
            // btnFillBackgroundColor
            // 
            this.btnFillBackgroundColor.Location = new System.Drawing.Point(188, 38);
            this.btnFillBackgroundColor.Name = "btnFillBackgroundColor";
            this.btnFillBackgroundColor.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnFillBackgroundColor.Size = new System.Drawing.Size(90, 25);
            this.btnFillBackgroundColor.TabIndex = 3;
            this.btnFillBackgroundColor.Values.Text = "Fill Color";
            this.btnFillBackgroundColor.Click += new System.EventHandler(this.btnFillBackgroundColor_Click);
            // 
            // btnAddBackgroundApply
            // 
            this.btnAddBackgroundApply.Location = new System.Drawing.Point(92, 99);
            this.btnAddBackgroundApply.Name = "btnAddBackgroundApply";
            this.btnAddBackgroundApply.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnAddBackgroundApply.Size = new System.Drawing.Size(90, 25);
            this.btnAddBackgroundApply.StateNormal.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnAddBackgroundApply.StateNormal.Border.Rounding = 7F;
            this.btnAddBackgroundApply.TabIndex = 2;
            this.btnAddBackgroundApply.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnAddBackgroundApply.Values.Image")));
            this.btnAddBackgroundApply.Values.Text = "Apply";
            this.btnAddBackgroundApply.Visible = false;
            this.btnAddBackgroundApply.Click += new System.EventHandler(this.btnAddBackgroundApply_Click);
            // 
            // btnAddBackgroundImage
            // 
            this.btnAddBackgroundImage.Location = new System.Drawing.Point(188, 7);
            this.btnAddBackgroundImage.Name = "btnAddBackgroundImage";
            this.btnAddBackgroundImage.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnAddBackgroundImage.Size = new System.Drawing.Size(90, 25);
            this.btnAddBackgroundImage.TabIndex = 0;
            this.btnAddBackgroundImage.Values.Text = "Add Image";
            this.btnAddBackgroundImage.Click += new System.EventHandler(this.btnAddBackgroundImage_Click);
            // 
            // btnCloseEditors
            // 
            this.btnCloseEditors.BackColor = System.Drawing.Color.White;
            this.btnCloseEditors.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCloseEditors.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCloseEditors.ImageIndex = 1;
            this.btnCloseEditors.ImageList = this.ilDevider;
            this.btnCloseEditors.Location = new System.Drawing.Point(0, 0);
            this.btnCloseEditors.Name = "btnCloseEditors";
            this.btnCloseEditors.Size = new System.Drawing.Size(13, 820);
            this.btnCloseEditors.TabIndex = 2;
            this.btnCloseEditors.UseVisualStyleBackColor = false;
            this.btnCloseEditors.Click += new System.EventHandler(this.btnCloseEditors_Click);
            // 
            // tpPages
            // 
            this.tpPages.Controls.Add(this.lvEditPages);
            this.tpPages.Controls.Add(this.pTopMenu);
            this.tpPages.ImageIndex = 1;
            this.tpPages.Location = new System.Drawing.Point(4, 31);
            this.tpPages.Name = "tpPages";
            this.tpPages.Padding = new System.Windows.Forms.Padding(3);
            this.tpPages.Size = new System.Drawing.Size(802, 826);
            this.tpPages.TabIndex = 1;
            this.tpPages.Text = "Pages";
            this.tpPages.UseVisualStyleBackColor = true;
            // 
            // lvEditPages
            // 
            this.lvEditPages.AllowDrop = true;
            this.lvEditPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvEditPages.HideSelection = false;
            this.lvEditPages.LargeImageList = this.ilEditPages;
            this.lvEditPages.Location = new System.Drawing.Point(3, 43);
            this.lvEditPages.Name = "lvEditPages";
            this.lvEditPages.Size = new System.Drawing.Size(796, 780);
            this.lvEditPages.TabIndex = 1;
            this.lvEditPages.UseCompatibleStateImageBehavior = false;
            this.lvEditPages.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvEditPages_ItemDrag);
            this.lvEditPages.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvEditPages_DragDrop);
            this.lvEditPages.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvEditPages_DragEnter);
            this.lvEditPages.DragOver += new System.Windows.Forms.DragEventHandler(this.lvEditPages_DragOver);
            // 
            // ilEditPages
            // 
            this.ilEditPages.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.ilEditPages.ImageSize = new System.Drawing.Size(168, 168);
            this.ilEditPages.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pTopMenu
            // 
            this.pTopMenu.Controls.Add(this.btnRemove);
            this.pTopMenu.Controls.Add(this.btnCrop);
            this.pTopMenu.Controls.Add(this.btnRotate);
            this.pTopMenu.Controls.Add(this.btnInsert);
            this.pTopMenu.Controls.Add(this.btnExtract);
            this.pTopMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTopMenu.Location = new System.Drawing.Point(3, 3);
            this.pTopMenu.Name = "pTopMenu";
            this.pTopMenu.Size = new System.Drawing.Size(796, 40);
            this.pTopMenu.TabIndex = 0;
            // 
            // btnRemove
            // 
            this.btnRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnRemove.Image")));
            this.btnRemove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemove.Location = new System.Drawing.Point(337, 3);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(85, 36);
            this.btnRemove.TabIndex = 4;
            this.btnRemove.Text = "Remove";
            this.btnRemove.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnCrop
            // 
            this.btnCrop.Image = ((System.Drawing.Image)(resources.GetObject("btnCrop.Image")));
            this.btnCrop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCrop.Location = new System.Drawing.Point(256, 3);
            this.btnCrop.Name = "btnCrop";
            this.btnCrop.Size = new System.Drawing.Size(75, 36);
            this.btnCrop.TabIndex = 3;
            this.btnCrop.Text = "Crop";
            this.btnCrop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCrop.UseVisualStyleBackColor = true;
            this.btnCrop.Click += new System.EventHandler(this.btnCrop_Click);
            // 
            // btnRotate
            // 
            this.btnRotate.Image = ((System.Drawing.Image)(resources.GetObject("btnRotate.Image")));
            this.btnRotate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRotate.Location = new System.Drawing.Point(170, 3);
            this.btnRotate.Name = "btnRotate";
            this.btnRotate.Size = new System.Drawing.Size(80, 36);
            this.btnRotate.TabIndex = 2;
            this.btnRotate.Text = "Rotate";
            this.btnRotate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRotate.UseVisualStyleBackColor = true;
            this.btnRotate.Click += new System.EventHandler(this.btnRotate_Click);
            // 
            // btnInsert
            // 
            this.btnInsert.Image = ((System.Drawing.Image)(resources.GetObject("btnInsert.Image")));
            this.btnInsert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnInsert.Location = new System.Drawing.Point(89, 3);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(75, 36);
            this.btnInsert.TabIndex = 1;
            this.btnInsert.Text = "Insert";
            this.btnInsert.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnExtract
            // 
            this.btnExtract.Image = ((System.Drawing.Image)(resources.GetObject("btnExtract.Image")));
            this.btnExtract.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExtract.Location = new System.Drawing.Point(3, 3);
            this.btnExtract.Name = "btnExtract";
            this.btnExtract.Size = new System.Drawing.Size(80, 36);
            this.btnExtract.TabIndex = 0;
            this.btnExtract.Text = "Extract";
            this.btnExtract.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExtract.UseVisualStyleBackColor = true;
            this.btnExtract.Click += new System.EventHandler(this.btnExtract_Click);
            // 
            // ilTabControl
            // 
            this.ilTabControl.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilTabControl.ImageStream")));
            this.ilTabControl.TransparentColor = System.Drawing.Color.Transparent;
            this.ilTabControl.Images.SetKeyName(0, "edit.png");
            this.ilTabControl.Images.SetKeyName(1, "pages.png");
            // 
            // kcbTextEditColor
            // 
            this.kcbTextEditColor.Location = new System.Drawing.Point(107, 55);
            this.kcbTextEditColor.Name = "kcbTextEditColor";
            this.kcbTextEditColor.Size = new System.Drawing.Size(120, 25);
            this.kcbTextEditColor.TabIndex = 6;
            this.kcbTextEditColor.Values.Text = "kryptonColorButton1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Color";
            // 
            // nudTextEditFontSize
            // 
            this.nudTextEditFontSize.DecimalPlaces = 2;
            this.nudTextEditFontSize.Location = new System.Drawing.Point(107, 29);
            this.nudTextEditFontSize.Name = "nudTextEditFontSize";
            this.nudTextEditFontSize.Size = new System.Drawing.Size(120, 20);
            this.nudTextEditFontSize.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(12, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Font size";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(12, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Font name";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(12, 95);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Alignments";
            // 
            // cdFontColor
            // 
            this.cdFontColor.Icon = ((System.Drawing.Icon)(resources.GetObject("cdFontColor.Icon")));
            this.cdFontColor.Title = null;
            // 
            // panelEditPage
            // 
            this.panelEditPage.Location = new System.Drawing.Point(41, 31);
            this.panelEditPage.Name = "panelEditPage";
            this.panelEditPage.Size = new System.Drawing.Size(325, 364);
            this.panelEditPage.TabIndex = 0;
            this.panelEditPage.Paint += new System.Windows.Forms.PaintEventHandler(this.panelEditPage_Paint);
            this.panelEditPage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelEditPage_MouseClick);
            this.panelEditPage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelEditPage_MouseDown);
            this.panelEditPage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelEditPage_MouseMove);
            // 
            // EditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 861);
            this.Controls.Add(this.kscMainContainer);
            this.FormTitleAlign = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "EditorForm";
            this.PaletteMode = Krypton.Toolkit.PaletteMode.SparkleBlue;
            this.ShowIcon = false;
            this.Text = "Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditorForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EditorForm_FormClosed);
            this.Shown += new System.EventHandler(this.EditorForm_Shown);
            this.Resize += new System.EventHandler(this.EditorForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.kscMainContainer.Panel1)).EndInit();
            this.kscMainContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kscMainContainer.Panel2)).EndInit();
            this.kscMainContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kscMainContainer)).EndInit();
            this.kscMainContainer.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tpEditPage.ResumeLayout(false);
            this.scPageEdit.Panel1.ResumeLayout(false);
            this.scPageEdit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scPageEdit)).EndInit();
            this.scPageEdit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgDrawing.Panel)).EndInit();
            this.khgDrawing.Panel.ResumeLayout(false);
            this.khgDrawing.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgDrawing)).EndInit();
            this.khgDrawing.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelFigureColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgLinks.Panel)).EndInit();
            this.khgLinks.Panel.ResumeLayout(false);
            this.khgLinks.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgLinks)).EndInit();
            this.khgLinks.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbPages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgImage.Panel)).EndInit();
            this.khgImage.Panel.ResumeLayout(false);
            this.khgImage.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgImage)).EndInit();
            this.khgImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.khgText.Panel)).EndInit();
            this.khgText.Panel.ResumeLayout(false);
            this.khgText.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgText)).EndInit();
            this.khgText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelFontColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFont)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.khgBackground.Panel)).EndInit();
            this.khgBackground.Panel.ResumeLayout(false);
            this.khgBackground.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgBackground)).EndInit();
            this.khgBackground.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelBkColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBackgroundPosition)).EndInit();
            this.tpPages.ResumeLayout(false);
            this.pTopMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudTextEditFontSize)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private Krypton.Toolkit.KryptonSplitContainer kscMainContainer;
        private System.Windows.Forms.ListView lvThumbnails;
        private System.Windows.Forms.ImageList ilPagesThumbnails;
        private System.Windows.Forms.Panel pPreview;
        private System.Windows.Forms.Button btnCloseThumbnails;
        private System.Windows.Forms.ImageList ilDevider;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tpEditPage;
        private System.Windows.Forms.SplitContainer scPageEdit;
        private Krypton.Toolkit.KryptonHeaderGroup khgDrawing;
        private Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup4;
        private Krypton.Toolkit.KryptonNumericUpDown nudDrawingOpacity;
        private Krypton.Toolkit.KryptonLabel kryptonLabel8;
        private Krypton.Toolkit.KryptonButton btnAddFigureCancel;
        private Krypton.Toolkit.KryptonRadioButton rbFigureHorizLine;
        private Krypton.Toolkit.KryptonPanel panelFigureColor;
        private Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private Krypton.Toolkit.KryptonRadioButton rbFigureVertLine;
        private Krypton.Toolkit.KryptonRadioButton rbFigureRectangle;
        private Krypton.Toolkit.KryptonButton btnAddFigure;
        private Krypton.Toolkit.KryptonButton btnAddFigureApply;
        private Krypton.Toolkit.KryptonHeaderGroup khgLinks;
        private Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup3;
        private Krypton.Toolkit.KryptonButton btnAddLinkCancel;
        private Krypton.Toolkit.KryptonLabel lblLinks;
        private Krypton.Toolkit.KryptonButton btnAddLink;
        private Krypton.Toolkit.KryptonButton btnAddLinkApply;
        private Krypton.Toolkit.KryptonComboBox cbPages;
        private Krypton.Toolkit.KryptonRadioButton rbPageLink;
        private Krypton.Toolkit.KryptonRadioButton rbWebLink;
        private Krypton.Toolkit.KryptonTextBox tbWebLink;
        private Krypton.Toolkit.KryptonHeaderGroup khgImage;
        private Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup2;
        private Krypton.Toolkit.KryptonCheckBox cbImagesApplyToAllPages;
        private Krypton.Toolkit.KryptonButton btnAddImageCancel;
        private Krypton.Toolkit.KryptonButton btnAddImageApply;
        private Krypton.Toolkit.KryptonButton btnAddImage;
        private Krypton.Toolkit.KryptonCheckBox cbAddImageSaveAspectRatio;
        private Krypton.Toolkit.KryptonHeaderGroup khgText;
        private Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
        private Krypton.Toolkit.KryptonButton btnAddTextCancel;
        private Krypton.Toolkit.KryptonCheckBox cbApplyToAllPages;
        private Krypton.Toolkit.KryptonButton btnAddText;
        private Krypton.Toolkit.KryptonButton btnTextFormatBottomRight;
        private Krypton.Toolkit.KryptonButton btnTextFormatRightMiddle;
        private Krypton.Toolkit.KryptonButton btnTextFormatTopRight;
        private Krypton.Toolkit.KryptonButton btnTextFormatBottomMiddle;
        private Krypton.Toolkit.KryptonButton btnTextFormatCenterCenter;
        private Krypton.Toolkit.KryptonButton btnTextFormatTopMiddle;
        private Krypton.Toolkit.KryptonButton btnTextFormatBottomLeft;
        private Krypton.Toolkit.KryptonButton btnTextFormatLeftMiddle;
        private Krypton.Toolkit.KryptonButton btnTextFormatTopLeft;
        private Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private Krypton.Toolkit.KryptonTextBox tbText;
        private Krypton.Toolkit.KryptonButton btnAddTextApply;
        private Krypton.Toolkit.KryptonCheckBox cbItalicText;
        private Krypton.Toolkit.KryptonCheckBox cbBoldText;
        private Krypton.Toolkit.KryptonNumericUpDown nudFontSize;
        private Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private Krypton.Toolkit.KryptonPanel panelFontColor;
        private Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private Krypton.Toolkit.KryptonComboBox cbFont;
        private Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private Krypton.Toolkit.KryptonHeaderGroup khgBackground;
        private Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup5;
        private Krypton.Toolkit.KryptonButton btnTest;
        private Krypton.Toolkit.KryptonNumericUpDown nudBackgroundOpacity;
        private Krypton.Toolkit.KryptonLabel kryptonLabel9;
        private Krypton.Toolkit.KryptonPanel panelBkColor;
        private Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private Krypton.Toolkit.KryptonButton btnAddBackgroundCancel;
        private Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private Krypton.Toolkit.KryptonComboBox cbBackgroundPosition;
        private Krypton.Toolkit.KryptonCheckBox cbApplyBackgroundToAllPages;
        private Krypton.Toolkit.KryptonButton btnFillBackgroundColor;
        private Krypton.Toolkit.KryptonButton btnAddBackgroundApply;
        private Krypton.Toolkit.KryptonButton btnAddBackgroundImage;
        private System.Windows.Forms.Button btnCloseEditors;
        private System.Windows.Forms.TabPage tpPages;
        private System.Windows.Forms.ListView lvEditPages;
        private System.Windows.Forms.ImageList ilEditPages;
        private System.Windows.Forms.Panel pTopMenu;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnCrop;
        private System.Windows.Forms.Button btnRotate;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnExtract;
        private System.Windows.Forms.ImageList ilTabControl;
        private Krypton.Toolkit.KryptonColorButton kcbTextEditColor;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudTextEditFontSize;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FontDialog fontDialog;
        private System.Windows.Forms.Label label4;
        private Krypton.Toolkit.KryptonColorDialog cdFontColor;
        private ExtPanel panelEditPage;
    }
}
