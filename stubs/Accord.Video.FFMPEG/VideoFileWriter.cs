// Stand-in for Accord.Video.FFMPEG (VideoFileWriter, VideoCodec), which no registry serves: written from this program's
// callers in VideoEditorForm. Every frame goes as raw BGRA through a pipe to the machine's ffmpeg, which encodes it into the file.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace Accord.Video.FFMPEG
{
    /// <summary>
    /// The codecs of the program's codec list, in its order.
    /// </summary>
    public enum VideoCodec { MPEG4, WMV1, WMV2, MSMPEG4v2, MSMPEG4v3, H263P, FLV1, MPEG2, Raw, FFV1, FFVHUFF, H264, H265, VP8, VP9 }

    /// <summary>
    /// Writes a video file frame by frame through an ffmpeg process.
    /// </summary>
    public class VideoFileWriter : IDisposable
    {
        private static readonly string[] Encoders = { "mpeg4", "wmv1", "wmv2", "msmpeg4v2", "msmpeg4", "h263p", "flv", "mpeg2video",
            "rawvideo", "ffv1", "ffvhuff", "libx264", "libx265", "libvpx", "libvpx-vp9" };

        private Process FFmpeg;
        private Stream Input;
        private readonly Queue<string> ErrorLines = new Queue<string>();
        private int Width, Height;
        private byte[] Buffer;

        public void Open(string fileName, int width, int height, int frameRate, VideoCodec codec, int bitRate)
        {
            bool Lossless = codec == VideoCodec.Raw || codec == VideoCodec.FFV1 || codec == VideoCodec.FFVHUFF;
            string Args = string.Format("-hide_banner -loglevel error -f rawvideo -pix_fmt bgra -s {0}x{1} -r {2} -i - -c:v {3}{4} -y \"{5}\"",
                width, height, frameRate, Encoders[(int)codec], Lossless ? "" : " -b:v " + bitRate + " -pix_fmt yuv420p",
                fileName.Replace('\\', Path.DirectorySeparatorChar));
            ProcessStartInfo Info = new ProcessStartInfo("ffmpeg", Args)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardError = true,
                CreateNoWindow = true
            };
            ErrorLines.Clear();
            FFmpeg = new Process { StartInfo = Info };
            FFmpeg.ErrorDataReceived += (s, e) =>
            {
                if (e.Data == null)
                    return;
                lock (ErrorLines)
                {
                    ErrorLines.Enqueue(e.Data);
                    if (ErrorLines.Count > 10)
                        ErrorLines.Dequeue();
                }
            };
            FFmpeg.Start();
            FFmpeg.BeginErrorReadLine();
            Input = FFmpeg.StandardInput.BaseStream;
            Width = width;
            Height = height;
            Buffer = new byte[width * height * 4];
        }

        public void WriteVideoFrame(Bitmap frame)
        {
            if (FFmpeg == null)
                throw new IOException("The video file is not open.");
            if (frame.Width != Width || frame.Height != Height)
                throw new ArgumentException("The frame size must be the size of the video.");

            Bitmap Source = frame;
            if (frame.PixelFormat != PixelFormat.Format32bppArgb)
            {
                Source = new Bitmap(Width, Height, PixelFormat.Format32bppArgb);
                using (Graphics G = Graphics.FromImage(Source))
                    G.DrawImage(frame, 0, 0, Width, Height);
            }
            BitmapData Data = Source.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                for (int y = 0; y < Height; y++)
                    Marshal.Copy(Data.Scan0 + y * Data.Stride, Buffer, y * Width * 4, Width * 4);
            }
            finally
            {
                Source.UnlockBits(Data);
                if (Source != frame)
                    Source.Dispose();
            }

            try
            {
                Input.Write(Buffer, 0, Buffer.Length);
            }
            catch (Exception ex)
            {
                Finish(ex);
            }
        }

        /// <summary>
        /// Ends the input, waits for ffmpeg and throws when the encode failed.
        /// </summary>
        public void Close()
        {
            if (FFmpeg == null)
                return;
            Exception Error = null;
            try
            {
                Input.Close();
            }
            catch (Exception ex)
            {
                Error = ex;
            }
            Finish(Error);
        }

        private void Finish(Exception error)
        {
            Process P = FFmpeg;
            FFmpeg = null;
            Input = null;
            P.WaitForExit();
            int Code = P.ExitCode;
            P.Dispose();
            if (Code != 0 || error != null)
            {
                string Lines;
                lock (ErrorLines)
                    Lines = string.Join(Environment.NewLine, ErrorLines);
                throw new IOException(string.Format("ffmpeg could not encode the video (exit code {0}):{1}{2}", Code, Environment.NewLine, Lines), error);
            }
        }

        public void Dispose()
        {
            Close();
        }
    }
}
