// Stand-in for the Unity engine's WebCamTexture: the phone's camera. Once playing, it sees the
// binary PPM (P6) picture named by the environment variable WEBCAM_IMAGE.
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public class WebCamTexture : Object
    {
        private bool playing;

        public int requestedWidth { get; set; }
        public int requestedHeight { get; set; }
        public int width { get; private set; } = 16;
        public int height { get; private set; } = 16;

        public void Play()
        {
            playing = true;
        }

        /// <summary>
        /// The picture, bottom row first; black while not playing or with no picture to see.
        /// </summary>
        public Color32[] GetPixels32()
        {
            string path = Environment.GetEnvironmentVariable("WEBCAM_IMAGE");
            if (playing && !string.IsNullOrEmpty(path) && File.Exists(path))
            {
                return ReadPpm(File.ReadAllBytes(path));
            }
            if (playing)
            {
                // Here the size becomes exactly the requested one, unlike Unity, where the camera
                // picks the nearest size it supports.
                width = requestedWidth;
                height = requestedHeight;
            }
            return Enumerable.Repeat(new Color32(0, 0, 0, 255), width * height).ToArray();
        }

        private Color32[] ReadPpm(byte[] data)
        {
            int pos = 0;
            string Token()
            {
                while (char.IsWhiteSpace((char)data[pos]) || data[pos] == '#')
                {
                    if (data[pos] == '#')
                    {
                        while (data[pos] != '\n')
                        {
                            pos++;
                        }
                    }
                    pos++;
                }
                int start = pos;
                while (!char.IsWhiteSpace((char)data[pos]))
                {
                    pos++;
                }
                return Encoding.ASCII.GetString(data, start, pos - start);
            }

            if (Token() != "P6")
            {
                throw new FormatException("WEBCAM_IMAGE is not a binary PPM (P6)");
            }
            width = int.Parse(Token());
            height = int.Parse(Token());
            Token();
            pos++;
            Color32[] pixels = new Color32[width * height];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int at = pos + (y * width + x) * 3;
                    pixels[(height - 1 - y) * width + x] = new Color32(data[at], data[at + 1], data[at + 2], 255);
                }
            }
            return pixels;
        }
    }
}
