using System.Drawing;
using System.Windows.Forms;

namespace cashier_plug.Utils
{
    /// <summary>
    /// Point picker: shows a screenshot over the whole primary screen and closes with OK on the
    /// first left click, keeping the clicked screen point in <see cref="point"/>. The caller moved
    /// its own window off-screen and puts it back when the picker closes, clicked or not.
    /// </summary>
    public class FrmMouse : Form
    {
        /// <summary>
        /// The clicked point in screen pixels; (0, 0) until a click.
        /// </summary>
        public Point point;

        /// <summary>
        /// Covers a screen of screen[0] by screen[1] pixels with the given screenshot.
        /// </summary>
        public FrmMouse(int[] screen, Bitmap bitmap)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            Bounds = new Rectangle(0, 0, screen[0], screen[1]);
            BackgroundImage = bitmap;
            BackgroundImageLayout = ImageLayout.None;
            Cursor = Cursors.Cross;
            ShowInTaskbar = false;
            TopMost = true;
            MouseClick += (sender, e) =>
            {
                if (e.Button == MouseButtons.Left)
                {
                    point = PointToScreen(e.Location);
                    DialogResult = DialogResult.OK;
                }
            };
        }
    }
}
