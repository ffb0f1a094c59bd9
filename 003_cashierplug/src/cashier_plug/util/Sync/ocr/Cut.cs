/*
 * Lets the user mark the screen area the OCR reader cuts from each frame. The form covers the
 * screen with a frozen screenshot. Mouse down starts a drag, and each move rebuilds and repaints
 * the red rectangle. Mouse up saves a large enough rectangle into the OCR settings file and closes
 * with OK.
 */
using cashier_common.util;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace cashier_plug.util.Sync.ocr
{
    /// <summary>
    /// Screen region picker for OCR: shows the screenshot over the whole screen, the user drags a
    /// rectangle around the amount, and the region is stored where OCRHelp reads it. Esc or a right
    /// click cancels.
    /// </summary>
    public class Cut : Form
    {
        private readonly Bitmap _screenshot;
        private readonly bool _isFeatureOcr;
        private System.Drawing.Point _start;
        /// <summary>
        /// The drag rectangle in client coordinates, with non-negative width and height; it is
        /// empty until the mouse moves.
        /// </summary>
        private Rectangle _selection;
        private bool _dragging;

        /// <summary>
        /// Opens the picker over a screenshot of a screen of the given size (width, height).
        /// </summary>
        public Cut(int[] screenSize, Bitmap screenshot, bool isFeatureOcr)
        {
            _screenshot = screenshot;
            _isFeatureOcr = isFeatureOcr;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            // The form sits at the origin with the screen's size, so client coordinates equal
            // screen pixels and the saved region can be used directly for screen capture.
            Bounds = new Rectangle(0, 0, screenSize[0], screenSize[1]);
            TopMost = true;
            ShowInTaskbar = false;
            Cursor = Cursors.Cross;
            // Avoids flicker from the repaint on every mouse move.
            DoubleBuffered = true;
            // Lets the form see Esc before any control does.
            KeyPreview = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_screenshot != null)
            {
                e.Graphics.DrawImage(_screenshot, ClientRectangle);
            }
            if (_selection.Width > 0 && _selection.Height > 0)
            {
                using (var pen = new Pen(Color.Red, 2))
                {
                    e.Graphics.DrawRectangle(pen, _selection);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }
            _dragging = true;
            _start = e.Location;
            _selection = Rectangle.Empty;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!_dragging)
            {
                return;
            }
            // Min and max keep the size positive whichever way the drag goes: start (200,150) and
            // cursor (120,90) give left 120, top 90, 80 wide and 60 high.
            _selection = Rectangle.FromLTRB(Math.Min(_start.X, e.X), Math.Min(_start.Y, e.Y), Math.Max(_start.X, e.X), Math.Max(_start.Y, e.Y));
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (!_dragging)
            {
                return;
            }
            _dragging = false;
            OnMouseMove(e);
            // A rectangle under 5 pixels wide or high counts as a stray click, and the picker
            // stays open for another drag.
            if (_selection.Width < 5 || _selection.Height < 5)
            {
                return;
            }
            try
            {
                // Loading first keeps the stored camera address, and only the region is replaced.
                var region = OCRHelp.OcrRegion.Load();
                region.Region = _selection;
                region.Save();
                Logger.Default.Info("[OCR区域]{0}", _selection);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[OCR区域保存异常]", ex);
            }
            // Closes even when saving failed, in which case OK is not set.
            Close();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }
    }
}
