using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinControl;

namespace cashier_plug.form
{
    /// <summary>
    /// 窗体基类: 无边框皮肤窗体, 右上角带最小化和关闭按钮
    /// </summary>
    public class BaseForm : CCSkinMain
    {
        /// <summary>
        /// 最小化按钮
        /// </summary>
        protected SkinPictureBox pic_min;
        /// <summary>
        /// 关闭按钮 (对话框时取消, 否则隐藏窗体)
        /// </summary>
        protected SkinPictureBox pic_close;

        public BaseForm()
        {
            pic_min = new SkinPictureBox();
            pic_close = new SkinPictureBox();
            foreach (var pic in new[] { pic_min, pic_close })
            {
                pic.Size = new Size(24, 24);
                pic.BackColor = Color.Transparent;
                pic.Cursor = Cursors.Hand;
                pic.Paint += Pic_Paint;
                Controls.Add(pic);
            }
            pic_min.Name = "pic_min";
            pic_close.Name = "pic_close";
            pic_min.Click += (s, e) => WindowState = FormWindowState.Minimized;
            pic_close.Click += (s, e) =>
            {
                if (Modal)
                {
                    DialogResult = DialogResult.Cancel;
                }
                else
                {
                    Hide();
                }
            };
        }

        /// <summary>
        /// 按窗体宽度把两个按钮放到右上角
        /// </summary>
        protected void pic_size()
        {
            pic_close.Location = new Point(ClientSize.Width - pic_close.Width - 6, 6);
            pic_min.Location = new Point(pic_close.Left - pic_min.Width - 4, 6);
            pic_close.Anchor = pic_min.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        }

        private void Pic_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(Color.Gray, 2))
            {
                if (sender == pic_close)
                {
                    e.Graphics.DrawLine(pen, 6, 6, 18, 18);
                    e.Graphics.DrawLine(pen, 18, 6, 6, 18);
                }
                else
                {
                    e.Graphics.DrawLine(pen, 6, 12, 18, 12);
                }
            }
        }
    }
}
