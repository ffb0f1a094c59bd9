using System;
using System.Windows.Forms;

namespace cashier_plug.form {
	partial class Led {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.lblMoney = new CCWin.SkinControl.SkinLabel();
            this.panel_logo = new System.Windows.Forms.Panel();
            this.timerActive = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblMoney
            // 
            this.lblMoney.BackColor = System.Drawing.Color.Transparent;
            this.lblMoney.BorderColor = System.Drawing.Color.Transparent;
            this.lblMoney.CausesValidation = false;
            this.lblMoney.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Bold);
            this.lblMoney.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.lblMoney.Location = new System.Drawing.Point(60, 0);
            this.lblMoney.Name = "lblMoney";
            this.lblMoney.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.lblMoney.Size = new System.Drawing.Size(160, 60);
            this.lblMoney.TabIndex = 0;
            this.lblMoney.Text = "0.00";
            this.lblMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMoney.UseMnemonic = false;
            this.lblMoney.Click += new System.EventHandler(this.lblMoney_Click);
            this.lblMoney.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblMoney_MouseDown);
            this.lblMoney.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Led_MouseUp);
            this.lblMoney.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblMoney_MouseMove);
            // 
            // panel_logo
            // 
            this.panel_logo.BackColor = System.Drawing.Color.Transparent;
            this.panel_logo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_logo.Location = new System.Drawing.Point(0, 0);
            this.panel_logo.Name = "panel_logo";
            this.panel_logo.Size = new System.Drawing.Size(60, 60);
            this.panel_logo.TabIndex = 1;
            this.panel_logo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_logo_MouseDown);
            // 
            // timerActive
            // 
            this.timerActive.Tick += new System.EventHandler(this.timerActive_Tick);
            // 
            // Led
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackLayout = false;
            this.BackShade = false;
            this.BackToColor = false;
            this.BorderColor = System.Drawing.Color.FromArgb(209, 209, 209);
            this.CanResize = false;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(220, 60);
            this.ControlBox = false;
            this.Controls.Add(this.panel_logo);
            this.Controls.Add(this.lblMoney);
            this.DropBack = false;
            this.EffectCaption = CCWin.TitleType.None;
            this.MaximizeBox = false;
            this.MdiBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MinimizeBox = false;
            this.MobileApi = false;
            this.Name = "Led";
            this.Radius = 8;
            this.ShowBorder = false;
            this.ShowDrawIcon = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SkinOpacity = 0.8;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.Led_Load);
            this.Shown += new System.EventHandler(this.Led_Shown);
            this.Click += new System.EventHandler(this.Led_Click);
            this.LocationChanged += new System.EventHandler(this.Led_LocationChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Led_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Led_MouseUp);
            this.Move += new System.EventHandler(this.Led_Move);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Led_FormClosed);
            this.Text = "";
            this.ResumeLayout(false);

		}

		#endregion
		public CCWin.SkinControl.SkinLabel lblMoney;
        private Panel panel_logo;
        public Timer timerActive;
    }
}
