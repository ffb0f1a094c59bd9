using System;

namespace cashier_printer.EscPos
{
    /// <summary>
    /// Character size (the n of GS ! n): the width multiple in the high bits, the height multiple in the low bits.
    /// </summary>
    [Flags]
    public enum FontSizeMode : byte
    {
        /// <summary>正常大小</summary>
        Normal = 0x00,
        /// <summary>四倍宽</summary>
        Width4x = 0x30,
        /// <summary>四倍高</summary>
        Height4x = 0x03
    }
}
