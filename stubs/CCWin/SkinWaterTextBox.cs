// Stands in for the CSkin skin library: SkinWaterTextBox, a TextBox that shows a hint (water text) while empty.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    /// <summary>
    /// TextBox that draws WaterText in WaterColor while it holds no text.
    /// </summary>
    public class SkinWaterTextBox : TextBox
    {
        private const int WM_PAINT = 0x000F;
        private string waterText = string.Empty;
        private Color waterColor = Color.FromArgb(127, 127, 127);

        /// <summary>Hint shown while the box is empty.</summary>
        public string WaterText
        {
            get { return waterText; }
            set { waterText = value ?? string.Empty; Invalidate(); }
        }

        /// <summary>Colour of the hint.</summary>
        public Color WaterColor
        {
            get { return waterColor; }
            set { waterColor = value; Invalidate(); }
        }

        /// <summary>Shows or hides the hint as the text empties or fills.</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        /// <summary>Draws the hint over the painted empty box.</summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg != WM_PAINT || TextLength > 0 || waterText.Length == 0) return;
            TextFormatFlags flags = TextFormatFlags.NoPadding | TextFormatFlags.Top;
            if (TextAlign == HorizontalAlignment.Right) flags |= TextFormatFlags.Right;
            else if (TextAlign == HorizontalAlignment.Center) flags |= TextFormatFlags.HorizontalCenter;
            using (Graphics g = CreateGraphics())
            {
                TextRenderer.DrawText(g, waterText, Font, ClientRectangle, waterColor, flags);
            }
        }
    }
}
