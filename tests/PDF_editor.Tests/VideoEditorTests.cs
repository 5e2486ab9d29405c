using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PDF_editor.VideoProject;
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

        [Fact]
        public void StartMakesAFrameOfEachPageInTheFreeVersion()
        {
            VideoEditorForm Form = Open();
            Scenario S = Ui.Get<Scenario>(Form, "Scenario");

            Assert.Equal("PDF TO VIDEO [FREE VERSION]", Form.Text);
            Assert.Equal(3, S.Frames.Count);
            // A 612x792 page fits the height of 1280x720.
            Assert.Equal(new Size(556, 720), S.Frames[0].Image.Size);
            // The header bar of page 1 is blue, that of page 2 red.
            Color P1 = S.Frames[0].Image.GetPixel(100, 100), P2 = S.Frames[1].Image.GetPixel(100, 100);
            Assert.True(P1.B > 150 && P1.R < 100, P1.ToString());
            Assert.True(P2.R > 150 && P2.B < 100, P2.ToString());
        }
    

        [Fact]
        public void FrameEditsAddRotateScaleAndDeleteFrames()
        {
            VideoEditorForm Form = Open();
            Scenario S = Ui.Get<Scenario>(Form, "Scenario");
            string Png = Path.Combine(Ui.TempFolder(), "frame.png");
            new Bitmap(64, 32).Save(Png);

            Ui.Click(Form, "btnAddImage_Click", Png);
            Assert.Equal(4, S.Frames.Count);
            Assert.Equal(new Size(64, 32), S.Frames[1].Image.Size);

            Ui.Click(Form, "btnRotateLeft_Click");
            Assert.Equal(new Size(720, 556), S.Frames[0].Image.Size);

            var Messages = Ui.Click(Form, "btnDefeleFrame_Click", "Yes");
            Assert.Single(Messages);
            Assert.Equal(3, S.Frames.Count);
        }
    }
}
