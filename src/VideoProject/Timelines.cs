using System;
using System.Drawing;
using System.Windows.Forms;

namespace PDF_editor.VideoProject
{
    /// <summary>
    /// Draws the blocks of a scenario end to end along a time axis, each as wide as its duration.
    /// The axis starts at TimeOffset seconds and has PixelsPerSecond * Scale pixels per second. A
    /// click on a block selects it and raises SelectedFrameChanged. It fills its parent.
    /// </summary>
    public abstract class Timeline : UserControl
    {
        private const int PixelsPerSecond = 30;
        private const int RulerHeight = 14;
        private static readonly Pen SelectedPen = new Pen(Color.Orange, 3);

        protected Scenario Scenario;
        public new double Scale = 1;
        public int TimeOffset;
        /// <summary>
        /// Index of the selected block, -1 for none.
        /// </summary>
        public int SelectedFrame = -1;
        public event EventHandler SelectedFrameChanged;

        protected Timeline(Scenario S)
        {
            Scenario = S;
            Dock = DockStyle.Fill;
            DoubleBuffered = true;
            BackColor = Color.FromArgb(48, 48, 48);
        }

        protected abstract int Count { get; }
        /// <summary>
        /// Duration of block i, in seconds.
        /// </summary>
        protected abstract double Duration(int i);
        protected abstract void DrawBlock(Graphics G, int i, Rectangle R);

        private int ToX(double Seconds)
        {
            return (int)Math.Round((Seconds - TimeOffset) * PixelsPerSecond * Scale);
        }

        private Rectangle Block(int i, double Start)
        {
            return new Rectangle(ToX(Start), RulerHeight, ToX(Start + Duration(i)) - ToX(Start), Height - RulerHeight - 1);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics G = e.Graphics;
            // A tick every Step seconds, with Step doubled until ticks are at least 50 px apart.
            int Step = 1;
            while (Step * PixelsPerSecond * Scale < 50)
                Step *= 2;
            for (int s = TimeOffset / Step * Step; ToX(s) < Width; s += Step)
            {
                G.DrawLine(Pens.Gray, ToX(s), 0, ToX(s), RulerHeight - 2);
                G.DrawString(string.Format("{0}:{1:D2}", s / 60, s % 60), Font, Brushes.Gray, ToX(s) + 2, 0);
            }

            double Start = 0;
            for (int i = 0; i < Count; i++)
            {
                Rectangle R = Block(i, Start);
                Start += Duration(i);
                if (R.Right < 0 || R.Left > Width)
                    continue;
                G.FillRectangle(i == SelectedFrame ? Brushes.SteelBlue : Brushes.DimGray, R);
                G.SetClip(R);
                DrawBlock(G, i, R);
                G.ResetClip();
                G.DrawRectangle(i == SelectedFrame ? SelectedPen : Pens.Black, R);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            double Start = 0;
            for (int i = 0; i < Count; i++)
            {
                if (Block(i, Start).Contains(e.Location))
                {
                    SelectedFrame = i;
                    Invalidate();
                    SelectedFrameChanged?.Invoke(this, EventArgs.Empty);
                    return;
                }
                Start += Duration(i);
            }
        }
    }

    /// <summary>
    /// The frames of a scenario, each with its image. The first frame starts selected.
    /// </summary>
    public class FramesTimeline : Timeline
    {
        public FramesTimeline(Scenario S) : base(S)
        {
            if (S.Frames.Count > 0)
                SelectedFrame = 0;
        }

        protected override int Count { get { return Scenario.Frames.Count; } }

        protected override double Duration(int i)
        {
            return Scenario.Frames[i].Duration / 1000.0;
        }

        protected override void DrawBlock(Graphics G, int i, Rectangle R)
        {
            Bitmap Image = Scenario.Frames[i].Image;
            if (Image != null)
            {
                // The image is fitted into the block with its aspect ratio kept.
                float k = Math.Min((float)(R.Width - 8) / Image.Width, (float)(R.Height - 8) / Image.Height);
                G.DrawImage(Image, R.X + (R.Width - Image.Width * k) / 2, R.Y + (R.Height - Image.Height * k) / 2, Image.Width * k, Image.Height * k);
            }
            G.DrawString((i + 1).ToString(), Font, Brushes.White, R.X + 3, R.Y + 3);
        }
    }

    /// <summary>
    /// The audio frames of a scenario, each with its waveform.
    /// </summary>
    public class AudioTimeline : Timeline
    {
        public AudioTimeline(Scenario S) : base(S)
        {
        }

        protected override int Count { get { return Scenario.AudioFrames.Count; } }

        protected override double Duration(int i)
        {
            return Scenario.AudioFrames[i].Duration;
        }

        /// <summary>
        /// Each visible pixel column shows the lowest and highest sample of its share of Data.
        /// </summary>
        protected override void DrawBlock(Graphics G, int i, Rectangle R)
        {
            float[] Data = Scenario.AudioFrames[i].Data;
            if (Data == null || Data.Length == 0)
                return;
            int Middle = R.Y + R.Height / 2;
            for (int x = Math.Max(0, -R.X); x < R.Width && R.X + x < Width; x++)
            {
                float Min = 0, Max = 0;
                for (long j = (long)Data.Length * x / R.Width; j < (long)Data.Length * (x + 1) / R.Width; j++)
                {
                    Min = Math.Min(Min, Data[j]);
                    Max = Math.Max(Max, Data[j]);
                }
                G.DrawLine(Pens.LightGreen, R.X + x, Middle - Max * R.Height / 2, R.X + x, Middle - Min * R.Height / 2);
            }
            G.DrawString(System.IO.Path.GetFileName(Scenario.AudioFrames[i].AudioFileName), Font, Brushes.White, R.X + 3, R.Y + 3);
        }
    }
}
