namespace cashier_printer.EscPos.Fragments
{
    /// <summary>
    /// GS V m: cuts the paper.
    /// </summary>
    public class CutPaper : ESCPosDocumentFragment
    {
        /// <summary>
        /// Cuts the paper.
        /// </summary>
        public CutPaper(CutType type)
            : base(0x1D, 0x56, (byte)type)
        {
        }
    }
}
