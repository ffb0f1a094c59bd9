// Stands in for the CSkin skin library: SkinButton, a Button whose skin colours become its flat colours.
using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    /// <summary>
    /// Button with the skin's colours: BaseColor is the back colour, MouseBaseColor and DownBaseColor the
    /// flat hover and pressed colours, BorderColor the flat border; Radius rounds its corners.
    /// </summary>
    public class SkinButton : Button
    {
        private Color baseColor;
        private Color borderColor;
        private Color mouseBaseColor;
        private Color downBaseColor;
        private int radius;

        /// <summary>Back colour of the button.</summary>
        public Color BaseColor
        {
            get { return baseColor; }
            set { baseColor = value; BackColor = value; }
        }

        /// <summary>Border colour (the flat border unless transparent).</summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                if (value != Color.Transparent) FlatAppearance.BorderColor = value;
            }
        }

        /// <summary>Back colour under the mouse.</summary>
        public Color MouseBaseColor
        {
            get { return mouseBaseColor; }
            set { mouseBaseColor = value; FlatAppearance.MouseOverBackColor = value; }
        }

        /// <summary>Back colour while pressed.</summary>
        public Color DownBaseColor
        {
            get { return downBaseColor; }
            set { downBaseColor = value; FlatAppearance.MouseDownBackColor = value; }
        }

        /// <summary>Corner radius; the button's region is rounded by it.</summary>
        public int Radius
        {
            get { return radius; }
            set { radius = value; SkinRegion.Round(this, value); }
        }

        /// <summary>Which corners are rounded (kept).</summary>
        public RoundStyle RoundStyle { get; set; }

        /// <summary>Glow colour (kept).</summary>
        public Color GlowColor { get; set; }

        /// <summary>Inner border colour (kept).</summary>
        public Color InnerBorderColor { get; set; }

        /// <summary>Whether a glass effect is drawn (kept).</summary>
        public bool IsDrawGlass { get; set; }

        /// <summary>Nine-grid rectangle of the back images (kept).</summary>
        public Rectangle BackRectangle { get; set; }

        /// <summary>Mouse state (kept).</summary>
        public ControlState ControlState { get; set; }

        /// <summary>Back image while pressed (kept).</summary>
        public Image DownBack { get; set; }

        /// <summary>Back image under the mouse (kept).</summary>
        public Image MouseBack { get; set; }

        /// <summary>Back image at rest (kept).</summary>
        public Image NormlBack { get; set; }

        /// <summary>Rounds the region again for the new size.</summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            SkinRegion.Round(this, radius);
        }
    }
}
