namespace cashier_printer.EscPos
{
    /// <summary>
    /// Barcode symbology.
    /// </summary>
    public enum BarcodeType
    {
        /// <summary>CODE128</summary>
        CODE128
    }
}
