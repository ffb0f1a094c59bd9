namespace cashier_printer.EscPos.Fragments
{
    /// <summary>
    /// Text in GB18030, ended by a line feed when newLine is set.
    /// </summary>
    public class TextLine : ESCPosDocumentFragment
    {
        /// <summary>
        /// A line of text.
        /// </summary>
        public TextLine(string text, bool newLine)
            : base(TextEncoding.GetBytes((text ?? string.Empty) + (newLine ? "\n" : "")))
        {
        }
    }
}
