// Stands in for the CSkin skin library: CCSkinMain, the skinned window, here a plain borderless Form.
using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin
{
    /// <summary>
    /// Effect drawn behind the window caption.
    /// </summary>
    public enum TitleType
    {
        /// <summary>No effect.</summary>
        None
    }

    /// <summary>
    /// Skinned window: a borderless Form that keeps the skin settings, rounds its corners by Radius,
    /// draws a one-pixel border when ShowBorder is set and its caption text with CaptionFont at TitleOffset.
    /// </summary>
    public class CCSkinMain : Form
    {
        private int radius;
        private bool showBorder = true;
        private Color borderColor = Color.FromArgb(209, 209, 209);
        private Font captionFont;
        private Point titleOffset;

        /// <summary>
        /// Creates the borderless window.
        /// </summary>
        public CCSkinMain()
        {
            FormBorderStyle = FormBorderStyle.None;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>Corner radius; the window's region is rounded by it.</summary>
        public int Radius
        {
            get { return radius; }
            set { radius = value; SkinRegion.Round(this, value); }
        }

        /// <summary>Whether a border is drawn in BorderColor.</summary>
        public bool ShowBorder
        {
            get { return showBorder; }
            set { showBorder = value; Invalidate(); }
        }

        /// <summary>Colour of the border.</summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        /// <summary>Font of the caption text; the form's Font when not set.</summary>
        public Font CaptionFont
        {
            get { return captionFont ?? Font; }
            set { captionFont = value; Invalidate(); }
        }

        /// <summary>Where the caption text is drawn.</summary>
        public Point TitleOffset
        {
            get { return titleOffset; }
            set { titleOffset = value; Invalidate(); }
        }

        /// <summary>Opacity of the window, as Form.Opacity.</summary>
        public double SkinOpacity
        {
            get { return Opacity; }
            set { Opacity = value; }
        }

        /// <summary>Effect behind the caption (kept).</summary>
        public TitleType EffectCaption { get; set; }

        /// <summary>Skin special mode (kept).</summary>
        public bool Special { get; set; }

        /// <summary>Border style of an MDI client area (kept).</summary>
        public BorderStyle MdiBorderStyle { get; set; }

        /// <summary>Back colour of an MDI client area (kept).</summary>
        public Color MdiBackColor { get; set; }

        /// <summary>Skin background layout (kept).</summary>
        public bool BackLayout { get; set; }

        /// <summary>Skin background shade (kept).</summary>
        public bool BackShade { get; set; }

        /// <summary>Skin background taken from the back colour (kept).</summary>
        public bool BackToColor { get; set; }

        /// <summary>Whether the skin lets the window be resized by its edges (kept; a borderless form has none).</summary>
        public bool CanResize { get; set; }

        /// <summary>Skin drop-file background (kept).</summary>
        public bool DropBack { get; set; }

        /// <summary>Skin window-move mode (kept).</summary>
        public bool MobileApi { get; set; }

        /// <summary>Whether the skin draws the window icon (kept).</summary>
        public bool ShowDrawIcon { get; set; }

        /// <summary>Rounds the region again for the new size.</summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            SkinRegion.Round(this, radius);
        }

        /// <summary>Draws the caption text and the border.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!string.IsNullOrEmpty(Text))
            {
                TextRenderer.DrawText(e.Graphics, Text, CaptionFont, titleOffset, ForeColor);
            }
            if (showBorder)
            {
                using (Pen pen = new Pen(borderColor))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }
    }
}
