using System;
using System.IO;
using NAudio.Wave;
using System.Diagnostics;
using System.Windows.Forms;

namespace PDF_editor.VideoProject
{
    public class FFMPEG
    {
        /// <summary>
        /// Runs ffmpeg.exe from the ffmpeg folder beside the executable. Cmd is passed as the raw
        /// argument string, so the caller must quote paths containing spaces. The call blocks until
        /// the process exits, and no window is shown. Its output is read to the end before the
        /// wait, so that ffmpeg never stalls on a full pipe.
        /// </summary>
        public static void Run(string Cmd)
        {
            string FFMPEG_TOOL = string.Format(@"{0}\ffmpeg\ffmpeg.exe", Application.StartupPath);
            using (Process Command = new Process())
            {
                Command.StartInfo.UseShellExecute = false;
                Command.StartInfo.CreateNoWindow = true;
                Command.StartInfo.RedirectStandardOutput = true;
                Command.StartInfo.FileName = FFMPEG_TOOL;
                Command.StartInfo.Arguments = Cmd;
                Command.Start();
                Command.StandardOutput.ReadToEnd();
                Command.WaitForExit();
            }
        }
    }
    [Serializable]
    public class AudioFrame
    {
        public string AudioFileName;
        public int Duration;
        public int StartFrom;
        public int EndAt;
        public byte[] AudioData;
        public float[] Data;
        public int SampleRate;

        /// <summary>
        /// Fills Data with interleaved 32-bit float samples, one per four bytes of AudioData.
        /// SampleRate is taken from the MP3 or WAV file itself.
        /// </summary>
        public void LoadSamples()
        {
            using (AudioFileReader Reader = new AudioFileReader(AudioFileName))
            using (WaveChannel32 Stream = new WaveChannel32(Reader))
            {
                SampleRate = Reader.WaveFormat.SampleRate;
                int BytesSize = Convert.ToInt32(Stream.Length);
                AudioData = new byte[Stream.Length];
                Data = new float[Stream.Length / 4];
                int read = Stream.Read(AudioData, 0, BytesSize);

                for (int i = 0; i < read / 4; i++)
                {
                    Data[i] = BitConverter.ToSingle(AudioData, i * 4);
                }
            }
        }
    }
}
