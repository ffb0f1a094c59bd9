// Stands in for the CSkin skin library: SkinLabel, a Label that keeps its art-text settings.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    /// <summary>
    /// Label with the skin's art-text settings (kept; the text draws as a plain Label).
    /// </summary>
    public class SkinLabel : Label
    {
        /// <summary>Art effect of the text (kept).</summary>
        public ArtTextStyle ArtTextStyle { get; set; }

        /// <summary>Colour of the art-text border (kept).</summary>
        public Color BorderColor { get; set; }

        /// <summary>Width of the art-text border (kept).</summary>
        public int BorderSize { get; set; }
    }
}
