// Stands in for the CSkin skin library: SkinTabControl and SkinTabPage, a TabControl and TabPage that keep the skin settings.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    /// <summary>
    /// TabControl with the skin's head settings (kept; the heads draw as a plain TabControl's).
    /// </summary>
    public class SkinTabControl : TabControl
    {
        /// <summary>
        /// Where a tab head's image sits beside its text.
        /// </summary>
        public enum ePageImagePosition
        {
            /// <summary>Left of the text.</summary>
            Left
        }

        /// <summary>Page-change animation (kept).</summary>
        public AnimationType AnimatorType { get; set; }

        /// <summary>How the heads are drawn (kept).</summary>
        public DrawStyle DrawType { get; set; }

        /// <summary>Position of a head's image (kept).</summary>
        public ePageImagePosition PageImagePosition { get; set; }

        /// <summary>Corner radius of the heads (kept).</summary>
        public int Radius { get; set; }

        /// <summary>Base colour of the scroll arrows (kept).</summary>
        public Color ArrowBaseColor { get; set; }

        /// <summary>Border colour of the scroll arrows (kept).</summary>
        public Color ArrowBorderColor { get; set; }

        /// <summary>Colour of the scroll arrows (kept).</summary>
        public Color ArrowColor { get; set; }

        /// <summary>Base colour of the heads (kept).</summary>
        public Color PageBaseColor { get; set; }

        /// <summary>Border colour of the heads (kept).</summary>
        public Color PageBorderColor { get; set; }

        /// <summary>Text colour of the selected head (kept).</summary>
        public Color PageDownTxtColor { get; set; }

        /// <summary>Text colour of the head under the mouse (kept).</summary>
        public Color PageHoverTxtColor { get; set; }

        /// <summary>Rectangle of a head's close button (kept).</summary>
        public Rectangle CloseRect { get; set; }

        /// <summary>Nine-grid rectangle of the head background (kept).</summary>
        public Rectangle HeadBackRectangle { get; set; }

        /// <summary>Size of a head's image (kept).</summary>
        public Size ImgSize { get; set; }

        /// <summary>Offset of a head's image and text (kept).</summary>
        public Point ImgTxtOffset { get; set; }

        /// <summary>Space between a head's image and text (kept).</summary>
        public int ImgTxtSpace { get; set; }

        /// <summary>Background image of the head strip (kept).</summary>
        public Image HeadBack { get; set; }

        /// <summary>Scroll arrow image while pressed (kept).</summary>
        public Image PageArrowDown { get; set; }

        /// <summary>Scroll arrow image under the mouse (kept).</summary>
        public Image PageArrowHover { get; set; }

        /// <summary>Close button image under the mouse (kept).</summary>
        public Image PageCloseHover { get; set; }

        /// <summary>Close button image at rest (kept).</summary>
        public Image PageCloseNormal { get; set; }

        /// <summary>Head image when selected (kept).</summary>
        public Image PageDown { get; set; }

        /// <summary>Head image under the mouse (kept).</summary>
        public Image PageHover { get; set; }

        /// <summary>Head image at rest (kept).</summary>
        public Image PageNorml { get; set; }
    }

    /// <summary>
    /// TabPage with the skin's head image (kept).
    /// </summary>
    public class SkinTabPage : TabPage
    {
        /// <summary>Image of the page's head (kept).</summary>
        public Image TabItemImage { get; set; }
    }
}
