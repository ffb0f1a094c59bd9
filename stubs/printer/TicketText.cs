// Part of the receipt printer stand-in: turns ESC/POS bytes into the text the paper would show.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using ZXing;

namespace printer
{
    /// <summary>
    /// Reads ESC/POS bytes as a printer does: text in GB18030, commands dropped, paper feeds as
    /// empty lines, barcodes and pictures as [barcode ...] and [image ...] lines (a picture that
    /// holds a QR code or barcode shows what it reads), cuts as [cut].
    /// </summary>
    public static class TicketText
    {
        private static readonly Encoding Gb18030 = Encoding.GetEncoding(54936);

        /// <summary>
        /// The text of the ticket.
        /// </summary>
        public static string Decode(byte[] data)
        {
            var output = new StringBuilder();
            var text = new List<byte>();
            var image = new List<byte>();
            int imageWidthBytes = 0, imageScale = 0, imageRows = 0;
            Action flushText = () =>
            {
                output.Append(Gb18030.GetString(text.ToArray()));
                text.Clear();
            };
            Action<string> mark = line =>
            {
                flushText();
                if (output.Length > 0 && output[output.Length - 1] != '\n') output.Append('\n');
                output.Append(line).Append('\n');
            };
            int i = 0;
            while (i < data.Length)
            {
                bool raster = At(data, i, 0x1D, 0x76, 0x30) && i + 7 < data.Length;
                if (imageRows > 0 && (!raster || data[i + 3] != imageScale || data[i + 4] + data[i + 5] * 256 != imageWidthBytes))
                {
                    mark(DescribeImage(image, imageWidthBytes, imageRows, imageScale));
                    image.Clear();
                    imageRows = 0;
                }
                byte b = data[i];
                if (raster)
                {
                    imageScale = data[i + 3];
                    imageWidthBytes = data[i + 4] + data[i + 5] * 256;
                    int rows = data[i + 6] + data[i + 7] * 256;
                    int length = Math.Min(imageWidthBytes * rows, data.Length - i - 8);
                    for (int k = 0; k < length; k++) image.Add(data[i + 8 + k]);
                    imageRows += rows;
                    i += 8 + length;
                }
                else if (b == 0x1B && i + 1 < data.Length)
                {
                    byte c = data[i + 1];
                    if (c == 'd' && i + 2 < data.Length)
                    {
                        flushText();
                        output.Append('\n', data[i + 2]);
                        i += 3;
                    }
                    else if (c == '*' && i + 4 < data.Length)
                    {
                        int columns = data[i + 3] + data[i + 4] * 256;
                        mark("[image " + columns + " columns]");
                        i += 5 + (data[i + 2] >= 32 ? 3 * columns : columns);
                    }
                    else
                    {
                        // Every ESC command not handled above is skipped as three bytes. ESC/POS
                        // printers take ESC $ as four bytes and ESC D as a tab list ended by NUL,
                        // so the extra bytes of those would be read as text here.
                        i += c == '@' || c == '2' || c == '<' ? 2 : c == 'p' ? 5 : 3;
                    }
                }
                else if (b == 0x1C && i + 1 < data.Length)
                {
                    // FS commands other than FS & and FS . are skipped as three bytes here, while
                    // ESC/POS gives FS p four.
                    i += data[i + 1] == '&' || data[i + 1] == '.' ? 2 : 3;
                }
                else if (b == 0x1D && i + 2 < data.Length)
                {
                    byte c = data[i + 1];
                    if (c == 'V')
                    {
                        mark("[cut]");
                        i += data[i + 2] >= 65 ? 4 : 3;
                    }
                    else if (c == 'k')
                    {
                        int start, length, m = data[i + 2];
                        if (m <= 6)
                        {
                            start = i + 3;
                            length = Array.IndexOf(data, (byte)0, start) - start;
                            if (length < 0) length = data.Length - start;
                            i = start + length + 1;
                        }
                        else
                        {
                            start = i + 4;
                            length = Math.Min(data[i + 3], data.Length - start);
                            i = start + length;
                        }
                        mark("[barcode " + BarcodeData(data, start, length, m) + "]");
                    }
                    else if (c == '(' && i + 4 < data.Length)
                    {
                        i += 5 + data[i + 3] + data[i + 4] * 256;
                    }
                    else
                    {
                        // GS commands other than those above are skipped as three bytes, with GS L
                        // and GS W as four. ESC/POS also gives others, such as GS $ and GS P, four
                        // bytes.
                        i += c == 'L' || c == 'W' ? 4 : 3;
                    }
                }
                else if (b == 0x0A)
                {
                    flushText();
                    output.Append('\n');
                    i++;
                }
                else
                {
                    if (b >= 0x20 || b == 0x09) text.Add(b);
                    i++;
                }
            }
            if (imageRows > 0) mark(DescribeImage(image, imageWidthBytes, imageRows, imageScale));
            flushText();
            return output.ToString();
        }

        private static bool At(byte[] data, int i, params byte[] bytes)
        {
            if (i + bytes.Length > data.Length) return false;
            for (int k = 0; k < bytes.Length; k++)
            {
                if (data[i + k] != bytes[k]) return false;
            }
            return true;
        }

        private static string BarcodeData(byte[] data, int start, int length, int m)
        {
            string text = Encoding.ASCII.GetString(data, start, length);
            if (m == 73 && text.StartsWith("{C"))
            {
                var digits = new StringBuilder();
                for (int k = start + 2; k < start + length; k++) digits.Append(data[k].ToString("00"));
                return "CODE128 " + digits;
            }
            if (m == 73 && text.StartsWith("{")) text = text.Substring(2);
            return (m == 73 ? "CODE128 " : "type " + m + " ") + text;
        }

        /// <summary>
        /// [image WxH] in printed dots, with what a QR code or barcode in it reads.
        /// </summary>
        private static string DescribeImage(List<byte> bits, int widthBytes, int rows, int scale)
        {
            int width = widthBytes * 8;
            rows = widthBytes == 0 ? 0 : Math.Min(rows, bits.Count / widthBytes);
            string line = string.Format("[image {0}x{1}", width * ((scale & 1) + 1), rows * ((scale >> 1 & 1) + 1));
            // Read at three pixels a dot, on a white border, as a scanner would.
            const int zoom = 3, border = 24;
            using (var bitmap = new Bitmap(width * zoom + 2 * border, rows * zoom + 2 * border))
            {
                using (var g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    for (int y = 0; y < rows; y++)
                    {
                        for (int x = 0; x < width; x++)
                        {
                            if ((bits[y * widthBytes + x / 8] & (0x80 >> (x % 8))) != 0)
                            {
                                g.FillRectangle(Brushes.Black, border + x * zoom, border + y * zoom, zoom, zoom);
                            }
                        }
                    }
                }
                var reader = new BarcodeReader();
                reader.Options.TryHarder = true;
                reader.Options.PossibleFormats = new List<BarcodeFormat> { BarcodeFormat.QR_CODE, BarcodeFormat.CODE_128 };
                var result = reader.Decode(bitmap);
                if (result != null) line += " " + result.BarcodeFormat + ": " + result.Text;
            }
            return line + "]";
        }
    }
}
