namespace cashier_printer.EscPos.Fragments
{
    /// <summary>
    /// GS ! n: the character size of the text that follows.
    /// </summary>
    public class FontSize : ESCPosDocumentFragment
    {
        /// <summary>
        /// Selects the character size.
        /// </summary>
        public FontSize(FontSizeMode mode)
            : base(0x1D, 0x21, (byte)mode)
        {
        }
    }
}
