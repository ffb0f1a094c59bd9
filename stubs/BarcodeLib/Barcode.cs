// Stands in for BarcodeLib, the barcode drawing library (not served by the package registry): the
// members PrintDocumentPrintOrder calls. The bars come from ZXing.Net's CODE128 encoder and are
// drawn with System.Drawing.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using ZXing.OneD;

namespace BarcodeLib
{
    /// <summary>
    /// Symbologies.
    /// </summary>
    public enum TYPE
    {
        /// <summary>CODE128</summary>
        CODE128
    }

    /// <summary>
    /// Where the bars sit in the image.
    /// </summary>
    public enum AlignmentPositions
    {
        /// <summary>Centred.</summary>
        CENTER
    }

    /// <summary>
    /// Where the text under the bars sits.
    /// </summary>
    public enum LabelPositions
    {
        /// <summary>Below the bars, centred.</summary>
        BOTTOMCENTER
    }

    /// <summary>
    /// Draws a barcode as an image of Width by Height pixels.
    /// </summary>
    public class Barcode
    {
        /// <summary>Draws the data as text under the bars.</summary>
        public bool IncludeLabel { get; set; }
        /// <summary>Where the bars sit.</summary>
        public AlignmentPositions Alignment { get; set; }
        /// <summary>Rotation applied to the finished image.</summary>
        public RotateFlipType RotateFlipType { get; set; }
        /// <summary>Background colour.</summary>
        public Color BackColor { get; set; } = Color.White;
        /// <summary>Bar and text colour.</summary>
        public Color ForeColor { get; set; } = Color.Black;
        /// <summary>Format the image is meant to be saved in.</summary>
        public ImageFormat ImageFormat { get; set; } = ImageFormat.Jpeg;
        /// <summary>Where the text sits.</summary>
        public LabelPositions LabelPosition { get; set; }
        /// <summary>Image width in pixels.</summary>
        public int Width { get; set; } = 300;
        /// <summary>Image height in pixels, the text included.</summary>
        public int Height { get; set; } = 150;
        /// <summary>Font of the text.</summary>
        public Font LabelFont { get; set; } = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);

        /// <summary>
        /// Draws the data: whole-pixel modules as wide as Width allows, centred, the text below.
        /// </summary>
        public Image Encode(TYPE type, string data)
        {
            bool[] modules = new Code128Writer().encode(data);
            int module = Math.Max(1, Width / modules.Length);
            var bitmap = new Bitmap(Math.Max(Width, modules.Length), Height);
            using (var g = Graphics.FromImage(bitmap))
            using (var bars = new SolidBrush(ForeColor))
            {
                g.Clear(BackColor);
                int labelHeight = IncludeLabel ? LabelFont.Height : 0;
                int left = (bitmap.Width - modules.Length * module) / 2;
                for (int i = 0; i < modules.Length; i++)
                {
                    if (modules[i]) g.FillRectangle(bars, left + i * module, 0, module, Height - labelHeight);
                }
                if (IncludeLabel)
                {
                    var format = new StringFormat { Alignment = StringAlignment.Center };
                    g.DrawString(data, LabelFont, bars, new RectangleF(0, Height - labelHeight, bitmap.Width, labelHeight), format);
                }
            }
            bitmap.RotateFlip(RotateFlipType);
            return bitmap;
        }
    }
}
