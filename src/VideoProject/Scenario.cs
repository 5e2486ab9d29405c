using Accord.Video.FFMPEG;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;

namespace PDF_editor.VideoProject
{
    /// <summary>
    /// A video project: its frames, its audio frames and the output settings. Resolution,
    /// FrameRate, AudioBitrate and Codec are indexes into the lists of VideoEditorForm.
    /// </summary>
    [Serializable]
    public class Scenario
    {
        /// <summary>
        /// The effect names that Frame.ApplyEffect knows, in pairs of an in and an out effect.
        /// </summary>
        public static readonly string[] Effects = { "Fade In Black", "Fade Out Black", "Fade In White", "Fade Out White",
            "Iris In", "Iris Out", "Zoom In", "Zoom Out", "Wave In", "Wave Out" };

        // Sizes and rates named by the entries of cbResolution and cbFramerate, in their order.
        private static readonly Size[] Resolutions = { new Size(640, 480), new Size(1280, 720), new Size(1920, 1080),
            new Size(2048, 1152), new Size(3840, 2160), new Size(4096, 2160) };
        private static readonly int[] FrameRates = { 5, 10, 15, 25, 30, 60 };

        public List<Frame> Frames = new List<Frame>();
        public List<AudioFrame> AudioFrames = new List<AudioFrame>();
        /// <summary>
        /// The PDF that the frames with a PageNbr come from. The settings file holds none, and one
        /// written before this field holds null.
        /// </summary>
        public string SourcePDFFile = "";
        /// <summary>
        /// Sum of the frame durations, in milliseconds.
        /// </summary>
        public int TotalDuration;
        /// <summary>
        /// Display time of a new frame, in milliseconds.
        /// </summary>
        public int DefaultDisplayTime = 5000;
        public string DefaultCrossFrameEffect = Effects[0];
        public int Resolution = 1;
        public int FrameRate = 3;
        public int AudioBitrate = 2;
        public int Codec = (int)VideoCodec.H264;
        public bool Watermark;
        public string WatermarkFileName = "";
        public int WatermarkPosition;
        public float WatermarkOpacity = 0.3f;

        /// <summary>
        /// Starts from the settings saved in Program.SettingsFileName, when there are any.
        /// </summary>
        public Scenario()
        {
            if (File.Exists(Program.SettingsFileName))
            {
                // The settings file holds a Scenario without frames, so copying every field
                // takes its settings and leaves the lists empty.
                Scenario Settings = Load(Program.SettingsFileName);
                foreach (FieldInfo F in typeof(Scenario).GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    F.SetValue(this, F.GetValue(Settings));
                }
            }
        }

        public Size GetResolution()
        {
            return Resolutions[Resolution];
        }

        public int GetFPS()
        {
            return FrameRates[FrameRate];
        }

        /// <summary>
        /// VideoCodec lists the codecs in the order of cbCodec.
        /// </summary>
        public VideoCodec GetVideoCodec()
        {
            return (VideoCodec)Codec;
        }

        /// <summary>
        /// Writes the whole project to FileName (.vps). An empty FileName writes only the settings,
        /// without frames, to Program.SettingsFileName.
        /// </summary>
        public void Save(string FileName)
        {
            Scenario S = this;
            if (FileName == "")
            {
                FileName = Program.SettingsFileName;
                S = (Scenario)MemberwiseClone();
                S.Frames = new List<Frame>();
                S.AudioFrames = new List<AudioFrame>();
                S.TotalDuration = 0;
                S.SourcePDFFile = "";
            }
            using (FileStream FS = File.Create(FileName))
            {
                new BinaryFormatter().Serialize(FS, S);
            }
        }

        public static Scenario Load(string FileName)
        {
            using (FileStream FS = File.OpenRead(FileName))
            {
                return (Scenario)new BinaryFormatter().Deserialize(FS);
            }
        }
    }
}
