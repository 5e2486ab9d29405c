/*
 * Turns the pages of a PDF, along with added images and pages imported from other PDFs, into a
 * timed sequence of frames with optional effects and a logo, and renders that sequence to an MP4
 * with an optional soundtrack. One Scenario object holds every frame, audio file and output
 * setting. The controls write into it through change handlers that return early while InitMode is
 * set, so filling the controls from the Scenario does not save anything back. Two timeline
 * controls draw the same Scenario and report the selected frame, which the frame and audio panels
 * then edit. Preview and Build share one pipeline: each page frame is rendered again from the
 * source PDF at output size, letterboxed, run through its effects and watermark, and written frame
 * by frame. FFmpeg then joins the audio files and muxes them with the video.
 */
using Accord.Video.FFMPEG;
using PDF_editor.VideoProject;
using PdfiumViewer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PDF_editor
{
	/// <summary>
	/// The editor window is a Krypton form. Everything the user edits lives in the Scenario field,
	/// and the rest of the form only mirrors it.
	/// </summary>
	public class VideoEditorForm : Krypton.Toolkit.KryptonForm
    {
        #region Data
        /// <summary>
        /// This is the bit rate handed to VideoFileWriter.Open by both Preview and Build. The value
        /// 6000000 is 6 Mbit/s, whatever codec or resolution is chosen.
        /// </summary>
        private int MaxBitrate = 6000000;

        /// <summary>
        /// This is the project being edited: frames, audio frames and output settings. New from PDF
        /// and Open Project replace it as a whole, so both timelines have to be rebuilt after
        /// either one.
        /// </summary>
        Scenario Scenario;
        /// <summary>
        /// This is the PDF whose pages Shown renders into frames, and which Preview and Build
        /// render again, page by page, for every frame with a page number.
        /// </summary>
        string SourcePDFFile = "";
        /// <summary>
        /// Both timelines stay null until VideoEditorForm_Shown or Open Project creates them. The
        /// Paint handler checks for null for that reason.
        /// </summary>
        FramesTimeline FramesTimeLine = null;
        AudioTimeline AudioTimeLine = null;
        /// <summary>
        /// While this is true, every settings handler returns at once. Writing Scenario values into
        /// the controls therefore neither calls Scenario.Save nor writes half-set values back.
        /// </summary>
        bool InitMode = false;
        #endregion

        #region Func
        /// <summary>
        /// Builds the first frames from a document the caller already has open. Each page becomes
        /// one frame whose image is the document's cached thumbnail. VideoEditorForm_Shown then
        /// renders only the pages past this count, so these frames keep their thumbnails for
        /// display, while Preview and Build still render their pages from the PDF.
        /// </summary>
        public VideoEditorForm(string SourcePDF, ref ExtendedPdfDocument PdfDoc)
        {
            SourcePDFFile = SourcePDF;

            Scenario = new Scenario();

            // Thumbnails must have at least as many entries as Pages. Page i becomes frame i with
            // a zero-based PageNbr of i.
            for (int i = 0; i < PdfDoc.Pages.Count; i++)
            {
                Frame F = new Frame()
                {
                    Image = PdfDoc.Thumbnails[i],
                    ImageBytes = Frame.imageToByteArray(PdfDoc.Thumbnails[i]),
                    Rotation = 0,
                    Scale = 0,
                    Duration = Scenario.DefaultDisplayTime,
                    FromSourcePDFFile = true,
                    PageNbr = i
                };

                Scenario.Frames.Add(F);
                // TotalDuration is kept as the running sum of frame durations in milliseconds.
                // Shown derives the range of the time scroll bar from it.
                Scenario.TotalDuration += F.Duration;
            }

            DoubleBuffered = true;

            // InitializeComponent must run before the effect lists below exist.
            InitializeComponent();

            // InitMode is held while the lists are filled, so any change event they raise does not
            // reach the Scenario.
            this.InitMode = true;

            // Both lists get the same names in the same order. btnRandomEffects_Click reads the
            // combo box items as pairs at even and odd indexes, so this order matters.
            foreach (string E in Scenario.Effects)
            {
                cbDefaultCrossFrameEffect.Items.Add(E);
                lbAllEffects.Items.Add(E);
            }

            this.InitMode = false;

            // Sets the window title and the visibility of the PRO VERSION button from the stored
            // registration.
            ValidateRegistration();
        }

        /// <summary>
        /// Starts with no frames, so VideoEditorForm_Shown renders every page of SourcePDF into a
        /// frame.
        /// </summary>
        public VideoEditorForm(string SourcePDF)
        {
            SourcePDFFile = SourcePDF;

            Scenario = new Scenario();

            InitializeComponent();

            this.InitMode = true;

            foreach (string E in Scenario.Effects)
            {
                cbDefaultCrossFrameEffect.Items.Add(E);
                lbAllEffects.Items.Add(E);
            }

            this.InitMode = false;

            ValidateRegistration();
        }

        /// <summary>
        /// Loads the saved registration into Program.AppRegData. Program.IsDemoVersion is cleared
        /// only when both e-mail and code are non-empty and RegistrationForm.IsValidRegData returns
        /// 1, or returns 2 with a non-null e-mail. In every other case the flag keeps the value it
        /// already had.
        /// </summary>
        private void ValidateRegistration()
        {
            Program.AppRegData = RegData.Load(Program.RegDataFileName);
            if (Program.AppRegData.RegEmail != "" && Program.AppRegData.RegCode != "")
            {
                int AbleToRun = RegistrationForm.IsValidRegData(Program.AppRegData.RegEmail, Program.AppRegData.RegCode);
                if (AbleToRun == 1 || (AbleToRun == 2 && Program.AppRegData.RegEmail != null))
                {
                    // FULL VERSION
                    Program.IsDemoVersion = false;
                }
            }
            // The title always follows the flag. In the full version button1, which opens the
            // registration form, is hidden.
            if (Program.IsDemoVersion)
            {
                Text = "PDF TO VIDEO [FREE VERSION]";
            }
            else {
                Text = "PDF TO VIDEO [PRO]";
                button1.Visible = false;
            }
        }

        /// <summary>
        /// Pushes the scenario settings into the controls, then renders every page of the source
        /// PDF that has no frame yet into frames at output resolution. Finally it builds the two
        /// timelines. InitMode stays set until the end so the control writes do not trigger Save.
        /// </summary>
        public void VideoEditorForm_Shown(object sender, EventArgs e)
        {
            this.InitMode = true;

            // These SelectedIndex values are indexes into the item lists built in
            // InitializeComponent, so each stored value must lie inside its list.
            cbResolution.SelectedIndex = Scenario.Resolution;
            cbFramerate.SelectedIndex = Scenario.FrameRate;
            cbAudioBitrate.SelectedIndex = Scenario.AudioBitrate;
            cbCodec.SelectedIndex = Scenario.Codec;
            tbDefaultFrameDisplayTime.Text = Scenario.DefaultDisplayTime.ToString();
            cbDefaultCrossFrameEffect.Text = Scenario.DefaultCrossFrameEffect;
            tbWatremarkFileName.Text = Scenario.WatermarkFileName;
            cbWatermarPosition.SelectedIndex = Scenario.WatermarkPosition;
            // The value is converted to decimal for the up-down control, whose range is 0 to 1 in
            // steps of 0.05.
            nudWatermarkOpacity.Value = (decimal)Scenario.WatermarkOpacity;

            lblLoadingInfo.Visible = true;
            pbPDFLoadingProgress.Visible = true;

            // Lets the label and progress bar paint before the render loop blocks the UI thread.
            Application.DoEvents();

            // Создайте объект PdfReader и загрузите PDF-документ
            iText.Kernel.Pdf.PdfReader pdfReader = new iText.Kernel.Pdf.PdfReader(SourcePDFFile);

            // Создайте объект PdfDocument и передайте PdfReader в конструктор
            iText.Kernel.Pdf.PdfDocument pdfDocument = new iText.Kernel.Pdf.PdfDocument(pdfReader);
            // This is the output frame size chosen by Scenario.Resolution. Each page is rendered
            // so that it fits one side of this size.
            Size ResolutionSize = Scenario.GetResolution();


            // Получите количество страниц в PDF-документе
            int pages = pdfDocument.GetNumberOfPages();
            // Pages that the constructor already took from the caller's document are not added again.
            for (int pageNumber = Scenario.Frames.Count + 1; pageNumber <= pages; pageNumber++)
            {
                using (System.IO.MemoryStream MS = new System.IO.MemoryStream())
                {
                    // iText supplies each page's size as shown, its rotation applied, and
                    // PdfiumViewer does the rasterising. Both documents are opened on the same file.
                    using (var document = PdfiumViewer.PdfDocument.Load(SourcePDFFile))
                    {
                        // iText numbers pages from one, as pageNumber does here, while Pdfium's
                        // Render below takes the zero-based index pageNumber - 1.
                        iText.Kernel.Geom.Rectangle rectangle = pdfDocument.GetPage(pageNumber).GetPageSizeWithRotation();
                        float originalWidth = rectangle.GetWidth();
                        float originalHeight = rectangle.GetHeight();

                        float originalAspectRatio = originalWidth / originalHeight;

                        float width;
                        float height;

                        // Landscape pages fit the output width; square and portrait pages fit the
                        // output height. For example, a 595 x 842 portrait page at 1280 x 720 gets
                        // height 720 and width round(720 * 0.7067) = 509.
                        if (originalWidth > originalHeight)
                        {
                            width = ResolutionSize.Width;
                            height = width / originalAspectRatio;
                        }
                        else
                        {
                            height = ResolutionSize.Height;
                            width = height * originalAspectRatio;
                        }

                        // Renders at 300 dpi into a bitmap of exactly the computed pixel size. The
                        // final true asks Pdfium to render for printing.
                        System.Drawing.Image PageRender = document.Render(pageNumber - 1, (int)Math.Round(width), (int)Math.Round(height), 300, 300, true);
                        PageRender.Save(MS, ImageFormat.Jpeg);
                        Bitmap pageImage = (Bitmap)PageRender;
                        // The rendered bitmap becomes the frame image, and its bytes are kept in
                        // ImageBytes as well. Open Project rebuilds images from those bytes.
                        Frame F = new Frame()
                        {
                            Image = pageImage,
                            ImageBytes = Frame.imageToByteArray(pageImage),
                            Rotation = 0,
                            Scale = 0,
                            Duration = Scenario.DefaultDisplayTime,
                            FromSourcePDFFile = true,
                            PageNbr = pageNumber - 1
                        };

                        Scenario.Frames.Add(F);
                        Scenario.TotalDuration += F.Duration;

                        // Progress is a share of the whole document, so when the constructor has
                        // already made frames the bar starts part-way. For example, page 3 of 8
                        // shows ceil(37.5) = 38.
                        pbPDFLoadingProgress.Value = (int)Math.Ceiling(100f * pageNumber / pages);

                        // Pumps window messages so the bar repaints between pages. User input is
                        // handled during the loop as well.
                        Application.DoEvents();
                    }
                }
            }

            // Закройте PdfDocument и PdfReader
            pdfDocument.Close();
            pdfReader.Close();
            // Stored in the Scenario so that a saved project reopens with its own PDF.
            Scenario.SourcePDFFile = SourcePDFFile;

            lblLoadingInfo.Visible = false;
            pbPDFLoadingProgress.Visible = false;

            // Set control’s Maximum value based on Total Duration 
            sbTimeOffset.Maximum = (Scenario.TotalDuration - Scenario.DefaultDisplayTime) / 1000;

            // The timelines are created only after every frame exists. Both draw the same
            // Scenario, each in one half of the split container.
            FramesTimeLine = new FramesTimeline(Scenario);
            FramesTimeLine.Parent = kryptonSplitContainer.Panel1;

            // Selecting a frame in either timeline fills the matching edit panel below.
            FramesTimeLine.SelectedFrameChanged += FramesTimeLine_SelectedFrameChanged;

            AudioTimeLine = new AudioTimeline(Scenario);
            AudioTimeLine.Parent = kryptonSplitContainer.Panel2;
            AudioTimeLine.SelectedFrameChanged += AudioTimeLine_SelectedFrameChanged;

            FramesTimeLine.Invalidate();
            AudioTimeLine.Invalidate();

            Application.DoEvents();

            this.InitMode = false;

            // This is set after InitMode is cleared, so if the value changes
            // cbWatermark_CheckedChanged runs in full. It either enables the watermark controls
            // and saves, or, in the free version, opens the registration form.
            cbWatermark.Checked = Scenario.Watermark;
        }

        /// <summary>
        /// Copies the selected frame's scale, duration and effect list into the frame panel. The
        /// effect buttons also call it with null arguments to refresh the list. Writing
        /// tbImageScale and tbFrameDuration here fires their change handlers, which store the same
        /// values back on this frame.
        /// </summary>
        private void FramesTimeLine_SelectedFrameChanged(object sender, EventArgs e)
        {
            Frame SelectedFrame = Scenario.Frames[FramesTimeLine.SelectedFrame];

            tbImageScale.Value = SelectedFrame.Scale;
            tbFrameDuration.Text = SelectedFrame.Duration.ToString();
            lbEffects.Items.Clear();
            foreach(string E in SelectedFrame.Effects)
            {
                lbEffects.Items.Add(E);
            }
        }

        /// <summary>
        /// Shows the selected audio file's length, start and end as m:ss. For example, a Duration
        /// of 125 seconds shows as 2:05.
        /// </summary>
        private void AudioTimeLine_SelectedFrameChanged(object sender, EventArgs e)
        {
            AudioFrame SelectedFrame = Scenario.AudioFrames[AudioTimeLine.SelectedFrame];

            tbTotalDurationOfAudio.Text = string.Format("{0}:{1:D2}", SelectedFrame.Duration / 60, SelectedFrame.Duration % 60);
            tbStartPlayFrom.Text = string.Format("{0}:{1:D2}", SelectedFrame.StartFrom / 60, SelectedFrame.StartFrom % 60);
            tbStopPlayAt.Text = string.Format("{0}:{1:D2}", SelectedFrame.EndAt / 60, SelectedFrame.EndAt % 60);
        }

        /// <summary>
        /// Each repaint of the form also repaints both timelines, once Shown has created them.
        /// </summary>
        private void VideoEditorForm_Paint(object sender, PaintEventArgs e)
        {
            if (FramesTimeLine != null && AudioTimeLine != null)
            {
                FramesTimeLine.Invalidate();
                AudioTimeLine.Invalidate();
            }
        }

        /// <summary>
        /// Halves the zoom of both timelines together so they stay aligned. Zooming out stops once
        /// the scale is 0.1 or less: 1 goes to 0.5, 0.25, 0.125 and then 0.0625, and no further.
        /// </summary>
        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            if (FramesTimeLine.Scale > 0.1)
            {
                FramesTimeLine.Scale = FramesTimeLine.Scale / 2;
                FramesTimeLine.Invalidate();

                AudioTimeLine.Scale = AudioTimeLine.Scale / 2;
                AudioTimeLine.Invalidate();
            }
        }

        /// <summary>
        /// Doubles both timeline scales. There is no upper limit.
        /// </summary>
        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            FramesTimeLine.Scale = FramesTimeLine.Scale * 2;
            FramesTimeLine.Invalidate();

            AudioTimeLine.Scale = AudioTimeLine.Scale * 2;
            AudioTimeLine.Invalidate();
        }

        /// <summary>
        /// Both timelines take the same offset straight from the scroll bar. Its Maximum is set in
        /// seconds in Shown; for example, ten frames of 5000 ms give (50000 - 5000) / 1000 = 45.
        /// </summary>
        private void sbTimeOffset_Scroll(object sender, ScrollEventArgs e)
        {
            if (InitMode)
                return;

            FramesTimeLine.TimeOffset = sbTimeOffset.Value;
            AudioTimeLine.TimeOffset = sbTimeOffset.Value;
            FramesTimeLine.Invalidate();
            AudioTimeLine.Invalidate();
        }

        /// <summary>
        /// Stores the new resolution index, saves and redraws the timelines. The next Preview or
        /// Build reads the index through Scenario.GetResolution, renders page frames again at that
        /// size and letterboxes every frame onto a canvas of it.
        /// </summary>
        private void cbResolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (InitMode)
                return;

            MessageBox.Show("Resolution will be changed only for frames from source PDF file! All frames added from other files will not change size!");
            Scenario.Resolution = cbResolution.SelectedIndex;
            Scenario.Save("");

            FramesTimeLine.Invalidate();
            AudioTimeLine.Invalidate();

            Application.DoEvents();
        }

        /// <summary>
        /// Like every settings handler here, it skips during InitMode, stores the control's index
        /// or value in the Scenario, and then calls Save("").
        /// </summary>
        private void cbFramerate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (InitMode)
                return;

            Scenario.FrameRate = cbFramerate.SelectedIndex;
            Scenario.Save("");
        }

        private void cbAudioBitrate_SelectedValueChanged(object sender, EventArgs e)
        {
            if (InitMode)
                return;

            Scenario.AudioBitrate = cbAudioBitrate.SelectedIndex;
            Scenario.Save("");
        }

        private void cbCodec_SelectedValueChanged(object sender, EventArgs e)
        {
            if (InitMode)
                return;

            Scenario.Codec = cbCodec.SelectedIndex;
            Scenario.Save("");
        }

        /// <summary>
        /// Text that does not parse stores 0, because TryParse sets its out value to 0 on failure.
        /// The new default is used only for frames created afterwards; existing frames keep their
        /// durations.
        /// </summary>
        private void tbDefaultFrameDisplayTime_TextChanged(object sender, EventArgs e)
        {
            if (InitMode)
                return;

            int DefaultFrameDisplayTime = 0;

            int.TryParse(tbDefaultFrameDisplayTime.Text, out DefaultFrameDisplayTime);
            Scenario.DefaultDisplayTime = DefaultFrameDisplayTime;
            Scenario.Save("");
        }

        /// <summary>
        /// Stores the combo box text. Apply to All gives this one effect to every frame.
        /// </summary>
        private void cbDefaultCrossFrameEffect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (InitMode)
                return;

            Scenario.DefaultCrossFrameEffect = cbDefaultCrossFrameEffect.Text;
            Scenario.Save("");
        }

        /// <summary>
        /// Renders a short trial video into the PDFEDITOR folder under application data and opens
        /// it with the shell. It follows the same pipeline as Build but writes only the first six
        /// scenario frames: i reaches 6 after the sixth frame and the loop breaks. File names come
        /// from the current UTC file time.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            Size ResolutionSize = Scenario.GetResolution();
            int fps = Scenario.GetFPS();
            VideoCodec VC = Scenario.GetVideoCodec();

            // The name ending in "_" receives the raw encoder output, and the second name is the
            // final file opened at the end.
            string VideoFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PDFEDITOR", DateTime.Now.ToFileTimeUtc() + "_.mp4");
            string VideoFileName2 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PDFEDITOR", DateTime.Now.ToFileTimeUtc() + ".mp4");
            // The overlay image for the free version is read from tmp\demo.png under the program
            // folder.
            string DemoImageFileName = Path.Combine(Application.StartupPath, "tmp", "demo.png");

            pbVideo.Value = 0;
            pbVideo.Visible = true;
            Application.DoEvents();

            int i = 0;
            // pMax bounds the preview. Frames with index 0 to pMax are written, and progress is
            // shown as i / pMax in percent.
            int pMax = 5;

            Bitmap Watermark = null;
            Bitmap DemoImage = null;

            // The user's logo is loaded only when the watermark is on and a file name is set.
            if (Scenario.Watermark == true && !string.IsNullOrEmpty(Scenario.WatermarkFileName))
            {
                Watermark = new Bitmap(Scenario.WatermarkFileName);
                Watermark.MakeTransparent(Color.Transparent);
            }
            // In the free version this overlay is loaded and later stamped on every video frame at
            // position 1, in place of the user's logo.
            if (Program.IsDemoVersion)
            {
                DemoImage = new Bitmap(DemoImageFileName);
                DemoImage.MakeTransparent(Color.Transparent);
            }

            // Создайте объект PdfReader и загрузите PDF-документ
            iText.Kernel.Pdf.PdfReader pdfReader = new iText.Kernel.Pdf.PdfReader(SourcePDFFile);

            // Создайте объект PdfDocument и передайте PdfReader в конструктор
            iText.Kernel.Pdf.PdfDocument pdfDocument = new iText.Kernel.Pdf.PdfDocument(pdfReader);
            // One Pdfium document serves the whole render, while iText is used only for the page
            // sizes.
            var PDFDoc = PdfiumViewer.PdfDocument.Load(SourcePDFFile);

            using (VideoFileWriter writer = new VideoFileWriter())
            {
                // The writer is opened at the output resolution, and BuildFrame returns base
                // frames of exactly that size.
                writer.Open(VideoFileName, ResolutionSize.Width, ResolutionSize.Height, fps, VC, MaxBitrate);
                foreach(Frame F in Scenario.Frames)
                {
                    Bitmap TargetFrame = null;
                    int pageNumber = F.PageNbr;

                    // A frame with PageNbr zero or more is a page of the source PDF and is
                    // rendered again at output size. A negative PageNbr makes the frame use its
                    // stored Image instead.
                    if (pageNumber >= 0)
                    {
                        using (System.IO.MemoryStream MS = new System.IO.MemoryStream())
                        {
                            // iText is one-based and PageNbr is zero-based, hence the + 1.
                            // Pdfium's Render below takes PageNbr as it is.
                            iText.Kernel.Geom.Rectangle rectangle = pdfDocument.GetPage(pageNumber + 1).GetPageSizeWithRotation();
                            float originalWidth = rectangle.GetWidth();
                            float originalHeight = rectangle.GetHeight();

                            float originalAspectRatio = originalWidth / originalHeight;

                            float width;
                            float height;

                            if (originalWidth > originalHeight)
                            {
                                width = ResolutionSize.Width;
                                height = (width / originalAspectRatio);
                            }
                            else
                            {
                                height = ResolutionSize.Height;
                                width = height * originalAspectRatio;
                            }

                            System.Drawing.Image PageRender = PDFDoc.Render(pageNumber, (int)Math.Round(width), (int)Math.Round(height), 300, 300, true);
                            PageRender.Save(MS, ImageFormat.Jpeg);
                            Bitmap pageImage = (Bitmap)PageRender;
                            // The page is turned as the frame was, a quarter turn for each 90 degrees.
                            pageImage.RotateFlip((RotateFlipType)(F.Rotation / 90));

                            // RotateFlipType values 0 to 3 are the clockwise quarter turns without
                            // a flip, so Rotation / 90 picks the matching turn; for example, 270 /
                            // 90 = 3 is Rotate270FlipNone. BuildFrame draws the turned page onto a
                            // new canvas, after which the render bitmaps are disposed.
                            TargetFrame = BuildFrame(ref pageImage, ResolutionSize, F.Scale);
                            PageRender.Dispose();
                            pageImage.Dispose();
                        };
                    }
                    else
                    {
                        // The stored image is letterboxed at the current output size. The rotate
                        // buttons have already turned this bitmap in place, so no turn is applied
                        // here.
                        TargetFrame = BuildFrame(ref F.Image, ResolutionSize, F.Scale);
                    }


                    // The duration in milliseconds becomes a count of identical video frames. For
                    // example, 5000 ms at 25 fps gives 125 frames, 1234 ms at 30 fps gives
                    // round(37.02) = 37, and a Duration of 0 writes none.
                    int FrameTimeInFPS = (int)Math.Round(F.Duration / 1000.0f * fps);
                    
                    // Each effect gets the step j, the total step count and the fps, so it can
                    // animate across the frame's time on screen. Each effect works on the previous
                    // effect's output.
                    for(int j = 0; j < FrameTimeInFPS; j++)
                    {
                        // TargetFrame2 starts as the base frame itself. With no effects it is
                        // never disposed inside this loop, so TargetFrame stays usable for the
                        // next step.
                        Bitmap TargetFrame2 = TargetFrame;
                        foreach(String EffectName in F.Effects)
                            TargetFrame2 = F.ApplyEffect(j, FrameTimeInFPS, fps, ref TargetFrame2, EffectName);

                        // The free-version overlay always takes precedence over the user's logo.
                        // Each watermarked copy is a new bitmap that is disposed as soon as it is
                        // written.
                        if (Program.IsDemoVersion)
                        {
                            Bitmap TargetFrameWithWatermark = F.ApplyWatermark(ref TargetFrame2, ref DemoImage, 1, Scenario.WatermarkOpacity);
                            writer.WriteVideoFrame(TargetFrameWithWatermark);
                            TargetFrameWithWatermark.Dispose();
                            TargetFrameWithWatermark = null;
                        }
                        else if (Scenario.Watermark == true && Watermark != null && !Program.IsDemoVersion)
                        {
                            Bitmap TargetFrameWithWatermark = F.ApplyWatermark(ref TargetFrame2, ref Watermark, Scenario.WatermarkPosition, Scenario.WatermarkOpacity);
                            writer.WriteVideoFrame(TargetFrameWithWatermark);
                            TargetFrameWithWatermark.Dispose();
                            TargetFrameWithWatermark = null;
                        }
                        else
                        {
                            writer.WriteVideoFrame(TargetFrame2);
                        }

                        // With effects, TargetFrame2 holds an effect's output rather than the base
                        // frame, so only then is it disposed. A full collection follows, waiting
                        // for finalizers before the next step.
                        if (F.Effects.Count > 0)
                        {
                            TargetFrame2.Dispose();
                            TargetFrame2 = null;
                            GC.Collect();
                            GC.WaitForPendingFinalizers();
                        }
                    }

                    // The base frame is released once all of its video frames have been written.
                    TargetFrame.Dispose();
                    TargetFrame = null;

                    // Progress is ceil(100 * i / pMax), which gives 0, 20, 40, 60, 80 and 100
                    // across the six preview frames.
                    pbVideo.Value =
                         (int)Math.Ceiling(100f * i / pMax);
                    Application.DoEvents();

                    i++;

                    if (i > pMax)
                        break;
                }
                // Closing finishes the video file before FFmpeg reads it below.
                writer.Close();
            }

            PDFDoc.Dispose();
            if (Watermark != null)
                Watermark.Dispose();
            if (DemoImage != null)
                DemoImage.Dispose();

            // Закройте PdfDocument и PdfReader
            pdfDocument.Close();
            pdfReader.Close();

            // With audio, FFmpeg first joins all audio files, in list order, into one MP3 through
            // the concat filter. A second run then combines that MP3 with the raw video into the
            // final file.
            if(Scenario.AudioFrames.Count > 0)
            {
                string AudioFileName = VideoFileName.Replace(".mp4", ".mp3");
                // Merge all AUDIO FILES to ONE
                string Options = "";
                string Options2 = "";

                for(int j = 0; j < Scenario.AudioFrames.Count; j++)
                {
                    // Each file becomes input j, and [j:0] names its first stream for the filter.
                    // For example, two files give -i "a" -i "b" and the filter
                    // [0:0][1:0]concat=n=2:v=0:a=1[out].
                    Options += string.Format(" -i \"{0}\"", Scenario.AudioFrames[j].AudioFileName);
                    Options2 += string.Format("[{0}:0]", j);
                }

                Options = string.Format("{0} -filter_complex \"{1}concat=n={2}:v=0:a=1[out]\" -map \"[out]\" -y \"{3}\"", Options, Options2, Scenario.AudioFrames.Count, AudioFileName);

                FFMPEG.Run(Options);

                // -map 0:v takes the picture from the raw video and -map 1:a the sound from the
                // merged MP3. -c:v copy avoids re-encoding the video, and -shortest ends the
                // output with the shorter stream.
                Options = string.Format(" -i \"{0}\" -i \"{1}\" -map 0:v -map 1:a -c:v copy -shortest -y \"{2}\"", VideoFileName, AudioFileName, VideoFileName2);

                FFMPEG.Run(Options);

                // Both intermediate files are removed whether or not the mux succeeded, and
                // failures to delete are ignored.
                try { System.IO.File.Delete(VideoFileName); } catch { }
                try { System.IO.File.Delete(AudioFileName); } catch { }
            }
            else
            {
                // Without audio, the raw file is simply renamed to the final name. The delete that
                // follows has an effect only when the move failed.
                try { System.IO.File.Move(VideoFileName, VideoFileName2); } catch { }
                try { System.IO.File.Delete(VideoFileName); } catch { }
            }

            pbVideo.Visible = false;
            // Opens the finished file with whatever program the shell associates with .mp4.
            Process.Start(VideoFileName2);
        }

        /// <summary>
        /// Builds the full video into a file the user picks. Every frame is written, progress is a
        /// share of all frames, and a message is shown at the end instead of opening the video. The
        /// per-frame steps match Preview.
        /// </summary>
        private void btnBuild_Click(object sender, EventArgs e)
        {
            SaveFileDialog D = new SaveFileDialog();
            D.Filter = "Video file|*.mp4";

            if (D.ShowDialog() == DialogResult.OK)
            {
                Size ResolutionSize = Scenario.GetResolution();
                int fps = Scenario.GetFPS();
                VideoCodec VC = Scenario.GetVideoCodec();

                // The raw video is written beside the target as "name_.mp4", so the final name
                // stays free for the FFmpeg mux or the rename below, whatever the case of the
                // chosen name's extension.
                string VideoFileName = Path.ChangeExtension(D.FileName, null) + "_.mp4";
                string DemoImageFileName = Path.Combine(Application.StartupPath, "tmp", "demo.png");

                pbVideo.Value = 0;
                pbVideo.Visible = true;
                Application.DoEvents();

                int i = 0;

                Bitmap Watermark = null;
                Bitmap DemoImage = null;

                if (Scenario.Watermark == true && !string.IsNullOrEmpty(Scenario.WatermarkFileName))
                {
                    Watermark = new Bitmap(Scenario.WatermarkFileName);
                    Watermark.MakeTransparent(Color.Transparent);
                }
                if (Program.IsDemoVersion)
                {
                    DemoImage = new Bitmap(DemoImageFileName);
                    DemoImage.MakeTransparent(Color.Transparent);
                }

                // Создайте объект PdfReader и загрузите PDF-документ
                iText.Kernel.Pdf.PdfReader pdfReader = new iText.Kernel.Pdf.PdfReader(SourcePDFFile);

                // Создайте объект PdfDocument и передайте PdfReader в конструктор
                iText.Kernel.Pdf.PdfDocument pdfDocument = new iText.Kernel.Pdf.PdfDocument(pdfReader);
                // As in Preview, iText supplies each page's rotated size and Pdfium renders the
                // pixels, both from SourcePDFFile.
                var PDFDoc = PdfiumViewer.PdfDocument.Load(SourcePDFFile);

                using (VideoFileWriter writer = new VideoFileWriter())
                {
                    writer.Open(VideoFileName, ResolutionSize.Width, ResolutionSize.Height, fps, VC, MaxBitrate);
                    foreach (Frame F in Scenario.Frames)
                    {
                        Bitmap TargetFrame = null;
                        int pageNumber = F.PageNbr;

                        // Page frames are rendered again at output size and turned by Rotation;
                        // frames with a negative PageNbr use their stored Image.
                        if (pageNumber >= 0)
                        {
                            using (System.IO.MemoryStream MS = new System.IO.MemoryStream())
                            {
                                iText.Kernel.Geom.Rectangle rectangle = pdfDocument.GetPage(pageNumber + 1).GetPageSizeWithRotation();
                                float originalWidth = rectangle.GetWidth();
                                float originalHeight = rectangle.GetHeight();

                                float originalAspectRatio = originalWidth / originalHeight;

                                float width;
                                float height;

                                if (originalWidth > originalHeight)
                                {
                                    width = ResolutionSize.Width;
                                    height = (width / originalAspectRatio);
                                }
                                else
                                {
                                    height = ResolutionSize.Height;
                                    width = height * originalAspectRatio;
                                }

                                System.Drawing.Image PageRender = PDFDoc.Render(pageNumber, (int)Math.Round(width), (int)Math.Round(height), 300, 300, true);
                                PageRender.Save(MS, ImageFormat.Jpeg);
                                Bitmap pageImage = (Bitmap)PageRender;
                                pageImage.RotateFlip((RotateFlipType)(F.Rotation / 90));

                                TargetFrame = BuildFrame(ref pageImage, ResolutionSize, F.Scale);
                                PageRender.Dispose();
                                pageImage.Dispose();
                            };
                        }
                        else
                        {
                            TargetFrame = BuildFrame(ref F.Image, ResolutionSize, F.Scale);
                        }


                        // For example, 3000 ms at 60 fps gives 180 video frames of the same base
                        // image.
                        int FrameTimeInFPS = (int)Math.Round(F.Duration / 1000.0f * fps);

                        for (int j = 0; j < FrameTimeInFPS; j++)
                        {
                            Bitmap TargetFrame2 = TargetFrame;
                            foreach (String EffectName in F.Effects)
                                TargetFrame2 = F.ApplyEffect(j, FrameTimeInFPS, fps, ref TargetFrame2, EffectName);

                            if (Program.IsDemoVersion)
                            {
                                Bitmap TargetFrameWithWatermark = F.ApplyWatermark(ref TargetFrame2, ref DemoImage, 1, Scenario.WatermarkOpacity);
                                writer.WriteVideoFrame(TargetFrameWithWatermark);
                                TargetFrameWithWatermark.Dispose();
                                TargetFrameWithWatermark = null;
                            }
                            else if (Scenario.Watermark == true && Watermark != null && !Program.IsDemoVersion)
                            {
                                Bitmap TargetFrameWithWatermark = F.ApplyWatermark(ref TargetFrame2, ref Watermark, Scenario.WatermarkPosition, Scenario.WatermarkOpacity);
                                writer.WriteVideoFrame(TargetFrameWithWatermark);
                                TargetFrameWithWatermark.Dispose();
                                TargetFrameWithWatermark = null;
                            }
                            else
                            {
                                writer.WriteVideoFrame(TargetFrame2);
                            }

                            if (F.Effects.Count > 0)
                            {
                                TargetFrame2.Dispose();
                                TargetFrame2 = null;
                                GC.Collect();
                                GC.WaitForPendingFinalizers();
                            }
                        }

                        TargetFrame.Dispose();
                        TargetFrame = null;

                        i++;

                        // For example, after the 3rd of 8 frames the bar shows ceil(37.5) = 38.
                        pbVideo.Value =
                             (int)Math.Ceiling(100f * i / Scenario.Frames.Count);
                        Application.DoEvents();
                    }
                    writer.Close();
                }

                PDFDoc.Dispose();
                if (Watermark != null)
                    Watermark.Dispose();
                if (DemoImage != null)
                    DemoImage.Dispose();

                // Закройте PdfDocument и PdfReader
                pdfDocument.Close();
                pdfReader.Close();

                if (Scenario.AudioFrames.Count > 0)
                {
                    // The merged audio is written next to the raw video as "name_.mp3", so that a
                    // sound of the chosen name is not overwritten, and deleted after muxing.
                    string AudioFileName = Path.ChangeExtension(VideoFileName, ".mp3");
                    // Merge all AUDIO FILES to ONE
                    string Options = "";
                    string Options2 = "";

                    for (int j = 0; j < Scenario.AudioFrames.Count; j++)
                    {
                        Options += string.Format(" -i \"{0}\"", Scenario.AudioFrames[j].AudioFileName);
                        Options2 += string.Format("[{0}:0]", j);
                    }

                    Options = string.Format("{0} -filter_complex \"{1}concat=n={2}:v=0:a=1[out]\" -map \"[out]\" -y \"{3}\"", Options, Options2, Scenario.AudioFrames.Count, AudioFileName);

                    FFMPEG.Run(Options);

                    // The mux writes straight to the chosen name, and -y lets FFmpeg overwrite an
                    // existing file there.
                    Options = string.Format(" -i \"{0}\" -i \"{1}\" -map 0:v -map 1:a -c:v copy -shortest -y \"{2}\"", VideoFileName, AudioFileName, D.FileName);

                    FFMPEG.Run(Options);

                    try { System.IO.File.Delete(VideoFileName); } catch { }
                    try { System.IO.File.Delete(AudioFileName); } catch { }
                }
                else
                {
                    // A file that the user chose to replace is deleted first: Move does not overwrite.
                    try { System.IO.File.Delete(D.FileName); System.IO.File.Move(VideoFileName, D.FileName); } catch { }
                    try { System.IO.File.Delete(VideoFileName); } catch { }
                }

                pbVideo.Visible = false;

                MessageBox.Show("Video Completed!");
            }
        }

        /// <summary>
        /// Letterboxes a page image onto a black canvas of the output size. The image is fitted
        /// whole, to the width if it is wider in shape than the canvas and else to the height, then
        /// both sides are scaled by 2^Scale, the frame's own image scale, and the result is centred.
        /// </summary>
        private Bitmap BuildFrame(ref Bitmap PageImage, Size ScreenSize, int Scale)
        {
            // The caller owns the returned bitmap and disposes it after writing its frames.
            Bitmap Result = new Bitmap(ScreenSize.Width, ScreenSize.Height);
            using (Graphics G = Graphics.FromImage(Result))
            {
                // The black fill forms the bars around any page whose shape differs from the
                // output.
                G.FillRectangle(Brushes.Black, new Rectangle(0, 0, Result.Width, Result.Height));
                // Вычисление новых размеров и координат для отображения страницы PDF на видео
                int newWidth;
                int newHeight;
                float aspectRatio = (float)PageImage.Width / PageImage.Height;


                // Example: a 1600x900 image on a 1280x720 screen gives newWidth 1280 and newHeight
                // round(1280 / 1.778) = 720, and a 1280x989 one gives newHeight 720 and newWidth
                // round(720 * 1.294) = 932.
                if (aspectRatio > (float)ScreenSize.Width / ScreenSize.Height)
                {
                    newWidth = ScreenSize.Width;
                    newHeight = (int)Math.Round(newWidth / aspectRatio);

                }
                else
                {
                    newHeight = ScreenSize.Height;
                    newWidth = (int)Math.Round(newHeight * aspectRatio);
                }

                // Scale comes from the track bar, whose minimum is -10, and each step halves or
                // doubles both sides. For example, Scale -1 on 1280 x 720 draws 640 x 360 at (320,
                // 180), and Scale 1 draws 2560 x 1440 at (-640, -360), so only the middle shows.
                newWidth = (int)Math.Round(newWidth * Math.Pow(2, Scale));
                newHeight = (int)Math.Round(newHeight * Math.Pow(2, Scale));

                // The offsets centre the image. A negative offset crops an enlarged image evenly
                // on both sides.
                G.DrawImage(PageImage, new Rectangle((ScreenSize.Width - newWidth) / 2, (ScreenSize.Height - newHeight) / 2, newWidth, newHeight),
                            new Rectangle(0, 0, PageImage.Width, PageImage.Height), GraphicsUnit.Pixel);
            }
            return Result;
        }

        /// <summary>
        /// Stores the track bar value as the selected frame's Scale exponent, which BuildFrame
        /// applies as 2^Scale.
        /// </summary>
        private void tbImageScale_ValueChanged(object sender, EventArgs e)
        {
            if (InitMode)
                return;

            Scenario.Frames[FramesTimeLine.SelectedFrame].Scale = tbImageScale.Value;
        }

        /// <summary>
        /// Text that does not parse sets the frame's Duration to 0, and such a frame writes no
        /// video frames.
        /// </summary>
        private void tbFrameDuration_TextChanged(object sender, EventArgs e)
        {
            if (InitMode)
                return;

            int Duration = 0;

            int.TryParse(tbFrameDuration.Text, out Duration);
            Scenario.Frames[FramesTimeLine.SelectedFrame].Duration = Duration;
        }

        private void btnRotateLeft_Click(object sender, EventArgs e)
        {
            // RotateFlip works in place on the frame's bitmap. Rotation keeps the turn in degrees
            // clockwise, by which Preview and Build turn a page that they render again from the PDF.
            Bitmap BMP = Scenario.Frames[FramesTimeLine.SelectedFrame].Image;
            BMP.RotateFlip(RotateFlipType.Rotate270FlipNone);
            // Rotation stays one of 0, 90, 180 or 270; for example, 90 + 270 = 360 wraps to 0.
            Scenario.Frames[FramesTimeLine.SelectedFrame].Rotation = (Scenario.Frames[FramesTimeLine.SelectedFrame].Rotation + 270) % 360;
            FramesTimeLine.Invalidate();
        }

        /// <summary>
        /// Turns the image a quarter turn clockwise and adds 90 to Rotation; for example, 270 + 90
        /// = 360 wraps to 0.
        /// </summary>
        private void btnRotateRight_Click(object sender, EventArgs e)
        {
            Bitmap BMP = Scenario.Frames[FramesTimeLine.SelectedFrame].Image;
            BMP.RotateFlip(RotateFlipType.Rotate90FlipNone);
            Scenario.Frames[FramesTimeLine.SelectedFrame].Rotation = (Scenario.Frames[FramesTimeLine.SelectedFrame].Rotation + 90) % 360;
            FramesTimeLine.Invalidate();
        }

        private void btnAddImage_Click(object sender, EventArgs e)
        {
            OpenFileDialog D = new OpenFileDialog();
            D.Filter = "Images|*.jpg;*.jpeg;*.png";

            if (D.ShowDialog() == DialogResult.OK)
            {
                // The frame keeps a 32-bit copy, as page renders are: a JPG or a PNG without
                // transparency opens 24-bit, which GDI+ under Mono cannot turn once it has been drawn.
                Bitmap BMP;
                using (Bitmap FileImage = new Bitmap(D.FileName))
                    BMP = new Bitmap(FileImage);
                // The new frame goes directly after the selected one. Its ImageBytes stay unset
                // until Save Project fills them from Image.
                Scenario.Frames.Insert(FramesTimeLine.SelectedFrame + 1, new Frame()
                {
                    Image = BMP,
                    Rotation = 0,
                    Scale = 0,
                    Duration = Scenario.DefaultDisplayTime
                });

                FramesTimeLine.Invalidate();
            }
        }

        /// <summary>
        /// Imports chosen pages of another PDF as image frames placed after the selected frame.
        /// iTextPdfHelper.GetPageImages returns an image for every page, and only the zero-based
        /// indexes in PageNbrs are kept. Added shifts each insert so the pages keep their order;
        /// for example, with frame 2 selected and pages 0 and 3 chosen, they land at positions 3
        /// and 4.
        /// </summary>
        private void btnAddFrameFromPDF_Click(object sender, EventArgs e)
        {
            ImportPagesForm IFF = new ImportPagesForm();
            IFF.ShowDialog();
            if (IFF.FileName != "" && IFF.PageNbrs.Count > 0)
            {
                List<Bitmap> Pages = iTextPdfHelper.GetPageImages(IFF.FileName);
                int Added = 0;
                for (int i = 0; i < Pages.Count; i++)
                {
                    if (Array.IndexOf(IFF.PageNbrs.ToArray(), i) > -1)
                    {
                        Frame F = new Frame()
                        {
                            Image = Pages[i],
                            Rotation = 0,
                            Scale = 0,
                            Duration = Scenario.DefaultDisplayTime
                        };

                        Scenario.Frames.Insert(FramesTimeLine.SelectedFrame + 1 + Added, F);
                        Added++;
                    }
                }
                FramesTimeLine.Invalidate();
            }
        }

        /// <summary>
        /// Removes the selected frame and moves the selection back when it was at or past the new
        /// last index. For example, deleting frame 4 of five leaves four frames with frame 3
        /// selected.
        /// </summary>
        private void btnDefeleFrame_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you really want to delete selected frame?", "Delete frame", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Scenario.Frames.RemoveAt(FramesTimeLine.SelectedFrame);

                if (FramesTimeLine.SelectedFrame >= Scenario.Frames.Count - 1)
                    FramesTimeLine.SelectedFrame = Scenario.Frames.Count - 1;

                FramesTimeLine.Invalidate();
            }
        }

        /// <summary>
        /// Appends an audio file to the audio list. NAudio is used here to read its length, which
        /// is rounded to whole seconds and stored as both Duration and EndAt; for example, 83.6 s
        /// becomes 84, shown as 1:24. LoadSamples is called before the frame is added, and the
        /// panel then shows the new file's times.
        /// </summary>
        private void btnAddAudioFrame_Click(object sender, EventArgs e)
        {
            OpenFileDialog D = new OpenFileDialog();
            D.Filter = "Audio files|*.mp3;*.wav";

            if(D.ShowDialog() == DialogResult.OK)
            {
                using (NAudio.Wave.AudioFileReader R = new NAudio.Wave.AudioFileReader(D.FileName))
                {
                    AudioFrame F = new AudioFrame()
                    {
                        AudioFileName = D.FileName,
                        Duration = (int)Math.Round(R.TotalTime.TotalSeconds),
                        EndAt = (int)Math.Round(R.TotalTime.TotalSeconds)
                    };

                    F.LoadSamples();

                    Scenario.AudioFrames.Add(F);

                    AudioTimeLine.Invalidate();

                    tbTotalDurationOfAudio.Text = string.Format("{0}:{1:D2}", F.Duration / 60, F.Duration % 60);
                    tbStartPlayFrom.Text = string.Format("{0}:{1:D2}", F.StartFrom / 60, F.StartFrom % 60);
                    tbStopPlayAt.Text = string.Format("{0}:{1:D2}", F.EndAt / 60, F.EndAt % 60);
                }
            }
        }

        /// <summary>
        /// A SelectedFrame of -1 means nothing is selected and skips the prompt. Removing the last
        /// remaining file leaves the selection at -1.
        /// </summary>
        private void btnDeleteAudioFrame_Click(object sender, EventArgs e)
        {
            if (AudioTimeLine.SelectedFrame >= 0 && MessageBox.Show("Do you really want to delete selected audio frame?", "Delete audio frame", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Scenario.AudioFrames.RemoveAt(AudioTimeLine.SelectedFrame);

                if (AudioTimeLine.SelectedFrame >= Scenario.AudioFrames.Count - 1)
                    AudioTimeLine.SelectedFrame = Scenario.AudioFrames.Count - 1;

                AudioTimeLine.Invalidate();
            }
        }

        /// <summary>
        /// Starts a new project from another PDF. The Scenario is replaced, the old timelines are
        /// disposed, and the Shown handler runs directly. Because the new Scenario has no frames,
        /// that handler renders every page and creates fresh timelines.
        /// </summary>
        private void createNewFromPDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog OFD = new OpenFileDialog();
            OFD.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            OFD.Filter = "PDF files|*.pdf";
            if (OFD.ShowDialog() == DialogResult.OK)
            {
                SourcePDFFile = OFD.FileName;

                Scenario = new Scenario();

                FramesTimeLine.Dispose();
                FramesTimeLine = null;

                AudioTimeLine.Dispose();
                AudioTimeLine = null;

                VideoEditorForm_Shown(SourcePDFFile, null);
            }
        }

        /// <summary>
        /// Loads a saved project and rebuilds each frame's bitmap from its stored bytes. The
        /// settings are pushed into the controls under InitMode, and both timelines are replaced
        /// because they still hold the old Scenario.
        /// </summary>
        private void openProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog OFD = new OpenFileDialog();
            OFD.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            OFD.Filter = "Video Projects|*.vps";
            if (OFD.ShowDialog() == DialogResult.OK)
            {
                Scenario = Scenario.Load(OFD.FileName);
                // Preview and Build render the frames' pages from the project's own PDF; a project
                // saved without one keeps the PDF that is open.
                SourcePDFFile = Scenario.SourcePDFFile ?? SourcePDFFile;
                for (int i = 0; i < Scenario.Frames.Count; i++)
                {
                    // Images are not part of the saved data, so each one is decoded from
                    // ImageBytes before the timelines draw it.
                    Scenario.Frames[i].Image = (Bitmap)Frame.byteArrayToImage(Scenario.Frames[i].ImageBytes);
                }

                this.InitMode = true;

                cbResolution.SelectedIndex = Scenario.Resolution;
                cbFramerate.SelectedIndex = Scenario.FrameRate;
                cbAudioBitrate.SelectedIndex = Scenario.AudioBitrate;
                cbCodec.SelectedIndex = Scenario.Codec;
                tbDefaultFrameDisplayTime.Text = Scenario.DefaultDisplayTime.ToString();
                cbDefaultCrossFrameEffect.Text = Scenario.DefaultCrossFrameEffect;
                tbWatremarkFileName.Text = Scenario.WatermarkFileName;
                cbWatermarPosition.SelectedIndex = Scenario.WatermarkPosition;
                nudWatermarkOpacity.Value = (decimal)Scenario.WatermarkOpacity;

                // The old timelines are disposed, and new ones are attached to the loaded Scenario
                // with their selection handlers wired again.
                FramesTimeLine.Dispose();
                FramesTimeLine = null;

                AudioTimeLine.Dispose();
                AudioTimeLine = null;

                FramesTimeLine = new FramesTimeline(Scenario);
                FramesTimeLine.Parent = kryptonSplitContainer.Panel1;

                FramesTimeLine.SelectedFrameChanged += FramesTimeLine_SelectedFrameChanged;

                AudioTimeLine = new AudioTimeline(Scenario);
                AudioTimeLine.Parent = kryptonSplitContainer.Panel2;
                AudioTimeLine.SelectedFrameChanged += AudioTimeLine_SelectedFrameChanged;

                FramesTimeLine.Invalidate();
                AudioTimeLine.Invalidate();

                Application.DoEvents();

                this.InitMode = false;

                cbWatermark.Checked = Scenario.Watermark;

            }
        }

        private void saveProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog SFD = new SaveFileDialog();
            SFD.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            SFD.Filter = "Video Projects|*.vps";
            if (SFD.ShowDialog() == DialogResult.OK)
            {
                // Images are cleared so that only ImageBytes, taken from each frame's image, is
                // serialised. The images are then rebuilt from the bytes, as Open Project does.
                for (int i = 0; i < Scenario.Frames.Count; i++) {
                    Scenario.Frames[i].ImageBytes = Frame.imageToByteArray(Scenario.Frames[i].Image);
                    Scenario.Frames[i].Image = null;
                }
                Scenario.Save(SFD.FileName);
                for (int i = 0; i < Scenario.Frames.Count; i++)
                    Scenario.Frames[i].Image = (Bitmap)Frame.byteArrayToImage(Scenario.Frames[i].ImageBytes);
            }
        }

        /// <summary>
        /// Replaces every frame's effect list with the single effect named in the combo box. The
        /// selected frame's list in the panel is refreshed after each pass.
        /// </summary>
        private void btnApplyEffect_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < Scenario.Frames.Count; i++)
            {
                Scenario.Frames[i].Effects.Clear();
            }
            FramesTimeLine_SelectedFrameChanged(null, null);

            for (int i = 0; i < Scenario.Frames.Count; i++)
            {
                Scenario.Frames[i].Effects.Add(cbDefaultCrossFrameEffect.Text);
            }
            FramesTimeLine_SelectedFrameChanged(null, null);
        }

        /// <summary>
        /// Gives every frame a random pair of effects, reading the combo box items as pairs at even
        /// and odd indexes. The pair index runs from 0 to Count / 2 - 1; for example, eight effects
        /// allow pairs 0 to 3, and pair 2 adds items 4 and 5. With an odd count, the last item is
        /// never chosen.
        /// </summary>
        private void btnRandomEffects_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < Scenario.Frames.Count; i++)
            {
                Scenario.Frames[i].Effects.Clear();
            }
            FramesTimeLine_SelectedFrameChanged(null, null);

            // The generator is seeded from the millisecond part of the clock, which runs from 0 to
            // 999.
            Random R = new Random(DateTime.Now.Millisecond);
            for (int i = 0; i < Scenario.Frames.Count; i++)
            {
                int EffectNbr = R.Next(cbDefaultCrossFrameEffect.Items.Count / 2);
                string EffectIn = cbDefaultCrossFrameEffect.Items[2 * EffectNbr].ToString();
                string EffectOut = cbDefaultCrossFrameEffect.Items[2 * EffectNbr + 1].ToString();

                Scenario.Frames[i].Effects.Add(EffectIn);
                Scenario.Frames[i].Effects.Add(EffectOut);
            }
            FramesTimeLine_SelectedFrameChanged(null, null);
        }

        /// <summary>
        /// Clears the effects of every frame and refreshes the panel list.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < Scenario.Frames.Count; i++)
            {
                Scenario.Frames[i].Effects.Clear();
            }
            FramesTimeLine_SelectedFrameChanged(null, null);
        }

        /// <summary>
        /// Shows or hides the list of all effects. Double-clicking an entry in that list adds it to
        /// the selected frame.
        /// </summary>
        private void btnAddEffect_Click(object sender, EventArgs e)
        {
            lbAllEffects.Visible = !lbAllEffects.Visible;
        }

        /// <summary>
        /// Removes each selected name from the frame's list. List.Remove drops the first match
        /// only, so a duplicated effect loses one copy per selected entry. The list box is then
        /// refilled from the frame.
        /// </summary>
        private void btnRemoveEffect_Click(object sender, EventArgs e)
        {
            if(lbEffects.SelectedItems.Count == 0)
            {
                MessageBox.Show("Please select effect!");
                return;
            }
            for (int i = 0; i < lbEffects.SelectedItems.Count; i++)
            {
                Scenario.Frames[FramesTimeLine.SelectedFrame].Effects.Remove(lbEffects.SelectedItems[i].ToString());
            }
            lbEffects.Items.Clear();
            foreach (string E in Scenario.Frames[FramesTimeLine.SelectedFrame].Effects)
            {
                lbEffects.Items.Add(E);
            }
        }

        /// <summary>
        /// With nothing selected, the list is simply hidden. Otherwise the effect is appended to
        /// the frame, so the same effect can appear more than once.
        /// </summary>
        private void lbAllEffects_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lbAllEffects.SelectedItems.Count == 0)
            {
                lbAllEffects.Visible = false; return;
            }
            Scenario.Frames[FramesTimeLine.SelectedFrame].Effects.Add(lbAllEffects.SelectedItem.ToString());
            lbAllEffects.Visible = false;

            lbEffects.Items.Clear();
            foreach (string E in Scenario.Frames[FramesTimeLine.SelectedFrame].Effects)
            {
                lbEffects.Items.Add(E);
            }
        }

        #endregion

        #region WATERMARK SECTION
        /// <summary>
        /// In the free version any change opens the registration form and returns before InitMode
        /// is checked, so the other watermark controls stay disabled and nothing is stored.
        /// Otherwise the check box enables the file, position and opacity controls and saves the
        /// flag.
        /// </summary>
        private void cbWatermark_CheckedChanged(object sender, EventArgs e)
        {
            if(Program.IsDemoVersion == true)
            {
                RegistrationForm rf = new RegistrationForm();
                rf.Show();
                return;
            }

            if (this.InitMode)
                return;

            this.tbWatremarkFileName.Enabled = cbWatermark.Checked;
            this.btnShooseWatermarkFile.Enabled = cbWatermark.Checked;
            this.cbWatermarPosition.Enabled = cbWatermark.Checked;
            this.nudWatermarkOpacity.Enabled = cbWatermark.Checked;

            Scenario.Watermark = cbWatermark.Checked;
            Scenario.Save("");
        }

        /// <summary>
        /// Stores the path as typed. The file is opened only when a render starts.
        /// </summary>
        private void tbWatremarkFileName_TextChanged(object sender, EventArgs e)
        {
            if (this.InitMode)
                return;

            Scenario.WatermarkFileName = tbWatremarkFileName.Text;
            Scenario.Save("");
        }

        /// <summary>
        /// Stores the index of the chosen entry in the position list. The renders pass it to
        /// ApplyWatermark for the user's logo.
        /// </summary>
        private void cbWatermarPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.InitMode)
                return;

            Scenario.WatermarkPosition = cbWatermarPosition.SelectedIndex;
            Scenario.Save("");
        }

        /// <summary>
        /// The up-down control gives 0 to 1 in steps of 0.05, which is stored as a float.
        /// </summary>
        private void nudWatermarkOpacity_ValueChanged(object sender, EventArgs e)
        {
            if (this.InitMode)
                return;

            Scenario.WatermarkOpacity = (float)nudWatermarkOpacity.Value;
            Scenario.Save("");
        }

        /// <summary>
        /// Setting the text box fires its TextChanged handler, which stores and saves the path.
        /// </summary>
        private void btnShooseWatermarkFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog D = new OpenFileDialog();
            D.Filter = "PNG files|*.png";

            if (D.ShowDialog() == DialogResult.OK)
            {
                tbWatremarkFileName.Text = D.FileName;
            }
        }
        #endregion

        /// <summary>
        /// Hides this editor and shows a new MainForm. The PPT and Excel menu items are wired to
        /// this same handler.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            this.Hide();
            MainForm M = new MainForm();
            M.Show();
        }

        /// <summary>
        /// Opens a separate editor with an empty path and leaves this form open.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditorForm EF = new EditorForm("");
            EF.Show();
        }

        /// <summary>
        /// This button is visible only in the free version, because ValidateRegistration hides it
        /// otherwise.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            RegistrationForm RF = new RegistrationForm();
            RF.Show();
        }

        /// <summary>
        /// Opens the user guide with the shell's default handler for the link.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Process.Start("https://product-help.example/guide/");
        }

        /// <summary>
        /// On closing, the PDFEDITOR folder under application data, where Preview writes its files,
        /// is deleted with its contents and then created again empty. Application.Exit then ends
        /// the whole program, not just this form.
        /// </summary>
        private void VideoEditorForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "//PDFEDITOR//");

            // A folder that is gone, or a file still open elsewhere, such as a preview in a player,
            // leaves what cannot be deleted; closing goes on.
            try { di.Delete(true); } catch { }
            // Preview writes its files into this folder, so the folder is recreated after the
            // delete.
            System.IO.Directory.CreateDirectory(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "//PDFEDITOR//");
            Application.Exit();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer's component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates all controls, their item lists, layout and event wiring. The order of items in
        /// the resolution, frame rate, audio bitrate, codec and position lists defines the indexes
        /// stored in the Scenario, so reordering them changes what a stored index selects.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoEditorForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.createNewFromPDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.panelSettings = new System.Windows.Forms.Panel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.kryptonPanelAudio = new Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel14 = new Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel13 = new Krypton.Toolkit.KryptonLabel();
            this.tbTotalDurationOfAudio = new Krypton.Toolkit.KryptonTextBox();
            this.tbStopPlayAt = new Krypton.Toolkit.KryptonTextBox();
            this.tbStartPlayFrom = new Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel11 = new Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel10 = new Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel9 = new Krypton.Toolkit.KryptonLabel();
            this.kryptonPanel3 = new Krypton.Toolkit.KryptonPanel();
            this.btnAddAudioFrame = new Krypton.Toolkit.KryptonButton();
            this.btnDeleteAudioFrame = new Krypton.Toolkit.KryptonButton();
            this.kryptonLabel3 = new Krypton.Toolkit.KryptonLabel();
            this.kryptonPanelVideo = new Krypton.Toolkit.KryptonPanel();
            this.lbAllEffects = new Krypton.Toolkit.KryptonListBox();
            this.btnRemoveEffect = new Krypton.Toolkit.KryptonButton();
            this.btnAddEffect = new Krypton.Toolkit.KryptonButton();
            this.lbEffects = new Krypton.Toolkit.KryptonListBox();
            this.kryptonLabel16 = new Krypton.Toolkit.KryptonLabel();
            this.tbFrameDuration = new Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel15 = new Krypton.Toolkit.KryptonLabel();
            this.btnRotateRight = new Krypton.Toolkit.KryptonButton();
            this.btnRotateLeft = new Krypton.Toolkit.KryptonButton();
            this.tbImageScale = new Krypton.Toolkit.KryptonTrackBar();
            this.kryptonLabel12 = new Krypton.Toolkit.KryptonLabel();
            this.kryptonPanel2 = new Krypton.Toolkit.KryptonPanel();
            this.btnDefeleFrame = new Krypton.Toolkit.KryptonButton();
            this.btnAddFrameFromPDF = new Krypton.Toolkit.KryptonButton();
            this.btnAddFrameFromImage = new Krypton.Toolkit.KryptonButton();
            this.kryptonLabel2 = new Krypton.Toolkit.KryptonLabel();
            this.kryptonPanelSettings = new Krypton.Toolkit.KryptonPanel();
            this.kryptonGroupBox1 = new Krypton.Toolkit.KryptonGroupBox();
            this.btnRemove = new Krypton.Toolkit.KryptonButton();
            this.btnRandomEffects = new Krypton.Toolkit.KryptonButton();
            this.cbDefaultCrossFrameEffect = new Krypton.Toolkit.KryptonComboBox();
            this.tbDefaultFrameDisplayTime = new Krypton.Toolkit.KryptonTextBox();
            this.btnApplyEffect = new Krypton.Toolkit.KryptonButton();
            this.kryptonLabel8 = new Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel7 = new Krypton.Toolkit.KryptonLabel();
            this.kryptonGroupBox3 = new Krypton.Toolkit.KryptonGroupBox();
            this.cbResolution = new Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel20 = new Krypton.Toolkit.KryptonLabel();
            this.cbAudioBitrate = new Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel21 = new Krypton.Toolkit.KryptonLabel();
            this.cbFramerate = new Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel22 = new Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel23 = new Krypton.Toolkit.KryptonLabel();
            this.cbCodec = new Krypton.Toolkit.KryptonComboBox();
            this.kryptonGroupBox2 = new Krypton.Toolkit.KryptonGroupBox();
            this.cbWatermark = new Krypton.Toolkit.KryptonCheckBox();
            this.nudWatermarkOpacity = new Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonLabel19 = new Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel17 = new Krypton.Toolkit.KryptonLabel();
            this.cbWatermarPosition = new Krypton.Toolkit.KryptonComboBox();
            this.tbWatremarkFileName = new Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel18 = new Krypton.Toolkit.KryptonLabel();
            this.btnShooseWatermarkFile = new Krypton.Toolkit.KryptonButton();
            this.pbVideo = new System.Windows.Forms.ProgressBar();
            this.btnBuild = new Krypton.Toolkit.KryptonButton();
            this.btnPreview = new Krypton.Toolkit.KryptonButton();
            this.kryptonPanel1 = new Krypton.Toolkit.KryptonPanel();
            this.kryptonLabelHeader = new Krypton.Toolkit.KryptonLabel();
            this.kryptonPanel4 = new Krypton.Toolkit.KryptonPanel();
            this.lblLoadingInfo = new Krypton.Toolkit.KryptonLabel();
            this.pbPDFLoadingProgress = new Krypton.Toolkit.KryptonProgressBar();
            this.btnZoomIn = new Krypton.Toolkit.KryptonButton();
            this.btnZoomOut = new Krypton.Toolkit.KryptonButton();
            this.sbTimeOffset = new Krypton.Toolkit.KryptonScrollBar();
            this.kryptonSplitContainer = new Krypton.Toolkit.KryptonSplitContainer();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.panelSettings.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelAudio)).BeginInit();
            this.kryptonPanelAudio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel3)).BeginInit();
            this.kryptonPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelVideo)).BeginInit();
            this.kryptonPanelVideo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelSettings)).BeginInit();
            this.kryptonPanelSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1.Panel)).BeginInit();
            this.kryptonGroupBox1.Panel.SuspendLayout();
            this.kryptonGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDefaultCrossFrameEffect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox3.Panel)).BeginInit();
            this.kryptonGroupBox3.Panel.SuspendLayout();
            this.kryptonGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbResolution)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAudioBitrate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFramerate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCodec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox2.Panel)).BeginInit();
            this.kryptonGroupBox2.Panel.SuspendLayout();
            this.kryptonGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbWatermarPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel4)).BeginInit();
            this.kryptonPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer.Panel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer.Panel2)).BeginInit();
            this.kryptonSplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.AllowMerge = false;
            this.menuStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createNewFromPDFToolStripMenuItem,
            this.saveProjectToolStripMenuItem,
            this.openProjectToolStripMenuItem,
            this.toolStripMenuItem2,
            this.toolStripMenuItem1,
            this.toolStripMenuItem3});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1184, 28);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // createNewFromPDFToolStripMenuItem
            // 
            this.createNewFromPDFToolStripMenuItem.BackColor = System.Drawing.Color.DarkGreen;
            this.createNewFromPDFToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.createNewFromPDFToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("createNewFromPDFToolStripMenuItem.Image")));
            this.createNewFromPDFToolStripMenuItem.Name = "createNewFromPDFToolStripMenuItem";
            this.createNewFromPDFToolStripMenuItem.Size = new System.Drawing.Size(205, 24);
            this.createNewFromPDFToolStripMenuItem.Text = "Import PDF to Convert to Video";
            this.createNewFromPDFToolStripMenuItem.Click += new System.EventHandler(this.createNewFromPDFToolStripMenuItem_Click);
            // 
            // saveProjectToolStripMenuItem
            // 
            this.saveProjectToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveProjectToolStripMenuItem.Image")));
            this.saveProjectToolStripMenuItem.Name = "saveProjectToolStripMenuItem";
            this.saveProjectToolStripMenuItem.Size = new System.Drawing.Size(103, 24);
            this.saveProjectToolStripMenuItem.Text = "Save Project";
            this.saveProjectToolStripMenuItem.Click += new System.EventHandler(this.saveProjectToolStripMenuItem_Click);
            // 
            // openProjectToolStripMenuItem
            // 
            this.openProjectToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openProjectToolStripMenuItem.Image")));
            this.openProjectToolStripMenuItem.Name = "openProjectToolStripMenuItem";
            this.openProjectToolStripMenuItem.Size = new System.Drawing.Size(108, 24);
            this.openProjectToolStripMenuItem.Text = "Open Project";
            this.openProjectToolStripMenuItem.Click += new System.EventHandler(this.openProjectToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem2.Image")));
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(101, 24);
            this.toolStripMenuItem2.Text = "PDF EDITOR";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // panelSettings
            // 
            this.panelSettings.Controls.Add(this.tableLayoutPanel);
            this.panelSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSettings.Location = new System.Drawing.Point(0, 385);
            this.panelSettings.Name = "panelSettings";
            this.panelSettings.Size = new System.Drawing.Size(1184, 326);
            this.panelSettings.TabIndex = 1;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.21959F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 31.6723F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel.Controls.Add(this.kryptonPanelAudio, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.kryptonPanelVideo, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.kryptonPanelSettings, 0, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 326F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 326F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(1184, 326);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // kryptonPanelAudio
            // 
            this.kryptonPanelAudio.Controls.Add(this.kryptonLabel14);
            this.kryptonPanelAudio.Controls.Add(this.kryptonLabel13);
            this.kryptonPanelAudio.Controls.Add(this.tbTotalDurationOfAudio);
            this.kryptonPanelAudio.Controls.Add(this.tbStopPlayAt);
            this.kryptonPanelAudio.Controls.Add(this.tbStartPlayFrom);
            this.kryptonPanelAudio.Controls.Add(this.kryptonLabel11);
            this.kryptonPanelAudio.Controls.Add(this.kryptonLabel10);
            this.kryptonPanelAudio.Controls.Add(this.kryptonLabel9);
            this.kryptonPanelAudio.Controls.Add(this.kryptonPanel3);
            this.kryptonPanelAudio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanelAudio.Location = new System.Drawing.Point(795, 3);
            this.kryptonPanelAudio.Name = "kryptonPanelAudio";
            this.kryptonPanelAudio.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonPanelAudio.Size = new System.Drawing.Size(386, 320);
            this.kryptonPanelAudio.TabIndex = 5;
            // 
            // kryptonLabel14
            // 
            this.kryptonLabel14.Location = new System.Drawing.Point(9, 64);
            this.kryptonLabel14.Name = "kryptonLabel14";
            this.kryptonLabel14.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLabel14.Size = new System.Drawing.Size(76, 16);
            this.kryptonLabel14.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kryptonLabel14.TabIndex = 20;
            this.kryptonLabel14.Values.Text = "No audio file";
            // 
            // kryptonLabel13
            // 
            this.kryptonLabel13.Location = new System.Drawing.Point(9, 43);
            this.kryptonLabel13.Name = "kryptonLabel13";
            this.kryptonLabel13.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLabel13.Size = new System.Drawing.Size(91, 20);
            this.kryptonLabel13.TabIndex = 19;
            this.kryptonLabel13.Values.Text = "Audio file path";
            // 
            // tbTotalDurationOfAudio
            // 
            this.tbTotalDurationOfAudio.Location = new System.Drawing.Point(201, 94);
            this.tbTotalDurationOfAudio.Name = "tbTotalDurationOfAudio";
            this.tbTotalDurationOfAudio.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.tbTotalDurationOfAudio.Size = new System.Drawing.Size(100, 23);
            this.tbTotalDurationOfAudio.TabIndex = 18;
            this.tbTotalDurationOfAudio.Text = "0:00";
            this.tbTotalDurationOfAudio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbStopPlayAt
            // 
            this.tbStopPlayAt.Location = new System.Drawing.Point(201, 152);
            this.tbStopPlayAt.Name = "tbStopPlayAt";
            this.tbStopPlayAt.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.tbStopPlayAt.Size = new System.Drawing.Size(100, 23);
            this.tbStopPlayAt.TabIndex = 17;
            this.tbStopPlayAt.Text = "0:00";
            this.tbStopPlayAt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbStartPlayFrom
            // 
            this.tbStartPlayFrom.Location = new System.Drawing.Point(201, 123);
            this.tbStartPlayFrom.Name = "tbStartPlayFrom";
            this.tbStartPlayFrom.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.tbStartPlayFrom.Size = new System.Drawing.Size(100, 23);
            this.tbStartPlayFrom.TabIndex = 16;
            this.tbStartPlayFrom.Text = "0:00";
            this.tbStartPlayFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // kryptonLabel11
            // 
            this.kryptonLabel11.Location = new System.Drawing.Point(10, 155);
            this.kryptonLabel11.Name = "kryptonLabel11";
            this.kryptonLabel11.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLabel11.Size = new System.Drawing.Size(169, 20);
            this.kryptonLabel11.TabIndex = 8;
            this.kryptonLabel11.Values.Text = "Stop play in frame at (mm:ss)";
            // 
            // kryptonLabel10
            // 
            this.kryptonLabel10.Location = new System.Drawing.Point(10, 126);
            this.kryptonLabel10.Name = "kryptonLabel10";
            this.kryptonLabel10.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLabel10.Size = new System.Drawing.Size(185, 20);
            this.kryptonLabel10.TabIndex = 7;
            this.kryptonLabel10.Values.Text = "Start play in frame from (mm:ss)";
            // 
            // kryptonLabel9
            // 
            this.kryptonLabel9.Location = new System.Drawing.Point(10, 97);
            this.kryptonLabel9.Name = "kryptonLabel9";
            this.kryptonLabel9.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLabel9.Size = new System.Drawing.Size(201, 20);
            this.kryptonLabel9.TabIndex = 6;
            this.kryptonLabel9.Values.Text = "Total duration of audio file (mm:ss)";
            // 
            // kryptonPanel3
            // 
            this.kryptonPanel3.Controls.Add(this.btnAddAudioFrame);
            this.kryptonPanel3.Controls.Add(this.btnDeleteAudioFrame);
            this.kryptonPanel3.Controls.Add(this.kryptonLabel3);
            this.kryptonPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonPanel3.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel3.Name = "kryptonPanel3";
            this.kryptonPanel3.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007BlueDarkMode;
            this.kryptonPanel3.Size = new System.Drawing.Size(386, 36);
            this.kryptonPanel3.TabIndex = 2;
            // 
            // btnAddAudioFrame
            // 
            this.btnAddAudioFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddAudioFrame.Location = new System.Drawing.Point(313, 2);
            this.btnAddAudioFrame.Name = "btnAddAudioFrame";
            this.btnAddAudioFrame.Size = new System.Drawing.Size(32, 32);
            this.btnAddAudioFrame.StateCommon.Back.Image = ((System.Drawing.Image)(resources.GetObject("btnAddAudioFrame.StateCommon.Back.Image")));
            this.btnAddAudioFrame.TabIndex = 5;
            this.btnAddAudioFrame.Values.Text = "";
            this.btnAddAudioFrame.Click += new System.EventHandler(this.btnAddAudioFrame_Click);
            // 
            // btnDeleteAudioFrame
            // 
            this.btnDeleteAudioFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteAudioFrame.Location = new System.Drawing.Point(351, 2);
            this.btnDeleteAudioFrame.Name = "btnDeleteAudioFrame";
            this.btnDeleteAudioFrame.Size = new System.Drawing.Size(32, 32);
            this.btnDeleteAudioFrame.TabIndex = 4;
            this.btnDeleteAudioFrame.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteAudioFrame.Values.Image")));
            this.btnDeleteAudioFrame.Values.Text = "";
            this.btnDeleteAudioFrame.Click += new System.EventHandler(this.btnDeleteAudioFrame_Click);
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.LabelStyle = Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonLabel3.Location = new System.Drawing.Point(9, 3);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLabel3.Size = new System.Drawing.Size(108, 26);
            this.kryptonLabel3.TabIndex = 0;
            this.kryptonLabel3.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonLabel3.Values.Image")));
            this.kryptonLabel3.Values.Text = "Audio frame";
            // 
            // kryptonPanelVideo
            // 
            this.kryptonPanelVideo.Controls.Add(this.lbAllEffects);
            this.kryptonPanelVideo.Controls.Add(this.btnRemoveEffect);
            this.kryptonPanelVideo.Controls.Add(this.btnAddEffect);
            this.kryptonPanelVideo.Controls.Add(this.lbEffects);
            this.kryptonPanelVideo.Controls.Add(this.kryptonLabel16);
            this.kryptonPanelVideo.Controls.Add(this.tbFrameDuration);
            this.kryptonPanelVideo.Controls.Add(this.kryptonLabel15);
            this.kryptonPanelVideo.Controls.Add(this.btnRotateRight);
            this.kryptonPanelVideo.Controls.Add(this.btnRotateLeft);
            this.kryptonPanelVideo.Controls.Add(this.tbImageScale);
            this.kryptonPanelVideo.Controls.Add(this.kryptonLabel12);
            this.kryptonPanelVideo.Controls.Add(this.kryptonPanel2);
            this.kryptonPanelVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanelVideo.Location = new System.Drawing.Point(420, 3);
            this.kryptonPanelVideo.Name = "kryptonPanelVideo";
            this.kryptonPanelVideo.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonPanelVideo.Size = new System.Drawing.Size(369, 320);
            this.kryptonPanelVideo.TabIndex = 4;
            // 
            // lbAllEffects
            // 
            this.lbAllEffects.Location = new System.Drawing.Point(83, 152);
            this.lbAllEffects.Name = "lbAllEffects";
            this.lbAllEffects.Size = new System.Drawing.Size(151, 139);
            this.lbAllEffects.TabIndex = 22;
            this.lbAllEffects.Visible = false;
            this.lbAllEffects.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbAllEffects_MouseDoubleClick);
            // 
            // btnRemoveEffect
            // 
            this.btnRemoveEffect.Location = new System.Drawing.Point(320, 227);
            this.btnRemoveEffect.Name = "btnRemoveEffect";
            this.btnRemoveEffect.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnRemoveEffect.Size = new System.Drawing.Size(36, 36);
            this.btnRemoveEffect.TabIndex = 21;
            this.btnRemoveEffect.Values.ExtraText = "Add effect";
            this.btnRemoveEffect.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveEffect.Values.Image")));
            this.btnRemoveEffect.Values.Text = "kryptonButton5";
            this.btnRemoveEffect.Click += new System.EventHandler(this.btnRemoveEffect_Click);
            // 
            // btnAddEffect
            // 
            this.btnAddEffect.Location = new System.Drawing.Point(320, 181);
            this.btnAddEffect.Name = "btnAddEffect";
            this.btnAddEffect.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnAddEffect.Size = new System.Drawing.Size(36, 36);
            this.btnAddEffect.TabIndex = 20;
            this.btnAddEffect.Values.ExtraText = "Add effect";
            this.btnAddEffect.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnAddEffect.Values.Image")));
            this.btnAddEffect.Values.Text = "kryptonButton7";
            this.btnAddEffect.Click += new System.EventHandler(this.btnAddEffect_Click);
            // 
            // lbEffects
            // 
            this.lbEffects.Location = new System.Drawing.Point(9, 180);
            this.lbEffects.Name = "lbEffects";
            this.lbEffects.Size = new System.Drawing.Size(298, 105);
            this.lbEffects.TabIndex = 18;
            // 
            // kryptonLabel16
            // 
            this.kryptonLabel16.Location = new System.Drawing.Point(9, 154);
            this.kryptonLabel16.Name = "kryptonLabel16";
            this.kryptonLabel16.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLabel16.Size = new System.Drawing.Size(46, 20);
            this.kryptonLabel16.TabIndex = 17;
            this.kryptonLabel16.Values.Text = "Effects";
            // 
            // tbFrameDuration
            // 
            this.tbFrameDuration.Location = new System.Drawing.Point(188, 122);
            this.tbFrameDuration.Name = "tbFrameDuration";
            this.tbFrameDuration.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.tbFrameDuration.Size = new System.Drawing.Size(100, 23);
            this.tbFrameDuration.TabIndex = 16;
            this.tbFrameDuration.Text = "5000";
            this.tbFrameDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbFrameDuration.TextChanged += new System.EventHandler(this.tbFrameDuration_TextChanged);
            // 
            // kryptonLabel15
            // 
            this.kryptonLabel15.Location = new System.Drawing.Point(9, 124);
            this.kryptonLabel15.Name = "kryptonLabel15";
            this.kryptonLabel15.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLabel15.Size = new System.Drawing.Size(168, 20);
            this.kryptonLabel15.TabIndex = 11;
            this.kryptonLabel15.Values.Text = "Total frame duration (mm:ss)";
            // 
            // btnRotateRight
            // 
            this.btnRotateRight.Location = new System.Drawing.Point(250, 74);
            this.btnRotateRight.Name = "btnRotateRight";
            this.btnRotateRight.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnRotateRight.Size = new System.Drawing.Size(107, 32);
            this.btnRotateRight.StateCommon.Back.Image = ((System.Drawing.Image)(resources.GetObject("btnRotateRight.StateCommon.Back.Image")));
            this.btnRotateRight.StateCommon.Back.ImageAlign = Krypton.Toolkit.PaletteRectangleAlign.Local;
            this.btnRotateRight.StateCommon.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.CenterLeft;
            this.btnRotateRight.StateCommon.Content.Padding = new System.Windows.Forms.Padding(20, -1, -1, -1);
            this.btnRotateRight.TabIndex = 10;
            this.btnRotateRight.Values.Text = "Rotate right";
            this.btnRotateRight.Click += new System.EventHandler(this.btnRotateRight_Click);
            // 
            // btnRotateLeft
            // 
            this.btnRotateLeft.Location = new System.Drawing.Point(111, 74);
            this.btnRotateLeft.Name = "btnRotateLeft";
            this.btnRotateLeft.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnRotateLeft.Size = new System.Drawing.Size(107, 32);
            this.btnRotateLeft.StateCommon.Back.Image = ((System.Drawing.Image)(resources.GetObject("btnRotateLeft.StateCommon.Back.Image")));
            this.btnRotateLeft.StateCommon.Back.ImageAlign = Krypton.Toolkit.PaletteRectangleAlign.Local;
            this.btnRotateLeft.StateCommon.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.CenterLeft;
            this.btnRotateLeft.StateCommon.Content.Padding = new System.Windows.Forms.Padding(20, -1, -1, -1);
            this.btnRotateLeft.TabIndex = 9;
            this.btnRotateLeft.Values.Text = "Rotate left";
            this.btnRotateLeft.Click += new System.EventHandler(this.btnRotateLeft_Click);
            // 
            // tbImageScale
            // 
            this.tbImageScale.AutoSize = false;
            this.tbImageScale.Location = new System.Drawing.Point(111, 43);
            this.tbImageScale.Minimum = -10;
            this.tbImageScale.Name = "tbImageScale";
            this.tbImageScale.Size = new System.Drawing.Size(246, 21);
            this.tbImageScale.TabIndex = 8;
            this.tbImageScale.ValueChanged += new System.EventHandler(this.tbImageScale_ValueChanged);
            // 
            // kryptonLabel12
            // 
            this.kryptonLabel12.Location = new System.Drawing.Point(9, 43);
            this.kryptonLabel12.Name = "kryptonLabel12";
            this.kryptonLabel12.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLabel12.Size = new System.Drawing.Size(75, 20);
            this.kryptonLabel12.TabIndex = 7;
            this.kryptonLabel12.Values.Text = "Image scale";
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Controls.Add(this.btnDefeleFrame);
            this.kryptonPanel2.Controls.Add(this.btnAddFrameFromPDF);
            this.kryptonPanel2.Controls.Add(this.btnAddFrameFromImage);
            this.kryptonPanel2.Controls.Add(this.kryptonLabel2);
            this.kryptonPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonPanel2.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007BlueDarkMode;
            this.kryptonPanel2.Size = new System.Drawing.Size(369, 36);
            this.kryptonPanel2.TabIndex = 2;
            // 
            // btnDefeleFrame
            // 
            this.btnDefeleFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDefeleFrame.Location = new System.Drawing.Point(334, 2);
            this.btnDefeleFrame.Name = "btnDefeleFrame";
            this.btnDefeleFrame.Size = new System.Drawing.Size(32, 32);
            this.btnDefeleFrame.TabIndex = 3;
            this.btnDefeleFrame.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnDefeleFrame.Values.Image")));
            this.btnDefeleFrame.Values.Text = "";
            this.btnDefeleFrame.Click += new System.EventHandler(this.btnDefeleFrame_Click);
            // 
            // btnAddFrameFromPDF
            // 
            this.btnAddFrameFromPDF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddFrameFromPDF.Location = new System.Drawing.Point(296, 2);
            this.btnAddFrameFromPDF.Name = "btnAddFrameFromPDF";
            this.btnAddFrameFromPDF.Size = new System.Drawing.Size(32, 32);
            this.btnAddFrameFromPDF.TabIndex = 2;
            this.btnAddFrameFromPDF.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnAddFrameFromPDF.Values.Image")));
            this.btnAddFrameFromPDF.Values.Text = "";
            this.btnAddFrameFromPDF.Click += new System.EventHandler(this.btnAddFrameFromPDF_Click);
            // 
            // btnAddFrameFromImage
            // 
            this.btnAddFrameFromImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddFrameFromImage.Location = new System.Drawing.Point(258, 2);
            this.btnAddFrameFromImage.Name = "btnAddFrameFromImage";
            this.btnAddFrameFromImage.Size = new System.Drawing.Size(32, 32);
            this.btnAddFrameFromImage.TabIndex = 1;
            this.btnAddFrameFromImage.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnAddFrameFromImage.Values.Image")));
            this.btnAddFrameFromImage.Values.Text = "";
            this.btnAddFrameFromImage.Click += new System.EventHandler(this.btnAddImage_Click);
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.LabelStyle = Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonLabel2.Location = new System.Drawing.Point(9, 3);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLabel2.Size = new System.Drawing.Size(107, 26);
            this.kryptonLabel2.TabIndex = 0;
            this.kryptonLabel2.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonLabel2.Values.Image")));
            this.kryptonLabel2.Values.Text = "Video frame";
            // 
            // kryptonPanelSettings
            // 
            this.kryptonPanelSettings.Controls.Add(this.kryptonGroupBox1);
            this.kryptonPanelSettings.Controls.Add(this.kryptonGroupBox3);
            this.kryptonPanelSettings.Controls.Add(this.kryptonGroupBox2);
            this.kryptonPanelSettings.Controls.Add(this.pbVideo);
            this.kryptonPanelSettings.Controls.Add(this.btnBuild);
            this.kryptonPanelSettings.Controls.Add(this.btnPreview);
            this.kryptonPanelSettings.Controls.Add(this.kryptonPanel1);
            this.kryptonPanelSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanelSettings.Location = new System.Drawing.Point(3, 3);
            this.kryptonPanelSettings.Name = "kryptonPanelSettings";
            this.kryptonPanelSettings.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonPanelSettings.Size = new System.Drawing.Size(411, 320);
            this.kryptonPanelSettings.TabIndex = 3;
            // 
            // kryptonGroupBox1
            // 
            this.kryptonGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroupBox1.Location = new System.Drawing.Point(8, 174);
            this.kryptonGroupBox1.Name = "kryptonGroupBox1";
            this.kryptonGroupBox1.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            // 
            // kryptonGroupBox1.Panel
            // 
            this.kryptonGroupBox1.Panel.Controls.Add(this.btnRemove);
            this.kryptonGroupBox1.Panel.Controls.Add(this.btnRandomEffects);
            this.kryptonGroupBox1.Panel.Controls.Add(this.cbDefaultCrossFrameEffect);
            this.kryptonGroupBox1.Panel.Controls.Add(this.tbDefaultFrameDisplayTime);
            this.kryptonGroupBox1.Panel.Controls.Add(this.btnApplyEffect);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonLabel8);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonLabel7);
            this.kryptonGroupBox1.Size = new System.Drawing.Size(395, 80);
            this.kryptonGroupBox1.TabIndex = 26;
            this.kryptonGroupBox1.Values.Heading = "Frames customization";
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(313, 26);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnRemove.Size = new System.Drawing.Size(69, 21);
            this.btnRemove.TabIndex = 18;
            this.btnRemove.Values.Text = "Reset";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnRandomEffects
            // 
            this.btnRandomEffects.Location = new System.Drawing.Point(242, 26);
            this.btnRandomEffects.Name = "btnRandomEffects";
            this.btnRandomEffects.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnRandomEffects.Size = new System.Drawing.Size(62, 21);
            this.btnRandomEffects.TabIndex = 17;
            this.btnRandomEffects.Values.Text = "Random";
            this.btnRandomEffects.Click += new System.EventHandler(this.btnRandomEffects_Click);
            // 
            // cbDefaultCrossFrameEffect
            // 
            this.cbDefaultCrossFrameEffect.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cbDefaultCrossFrameEffect.DropDownWidth = 242;
            this.cbDefaultCrossFrameEffect.IntegralHeight = false;
            this.cbDefaultCrossFrameEffect.Location = new System.Drawing.Point(55, 26);
            this.cbDefaultCrossFrameEffect.Name = "cbDefaultCrossFrameEffect";
            this.cbDefaultCrossFrameEffect.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.cbDefaultCrossFrameEffect.Size = new System.Drawing.Size(86, 21);
            this.cbDefaultCrossFrameEffect.StateCommon.ComboBox.Content.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.cbDefaultCrossFrameEffect.TabIndex = 14;
            this.cbDefaultCrossFrameEffect.SelectedIndexChanged += new System.EventHandler(this.cbDefaultCrossFrameEffect_SelectedIndexChanged);
            // 
            // tbDefaultFrameDisplayTime
            // 
            this.tbDefaultFrameDisplayTime.Location = new System.Drawing.Point(196, 0);
            this.tbDefaultFrameDisplayTime.Name = "tbDefaultFrameDisplayTime";
            this.tbDefaultFrameDisplayTime.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.tbDefaultFrameDisplayTime.Size = new System.Drawing.Size(75, 23);
            this.tbDefaultFrameDisplayTime.TabIndex = 15;
            this.tbDefaultFrameDisplayTime.Text = "5000";
            this.tbDefaultFrameDisplayTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbDefaultFrameDisplayTime.TextChanged += new System.EventHandler(this.tbDefaultFrameDisplayTime_TextChanged);
            // 
            // btnApplyEffect
            // 
            this.btnApplyEffect.Location = new System.Drawing.Point(147, 26);
            this.btnApplyEffect.Name = "btnApplyEffect";
            this.btnApplyEffect.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnApplyEffect.Size = new System.Drawing.Size(86, 21);
            this.btnApplyEffect.TabIndex = 16;
            this.btnApplyEffect.Values.Text = "Apply to All";
            this.btnApplyEffect.Click += new System.EventHandler(this.btnApplyEffect_Click);
            // 
            // kryptonLabel8
            // 
            this.kryptonLabel8.Location = new System.Drawing.Point(4, 27);
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLabel8.Size = new System.Drawing.Size(46, 20);
            this.kryptonLabel8.TabIndex = 13;
            this.kryptonLabel8.Values.Text = "Effects";
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.Location = new System.Drawing.Point(4, 3);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLabel7.Size = new System.Drawing.Size(181, 20);
            this.kryptonLabel7.TabIndex = 12;
            this.kryptonLabel7.Values.Text = "Default frame display time (ms)";
            // 
            // kryptonGroupBox3
            // 
            this.kryptonGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroupBox3.Location = new System.Drawing.Point(8, 36);
            this.kryptonGroupBox3.Name = "kryptonGroupBox3";
            this.kryptonGroupBox3.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            // 
            // kryptonGroupBox3.Panel
            // 
            this.kryptonGroupBox3.Panel.Controls.Add(this.cbResolution);
            this.kryptonGroupBox3.Panel.Controls.Add(this.kryptonLabel20);
            this.kryptonGroupBox3.Panel.Controls.Add(this.cbAudioBitrate);
            this.kryptonGroupBox3.Panel.Controls.Add(this.kryptonLabel21);
            this.kryptonGroupBox3.Panel.Controls.Add(this.cbFramerate);
            this.kryptonGroupBox3.Panel.Controls.Add(this.kryptonLabel22);
            this.kryptonGroupBox3.Panel.Controls.Add(this.kryptonLabel23);
            this.kryptonGroupBox3.Panel.Controls.Add(this.cbCodec);
            this.kryptonGroupBox3.Size = new System.Drawing.Size(395, 68);
            this.kryptonGroupBox3.TabIndex = 25;
            this.kryptonGroupBox3.Values.Heading = "General";
            // 
            // cbResolution
            // 
            this.cbResolution.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cbResolution.DropDownWidth = 282;
            this.cbResolution.IntegralHeight = false;
            this.cbResolution.Items.AddRange(new object[] {
            "SD (Standard Definition): 640 x 480 (4:3) 480p",
            "HD (High Definition): 1280 x 720 (16:9) 720p",
            "Full HD: 1920 x 1080 (16:9) 1080p",
            "2K: 2048 x 1152 (1:1.77) N/A",
            "UHD: 3840 x 2160 (16:9) 4K",
            "DCI: 4K (4096 x 2160) (1:1.9) 4K"});
            this.cbResolution.Location = new System.Drawing.Point(85, 0);
            this.cbResolution.Name = "cbResolution";
            this.cbResolution.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.cbResolution.Size = new System.Drawing.Size(105, 21);
            this.cbResolution.StateCommon.ComboBox.Content.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.cbResolution.TabIndex = 2;
            this.cbResolution.SelectedIndexChanged += new System.EventHandler(this.cbResolution_SelectedIndexChanged);
            // 
            // kryptonLabel20
            // 
            this.kryptonLabel20.Location = new System.Drawing.Point(4, 1);
            this.kryptonLabel20.Name = "kryptonLabel20";
            this.kryptonLabel20.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLabel20.Size = new System.Drawing.Size(68, 20);
            this.kryptonLabel20.TabIndex = 0;
            this.kryptonLabel20.Values.Text = "Resolution";
            // 
            // cbAudioBitrate
            // 
            this.cbAudioBitrate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cbAudioBitrate.DropDownWidth = 242;
            this.cbAudioBitrate.IntegralHeight = false;
            this.cbAudioBitrate.Items.AddRange(new object[] {
            "32 kbit/s – generally acceptable only for speech",
            "96 kbit/s – generally used for speech or low-quality streaming",
            "128 kbit/s – mid-range bitrate quality",
            "160 kbit/s – mid-range bitrate quality",
            "192 kbit/s – medium quality bitrate",
            "256 kbit/s – a commonly used high-quality bitrate",
            "320 kbit/s – highest level supported by the MP3 standard"});
            this.cbAudioBitrate.Location = new System.Drawing.Point(85, 22);
            this.cbAudioBitrate.Name = "cbAudioBitrate";
            this.cbAudioBitrate.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.cbAudioBitrate.Size = new System.Drawing.Size(105, 21);
            this.cbAudioBitrate.StateCommon.ComboBox.Content.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.cbAudioBitrate.TabIndex = 8;
            this.cbAudioBitrate.SelectedValueChanged += new System.EventHandler(this.cbAudioBitrate_SelectedValueChanged);
            // 
            // kryptonLabel21
            // 
            this.kryptonLabel21.Location = new System.Drawing.Point(4, 22);
            this.kryptonLabel21.Name = "kryptonLabel21";
            this.kryptonLabel21.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLabel21.Size = new System.Drawing.Size(82, 20);
            this.kryptonLabel21.TabIndex = 7;
            this.kryptonLabel21.Values.Text = "Audio bitrate";
            // 
            // cbFramerate
            // 
            this.cbFramerate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cbFramerate.DropDownWidth = 242;
            this.cbFramerate.IntegralHeight = false;
            this.cbFramerate.Items.AddRange(new object[] {
            "5 frames per second",
            "10 frames per second",
            "15 frames per second",
            "25 frames per second",
            "30 frames per second",
            "60 frames per second"});
            this.cbFramerate.Location = new System.Drawing.Point(276, 0);
            this.cbFramerate.Name = "cbFramerate";
            this.cbFramerate.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.cbFramerate.Size = new System.Drawing.Size(112, 21);
            this.cbFramerate.StateCommon.ComboBox.Content.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.cbFramerate.TabIndex = 4;
            this.cbFramerate.SelectedIndexChanged += new System.EventHandler(this.cbFramerate_SelectedIndexChanged);
            // 
            // kryptonLabel22
            // 
            this.kryptonLabel22.Location = new System.Drawing.Point(199, 1);
            this.kryptonLabel22.Name = "kryptonLabel22";
            this.kryptonLabel22.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLabel22.Size = new System.Drawing.Size(69, 20);
            this.kryptonLabel22.TabIndex = 3;
            this.kryptonLabel22.Values.Text = "Frame rate";
            // 
            // kryptonLabel23
            // 
            this.kryptonLabel23.Location = new System.Drawing.Point(209, 23);
            this.kryptonLabel23.Name = "kryptonLabel23";
            this.kryptonLabel23.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLabel23.Size = new System.Drawing.Size(45, 20);
            this.kryptonLabel23.TabIndex = 5;
            this.kryptonLabel23.Values.Text = "Codec";
            // 
            // cbCodec
            // 
            this.cbCodec.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cbCodec.DropDownWidth = 242;
            this.cbCodec.IntegralHeight = false;
            this.cbCodec.Items.AddRange(new object[] {
            "MPEG-4 part 2",
            "Windows Media Video 7",
            "Windows Media Video 8",
            "MPEG-4 part 2 Microsoft variant version 2",
            "MPEG-4 part 2 Microsoft variant version 3",
            "H.263+ / H.263-1998 / H.263 version 2",
            "Flash Video (FLV) / Sorenson Spark / Sorenson H.263",
            "MPEG-2 part 2",
            "Raw (uncompressed) video",
            "FF video codec 1 lossless codec",
            "FFmpeg\'s HuffYUV lossless codec",
            "H.264/MPEG-4 Part 10",
            "H.265",
            "VP-8",
            "VP-9"});
            this.cbCodec.Location = new System.Drawing.Point(276, 22);
            this.cbCodec.Name = "cbCodec";
            this.cbCodec.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.cbCodec.Size = new System.Drawing.Size(112, 21);
            this.cbCodec.StateCommon.ComboBox.Content.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.cbCodec.TabIndex = 6;
            this.cbCodec.SelectedValueChanged += new System.EventHandler(this.cbCodec_SelectedValueChanged);
            // 
            // kryptonGroupBox2
            // 
            this.kryptonGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroupBox2.Location = new System.Drawing.Point(8, 103);
            this.kryptonGroupBox2.Name = "kryptonGroupBox2";
            this.kryptonGroupBox2.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            // 
            // kryptonGroupBox2.Panel
            // 
            this.kryptonGroupBox2.Panel.Controls.Add(this.cbWatermark);
            this.kryptonGroupBox2.Panel.Controls.Add(this.nudWatermarkOpacity);
            this.kryptonGroupBox2.Panel.Controls.Add(this.kryptonLabel19);
            this.kryptonGroupBox2.Panel.Controls.Add(this.kryptonLabel17);
            this.kryptonGroupBox2.Panel.Controls.Add(this.cbWatermarPosition);
            this.kryptonGroupBox2.Panel.Controls.Add(this.tbWatremarkFileName);
            this.kryptonGroupBox2.Panel.Controls.Add(this.kryptonLabel18);
            this.kryptonGroupBox2.Panel.Controls.Add(this.btnShooseWatermarkFile);
            this.kryptonGroupBox2.Size = new System.Drawing.Size(395, 70);
            this.kryptonGroupBox2.TabIndex = 25;
            this.kryptonGroupBox2.Values.Heading = "Watermark/Logo";
            // 
            // cbWatermark
            // 
            this.cbWatermark.Location = new System.Drawing.Point(3, 1);
            this.cbWatermark.Name = "cbWatermark";
            this.cbWatermark.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.cbWatermark.Size = new System.Drawing.Size(74, 20);
            this.cbWatermark.TabIndex = 17;
            this.cbWatermark.Values.Text = "Add logo";
            this.cbWatermark.CheckedChanged += new System.EventHandler(this.cbWatermark_CheckedChanged);
            // 
            // nudWatermarkOpacity
            // 
            this.nudWatermarkOpacity.AllowDecimals = true;
            this.nudWatermarkOpacity.DecimalPlaces = 2;
            this.nudWatermarkOpacity.Enabled = false;
            this.nudWatermarkOpacity.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.nudWatermarkOpacity.Location = new System.Drawing.Point(62, 21);
            this.nudWatermarkOpacity.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudWatermarkOpacity.Name = "nudWatermarkOpacity";
            this.nudWatermarkOpacity.Size = new System.Drawing.Size(48, 22);
            this.nudWatermarkOpacity.TabIndex = 24;
            this.nudWatermarkOpacity.Value = new decimal(new int[] {
            3,
            0,
            0,
            65536});
            this.nudWatermarkOpacity.ValueChanged += new System.EventHandler(this.nudWatermarkOpacity_ValueChanged);
            // 
            // kryptonLabel19
            // 
            this.kryptonLabel19.Location = new System.Drawing.Point(3, 23);
            this.kryptonLabel19.Name = "kryptonLabel19";
            this.kryptonLabel19.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLabel19.Size = new System.Drawing.Size(52, 20);
            this.kryptonLabel19.TabIndex = 23;
            this.kryptonLabel19.Values.Text = "Opacity";
            // 
            // kryptonLabel17
            // 
            this.kryptonLabel17.Location = new System.Drawing.Point(131, 3);
            this.kryptonLabel17.Name = "kryptonLabel17";
            this.kryptonLabel17.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLabel17.Size = new System.Drawing.Size(64, 20);
            this.kryptonLabel17.TabIndex = 18;
            this.kryptonLabel17.Values.Text = "Image file";
            // 
            // cbWatermarPosition
            // 
            this.cbWatermarPosition.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cbWatermarPosition.DropDownWidth = 112;
            this.cbWatermarPosition.Enabled = false;
            this.cbWatermarPosition.IntegralHeight = false;
            this.cbWatermarPosition.Items.AddRange(new object[] {
            "Left Top Corner",
            "Right Top Corner",
            "Right Bottom Corner",
            "Left Bottom Corner",
            "Center"});
            this.cbWatermarPosition.Location = new System.Drawing.Point(206, 24);
            this.cbWatermarPosition.Name = "cbWatermarPosition";
            this.cbWatermarPosition.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.cbWatermarPosition.Size = new System.Drawing.Size(178, 21);
            this.cbWatermarPosition.StateCommon.ComboBox.Content.TextH = Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.cbWatermarPosition.TabIndex = 22;
            this.cbWatermarPosition.SelectedIndexChanged += new System.EventHandler(this.cbWatermarPosition_SelectedIndexChanged);
            // 
            // tbWatremarkFileName
            // 
            this.tbWatremarkFileName.Enabled = false;
            this.tbWatremarkFileName.Location = new System.Drawing.Point(204, 0);
            this.tbWatremarkFileName.Name = "tbWatremarkFileName";
            this.tbWatremarkFileName.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.tbWatremarkFileName.Size = new System.Drawing.Size(152, 23);
            this.tbWatremarkFileName.TabIndex = 19;
            this.tbWatremarkFileName.TextChanged += new System.EventHandler(this.tbWatremarkFileName_TextChanged);
            // 
            // kryptonLabel18
            // 
            this.kryptonLabel18.Location = new System.Drawing.Point(138, 25);
            this.kryptonLabel18.Name = "kryptonLabel18";
            this.kryptonLabel18.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLabel18.Size = new System.Drawing.Size(54, 20);
            this.kryptonLabel18.TabIndex = 21;
            this.kryptonLabel18.Values.Text = "Position";
            // 
            // btnShooseWatermarkFile
            // 
            this.btnShooseWatermarkFile.Enabled = false;
            this.btnShooseWatermarkFile.Location = new System.Drawing.Point(364, 0);
            this.btnShooseWatermarkFile.Name = "btnShooseWatermarkFile";
            this.btnShooseWatermarkFile.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnShooseWatermarkFile.Size = new System.Drawing.Size(23, 23);
            this.btnShooseWatermarkFile.TabIndex = 20;
            this.btnShooseWatermarkFile.Values.Text = "..";
            this.btnShooseWatermarkFile.Click += new System.EventHandler(this.btnShooseWatermarkFile_Click);
            // 
            // pbVideo
            // 
            this.pbVideo.Location = new System.Drawing.Point(8, 260);
            this.pbVideo.Name = "pbVideo";
            this.pbVideo.Size = new System.Drawing.Size(380, 10);
            this.pbVideo.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbVideo.TabIndex = 11;
            this.pbVideo.Visible = false;
            // 
            // btnBuild
            // 
            this.btnBuild.Location = new System.Drawing.Point(227, 273);
            this.btnBuild.Name = "btnBuild";
            this.btnBuild.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007BlueDarkMode;
            this.btnBuild.Size = new System.Drawing.Size(161, 38);
            this.btnBuild.StateCommon.Back.Image = ((System.Drawing.Image)(resources.GetObject("btnBuild.StateCommon.Back.Image")));
            this.btnBuild.StateCommon.Back.ImageAlign = Krypton.Toolkit.PaletteRectangleAlign.Local;
            this.btnBuild.StateCommon.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.CenterLeft;
            this.btnBuild.StateCommon.Content.Padding = new System.Windows.Forms.Padding(30, -1, -1, -1);
            this.btnBuild.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnBuild.TabIndex = 10;
            this.btnBuild.Values.Text = "CREATE VIDEO";
            this.btnBuild.Click += new System.EventHandler(this.btnBuild_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(9, 273);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnPreview.Size = new System.Drawing.Size(150, 38);
            this.btnPreview.StateCommon.Back.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.StateCommon.Back.Image")));
            this.btnPreview.StateCommon.Back.ImageAlign = Krypton.Toolkit.PaletteRectangleAlign.Local;
            this.btnPreview.StateCommon.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.CenterLeft;
            this.btnPreview.StateCommon.Content.LongText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnPreview.StateCommon.Content.Padding = new System.Windows.Forms.Padding(30, -1, -1, -1);
            this.btnPreview.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnPreview.TabIndex = 9;
            this.btnPreview.Values.Text = "PREVIEW VIDEO\r\n(30 sec)";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.kryptonLabelHeader);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007BlueDarkMode;
            this.kryptonPanel1.Size = new System.Drawing.Size(411, 36);
            this.kryptonPanel1.TabIndex = 1;
            // 
            // kryptonLabelHeader
            // 
            this.kryptonLabelHeader.LabelStyle = Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonLabelHeader.Location = new System.Drawing.Point(9, 3);
            this.kryptonLabelHeader.Name = "kryptonLabelHeader";
            this.kryptonLabelHeader.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLabelHeader.Size = new System.Drawing.Size(83, 26);
            this.kryptonLabelHeader.TabIndex = 0;
            this.kryptonLabelHeader.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonLabelHeader.Values.Image")));
            this.kryptonLabelHeader.Values.Text = "Settings";
            // 
            // kryptonPanel4
            // 
            this.kryptonPanel4.Controls.Add(this.lblLoadingInfo);
            this.kryptonPanel4.Controls.Add(this.pbPDFLoadingProgress);
            this.kryptonPanel4.Controls.Add(this.btnZoomIn);
            this.kryptonPanel4.Controls.Add(this.btnZoomOut);
            this.kryptonPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonPanel4.Location = new System.Drawing.Point(0, 28);
            this.kryptonPanel4.Name = "kryptonPanel4";
            this.kryptonPanel4.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonPanel4.Size = new System.Drawing.Size(1184, 36);
            this.kryptonPanel4.TabIndex = 2;
            // 
            // lblLoadingInfo
            // 
            this.lblLoadingInfo.Location = new System.Drawing.Point(17, 10);
            this.lblLoadingInfo.Name = "lblLoadingInfo";
            this.lblLoadingInfo.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.lblLoadingInfo.Size = new System.Drawing.Size(199, 20);
            this.lblLoadingInfo.TabIndex = 8;
            this.lblLoadingInfo.Values.Text = "Loading PDF and prepare images...";
            this.lblLoadingInfo.Visible = false;
            // 
            // pbPDFLoadingProgress
            // 
            this.pbPDFLoadingProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPDFLoadingProgress.Location = new System.Drawing.Point(222, 7);
            this.pbPDFLoadingProgress.Name = "pbPDFLoadingProgress";
            this.pbPDFLoadingProgress.Size = new System.Drawing.Size(874, 23);
            this.pbPDFLoadingProgress.TabIndex = 7;
            this.pbPDFLoadingProgress.UseKrypton = true;
            this.pbPDFLoadingProgress.Visible = false;
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZoomIn.Location = new System.Drawing.Point(1146, 0);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(35, 35);
            this.btnZoomIn.TabIndex = 6;
            this.btnZoomIn.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomIn.Values.Image")));
            this.btnZoomIn.Values.Text = "";
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZoomOut.Location = new System.Drawing.Point(1105, 0);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(35, 35);
            this.btnZoomOut.TabIndex = 5;
            this.btnZoomOut.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomOut.Values.Image")));
            this.btnZoomOut.Values.Text = "";
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // sbTimeOffset
            // 
            this.sbTimeOffset.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(140)))), ((int)(((byte)(201)))));
            this.sbTimeOffset.DisabledBorderColor = System.Drawing.Color.Gray;
            this.sbTimeOffset.Dock = System.Windows.Forms.DockStyle.Top;
            this.sbTimeOffset.Location = new System.Drawing.Point(0, 366);
            this.sbTimeOffset.Name = "sbTimeOffset";
            this.sbTimeOffset.Opacity = 1D;
            this.sbTimeOffset.Orientation = Krypton.Toolkit.ScrollBarOrientation.Horizontal;
            this.sbTimeOffset.Size = new System.Drawing.Size(1184, 19);
            this.sbTimeOffset.TabIndex = 3;
            this.sbTimeOffset.Text = "kryptonScrollBar1";
            this.sbTimeOffset.Scroll += new System.Windows.Forms.ScrollEventHandler(this.sbTimeOffset_Scroll);
            // 
            // kryptonSplitContainer
            // 
            this.kryptonSplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.kryptonSplitContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonSplitContainer.Location = new System.Drawing.Point(0, 64);
            this.kryptonSplitContainer.Name = "kryptonSplitContainer";
            this.kryptonSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.kryptonSplitContainer.PaletteMode = Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonSplitContainer.Size = new System.Drawing.Size(1184, 302);
            this.kryptonSplitContainer.SplitterDistance = 151;
            this.kryptonSplitContainer.TabIndex = 4;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Red;
            this.button1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button1.Location = new System.Drawing.Point(1085, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(92, 23);
            this.button1.TabIndex = 5;
            this.button1.Text = "PRO VERSION";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Black;
            this.button2.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button2.Location = new System.Drawing.Point(982, 0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(97, 23);
            this.button2.TabIndex = 6;
            this.button2.Text = "USER GUIDE";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem1.Image")));
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(106, 24);
            this.toolStripMenuItem1.Text = "PPT to Video";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem3.Image")));
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(113, 24);
            this.toolStripMenuItem3.Text = "Excel to Video";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // VideoEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1184, 711);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.panelSettings);
            this.Controls.Add(this.sbTimeOffset);
            this.Controls.Add(this.kryptonSplitContainer);
            this.Controls.Add(this.kryptonPanel4);
            this.Controls.Add(this.menuStrip1);
            this.FormTitleAlign = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "VideoEditorForm";
            this.PaletteMode = Krypton.Toolkit.PaletteMode.SparkleOrange;
            this.ShowIcon = false;
            this.Text = "PDF TO VIDEO CONVERTER";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VideoEditorForm_FormClosing);
            this.Shown += new System.EventHandler(this.VideoEditorForm_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.VideoEditorForm_Paint);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panelSettings.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelAudio)).EndInit();
            this.kryptonPanelAudio.ResumeLayout(false);
            this.kryptonPanelAudio.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel3)).EndInit();
            this.kryptonPanel3.ResumeLayout(false);
            this.kryptonPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelVideo)).EndInit();
            this.kryptonPanelVideo.ResumeLayout(false);
            this.kryptonPanelVideo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            this.kryptonPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelSettings)).EndInit();
            this.kryptonPanelSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1.Panel)).EndInit();
            this.kryptonGroupBox1.Panel.ResumeLayout(false);
            this.kryptonGroupBox1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).EndInit();
            this.kryptonGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbDefaultCrossFrameEffect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox3.Panel)).EndInit();
            this.kryptonGroupBox3.Panel.ResumeLayout(false);
            this.kryptonGroupBox3.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox3)).EndInit();
            this.kryptonGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbResolution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAudioBitrate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFramerate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCodec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox2.Panel)).EndInit();
            this.kryptonGroupBox2.Panel.ResumeLayout(false);
            this.kryptonGroupBox2.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox2)).EndInit();
            this.kryptonGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbWatermarPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel4)).EndInit();
            this.kryptonPanel4.ResumeLayout(false);
            this.kryptonPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer.Panel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer.Panel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer)).EndInit();
            this.kryptonSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Holds the designer components that are disposed along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem saveProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createNewFromPDFToolStripMenuItem;
        private System.Windows.Forms.Panel panelSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private Krypton.Toolkit.KryptonPanel kryptonPanelSettings;
        private Krypton.Toolkit.KryptonPanel kryptonPanelAudio;
        private Krypton.Toolkit.KryptonPanel kryptonPanelVideo;
        private Krypton.Toolkit.KryptonPanel kryptonPanel3;
        private Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private Krypton.Toolkit.KryptonPanel kryptonPanel2;
        private Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private Krypton.Toolkit.KryptonLabel kryptonLabelHeader;
        private Krypton.Toolkit.KryptonButton btnDeleteAudioFrame;
        private Krypton.Toolkit.KryptonButton btnDefeleFrame;
        private Krypton.Toolkit.KryptonButton btnAddFrameFromPDF;
        private Krypton.Toolkit.KryptonButton btnAddFrameFromImage;
        private Krypton.Toolkit.KryptonButton btnAddAudioFrame;
        private Krypton.Toolkit.KryptonButton btnBuild;
        private Krypton.Toolkit.KryptonButton btnPreview;
        /// <summary>
        /// The render progress bar. It is shown only while Preview or Build runs.
        /// </summary>
        private System.Windows.Forms.ProgressBar pbVideo;
        private Krypton.Toolkit.KryptonTextBox tbDefaultFrameDisplayTime;
        /// <summary>
        /// The source of the effect names that Apply to All and Random use.
        /// </summary>
        private Krypton.Toolkit.KryptonComboBox cbDefaultCrossFrameEffect;
        private Krypton.Toolkit.KryptonLabel kryptonLabel8;
        private Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private Krypton.Toolkit.KryptonLabel kryptonLabel14;
        private Krypton.Toolkit.KryptonLabel kryptonLabel13;
        private Krypton.Toolkit.KryptonTextBox tbTotalDurationOfAudio;
        private Krypton.Toolkit.KryptonTextBox tbStopPlayAt;
        private Krypton.Toolkit.KryptonTextBox tbStartPlayFrom;
        private Krypton.Toolkit.KryptonLabel kryptonLabel11;
        private Krypton.Toolkit.KryptonLabel kryptonLabel10;
        private Krypton.Toolkit.KryptonLabel kryptonLabel9;
        private Krypton.Toolkit.KryptonButton btnRotateRight;
        private Krypton.Toolkit.KryptonButton btnRotateLeft;
        /// <summary>
        /// This track bar has a Minimum of -10. Its value is the Scale exponent that BuildFrame
        /// applies as 2^Scale.
        /// </summary>
        private Krypton.Toolkit.KryptonTrackBar tbImageScale;
        private Krypton.Toolkit.KryptonLabel kryptonLabel12;
        private Krypton.Toolkit.KryptonPanel kryptonPanel4;
        private Krypton.Toolkit.KryptonButton btnZoomIn;
        private Krypton.Toolkit.KryptonButton btnZoomOut;
        /// <summary>
        /// Its value is the time offset both timelines share, in the seconds range set by Shown.
        /// </summary>
        private Krypton.Toolkit.KryptonScrollBar sbTimeOffset;
        /// <summary>
        /// Panel1 hosts the frames timeline and Panel2 the audio timeline.
        /// </summary>
        private Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer;
        private Krypton.Toolkit.KryptonButton btnRemoveEffect;
        private Krypton.Toolkit.KryptonButton btnAddEffect;
        private Krypton.Toolkit.KryptonListBox lbEffects;
        private Krypton.Toolkit.KryptonLabel kryptonLabel16;
        private Krypton.Toolkit.KryptonTextBox tbFrameDuration;
        private Krypton.Toolkit.KryptonLabel kryptonLabel15;
        private Krypton.Toolkit.KryptonLabel lblLoadingInfo;
        /// <summary>
        /// Shows page-render progress only while Shown is rendering.
        /// </summary>
        private Krypton.Toolkit.KryptonProgressBar pbPDFLoadingProgress;
        private Krypton.Toolkit.KryptonButton btnApplyEffect;
        /// <summary>
        /// Hidden until the add-effect button toggles it. A double-click adds the chosen effect.
        /// </summary>
        private Krypton.Toolkit.KryptonListBox lbAllEffects;
        private Krypton.Toolkit.KryptonNumericUpDown nudWatermarkOpacity;
        private Krypton.Toolkit.KryptonLabel kryptonLabel19;
        private Krypton.Toolkit.KryptonComboBox cbWatermarPosition;
        private Krypton.Toolkit.KryptonLabel kryptonLabel18;
        private Krypton.Toolkit.KryptonButton btnShooseWatermarkFile;
        private Krypton.Toolkit.KryptonTextBox tbWatremarkFileName;
        private Krypton.Toolkit.KryptonLabel kryptonLabel17;
        private Krypton.Toolkit.KryptonCheckBox cbWatermark;
        private Krypton.Toolkit.KryptonGroupBox kryptonGroupBox3;
        private Krypton.Toolkit.KryptonComboBox cbResolution;
        private Krypton.Toolkit.KryptonLabel kryptonLabel20;
        private Krypton.Toolkit.KryptonComboBox cbAudioBitrate;
        private Krypton.Toolkit.KryptonLabel kryptonLabel21;
        private Krypton.Toolkit.KryptonComboBox cbFramerate;
        private Krypton.Toolkit.KryptonLabel kryptonLabel22;
        private Krypton.Toolkit.KryptonLabel kryptonLabel23;
        private Krypton.Toolkit.KryptonComboBox cbCodec;
        private Krypton.Toolkit.KryptonGroupBox kryptonGroupBox2;
        private Krypton.Toolkit.KryptonGroupBox kryptonGroupBox1;
        private Krypton.Toolkit.KryptonButton btnRemove;
        private Krypton.Toolkit.KryptonButton btnRandomEffects;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        /// <summary>
        /// The registration button, hidden once a full registration is found.
        /// </summary>
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        #endregion
    }
}
