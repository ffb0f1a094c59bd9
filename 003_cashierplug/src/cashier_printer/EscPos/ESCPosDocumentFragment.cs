using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using cashier_printer.EscPos.Fragments;
using ZXing.OneD;

namespace cashier_printer.EscPos
{
    /// <summary>
    /// A piece of an ESC/POS document: its own command bytes followed by the fragments added to it.
    /// </summary>
    public class ESCPosDocumentFragment
    {
        /// <summary>
        /// The printer's text encoding in Chinese mode: GB18030 (code page 54936).
        /// </summary>
        public static readonly Encoding TextEncoding = Encoding.GetEncoding(54936);

        private readonly byte[] _command;
        private readonly List<ESCPosDocumentFragment> _fragments = new List<ESCPosDocumentFragment>();

        /// <summary>
        /// A fragment that sends the given command bytes before its own fragments.
        /// </summary>
        protected internal ESCPosDocumentFragment(params byte[] command)
        {
            _command = command ?? new byte[0];
        }

        /// <summary>
        /// Appends a fragment.
        /// </summary>
        public ESCPosDocumentFragment Add(ESCPosDocumentFragment fragment)
        {
            _fragments.Add(fragment);
            return this;
        }

        /// <summary>
        /// Appends a line of text.
        /// </summary>
        public ESCPosDocumentFragment PrintLine(string text, bool newLine)
        {
            return Add(new TextLine(text, newLine));
        }

        /// <summary>
        /// Centres what follows.
        /// </summary>
        public ESCPosDocumentFragment SetCenterJustification()
        {
            return Add(new SelectJustification(JustificationType.Center));
        }

        /// <summary>
        /// Appends a barcode printed by the printer itself (GS k), its text below it.
        /// </summary>
        public ESCPosDocumentFragment AddBarcode(string data, int height, BarcodeType type)
        {
            byte[] text = Encoding.ASCII.GetBytes("{B" + data);
            // Two dots a module when the code fits the 384 dots of 58 mm paper, else one.
            byte moduleWidth = (byte)(((data.Length + 3) * 11 + 13) * 2 <= 384 ? 2 : 1);
            var bytes = new List<byte> { 0x1D, 0x68, (byte)Math.Max(1, Math.Min(255, height)), 0x1D, 0x77, moduleWidth, 0x1D, 0x48, 2, 0x1D, 0x6B, 73, (byte)text.Length };
            bytes.AddRange(text);
            bytes.Add(0x0A);
            return Add(new ESCPosDocumentFragment(bytes.ToArray()));
        }

        /// <summary>
        /// Appends a barcode drawn as an image: multiplier dots a module (fewer if the code would
        /// be wider than posWidth), centred on a posWidth-wide image height dots high, handed to
        /// slice to become the fragment that prints it.
        /// </summary>
        public ESCPosDocumentFragment AddBarcodeImage(string data, int posWidth, int height, BarcodeType type, int multiplier, Func<Bitmap, ESCPosDocumentFragment> slice)
        {
            bool[] modules = new Code128Writer().encode(data);
            int module = Math.Max(1, Math.Min(multiplier, posWidth / modules.Length));
            var bitmap = new Bitmap(Math.Max(posWidth, modules.Length), height);
            using (var g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                int left = (bitmap.Width - modules.Length * module) / 2;
                for (int i = 0; i < modules.Length; i++)
                {
                    if (modules[i]) g.FillRectangle(Brushes.Black, left + i * module, 0, module, height);
                }
            }
            return Add(slice(bitmap));
        }

        /// <summary>
        /// The ESC/POS bytes of this fragment and all that was added to it.
        /// </summary>
        public byte[] GetBytes()
        {
            using (var stream = new MemoryStream())
            {
                Write(stream);
                return stream.ToArray();
            }
        }

        private void Write(Stream stream)
        {
            stream.Write(_command, 0, _command.Length);
            foreach (var fragment in _fragments)
            {
                fragment.Write(stream);
            }
        }
    }
}
