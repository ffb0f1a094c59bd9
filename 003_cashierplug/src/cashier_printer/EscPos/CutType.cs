namespace cashier_printer.EscPos
{
    /// <summary>
    /// How the paper is cut (the m of GS V m).
    /// </summary>
    public enum CutType : byte
    {
        /// <summary>半切</summary>
        Partial = 1
    }
}
