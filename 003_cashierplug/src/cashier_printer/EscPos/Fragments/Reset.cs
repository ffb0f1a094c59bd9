namespace cashier_printer.EscPos.Fragments
{
    /// <summary>
    /// ESC @: initialises the printer (size, alignment and styles back to their defaults).
    /// </summary>
    public class Reset : ESCPosDocumentFragment
    {
        /// <summary>
        /// Initialises the printer.
        /// </summary>
        public Reset()
            : base(0x1B, 0x40)
        {
        }
    }
}
