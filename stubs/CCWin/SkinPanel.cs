// Stands in for the CSkin skin library: SkinPanel, a Panel with a one-pixel border in BorderColor.
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    /// <summary>
    /// Panel that draws a one-pixel border in BorderColor and keeps the other skin settings.
    /// </summary>
    public class SkinPanel : Panel
    {
        private Color borderColor = Color.Empty;

        /// <summary>
        /// Creates the panel with a transparent back colour allowed.
        /// </summary>
        public SkinPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>Colour of the border; none when empty or transparent.</summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        /// <summary>Mouse state (kept).</summary>
        public ControlState ControlState { get; set; }

        /// <summary>Which corners are rounded (kept).</summary>
        public RoundStyle RoundStyle { get; set; }

        /// <summary>Back image while pressed (kept).</summary>
        public Image DownBack { get; set; }

        /// <summary>Back image under the mouse (kept).</summary>
        public Image MouseBack { get; set; }

        /// <summary>Back image at rest (kept).</summary>
        public Image NormlBack { get; set; }

        /// <summary>Draws the border.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (borderColor.A == 0) return;
            using (Pen pen = new Pen(borderColor))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }
    }
}
