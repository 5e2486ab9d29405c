using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PDF_editor.VideoProject;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Xunit;

namespace PDF_editor.Tests
{
    public class VideoEditorTests
    {
        static VideoEditorForm Open()
        {
            Env.Init();
            VideoEditorForm Form = new VideoEditorForm(Env.SourcePdf);
            Form.VideoEditorForm_Shown(Form, EventArgs.Empty);
            return Form;
        }

        static Scenario ScenarioOf(VideoEditorForm Form)
        {
            return Ui.Get<Scenario>(Form, "Scenario");
        }

        static void ClickBlock(Timeline Line, int X)
        {
            Ui.Call(Line, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, X, 40, 0));
        }

        /// <summary>
        /// A PDF of Count A4 pages, page i with a black bar i * 100 points from the top; the page
        /// Turned has /Rotate 90.
        /// </summary>
        static string MakePdf(int Count, int Turned = -1)
        {
            string FileName = Path.Combine(Ui.TempFolder(), "pages.pdf");
            PdfDocument Doc = new PdfDocument();
            for (int i = 0; i < Count; i++)
            {
                PdfPage Page = Doc.AddPage();
                using (XGraphics G = XGraphics.FromPdfPage(Page))
                    G.DrawRectangle(XBrushes.Black, 0, i * 100, 600, 50);
                if (i == Turned)
                    Page.Rotate = 90;
            }
            Doc.Save(FileName);
            return FileName;
        }

        static string Run(string Tool, string Arguments)
        {
            ProcessStartInfo Info = new ProcessStartInfo(Tool, Arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process P = Process.Start(Info))
            {
                P.StandardError.ReadToEndAsync();
                string Out = P.StandardOutput.ReadToEnd();
                P.WaitForExit();
                return Out.Trim();
            }
        }

        /// <summary>
        /// The picture of a video at the given second.
        /// </summary>
        static Bitmap Still(string Video, double Second)
        {
            string Png = Path.Combine(Ui.TempFolder(), "still.png");
            Run("ffmpeg", string.Format(System.Globalization.CultureInfo.InvariantCulture, "-ss {0} -i \"{1}\" -frames:v 1 -y \"{2}\"", Second, Video, Png));
            return new Bitmap(Png);
        }

        static string MakeMp3(int Seconds)
        {
            string FileName = Path.Combine(Ui.TempFolder(), "tone.mp3");
            Run("ffmpeg", string.Format("-f lavfi -i sine=frequency=440:duration={0} -ac 2 -ar 44100 -y \"{1}\"", Seconds, FileName));
            return FileName;
        }

        /// <summary>
        /// A 64x32 JPG, which opens as a 24-bit bitmap.
        /// </summary>
        static string MakeJpg()
        {
            string FileName = Path.Combine(Ui.TempFolder(), "frame.jpg");
            new Bitmap(64, 32).Save(FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
            return FileName;
        }

        /// <summary>
        /// Frames, size and audio streams of a video, as ffprobe counts them.
        /// </summary>
        static string Probe(string FileName)
        {
            return Run("ffprobe", "-v error -count_frames -show_entries stream=codec_type,width,height,nb_read_frames -of csv=p=0 \"" + FileName + "\"").Replace("\n", ";");
        }

        [Fact]
        public void StartMakesAFrameOfEachPageInTheFreeVersion()
        {
            VideoEditorForm Form = Open();
            Scenario S = ScenarioOf(Form);

            Assert.Equal("PDF TO VIDEO [FREE VERSION]", Form.Text);
            Assert.Equal(3, S.Frames.Count);
            // A 612x792 page fits the height of 1280x720.
            Assert.Equal(new Size(556, 720), S.Frames[0].Image.Size);
            // The header bar of page 1 is blue, that of page 2 red.
            Color P1 = S.Frames[0].Image.GetPixel(100, 100), P2 = S.Frames[1].Image.GetPixel(100, 100);
            Assert.True(P1.B > 150 && P1.R < 100, P1.ToString());
            Assert.True(P2.R > 150 && P2.B < 100, P2.ToString());

            // Started with the editor's document, it takes each page once, from its thumbnails.
            ExtendedPdfDocument Doc = new ExtendedPdfDocument(Env.SourcePdf);
            VideoEditorForm FromDoc = new VideoEditorForm(Env.SourcePdf, ref Doc);
            FromDoc.VideoEditorForm_Shown(FromDoc, EventArgs.Empty);
            Assert.Equal(3, ScenarioOf(FromDoc).Frames.Count);
            Assert.Equal(15000, ScenarioOf(FromDoc).TotalDuration);
        }

        [Fact]
        public void ImportPdfStartsANewScenarioFromItsPages()
        {
            VideoEditorForm Form = Open();
            Ui.Click(Form, "createNewFromPDFToolStripMenuItem_Click", MakePdf(2, 1));

            Scenario S = ScenarioOf(Form);
            Assert.Equal(2, S.Frames.Count);
            // The turned page is as wide as the video, not squashed into the shape of an upright one.
            Assert.Equal(new Size(1280, 905), S.Frames[1].Image.Size);
            Assert.Same(S, Ui.Get<Scenario>(Ui.Get<FramesTimeline>(Form, "FramesTimeLine"), "Scenario"));
        }

        [Fact]
        public void SettingsAreSavedAndReadAtTheNextStart()
        {
            VideoEditorForm Form = Open();
            try
            {
                Ui.Answer(() => Ui.Get<ComboBox>(Form, "cbResolution").SelectedIndex = 0, "OK");
                Ui.Get<ComboBox>(Form, "cbFramerate").SelectedIndex = 4;
                Ui.Get<ComboBox>(Form, "cbAudioBitrate").SelectedIndex = 6;
                Ui.Get<ComboBox>(Form, "cbCodec").SelectedIndex = 0;
                Ui.Get<TextBox>(Form, "tbDefaultFrameDisplayTime").Text = "3000";
                Ui.Get<ComboBox>(Form, "cbDefaultCrossFrameEffect").SelectedIndex = 6;

                VideoEditorForm Next = Open();
                Scenario S = ScenarioOf(Next);
                Assert.Equal(new Size(640, 480), S.GetResolution());
                Assert.Equal(30, S.GetFPS());
                Assert.Equal(6, S.AudioBitrate);
                Assert.Equal(Accord.Video.FFMPEG.VideoCodec.MPEG4, S.GetVideoCodec());
                Assert.Equal("Zoom In", S.DefaultCrossFrameEffect);
                Assert.Equal("3000", Ui.Get<TextBox>(Next, "tbDefaultFrameDisplayTime").Text);
                Assert.All(S.Frames, F => Assert.Equal(3000, F.Duration));
                Assert.Equal(480, S.Frames[0].Image.Height);
            }
            finally
            {
                File.Delete(Program.SettingsFileName);
            }
        }

        [Fact]
        public void TimelinesSelectZoomAndScrollTogether()
        {
            VideoEditorForm Form = Open();
            Scenario S = ScenarioOf(Form);
            S.Frames[1].Duration = 2000;
            S.Frames[1].Effects.Add("Iris In");
            FramesTimeline Frames = Ui.Get<FramesTimeline>(Form, "FramesTimeLine");
            AudioTimeline Audio = Ui.Get<AudioTimeline>(Form, "AudioTimeLine");

            // 30 pixels a second: frame 1 takes 0-150, frame 2 150-210.
            ClickBlock(Frames, 200);
            Assert.Equal(1, Frames.SelectedFrame);
            Assert.Equal("2000", Ui.Get<TextBox>(Form, "tbFrameDuration").Text);
            Assert.Equal(new[] { "Iris In" }, Ui.Get<ListBox>(Form, "lbEffects").Items.Cast<string>());

            Ui.Click(Form, "btnZoomIn_Click");
            Assert.Equal(2, Frames.Scale);
            Assert.Equal(2, Audio.Scale);
            // At twice the scale, x 200 lies in frame 1.
            ClickBlock(Frames, 200);
            Assert.Equal(0, Frames.SelectedFrame);
            Ui.Click(Form, "btnZoomOut_Click");
            Ui.Click(Form, "btnZoomOut_Click");
            Assert.Equal(0.5, Audio.Scale);

            Ui.Get<ScrollBar>(Form, "sbTimeOffset").Value = 4;
            Ui.Call(Form, "sbTimeOffset_Scroll", null, new ScrollEventArgs(ScrollEventType.ThumbPosition, 4));
            Assert.Equal(4, Frames.TimeOffset);
            Assert.Equal(4, Audio.TimeOffset);
        }

        [Fact]
        public void FrameEditsChangeAddAndDeleteFrames()
        {
            VideoEditorForm Form = Open();
            Scenario S = ScenarioOf(Form);
            FramesTimeline Frames = Ui.Get<FramesTimeline>(Form, "FramesTimeLine");

            Ui.Get<TrackBar>(Form, "tbImageScale").Value = -2;
            Ui.Get<TextBox>(Form, "tbFrameDuration").Text = "1500";
            Assert.Equal(-2, S.Frames[0].Scale);
            Assert.Equal(1500, S.Frames[0].Duration);
            Ui.Click(Form, "btnRotateLeft_Click");
            Assert.Equal(new Size(720, 556), S.Frames[0].Image.Size);
            Ui.Click(Form, "btnRotateRight_Click");
            Assert.Equal(new Size(556, 720), S.Frames[0].Image.Size);

            Ui.Click(Form, "btnAddImage_Click", MakeJpg());
            Assert.True(S.Frames[1].PageNbr < 0);
            // A JPG frame is drawn in the timeline, then turned.
            ClickBlock(Frames, 100);
            Frames.DrawToBitmap(new Bitmap(Frames.Width, Frames.Height), Frames.ClientRectangle);
            Ui.Click(Form, "btnRotateRight_Click");
            Assert.Equal(new Size(32, 64), S.Frames[1].Image.Size);

            // Pages 1 and 3 of another PDF go after the selected frame, in their order.
            ClickBlock(Frames, 20);
            string Pdf = MakePdf(3, 2);
            Ui.Click(Form, "btnAddFrameFromPDF_Click", (Action<Form>)(Import =>
            {
                Ui.Click(Import, "btnOpen_Click", Pdf);
                ListView Pages = Ui.Get<ListView>(Import, "lvPages");
                Pages.Items[0].Selected = true;
                Pages.Items[2].Selected = true;
                Ui.Click(Import, "btnInsert_Click");
            }));
            Assert.Equal(6, S.Frames.Count);
            // The bar of page 1 is at the top; page 3 is turned, so its bar, 200 points lower,
            // stands upright 200 points left of its right edge.
            Assert.True(S.Frames[1].Image.GetPixel(20, 20).R < 50 && S.Frames[2].Image.GetPixel(20, 20).R > 200);
            Assert.Equal(new Size(1684, 1190), S.Frames[2].Image.Size);
            Assert.True(S.Frames[2].Image.GetPixel(1684 - 2 * 200 - 40, 20).R < 50);

            // Closed with its window's close button, the page picker adds nothing.
            Ui.Click(Form, "btnAddFrameFromPDF_Click", (Action<Form>)(Import => Import.Close()));
            Assert.Equal(6, S.Frames.Count);

            Assert.Single(Ui.Click(Form, "btnDefeleFrame_Click", "Yes"));
            Assert.Equal(5, S.Frames.Count);
            Ui.Click(Form, "btnDefeleFrame_Click", "No");
            Assert.Equal(5, S.Frames.Count);
        }

        [Fact]
        public void EffectsAreAppliedDrawnAddedAndRemoved()
        {
            VideoEditorForm Form = Open();
            Scenario S = ScenarioOf(Form);
            ComboBox Default = Ui.Get<ComboBox>(Form, "cbDefaultCrossFrameEffect");
            ListBox All = Ui.Get<ListBox>(Form, "lbAllEffects"), Chosen = Ui.Get<ListBox>(Form, "lbEffects");

            Default.Text = "Wave Out";
            Ui.Click(Form, "btnApplyEffect_Click");
            Assert.All(S.Frames, F => Assert.Equal(new[] { "Wave Out" }, F.Effects));

            // Random gives each frame an in effect and its out effect.
            Ui.Click(Form, "btnRandomEffects_Click");
            Assert.All(S.Frames, F => Assert.Equal(F.Effects[0].Replace(" In", " Out"), F.Effects[1]));

            Ui.Click(Form, "btnRemove_Click");
            Assert.All(S.Frames, F => Assert.Empty(F.Effects));
            Assert.Empty(Chosen.Items);

            All.SelectedItem = "Iris Out";
            Ui.Call(Form, "lbAllEffects_MouseDoubleClick", null, null);
            All.SelectedItem = "Zoom In";
            Ui.Call(Form, "lbAllEffects_MouseDoubleClick", null, null);
            Assert.Equal(new[] { "Iris Out", "Zoom In" }, S.Frames[0].Effects);
            Assert.Equal(2, Chosen.Items.Count);

            Chosen.SelectedIndex = 0;
            Ui.Click(Form, "btnRemoveEffect_Click");
            Assert.Equal(new[] { "Zoom In" }, S.Frames[0].Effects);
            Assert.Equal(new[] { "Zoom In" }, Chosen.Items.Cast<string>());
        }

        [Fact]
        public void AudioFramesAreAddedShownAndDeleted()
        {
            VideoEditorForm Form = Open();
            Scenario S = ScenarioOf(Form);
            string Mp3 = MakeMp3(3);

            Ui.Click(Form, "btnAddAudioFrame_Click", Mp3);
            AudioFrame A = S.AudioFrames.Single();
            Assert.Equal(3, A.Duration);
            Assert.Equal(3, A.EndAt);
            Assert.Equal("0:03", Ui.Get<TextBox>(Form, "tbTotalDurationOfAudio").Text);
            // Its waveform: a full-scale sine of 44100 stereo samples a second.
            Assert.InRange(A.Data.Length, 2 * 44100 * 3, 2 * 44100 * 3.1);
            Assert.InRange(A.Data.Max(), 0.05f, 1f);

            AudioTimeline Audio = Ui.Get<AudioTimeline>(Form, "AudioTimeLine");
            Ui.Get<TextBox>(Form, "tbTotalDurationOfAudio").Text = "";
            ClickBlock(Audio, 30);
            Assert.Equal(0, Audio.SelectedFrame);
            Assert.Equal("0:03", Ui.Get<TextBox>(Form, "tbTotalDurationOfAudio").Text);

            Ui.Click(Form, "btnDeleteAudioFrame_Click", "Yes");
            Assert.Empty(S.AudioFrames);
        }

        [Fact]
        public void LogoAndProVersionAskForRegistrationWhichTheLicenceCheckRefuses()
        {
            VideoEditorForm Form = Open();
            Ui.Get<CheckBox>(Form, "cbWatermark").Checked = true;
            RegistrationForm Reg = Application.OpenForms.OfType<RegistrationForm>().Last();
            Reg.Close();
            Assert.False(ScenarioOf(Form).Watermark);

            Ui.Click(Form, "button1_Click");
            Reg = Application.OpenForms.OfType<RegistrationForm>().Last();
            Ui.Get<TextBox>(Reg, "tbEmail").Text = "user@example.org";
            Ui.Get<TextBox>(Reg, "tbCode").Text = "1234-5678";
            Assert.Equal(new[] { "The registration data are not valid!" }, Ui.Click(Reg, "btnRegister_Click", "OK"));
            Reg.Close();
            Assert.False(File.Exists(Program.RegDataFileName));
            Assert.Equal("PDF TO VIDEO [FREE VERSION]", Open().Text);
        }

        [Fact]
        public void BuildWritesEveryFrameWithTheAudio()
        {
            VideoEditorForm Form = Open();
            Scenario S = ScenarioOf(Form);
            S.Frames.ForEach(F => F.Duration = 2000);
            // Each frame has its own image scale: the second page at a quarter of its size.
            S.Frames[1].Scale = -2;
            // The first is turned right: its page is rendered again and turned with it.
            Ui.Click(Form, "btnRotateRight_Click");
            string Mp3 = MakeMp3(6);
            Ui.Click(Form, "btnAddAudioFrame_Click", Mp3);
            // The video goes beside its sound, under the same name.
            string Video = Path.ChangeExtension(Mp3, ".mp4");

            Assert.Equal(new[] { "Video Completed!" }, Ui.Click(Form, "btnBuild_Click", Video, "OK"));
            // 3 pages of 2 s at 25 frames a second, and the sound, which is kept.
            Assert.StartsWith("video,1280,720,150;audio,", Probe(Video));
            Assert.True(File.Exists(Mp3));
            using (Bitmap B = Still(Video, 1))
            {
                // The turned page, 792x612, fits the height: 932x720 between black bars, the blue
                // header bar of page 1 upright on its right.
                Color C = B.GetPixel(950, 360);
                Assert.True(C.B > 150 && C.R < 100, C.ToString());
                Assert.True(B.GetPixel(100, 360).GetBrightness() < 0.1);
            }
            using (Bitmap B = Still(Video, 3))
            {
                // The quarter-size page spans 570-709 by 270-450 in the middle; above it is black.
                Assert.True(B.GetPixel(640, 200).GetBrightness() < 0.1);
                Assert.True(B.GetPixel(640, 400).GetBrightness() > 0.9);
            }

            // Built again without the sound to the same file; the dialog's question whether to
            // replace it is answered Yes.
            S.AudioFrames.Clear();
            Assert.Equal(new[] { "Video Completed!" }, Ui.Click(Form, "btnBuild_Click", Video, "Yes", "OK").Skip(1));
            Assert.Equal("video,1280,720,150", Probe(Video));
            // A name with its extension in capitals is written too.
            string Upper = Path.Combine(Ui.TempFolder(), "VIDEO.MP4");
            Ui.Click(Form, "btnBuild_Click", Upper, "OK");
            Assert.Equal("video,1280,720,150", Probe(Upper));
            // ffmpeg's output is read while it runs, so a run that writes more than a pipe holds ends.
            Assert.True(System.Threading.Tasks.Task.Run(() => FFMPEG.Run("-v error -f lavfi -i sine=duration=5 -f wav -")).Wait(60000));
        }

        [Fact]
        public void PreviewWritesAtMostSixFrames()
        {
            VideoEditorForm Form = Open();
            Ui.Click(Form, "createNewFromPDFToolStripMenuItem_Click", MakePdf(3, 1));
            Scenario S = ScenarioOf(Form);
            for (int i = 0; i < 5; i++)
                S.Frames.Add(new Frame() { Image = new Bitmap(40, 30) });
            S.Frames.ForEach(F => F.Duration = 400);
            Ui.Click(Form, "btnRotateRight_Click");
            string Folder = Path.Combine(Env.AppData, "PDFEDITOR");
            DateTime Start = DateTime.Now;

            // Mono hands no document to a launcher (see the README), so opening the preview in the
            // player throws here; the preview is written before.
            try { Ui.Click(Form, "btnPreview_Click"); }
            catch (System.ComponentModel.Win32Exception) { }

            string Video = Directory.GetFiles(Folder, "*.mp4").Single(f => File.GetLastWriteTime(f) >= Start.AddSeconds(-1));
            // 6 of the 8 frames, of 10 video frames each. The first, turned right, and the second,
            // turned in the PDF, fit the video's height.
            Assert.Equal("video,1280,720,60", Probe(Video));
            using (Bitmap B = Still(Video, 0.2))
                Assert.True(B.GetPixel(200, 360).GetBrightness() > 0.9);
            using (Bitmap B = Still(Video, 0.6))
                Assert.True(B.GetPixel(200, 360).GetBrightness() > 0.9);
        }

        [Fact]
        public void SavedProjectOpensWithItsPdfFramesEffectsAndAudio()
        {
            VideoEditorForm Form = Open();
            // The project is made from another PDF, whose second page is turned.
            Ui.Click(Form, "createNewFromPDFToolStripMenuItem_Click", MakePdf(3, 1));
            Scenario S = ScenarioOf(Form);
            S.Frames[1].Duration = 1234;
            S.Frames[2].Effects.Add("Zoom Out");
            Ui.Click(Form, "btnRotateLeft_Click");
            Ui.Click(Form, "btnAddAudioFrame_Click", MakeMp3(2));
            // A frame kept as the JPG's own bitmap, as projects saved before were.
            S.Frames.Add(new Frame() { Image = new Bitmap(MakeJpg()), Duration = 400 });
            string Project = Path.Combine(Ui.TempFolder(), "project.vps");

            Ui.Click(Form, "saveProjectToolStripMenuItem_Click", Project);
            // The frames keep their images for the work that follows.
            Assert.Equal(new Size(720, 509), S.Frames[0].Image.Size);

            // A program started on source.pdf opens it.
            VideoEditorForm Other = Open();
            Ui.Click(Other, "openProjectToolStripMenuItem_Click", Project);
            Scenario L = ScenarioOf(Other);
            Assert.Equal(new[] { 5000, 1234, 5000, 400 }, L.Frames.Select(F => F.Duration));
            Assert.Equal(new[] { "Zoom Out" }, L.Frames[2].Effects);
            Assert.Equal(new Size(720, 509), L.Frames[0].Image.Size);
            Assert.Equal(S.AudioFrames[0].AudioFileName, L.AudioFrames.Single().AudioFileName);
            Assert.Equal(2, L.AudioFrames[0].Duration);
            Assert.Same(L, Ui.Get<Scenario>(Ui.Get<AudioTimeline>(Other, "AudioTimeLine"), "Scenario"));
            // The JPG frame, drawn in the timeline, turns.
            FramesTimeline Frames = Ui.Get<FramesTimeline>(Other, "FramesTimeLine");
            ClickBlock(Frames, 343);
            Frames.DrawToBitmap(new Bitmap(Frames.Width, Frames.Height), Frames.ClientRectangle);
            Ui.Click(Other, "btnRotateLeft_Click");
            Assert.Equal(new Size(32, 64), L.Frames[3].Image.Size);

            // Its video shows the pages of its own PDF, each 1018x720 from x 131: page 1 turned
            // left, its bar on its left edge, then the turned page 2, its bar 150 points from its
            // right edge.
            L.Frames.ForEach(F => F.Duration = 400);
            string Video = Path.Combine(Ui.TempFolder(), "project.mp4");
            Ui.Click(Other, "btnBuild_Click", Video, "OK");
            using (Bitmap B = Still(Video, 0.2))
                Assert.True(B.GetPixel(160, 360).GetBrightness() < 0.1 && B.GetPixel(250, 360).GetBrightness() > 0.9);
            using (Bitmap B = Still(Video, 0.6))
                Assert.True(B.GetPixel(200, 360).GetBrightness() > 0.9 && B.GetPixel(1000, 360).GetBrightness() < 0.1);
        }

        [Fact]
        public void PdfEditorMenuHidesTheVideoEditorAndOpensTheEditorThroughMainForm()
        {
            VideoEditorForm Form = Open();
            Form.Show();
            Ui.Click(Form, "toolStripMenuItem2_Click");
            MainForm Main = Application.OpenForms.OfType<MainForm>().Last();
            Assert.False(Form.Visible);
            Assert.True(Main.Visible);

            Ui.Click(Main, "btnNewPDF_Click");
            EditorForm Editor = Application.OpenForms.OfType<EditorForm>().Last();
            Assert.True(Editor.Visible);
            Assert.Equal(1, Ui.Get<ExtendedPdfDocument>(Editor, "PdfDoc").Pages.Count);
            // Disposed, not closed: closing MainForm ends the program, and the editor asks to save.
            Editor.Dispose();
            Main.Dispose();
            Form.Dispose();
        }

        [Fact]
        public void ClosingEmptiesTheWorkingFolder()
        {
            VideoEditorForm Form = Open();
            string Folder = Path.Combine(Env.AppData, "PDFEDITOR");
            File.WriteAllText(Path.Combine(Folder, "__work.pdf"), "");

            Ui.Call(Form, "VideoEditorForm_FormClosing", null, new FormClosingEventArgs(CloseReason.UserClosing, false));
            // Application.Exit ends the loop of the program; here it leaves a quit message, which is taken.
            Application.DoEvents();

            Assert.True(Directory.Exists(Folder));
            Assert.Empty(Directory.GetFileSystemEntries(Folder));

            // A working folder that is gone is made again.
            Directory.Delete(Folder);
            Ui.Call(Open(), "VideoEditorForm_FormClosing", null, new FormClosingEventArgs(CloseReason.UserClosing, false));
            Application.DoEvents();
            Assert.True(Directory.Exists(Folder));
        }
    }
}
