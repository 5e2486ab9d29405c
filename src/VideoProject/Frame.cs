/*
 * Holds one video frame with its image, timing and list of effect names, and renders per-frame
 * transitions and a watermark with GDI+. ApplyEffect maps an effect name to one of the private
 * transitions. Each transition takes the frame's index within the clip, the clip's frame count and
 * the frame rate, and returns a new bitmap, leaving SourceImage untouched. In-effects act on the
 * first FPS frames and out-effects on the last FPS frames; every other frame gets a plain copy.
 * imageToByteArray and byteArrayToImage turn images into bytes and back.
 */
using System;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace PDF_editor.VideoProject
{
    /// <summary>
    /// Marked Serializable so a frame, including its Bitmap and byte array, can go through .NET
    /// serialization; every field is public.
    /// </summary>
    [Serializable]
    public class Frame
    {
        public Bitmap Image;
        public byte[] ImageBytes;
        public int Rotation;
        public int Scale;
        public int Duration;
        public List<string> Effects;
        public bool FromSourcePDFFile;
        /// <summary>
        /// Defaults to -1 on every new frame until a page number is assigned.
        /// </summary>
        public int PageNbr = -1;

        public Frame()
        {
            // Set to an empty list here, so Effects is never null on a frame made with this
            // constructor.
            Effects = new List<string>();
        }

        /// <summary>
        /// Encodes the image to a byte array through ImageConverter; byteArrayToImage decodes such
        /// an array back into an image.
        /// </summary>
        public static byte[] imageToByteArray(Image image)
        {
            ImageConverter converter = new ImageConverter();
            return (byte[])converter.ConvertTo(image, typeof(byte[]));
        }
        /// <summary>
        /// Returns a 32-bit copy, which no longer needs the stream: a frame stored as JPEG comes back
        /// 24-bit, and GDI+ under Mono cannot turn such a bitmap once it has been drawn.
        /// </summary>
        public static Image byteArrayToImage(byte[] bytesArr)
        {
            // Stored is disposed when the using ends, so the returned copy is the only image left
            // alive.
            using (Image Stored = System.Drawing.Image.FromStream(new MemoryStream(bytesArr)))
                return new Bitmap(Stored);
        }

        /// <summary>
        /// Picks the transition by exact, case-sensitive name. FrameNbr counts from the start of
        /// the clip. TotalFramesCount is read only by the Out effects, which measure the distance
        /// to the clip's end, and FPS makes each effect one second of frames long. SourceImage is
        /// passed by ref, but no effect reassigns or modifies it.
        /// </summary>
        public Bitmap ApplyEffect(int FrameNbr, int TotalFramesCount, int FPS, ref Bitmap SourceImage, string Effect)
        {
            switch (Effect)
            {
                case "Fade In Black":
                    return FadeInBlack(FrameNbr, TotalFramesCount, FPS, ref SourceImage);
                case "Fade In White":
                    return FadeInWhite(FrameNbr, TotalFramesCount, FPS, ref SourceImage);

                case "Fade Out Black":
                    return FadeOutBlack(FrameNbr, TotalFramesCount, FPS, ref SourceImage);
                case "Fade Out White":
                    return FadeOutWhite(FrameNbr, TotalFramesCount, FPS, ref SourceImage);

                case "Iris In":
                    return IrisIn(FrameNbr, TotalFramesCount, FPS, ref SourceImage);
                case "Iris Out":
                    return IrisOut(FrameNbr, TotalFramesCount, FPS, ref SourceImage);

                case "Zoom In":
                    return ZoomIn(FrameNbr, TotalFramesCount, FPS, ref SourceImage);
                case "Zoom Out":
                    return ZoomOut(FrameNbr, TotalFramesCount, FPS, ref SourceImage);

                case "Wave In":
                    return WaveIn(FrameNbr, TotalFramesCount, FPS, ref SourceImage);
                case "Wave Out":
                    return WaveOut(FrameNbr, TotalFramesCount, FPS, ref SourceImage);

                // Any unrecognised name, null included, gets Fade In Black rather than an error.
                default:
                    return FadeInBlack(FrameNbr, TotalFramesCount, FPS, ref SourceImage);
            }
        }

        /// <summary>
        /// Darkens the first second of the clip: draws SourceImage, then a black overlay whose
        /// alpha drops linearly to zero as FrameNbr reaches FPS.
        /// </summary>
        private Bitmap FadeInBlack(int FrameNbr, int TotalFramesCount, int FPS, ref Bitmap SourceImage)
        {
            // The test is strictly greater, so FrameNbr == FPS still takes the overlay path; its
            // opacity of 0 gives the same look as the copy.
            if (FrameNbr > FPS)
            {
                // Returns a copy rather than SourceImage itself, so a caller can dispose every
                // returned bitmap without touching the source.
                Bitmap res = new Bitmap(SourceImage.Width, SourceImage.Height);

                using (Graphics graph = Graphics.FromImage(res))
                {
                    graph.DrawImage(SourceImage, new Rectangle(0, 0, SourceImage.Width, SourceImage.Height), 0, 0, SourceImage.Width, SourceImage.Height, GraphicsUnit.Pixel);
                }
                return res;
            }

            Bitmap overlay = new Bitmap(SourceImage.Width, SourceImage.Height);
            System.Drawing.Imaging.ColorMatrix cm = new System.Drawing.Imaging.ColorMatrix();
            System.Drawing.Imaging.ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes();

            //fill overlay image with black color
            using (Graphics graph = Graphics.FromImage(overlay))
            {
                graph.FillRectangle(Brushes.Black, new Rectangle(0, 0, SourceImage.Width, SourceImage.Height));

                // E.g. FPS 25: frame 0 gives 1 (solid black), frame 10 gives 1 - 0.4 = 0.6, and
                // frame 25 gives 0.
                float OpacityData = 1 - (FrameNbr * 1.0f / FPS);
                // Matrix33 scales the alpha channel, so the overlay is drawn through ia at this
                // opacity. The other diagonal entries of a new ColorMatrix are 1 and leave colour
                // unchanged.
                cm.Matrix33 = OpacityData;
            }

            Bitmap res_ = new Bitmap(SourceImage.Width, SourceImage.Height);
            using (Graphics graph = Graphics.FromImage(res_))
            {
                ia.SetColorMatrix(cm, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                // The source goes down first, opaque and without attributes, and the overlay is
                // blended on top; swapping the two draws would hide the source.
                graph.DrawImage(SourceImage, new Rectangle(0, 0, SourceImage.Width, SourceImage.Height), 0, 0, SourceImage.Width, SourceImage.Height, GraphicsUnit.Pixel);
                graph.DrawImage(overlay, new Rectangle(0, 0, SourceImage.Width, SourceImage.Height), 0, 0, SourceImage.Width, SourceImage.Height, GraphicsUnit.Pixel, ia);
            }

            // Only the overlay and the ImageAttributes are freed here, because res_ is handed to
            // the caller.
            overlay.Dispose();
            overlay = null;
            ia.Dispose();

            return res_;
        }
        /// <summary>
        /// Same timing and opacity curve as FadeInBlack, but with a white overlay, so the clip
        /// starts from a white frame; at FPS 30, frame 15 draws white at 0.5 opacity.
        /// </summary>
        private Bitmap FadeInWhite(int FrameNbr, int TotalFramesCount, int FPS, ref Bitmap SourceImage)
        {
            if (FrameNbr > FPS)
            {
                Bitmap res = new Bitmap(SourceImage.Width, SourceImage.Height);

                using (Graphics graph = Graphics.FromImage(res))
                {
                    graph.DrawImage(SourceImage, new Rectangle(0, 0, SourceImage.Width, SourceImage.Height), 0, 0, SourceImage.Width, SourceImage.Height, GraphicsUnit.Pixel);
                }
                return res;
            }

            Bitmap overlay = new Bitmap(SourceImage.Width, SourceImage.Height);
            System.Drawing.Imaging.ColorMatrix cm = new System.Drawing.Imaging.ColorMatrix();
            System.Drawing.Imaging.ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes();

            using (Graphics graph = Graphics.FromImage(overlay))
            {
                graph.FillRectangle(Brushes.White, new Rectangle(0, 0, SourceImage.Width, SourceImage.Height));

                float OpacityData = 1 - (FrameNbr * 1.0f / FPS);
                cm.Matrix33 = OpacityData;
            }

            Bitmap res_ = new Bitmap(SourceImage.Width, SourceImage.Height);

            using (Graphics graph = Graphics.FromImage(res_))
            {
                ia.SetColorMatrix(cm, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                graph.DrawImage(SourceImage, new Rectangle(0, 0, SourceImage.Width, SourceImage.Height), 0, 0, SourceImage.Width, SourceImage.Height, GraphicsUnit.Pixel);
                graph.DrawImage(overlay, new Rectangle(0, 0, SourceImage.Width, SourceImage.Height), 0, 0, SourceImage.Width, SourceImage.Height, GraphicsUnit.Pixel, ia);
            }

            overlay.Dispose();
            overlay = null;
            ia.Dispose();

            return res_;
        }
        /// <summary>
        /// Mirror of FadeInBlack at the clip's end. The distance TotalFramesCount - FrameNbr
        /// replaces FrameNbr, so black builds up over the last FPS frames.
        /// </summary>
        private Bitmap FadeOutBlack(int FrameNbr, int TotalFramesCount, int FPS, ref Bitmap SourceImage)
        {
            // E.g. 100 frames at FPS 25: frames up to 74 leave more than 25 frames remaining and
            // are plain copies; from frame 75 on, the overlay is drawn.
            if (TotalFramesCount - FrameNbr > FPS)
            {
                Bitmap res = new Bitmap(SourceImage.Width, SourceImage.Height);

                using (Graphics graph = Graphics.FromImage(res))
                {
                    graph.DrawImage(SourceImage, new Rectangle(0, 0, SourceImage.Width, SourceImage.Height), 0, 0, SourceImage.Width, SourceImage.Height, GraphicsUnit.Pixel);
                }
                return res;
            }

            Bitmap overlay = new Bitmap(SourceImage.Width, SourceImage.Height);
            System.Drawing.Imaging.ColorMatrix cm = new System.Drawing.Imaging.ColorMatrix();
            System.Drawing.Imaging.ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes();

            using (Graphics graph = Graphics.FromImage(overlay))
            {
                graph.FillRectangle(Brushes.Black, new Rectangle(0, 0, SourceImage.Width, SourceImage.Height));

                // Frame 75 of 100 at FPS 25 gives 1 - 25/25 = 0 and frame 90 gives 1 - 10/25 =
                // 0.6. Full black is reached only when FrameNbr equals TotalFramesCount.
                float OpacityData = 1 - ((TotalFramesCount - FrameNbr) * 1.0f / FPS);
                cm.Matrix33 = OpacityData;
            }

            Bitmap res_ = new Bitmap(SourceImage.Width, SourceImage.Height);

            using (Graphics graph = Graphics.FromImage(res_))
            {
                ia.SetColorMatrix(cm, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                graph.DrawImage(SourceImage, new Rectangle(0, 0, SourceImage.Width, SourceImage.Height), 0, 0, SourceImage.Width, SourceImage.Height, GraphicsUnit.Pixel);
                graph.DrawImage(overlay, new Rectangle(0, 0, SourceImage.Width, SourceImage.Height), 0, 0, SourceImage.Width, SourceImage.Height, GraphicsUnit.Pixel, ia);
            }

            overlay.Dispose();
            overlay = null;
            ia.Dispose();

            return res_;
        }
        /// <summary>
        /// Same end-of-clip curve as FadeOutBlack with a white overlay. With 60 frames at FPS 30,
        /// the overlay starts at frame 30 with opacity 0 and reaches 0.5 at frame 45.
        /// </summary>
        private Bitmap FadeOutWhite(int FrameNbr, int TotalFramesCount, int FPS, ref Bitmap SourceImage)
        {
            if (TotalFramesCount - FrameNbr > FPS)
            {
                Bitmap res = new Bitmap(SourceImage.Width, SourceImage.Height);

                using (Graphics graph = Graphics.FromImage(res))
                {
                    graph.DrawImage(SourceImage, new Rectangle(0, 0, SourceImage.Width, SourceImage.Height), 0, 0, SourceImage.Width, SourceImage.Height, GraphicsUnit.Pixel);
                }
                return res;
            }

            Bitmap overlay = new Bitmap(SourceImage.Width, SourceImage.Height);
            System.Drawing.Imaging.ColorMatrix cm = new System.Drawing.Imaging.ColorMatrix();
            System.Drawing.Imaging.ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes();

            using (Graphics graph = Graphics.FromImage(overlay))
            {
                graph.FillRectangle(Brushes.White, new Rectangle(0, 0, SourceImage.Width, SourceImage.Height));

                float OpacityData = 1 - ((TotalFramesCount - FrameNbr) * 1.0f / FPS);
                cm.Matrix33 = OpacityData;
            }

            Bitmap res_ = new Bitmap(SourceImage.Width, SourceImage.Height);

            using (Graphics graph = Graphics.FromImage(res_))
            {
                ia.SetColorMatrix(cm, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                graph.DrawImage(SourceImage, new Rectangle(0, 0, SourceImage.Width, SourceImage.Height), 0, 0, SourceImage.Width, SourceImage.Height, GraphicsUnit.Pixel);
                graph.DrawImage(overlay, new Rectangle(0, 0, SourceImage.Width, SourceImage.Height), 0, 0, SourceImage.Width, SourceImage.Height, GraphicsUnit.Pixel, ia);
            }

            overlay.Dispose();
            overlay = null;
            ia.Dispose();

            return res_;
        }

        /// <summary>
        /// Reveals the source through a centred circle on a black frame. The circle's diameter
        /// grows with FrameNbr, from zero to the image height at FrameNbr == FPS.
        /// </summary>
        private Bitmap IrisIn(int FrameNbr, int TotalFramesCount, int FPS, ref Bitmap SourceImage)
        {
            if (FrameNbr > FPS)
            {
                Bitmap res = new Bitmap(SourceImage.Width, SourceImage.Height);

                using (Graphics graph = Graphics.FromImage(res))
                {
                    graph.DrawImage(SourceImage, new Rectangle(0, 0, SourceImage.Width, SourceImage.Height), 0, 0, SourceImage.Width, SourceImage.Height, GraphicsUnit.Pixel);
                }
                return res;
            }

            // Starts as a blank canvas that is filled black and then receives the clipped source;
            // this bitmap is what gets returned.
            Bitmap black = new Bitmap(SourceImage.Width, SourceImage.Height);

            using (Graphics graph = Graphics.FromImage(black))
            {
                using (Brush blackfill = new SolidBrush(System.Drawing.Color.Black))
                {
                    // The fill must come before SetClip, because afterwards every draw on graph is
                    // limited to the circle and the corners would stay transparent.
                    graph.FillRectangle(blackfill, 0, 0, SourceImage.Width, SourceImage.Height);
                }

                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                // E.g. height 720, FPS 25, frame 10: the diameter is 0.4 * 720 = 288, placed at y
                // = (720 - 288) / 2 = 216 and centred horizontally the same way. At FrameNbr ==
                // FPS the circle spans only the height, so on a wide image the sides stay black
                // until the copy takes over on the next frame.
                float Diameter = FrameNbr * 1.0f / FPS * SourceImage.Height;

                path.AddEllipse((SourceImage.Width - Diameter) / 2, (SourceImage.Height - Diameter) / 2, Diameter, Diameter);
                graph.SetClip(path);
                graph.DrawImage(SourceImage, new Rectangle(0, 0, SourceImage.Width, SourceImage.Height), 0, 0, SourceImage.Width, SourceImage.Height, GraphicsUnit.Pixel);
                path.Dispose();
            }

            return black;
        }
        /// <summary>
        /// Reverse of IrisIn over the clip's last FPS frames. The diameter is (TotalFramesCount -
        /// FrameNbr) / FPS of the height, shrinking to zero when FrameNbr reaches TotalFramesCount,
        /// where the frame is all black.
        /// </summary>
        private Bitmap IrisOut(int FrameNbr, int TotalFramesCount, int FPS, ref Bitmap SourceImage)
        {
            if (TotalFramesCount - FrameNbr > FPS)
            {
                Bitmap res = new Bitmap(SourceImage.Width, SourceImage.Height);

                using (Graphics graph = Graphics.FromImage(res))
                {
                    graph.DrawImage(SourceImage, new Rectangle(0, 0, SourceImage.Width, SourceImage.Height), 0, 0, SourceImage.Width, SourceImage.Height, GraphicsUnit.Pixel);
                }
                return res;
            }

            Bitmap black = new Bitmap(SourceImage.Width, SourceImage.Height);

            using (Graphics graph = Graphics.FromImage(black))
            {
                using (Brush blackfill = new SolidBrush(System.Drawing.Color.Black))
                {
                    graph.FillRectangle(blackfill, 0, 0, SourceImage.Width, SourceImage.Height);
                }

                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                // E.g. 100 frames at FPS 20 and height 600: frame 90 leaves 10, giving a 300 px
                // circle, and frame 80 leaves 20, giving the full 600.
                float Diameter = (TotalFramesCount - FrameNbr) * 1.0f / FPS * SourceImage.Height;

                path.AddEllipse((SourceImage.Width - Diameter) / 2, (SourceImage.Height - Diameter) / 2, Diameter, Diameter);
                graph.SetClip(path);
                graph.DrawImage(SourceImage, new Rectangle(0, 0, SourceImage.Width, SourceImage.Height), 0, 0, SourceImage.Width, SourceImage.Height, GraphicsUnit.Pixel);
                path.Dispose();
            }

            return black;
        }

        /// <summary>
        /// Starts magnified sixfold on the centre of the image and eases back to normal size over
        /// the first FPS frames. It does this by drawing the source into an oversized, centred
        /// destination rectangle, and whatever falls outside the bitmap is cut off.
        /// </summary>
        private Bitmap ZoomIn(int FrameNbr, int TotalFramesCount, int FPS, ref Bitmap SourceImage)
        {
            if (FrameNbr > FPS)
            {
                Bitmap res = new Bitmap(SourceImage.Width, SourceImage.Height);

                using (Graphics graph = Graphics.FromImage(res))
                {
                    graph.DrawImage(SourceImage, new Rectangle(0, 0, SourceImage.Width, SourceImage.Height), 0, 0, SourceImage.Width, SourceImage.Height, GraphicsUnit.Pixel);
                }
                return res;
            }

            Bitmap res_ = new Bitmap(SourceImage.Width, SourceImage.Height);
            using (Graphics graph = Graphics.FromImage(res_))
            {
                // Linear from 6 at frame 0 to 1 at FrameNbr == FPS; e.g. FPS 25, frame 20 gives 5
                // * 0.2 + 1 = 2.
                float ZoomData = 5 * (1 - FrameNbr * 1.0f / FPS) + 1;
                // For width 1280 and zoom 2 the destination is 2560 wide at x = (1280 - 2560) / 2
                // = -640, so the middle half of the source fills the frame. Each side is rounded
                // on its own and the offset uses integer division.
                graph.DrawImage(SourceImage, new Rectangle((SourceImage.Width - (int)Math.Round(SourceImage.Width * ZoomData)) / 2, (SourceImage.Height - (int)Math.Round(SourceImage.Height * ZoomData)) / 2, (int)Math.Round(SourceImage.Width * ZoomData), (int)Math.Round(SourceImage.Height * ZoomData)),
                                0, 0, SourceImage.Width, SourceImage.Height, GraphicsUnit.Pixel);
            }

            return res_;
        }
        /// <summary>
        /// Reverse of ZoomIn at the clip's end: the zoom grows from 1, when FPS frames remain, to 6
        /// at FrameNbr == TotalFramesCount.
        /// </summary>
        private Bitmap ZoomOut(int FrameNbr, int TotalFramesCount, int FPS, ref Bitmap SourceImage)
        {
            if (TotalFramesCount - FrameNbr > FPS)
            {
                Bitmap res = new Bitmap(SourceImage.Width, SourceImage.Height);

                using (Graphics graph = Graphics.FromImage(res))
                {
                    graph.DrawImage(SourceImage, new Rectangle(0, 0, SourceImage.Width, SourceImage.Height), 0, 0, SourceImage.Width, SourceImage.Height, GraphicsUnit.Pixel);
                }
                return res;
            }

            Bitmap res_ = new Bitmap(SourceImage.Width, SourceImage.Height);
            using (Graphics graph = Graphics.FromImage(res_))
            {
                // E.g. 100 frames at FPS 25: frame 95 leaves 5, giving 5 * (1 - 0.2) + 1 = 5.
                float ZoomData = 5 * (1 - (TotalFramesCount - FrameNbr) * 1.0f / FPS) + 1;
                graph.DrawImage(SourceImage, new Rectangle((SourceImage.Width - (int)Math.Round(SourceImage.Width * ZoomData)) / 2, (SourceImage.Height - (int)Math.Round(SourceImage.Height * ZoomData)) / 2, (int)Math.Round(SourceImage.Width * ZoomData), (int)Math.Round(SourceImage.Height * ZoomData)),
                                0, 0, SourceImage.Width, SourceImage.Height, GraphicsUnit.Pixel);
            }

            return res_;
        }

        /// <summary>
        /// Reveals the source through 100 vertical strips on a black frame. Each strip shows a band
        /// centred on the middle row, whose height grows with FrameNbr / FPS and whose top and
        /// bottom are ragged at random per strip.
        /// </summary>
        private Bitmap WaveIn(int FrameNbr, int TotalFramesCount, int FPS, ref Bitmap SourceImage)
        {
            if (FrameNbr > FPS)
            {
                Bitmap res = new Bitmap(SourceImage.Width, SourceImage.Height);

                using (Graphics graph = Graphics.FromImage(res))
                {
                    graph.DrawImage(SourceImage, new Rectangle(0, 0, SourceImage.Width, SourceImage.Height), 0, 0, SourceImage.Width, SourceImage.Height, GraphicsUnit.Pixel);
                }
                return res;
            }

            // Strip width is Width / 100 in integer division, so leftover columns on the right
            // stay black; 1280 wide gives 12 px strips covering 1200 px. An image narrower than
            // 100 px gets zero-width strips and stays black.
            int Lines = 100;
            // Seeded from the current millisecond, so the jagged edges change from frame to frame,
            // but two calls in the same millisecond repeat the same pattern.
            System.Random rnd = new System.Random(DateTime.Now.Millisecond);
            Bitmap res_ = new Bitmap(SourceImage.Width, SourceImage.Height);
            using (Graphics graph = Graphics.FromImage(res_))
            {
                graph.FillRectangle(Brushes.Black, new Rectangle(0, 0, SourceImage.Width, SourceImage.Height));
                float Revealed = FrameNbr * 1.0f / FPS;

                for (int i = 0; i < Lines; i++)
                {
                    int StripWidth = SourceImage.Width / Lines;
                    // E.g. height 720, FPS 25, frame 10: Revealed is 0.4, so H = 288 and an
                    // unshifted strip starts at 360 - 144 = 216.
                    int H = (int)Math.Round(Revealed * SourceImage.Height);
                    // Next(2) returns 0 or 1, so rnd1 and rnd2 are each 0 or -StripWidth. The top
                    // can move up by one strip width and the height can shrink by up to two.
                    int rnd1 = StripWidth * (rnd.Next(2) - 1);
                    int rnd2 = StripWidth * (rnd.Next(2) - 1);
                    int st = SourceImage.Height / 2 - H / 2 + rnd1;
                    // The top is clamped to the image, and the next check trims h so the strip's
                    // bottom does not pass the last row.
                    if (st < 0) { st = 0; }
                    int h = H + rnd1 + rnd2;
                    if (st + h > SourceImage.Height) { h = h - (st + h - SourceImage.Height); }
                    Rectangle rec = new Rectangle(i * StripWidth, st, StripWidth, h);
                    // Source and destination use the same rectangle, so each strip is copied in
                    // place without scaling.
                    graph.DrawImage(SourceImage, rec, rec, GraphicsUnit.Pixel);
                }
            }
            return res_;
        }
        /// <summary>
        /// Reverse of WaveIn over the clip's last FPS frames. The band height follows
        /// (TotalFramesCount - FrameNbr) / FPS and closes to nothing when FrameNbr reaches
        /// TotalFramesCount.
        /// </summary>
        private Bitmap WaveOut(int FrameNbr, int TotalFramesCount, int FPS, ref Bitmap SourceImage)
        {
            if (TotalFramesCount - FrameNbr > FPS)
            {
                Bitmap res = new Bitmap(SourceImage.Width, SourceImage.Height);

                using (Graphics graph = Graphics.FromImage(res))
                {
                    graph.DrawImage(SourceImage, new Rectangle(0, 0, SourceImage.Width, SourceImage.Height), 0, 0, SourceImage.Width, SourceImage.Height, GraphicsUnit.Pixel);
                }
                return res;
            }

            int Lines = 100;
            System.Random rnd = new System.Random(DateTime.Now.Millisecond);
            Bitmap res_ = new Bitmap(SourceImage.Width, SourceImage.Height);
            using (Graphics graph = Graphics.FromImage(res_))
            {
                graph.FillRectangle(Brushes.Black, new Rectangle(0, 0, SourceImage.Width, SourceImage.Height));
                // E.g. 50 frames at FPS 25: frame 40 leaves 10, so the band covers 0.4 of the
                // height.
                float Revealed = (TotalFramesCount - FrameNbr) * 1.0f / FPS;

                for (int i = 0; i < Lines; i++)
                {
                    int StripWidth = SourceImage.Width / Lines;
                    int H = (int)Math.Round(Revealed * SourceImage.Height);
                    int rnd1 = StripWidth * (rnd.Next(2) - 1);
                    int rnd2 = StripWidth * (rnd.Next(2) - 1);
                    int st = SourceImage.Height / 2 - H / 2 + rnd1;
                    if (st < 0) { st = 0; }
                    int h = H + rnd1 + rnd2;
                    if (st + h > SourceImage.Height) { h = h - (st + h - SourceImage.Height); }
                    Rectangle rec = new Rectangle(i * StripWidth, st, StripWidth, h);
                    graph.DrawImage(SourceImage, rec, rec, GraphicsUnit.Pixel);
                }
            }
            return res_;
        }

        /// <summary>
        /// Returns a copy of SourceImage with Watermark drawn at its own pixel size, with scaled
        /// alpha, in one of five spots: 0 top-left, 1 top-right, 2 bottom-right, 3 bottom-left, 4
        /// centre. Any other Position returns the plain copy.
        /// </summary>
        public Bitmap ApplyWatermark(ref Bitmap SourceImage, ref Bitmap Watermark, int Position, float Opacity)
        {
            Bitmap Result = new Bitmap(SourceImage.Width, SourceImage.Height);

            using(Graphics graph = Graphics.FromImage(Result))
            {
                graph.DrawImage(SourceImage, new Rectangle(0, 0, SourceImage.Width, SourceImage.Height), new Rectangle (0, 0, SourceImage.Width, SourceImage.Height), GraphicsUnit.Pixel);

                System.Drawing.Imaging.ColorMatrix cm = new System.Drawing.Imaging.ColorMatrix();
                // Opacity multiplies the watermark's alpha, so 1 keeps it as stored and 0 makes it
                // invisible.
                cm.Matrix33 = Opacity;
                System.Drawing.Imaging.ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes();
                ia.SetColorMatrix(cm, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);

                graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                switch (Position)
                {
                    case 0:
                        graph.DrawImage(Watermark, new Rectangle(0, 0, Watermark.Width, Watermark.Height), 0, 0, Watermark.Width, Watermark.Height, GraphicsUnit.Pixel, ia);
                        break;
                    case 1:
                        graph.DrawImage(Watermark, new Rectangle(SourceImage.Width - Watermark.Width, 0, Watermark.Width, Watermark.Height), 0, 0, Watermark.Width, Watermark.Height, GraphicsUnit.Pixel, ia);
                        break;
                    case 2:
                        graph.DrawImage(Watermark, new Rectangle(SourceImage.Width - Watermark.Width, SourceImage.Height - Watermark.Height, Watermark.Width, Watermark.Height), 0, 0, Watermark.Width, Watermark.Height, GraphicsUnit.Pixel, ia);
                        break;
                    case 3:
                        graph.DrawImage(Watermark, new Rectangle(0, SourceImage.Height - Watermark.Height, Watermark.Width, Watermark.Height), 0, 0, Watermark.Width, Watermark.Height, GraphicsUnit.Pixel, ia);
                        break;
                    case 4:
                        // Centred with integer division; a watermark larger than the source gets
                        // negative offsets and is cropped on both sides.
                        graph.DrawImage(Watermark, new Rectangle((SourceImage.Width - Watermark.Width) / 2, (SourceImage.Height - Watermark.Height) / 2, Watermark.Width, Watermark.Height), 0, 0, Watermark.Width, Watermark.Height, GraphicsUnit.Pixel, ia);
                        break;
                }
                ia.Dispose();
            }

            return Result;
        }
    }
}
