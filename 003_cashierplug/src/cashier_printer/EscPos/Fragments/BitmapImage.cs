using System;
using System.Collections.Generic;
using System.Drawing;

namespace cashier_printer.EscPos.Fragments
{
    /// <summary>
    /// A picture as raster image commands (GS v 0), one command for each band of sliceHeight
    /// rows: a dark pixel prints a dot (the other way round when invert is set), doubleSize
    /// prints each dot twice as wide and high.
    /// </summary>
    public class BitmapImage : ESCPosDocumentFragment
    {
        /// <summary>
        /// A picture aligned as justification says.
        /// </summary>
        public BitmapImage(Bitmap bitmap, int sliceHeight, bool invert, bool doubleSize, JustificationType justification)
            : base(Raster(bitmap, sliceHeight, invert, doubleSize, justification))
        {
        }

        private static byte[] Raster(Bitmap bitmap, int sliceHeight, bool invert, bool doubleSize, JustificationType justification)
        {
            int widthBytes = (bitmap.Width + 7) / 8;
            int band = sliceHeight > 0 ? sliceHeight : bitmap.Height;
            var bytes = new List<byte> { 0x1B, 0x61, (byte)justification };
            for (int top = 0; top < bitmap.Height; top += band)
            {
                int rows = Math.Min(band, bitmap.Height - top);
                bytes.AddRange(new byte[] { 0x1D, 0x76, 0x30, (byte)(doubleSize ? 3 : 0),
                    (byte)(widthBytes % 256), (byte)(widthBytes / 256), (byte)(rows % 256), (byte)(rows / 256) });
                for (int y = top; y < top + rows; y++)
                {
                    for (int xb = 0; xb < widthBytes; xb++)
                    {
                        byte b = 0;
                        for (int bit = 0; bit < 8; bit++)
                        {
                            int x = xb * 8 + bit;
                            if (x < bitmap.Width && IsDark(bitmap.GetPixel(x, y)) != invert)
                            {
                                b |= (byte)(0x80 >> bit);
                            }
                        }
                        bytes.Add(b);
                    }
                }
            }
            return bytes.ToArray();
        }

        private static bool IsDark(Color c)
        {
            return c.A >= 128 && (c.R * 299 + c.G * 587 + c.B * 114) / 1000 < 128;
        }
    }
}
