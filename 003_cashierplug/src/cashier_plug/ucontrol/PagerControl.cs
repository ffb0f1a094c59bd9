/*
 * A pager strip with a status label and previous/next buttons, using page numbers that start at 1.
 * Callers set PageSize, RecordCount and, if needed, PageIndex. Each setter clamps its value and
 * calls UpdatePager, which rewrites the label, enables or disables the buttons and starts a layout
 * pass. Only button clicks go through Go, so OnPageChanged fires when the user pages and never
 * when a property is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace cashier_plug.ucontrol
{
    /// <summary>
    /// 分页控件: 上一页/下一页, 页码从 1 开始
    /// </summary>
    public class PagerControl : UserControl
    {
        private int pageIndex = 1;
        private int pageSize = 10;
        private int recordCount = 0;
        private readonly Button btnPrev = new Button();
        private readonly Button btnNext = new Button();
        private readonly Label lblInfo = new Label();

        /// <summary>
        /// 页码改变 (按钮翻页后触发)
        /// </summary>
        public event EventHandler OnPageChanged;

        public PagerControl()
        {
            btnPrev.Text = "上一页";
            btnNext.Text = "下一页";
            btnPrev.Size = btnNext.Size = new Size(70, 26);
            btnPrev.FlatStyle = btnNext.FlatStyle = FlatStyle.Flat;
            lblInfo.AutoSize = true;
            lblInfo.TextAlign = ContentAlignment.MiddleLeft;
            // A click asks for the neighbouring page, and Go turns it down if it falls outside
            // 1..PageCount.
            btnPrev.Click += (s, e) => Go(pageIndex - 1);
            btnNext.Click += (s, e) => Go(pageIndex + 1);
            Controls.Add(lblInfo);
            Controls.Add(btnPrev);
            Controls.Add(btnNext);
            Size = new Size(400, 30);
            // Runs once so the label text and button states are right before any property is set.
            UpdatePager();
        }

        /// <summary>
        /// 当前页 (从 1 开始)
        /// </summary>
        public int PageIndex
        {
            get { return pageIndex; }
            set { pageIndex = value < 1 ? 1 : value; UpdatePager(); }
        }

        /// <summary>
        /// 每页条数
        /// </summary>
        public int PageSize
        {
            get { return pageSize; }
            // Keeping PageSize at 1 or more keeps the division in PageCount from dividing by zero.
            set { pageSize = value < 1 ? 1 : value; UpdatePager(); }
        }

        /// <summary>
        /// 总条数
        /// </summary>
        public int RecordCount
        {
            get { return recordCount; }
            set { recordCount = value < 0 ? 0 : value; UpdatePager(); }
        }

        private int PageCount
        {
            // Ceiling division: 25 records at 10 per page give (25 + 9) / 10 = 3. 0 records give
            // 0, which Max raises to 1 so the label never shows 0 pages.
            get { return Math.Max(1, (recordCount + pageSize - 1) / pageSize); }
        }

        private void Go(int index)
        {
            // A target that is out of range or equal to the current page returns before the event,
            // so handlers only see real page changes.
            if (index < 1 || index > PageCount || index == pageIndex)
            {
                return;
            }
            pageIndex = index;
            UpdatePager();
            OnPageChanged?.Invoke(this, EventArgs.Empty);
        }

        private void UpdatePager()
        {
            lblInfo.Text = string.Format("共 {0} 条  第 {1}/{2} 页", recordCount, pageIndex, PageCount);
            btnPrev.Enabled = pageIndex > 1;
            btnNext.Enabled = pageIndex < PageCount;
            // The label sizes itself to its new text, so a layout pass is needed to move the
            // buttons past its new right edge.
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            lblInfo.Location = new Point(2, (Height - lblInfo.Height) / 2);
            btnPrev.Location = new Point(lblInfo.Right + 10, (Height - btnPrev.Height) / 2);
            btnNext.Location = new Point(btnPrev.Right + 6, btnPrev.Top);
        }
    }
}
