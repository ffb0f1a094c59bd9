/*
 * A TableLayoutPanel that outlines every cell in BorderColor as the cell is painted. Changing the
 * colour invalidates the panel so that all cells repaint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace cashier_plug.ucontrol
{
    /// <summary>
    /// 带边框颜色的表格布局 (数字键盘)
    /// </summary>
    public class TableLayoutPanelUserControl : TableLayoutPanel
    {
        private Color borderColor = Color.FromArgb(220, 220, 220);

        /// <summary>
        /// 单元格边框颜色
        /// </summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        protected override void OnCellPaint(TableLayoutCellPaintEventArgs e)
        {
            base.OnCellPaint(e);
            using (Pen pen = new Pen(borderColor))
            {
                Rectangle r = e.CellBounds;
                // Width and height are cut by one because DrawRectangle covers one extra pixel on
                // the right and bottom, which would fall outside the cell.
                e.Graphics.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
            }
        }
    }
}
