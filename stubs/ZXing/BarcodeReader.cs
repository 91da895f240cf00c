// Stands in for the Unity build of ZXing.Net: the reader and the Color32 decode that QR.cs calls,
// handed on to the ZXing.Net package.
using UnityEngine;

namespace ZXing
{
    public class BarcodeReader : BarcodeReaderGeneric, IBarcodeReader
    {
    }

    public static class Color32Decoding
    {
        public static Result Decode(this IBarcodeReader reader, Color32[] pixels, int width, int height)
        {
            byte[] rgba = new byte[pixels.Length * 4];
            for (int i = 0; i < pixels.Length; i++)
            {
                rgba[i * 4] = pixels[i].r;
                rgba[i * 4 + 1] = pixels[i].g;
                rgba[i * 4 + 2] = pixels[i].b;
                rgba[i * 4 + 3] = pixels[i].a;
            }
            return reader.Decode(rgba, width, height, RGBLuminanceSource.BitmapFormat.RGBA32);
        }
    }
}
