/*
 * Decodes an MP3 file with NAudio into 32-bit float samples. WaveChannel32 yields IEEE float
 * bytes, which are read in one call and converted four bytes at a time.
 */
using NAudio.Wave;
using System;

namespace PDF_editor.VideoProject
{
    public class AudioSamplesHelper
    {
        public static float[] GetData(string FileName)
        {
            using (Mp3FileReader Reader = new Mp3FileReader(FileName))
            using (WaveChannel32 Stream = new WaveChannel32(Reader))
            {
                int BytesSize = Convert.ToInt32(Stream.Length);
                byte[] bytes = new byte[Stream.Length];
                float[] floats = new float[Stream.Length / 4];
                int read = Stream.Read(bytes, 0, BytesSize);

                // If Read returns fewer bytes than Stream.Length, the tail of floats stays zero.
                for (int i = 0; i < read / 4; i++)
                {
                    floats[i] = BitConverter.ToSingle(bytes, i * 4);
                }
                return floats;
            }
        }
    }
}
