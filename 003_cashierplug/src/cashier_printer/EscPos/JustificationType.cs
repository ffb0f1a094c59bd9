namespace cashier_printer.EscPos
{
    /// <summary>
    /// Alignment of the lines that follow (the n of ESC a n).
    /// </summary>
    public enum JustificationType : byte
    {
        /// <summary>左对齐</summary>
        Left = 0,
        /// <summary>居中</summary>
        Center = 1
    }
}
