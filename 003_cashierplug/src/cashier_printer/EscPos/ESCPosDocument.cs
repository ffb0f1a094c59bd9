namespace cashier_printer.EscPos
{
    /// <summary>
    /// A whole ticket: the fragments in print order; GetBytes gives what goes to the printer.
    /// </summary>
    public class ESCPosDocument : ESCPosDocumentFragment
    {
        /// <summary>
        /// Initialises the printer (ESC @).
        /// </summary>
        public ESCPosDocument Reset()
        {
            Add(new Fragments.Reset());
            return this;
        }

        /// <summary>
        /// Switches the printer to Chinese characters (FS &amp;), so text goes as GB18030.
        /// </summary>
        public ESCPosDocument SetChineseCodePage()
        {
            Add(new ESCPosDocumentFragment(0x1C, 0x26));
            return this;
        }

        /// <summary>
        /// Prints what is buffered and feeds the given number of lines (ESC d n).
        /// </summary>
        public ESCPosDocument FeedLines(int lines)
        {
            Add(new ESCPosDocumentFragment(0x1B, 0x64, (byte)lines));
            return this;
        }
    }
}
