namespace cashier_printer.EscPos.Fragments
{
    /// <summary>
    /// ESC a n: the alignment of the lines that follow.
    /// </summary>
    public class SelectJustification : ESCPosDocumentFragment
    {
        /// <summary>
        /// Selects the alignment.
        /// </summary>
        public SelectJustification(JustificationType justification)
            : base(0x1B, 0x61, (byte)justification)
        {
        }
    }
}
