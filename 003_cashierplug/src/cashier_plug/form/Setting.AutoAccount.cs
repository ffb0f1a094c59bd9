/*
 * Loads and saves the automation steps shown on five tab pages of the Setting form, with each page
 * tied to one key-press object in Config.setting (Alipay, Wxpay, Unionpay, Yipay and Vip).
 * AutoAccountLoad walks each page's controls, binds the modifier lists, passes stored values to
 * the controls through setControlValue, and attaches the edit handlers. AutoAccountSet reads the
 * same controls back, packs each of the 14 steps into a "modifier|text" string, and serializes
 * each object to JSON in its matching string property. pic_Click lets the user pick a screen point
 * by capturing the primary screen and writing the chosen coordinates into the sibling txt box. The
 * two link-label handlers reset a page's controls to empty and leave Config.setting unchanged.
 */
using CSkin;
using cashier_common;
using cashier_common.util;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Newtonsoft.Json.Linq;

namespace cashier_plug.form
{
    public partial class Setting : BaseForm
    {
        /// <summary>
        /// 自动入驻初始化
        /// </summary>
        private void AutoAccountLoad()
        {
            try
            {
                #region 初始化combox下拉列表
                // Modifier choices for each step combo. The key is what gets stored: an empty
                // string for a plain key, a Keys enum name such as "Control", or "click" for a
                // mouse click. The value is the label shown. Dictionary.Add throws on a repeated
                // key, so every key here must stay distinct.
                Dictionary<string, string> ddlsClick = new Dictionary<string, string>();
                ddlsClick.Add("", "单键");
                ddlsClick.Add(Keys.Control.ToString(), "Ctrl");
                ddlsClick.Add(Keys.Alt.ToString(), "Alt");
                ddlsClick.Add(Keys.Shift.ToString(), "Shift");
                ddlsClick.Add("click", "单击");
                #endregion

                #region 支付宝
                // Tab page index 0 is paired with AlipayPressKeyObj, and the four loops below
                // repeat the same steps for indices 1 to 4 with the Wxpay, Unionpay, Yipay and Vip
                // objects. Reordering the tab pages would load each page from the wrong object.
                foreach (Object obj in this.tabControl1.TabPages[0].Controls)
                {
                    // Each control is tested against all three types in turn, and a control that
                    // matches none of them is left untouched.
                    if (obj is TextBox)
                    {
                        TextBox txt = obj as TextBox;
                        setControlValue(txt, Config.setting.AlipayPressKeyObj);
                        // Only boxes whose names start with "txt" get the KeyUp handler. Other
                        // text boxes on the page are still passed to setControlValue.
                        if (txt.Name.StartsWith("txt")) txt.KeyUp += txt_auto_KeyUp;
                    }
                    if (obj is ComboBox)
                    {
                        ComboBox comb = obj as ComboBox;
                        // The InputMoney combo is not a modifier choice. It is skipped here and
                        // filled from InputMoney after all five loops, so it keeps its own items.
                        if (comb.Name == "comb_ali_InputMoney") continue;
                        comb.BeginUpdate();
                        // Each combo gets its own BindingSource over the shared dictionary, so
                        // each has its own current position. Choosing an item in one combo does
                        // not move the others.
                        BindingSource s = new BindingSource();
                        s.DataSource = ddlsClick;
                        comb.DataSource = s;
                        // The combo shows the KeyValuePair's Value (the label), while
                        // SelectedValue returns its Key. AutoAccountSet writes that Key into the
                        // step string.
                        comb.DisplayMember = "Value";
                        comb.ValueMember = "Key";
                        comb.EndUpdate();
                        // The stored value is applied only after the list is bound, and the
                        // SelectedIndexChanged handler is attached after that. On a first load,
                        // neither binding nor restoring the saved selection runs that handler.
                        setControlValue(comb, Config.setting.AlipayPressKeyObj);
                        comb.SelectedIndexChanged += comb_auto_SelectedIndexChanged;
                    }
                    if (obj is PictureBox)
                    {
                        PictureBox pic = obj as PictureBox;
                        // Picture boxes start hidden on every load, and nothing in this method
                        // shows them again.
                        pic.Visible = false;
                        // Removing the handler before adding it keeps a single pic_Click
                        // subscription even if this method runs more than once.
                        pic.Click -= pic_Click; pic.Click += pic_Click;
                        setControlValue(pic, Config.setting.AlipayPressKeyObj);
                    }
                }
                #endregion
                #region 微信
                // Same steps as page 0, using WxpayPressKeyObj for tab page 1 and skipping
                // comb_wx_InputMoney.
                foreach (Object obj in this.tabControl1.TabPages[1].Controls)
                {
                    if (obj is TextBox)
                    {
                        TextBox txt = obj as TextBox;
                        setControlValue(txt, Config.setting.WxpayPressKeyObj);
                        if (txt.Name.StartsWith("txt")) txt.KeyUp += txt_auto_KeyUp;
                    }
                    if (obj is ComboBox)
                    {
                        ComboBox comb = obj as ComboBox;
                        if (comb.Name == "comb_wx_InputMoney") continue;
                        comb.BeginUpdate();
                        BindingSource s = new BindingSource();
                        s.DataSource = ddlsClick;
                        comb.DataSource = s;
                        comb.DisplayMember = "Value";
                        comb.ValueMember = "Key";
                        comb.EndUpdate();
                        setControlValue(comb, Config.setting.WxpayPressKeyObj);
                        comb.SelectedIndexChanged += comb_auto_SelectedIndexChanged;
                    }
                    if (obj is PictureBox)
                    {
                        PictureBox pic = obj as PictureBox;
                        pic.Visible = false;
                        pic.Click -= pic_Click; pic.Click += pic_Click;
                        setControlValue(pic, Config.setting.WxpayPressKeyObj);
                    }
                }
                #endregion
                #region 银联
                // Same steps as page 0, using UnionpayPressKeyObj for tab page 2 and skipping
                // comb_unionpay_InputMoney.
                foreach (Object obj in this.tabControl1.TabPages[2].Controls)
                {
                    if (obj is TextBox)
                    {
                        TextBox txt = obj as TextBox;
                        setControlValue(txt, Config.setting.UnionpayPressKeyObj);
                        if (txt.Name.StartsWith("txt")) txt.KeyUp += txt_auto_KeyUp;
                    }
                    if (obj is ComboBox)
                    {
                        ComboBox comb = obj as ComboBox;
                        if (comb.Name == "comb_unionpay_InputMoney") continue;
                        comb.BeginUpdate();
                        BindingSource s = new BindingSource();
                        s.DataSource = ddlsClick;
                        comb.DataSource = s;
                        comb.DisplayMember = "Value";
                        comb.ValueMember = "Key";
                        comb.EndUpdate();
                        setControlValue(comb, Config.setting.UnionpayPressKeyObj);
                        comb.SelectedIndexChanged += comb_auto_SelectedIndexChanged;
                    }
                    if (obj is PictureBox)
                    {
                        PictureBox pic = obj as PictureBox;
                        pic.Visible = false;
                        pic.Click -= pic_Click; pic.Click += pic_Click;
                        setControlValue(pic, Config.setting.UnionpayPressKeyObj);
                    }
                }
                #endregion
                #region 翼支付
                // Same steps as page 0, using YipayPressKeyObj for tab page 3 and skipping
                // comb_yi_InputMoney.
                foreach (Object obj in this.tabControl1.TabPages[3].Controls)
                {
                    if (obj is TextBox)
                    {
                        TextBox txt = obj as TextBox;
                        setControlValue(txt, Config.setting.YipayPressKeyObj);
                        if (txt.Name.StartsWith("txt")) txt.KeyUp += txt_auto_KeyUp;
                    }
                    if (obj is ComboBox)
                    {
                        ComboBox comb = obj as ComboBox;
                        if (comb.Name == "comb_yi_InputMoney") continue;
                        comb.BeginUpdate();
                        BindingSource s = new BindingSource();
                        s.DataSource = ddlsClick;
                        comb.DataSource = s;
                        comb.DisplayMember = "Value";
                        comb.ValueMember = "Key";
                        comb.EndUpdate();
                        setControlValue(comb, Config.setting.YipayPressKeyObj);
                        comb.SelectedIndexChanged += comb_auto_SelectedIndexChanged;
                    }
                    if (obj is PictureBox)
                    {
                        PictureBox pic = obj as PictureBox;
                        pic.Visible = false;
                        pic.Click -= pic_Click; pic.Click += pic_Click;
                        setControlValue(pic, Config.setting.YipayPressKeyObj);
                    }
                }
                #endregion
                #region 会员
                // Same steps as page 0, using VipPressKeyObj for tab page 4 and skipping
                // comb_vip_InputMoney.
                foreach (Object obj in this.tabControl1.TabPages[4].Controls)
                {
                    if (obj is TextBox)
                    {
                        TextBox txt = obj as TextBox;
                        setControlValue(txt, Config.setting.VipPressKeyObj);
                        if (txt.Name.StartsWith("txt")) txt.KeyUp += txt_auto_KeyUp;
                    }
                    if (obj is ComboBox)
                    {
                        ComboBox comb = obj as ComboBox;
                        if (comb.Name == "comb_vip_InputMoney") continue;
                        comb.BeginUpdate();
                        BindingSource s = new BindingSource();
                        s.DataSource = ddlsClick;
                        comb.DataSource = s;
                        comb.DisplayMember = "Value";
                        comb.ValueMember = "Key";
                        comb.EndUpdate();
                        setControlValue(comb, Config.setting.VipPressKeyObj);
                        comb.SelectedIndexChanged += comb_auto_SelectedIndexChanged;
                    }
                    if (obj is PictureBox)
                    {
                        PictureBox pic = obj as PictureBox;
                        pic.Visible = false;
                        pic.Click -= pic_Click; pic.Click += pic_Click;
                        setControlValue(pic, Config.setting.VipPressKeyObj);
                    }
                }
                #endregion
                // These settings are shared and not tied to a page. Assigning numKeySpace.Value
                // throws ArgumentOutOfRangeException if KeySpace lies outside the control's
                // Minimum..Maximum. The catch then logs it, and the five InputMoney combos below
                // keep their designer text.
                this.chbAutoPressKey.Checked = Config.setting.AutoPressKey;
                this.numKeySpace.Value = Config.setting.KeySpace;
                // InputMoney is shown as plain text; for example, -1 after a link-label reset
                // becomes "-1". AutoAccountSet parses this text back with Convert.ToInt32.
                this.comb_ali_InputMoney.Text = Config.setting.AlipayPressKeyObj.InputMoney.ToString();
                this.comb_wx_InputMoney.Text = Config.setting.WxpayPressKeyObj.InputMoney.ToString();
                this.comb_unionpay_InputMoney.Text = Config.setting.UnionpayPressKeyObj.InputMoney.ToString();
                this.comb_yi_InputMoney.Text = Config.setting.YipayPressKeyObj.InputMoney.ToString();
                this.comb_vip_InputMoney.Text = Config.setting.VipPressKeyObj.InputMoney.ToString();
            }
            catch (Exception ex)
            {
                // Any failure in the loops or the assignments stops loading at that point and is
                // only logged. The form then opens with whichever controls were filled before the
                // exception.
                Logger.Default.Error("[自动入驻初始化异常]", ex);
            }
        }
        /// <summary>
        /// 取鼠标点击位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pic_Click(object sender, EventArgs e)
        {
            // The form's position is saved so it can be put back after the capture.
            Point oldPoint = this.Location;
            // Moving the form to minus its own width and height places it above and to the left of
            // the primary screen's origin, so it does not cover the snapshot. For example, an
            // 800x600 form moves to (-800,-600).
            this.Location = new Point(0 - this.Width, 0 - this.Height);
            // Only the primary screen's size is used, for example {1920,1080}, so other monitors
            // are not captured.
            int[] screen = { Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height };
            Bitmap bitmap = new Bitmap(screen[0], screen[1]);
            Graphics graphics = Graphics.FromImage(bitmap);
            // Copies the region that starts at the screen's (0,0) into the bitmap's (0,0), one
            // screen pixel per bitmap pixel, over the whole primary-screen size.
            graphics.CopyFromScreen(0, 0, 0, 0, new Size(screen[0], screen[1]));
            // FrmMouse receives the size array and the snapshot. Its point is read only when the
            // dialog closes with OK.
            Utils.FrmMouse frmMouse = new Utils.FrmMouse(screen, bitmap);
            if (frmMouse.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Point point = frmMouse.point;
                // The matching text box is found by name; for example, pic_ali_3 becomes
                // txt_ali_3. Replace swaps every "pic" in the name, not only the prefix.
                string txtName = ((PictureBox)sender).Name.Replace("pic", "txt");
                // Find searches the picture box's parent and all of its descendants. Indexing [0]
                // throws if no control has that name, and the cast throws if the first match is
                // not a TextBox.
                TextBox textBox = (TextBox)((PictureBox)sender).Parent.Controls.Find(txtName, true)[0];
                // The point is stored as "X,Y"; for example, X=120 and Y=45 give "120,45".
                // AutoAccountSet later copies this text into the step string.
                if (textBox != null) textBox.Text = point.X.ToString() + "," + point.Y.ToString();
            }
            // Restoring the position and disposing run whether or not the dialog returned OK, but
            // only when no earlier line has thrown.
            this.Location = oldPoint;
            // Graphics and Bitmap hold GDI resources. They are released only after the dialog no
            // longer needs the bitmap.
            frmMouse.Dispose();
            graphics.Dispose();
            bitmap.Dispose();
        }


        /// <summary>
        /// Builds the list of pressable keys as stored name to label, starting with an empty key
        /// labelled 暂无. The stored names are Keys enum names rather than numeric codes.
        /// </summary>
        private Dictionary<string, string> getAutoKeys()
        {
            Dictionary<string, string> ddls = new Dictionary<string, string>();
            ddls.Add("", "暂无");
            // Letters and function keys are listed as strings that equal both their label and
            // their Keys enum name; for example, "F5" equals Keys.F5.ToString().
            string[] keys = { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z", "F1", "F2", "F3", "F4", "F5", "F6", "F7", "F8", "F9", "F10", "F11", "F12" };
            for (int k = 0; k < keys.Length; k++)
            {
                ddls.Add(keys[k], keys[k]);
            }
            // Number-pad keys are stored under names such as "NumPad0" but show only the digit.
            // The digits on the main row are not in this list.
            ddls.Add(Keys.NumPad0.ToString(), "0");
            ddls.Add(Keys.NumPad1.ToString(), "1");
            ddls.Add(Keys.NumPad2.ToString(), "2");
            ddls.Add(Keys.NumPad3.ToString(), "3");
            ddls.Add(Keys.NumPad4.ToString(), "4");
            ddls.Add(Keys.NumPad5.ToString(), "5");
            ddls.Add(Keys.NumPad6.ToString(), "6");
            ddls.Add(Keys.NumPad7.ToString(), "7");
            ddls.Add(Keys.NumPad8.ToString(), "8");
            ddls.Add(Keys.NumPad9.ToString(), "9");
            // The four arithmetic keys on the number pad, each stored under its enum name and
            // shown as the operator sign.
            ddls.Add(Keys.Add.ToString(), "+");
            ddls.Add(Keys.Subtract.ToString(), "-");
            ddls.Add(Keys.Multiply.ToString(), "*");
            ddls.Add(Keys.Divide.ToString(), "/");
            ddls.Add(Keys.Separator.ToString(), "分割键");
            ddls.Add(Keys.Decimal.ToString(), ".小数点");
            ddls.Add(Keys.Back.ToString(), "Backspace");          // code=8   退格
            ddls.Add(Keys.Tab.ToString(), "Tab");
            ddls.Add(Keys.Return.ToString(), "Enter");
            // These are the Shift, Control and Alt modifier flags from Keys, so their stored names
            // match the modifier keys in the ddlsClick list used by AutoAccountLoad.
            ddls.Add(Keys.Shift.ToString(), "Shift");
            ddls.Add(Keys.Control.ToString(), "Ctrl");
            ddls.Add(Keys.Alt.ToString(), "Alt");
            ddls.Add(Keys.Pause.ToString(), "Pause");           // code=19  暂停
            ddls.Add(Keys.Capital.ToString(), "CapsLock");
            ddls.Add(Keys.Escape.ToString(), "ESC");
            ddls.Add(Keys.Space.ToString(), "Space");

            // Several Keys members share a value with another name, such as Prior with PageUp or
            // Next with PageDown. Enum.ToString returns only one of those names, so the stored
            // string may differ from the member written on the line.
            ddls.Add(Keys.Prior.ToString(), "Page Up");
            ddls.Add(Keys.Next.ToString(), "Page Down");
            ddls.Add(Keys.End.ToString(), "End");
            ddls.Add(Keys.Home.ToString(), "Home");
            ddls.Add(Keys.Left.ToString(), "←键");       //Code=37   左光标移动键
            ddls.Add(Keys.Up.ToString(), "↑键");         //Code=38   上光标移动键
            ddls.Add(Keys.Right.ToString(), "→键");      //Code=39   右光标移动键
            ddls.Add(Keys.Down.ToString(), "↓键");       //Code=40   下光标移动键
            ddls.Add(Keys.Select.ToString(), "Select");
            ddls.Add(Keys.Print.ToString(), "Print");
            ddls.Add(Keys.Execute.ToString(), "Execute");
            ddls.Add(Keys.Snapshot.ToString(), "Print Screen"); //Code=44是"Print Screen"键
            ddls.Add(Keys.Insert.ToString(), "Insert");         //Code=45是插入键
            ddls.Add(Keys.Delete.ToString(), "Delete");         //Code=46是删除键
            ddls.Add(Keys.Help.ToString(), "Help键");

            // OEM punctuation keys are stored under their enum names. Each label shows the two
            // characters printed on the key.
            ddls.Add(Keys.OemMinus.ToString(), "-_");           //Code=189
            ddls.Add(Keys.Oemplus.ToString(), "=+");            //Code=187
            ddls.Add(Keys.OemOpenBrackets.ToString(), "[{");    //Code=219
            ddls.Add(Keys.OemCloseBrackets.ToString(), "]}");   //Code=221
            ddls.Add(Keys.OemPipe.ToString(), "\\|");           //Code=220
            ddls.Add(Keys.OemSemicolon.ToString(), ";:");       //Code=186
            ddls.Add(Keys.OemQuotes.ToString(), "'\"");         //Code=222
            ddls.Add(Keys.Oemcomma.ToString(), "<,");           //Code=188
            ddls.Add(Keys.OemPeriod.ToString(), ">.");          //Code=190
            ddls.Add(Keys.OemQuestion.ToString(), "/?");        //Code=191
            ddls.Add(Keys.Oemtilde.ToString(), "`~");           //Code=192
            // Every key in the result is distinct, because Dictionary.Add throws ArgumentException
            // on a repeat. Adding an entry whose enum name is already present would stop the whole
            // list from being built.
            return ddls;
        }
        /// <summary>
        /// 自动支付设置
        /// </summary>
        private void AutoAccountSet()
        {
            // Writes the controls back into Config.setting in place, page by page. There is no
            // try/catch here, so an exception stops it partway and leaves the earlier pages and
            // these two shared values already changed.
            Config.setting.AutoPressKey = this.chbAutoPressKey.Checked;
            Config.setting.KeySpace = (int)this.numKeySpace.Value;

            // Convert.ToInt32 throws FormatException for empty or non-numeric text such as "abc",
            // and OverflowException beyond the Int32 range. In either case none of the steps below
            // are saved.
            Config.setting.AlipayPressKeyObj.InputMoney = Convert.ToInt32(this.comb_ali_InputMoney.Text);
            // Each step is "modifier|text". The Ctrl entry with text "A" gives "Control|A",
            // "click" with "120,45" gives "click|120,45", and the plain-key entry with "F5" gives
            // "|F5". A null SelectedValue becomes empty through ?. and leaves just the separator.
            Config.setting.AlipayPressKeyObj.Step1 = this.comb_ali_1.SelectedValue?.ToString() + "|" + this.txt_ali_1.Text;
            Config.setting.AlipayPressKeyObj.Step2 = this.comb_ali_2.SelectedValue?.ToString() + "|" + this.txt_ali_2.Text;
            Config.setting.AlipayPressKeyObj.Step3 = this.comb_ali_3.SelectedValue?.ToString() + "|" + this.txt_ali_3.Text;
            Config.setting.AlipayPressKeyObj.Step4 = this.comb_ali_4.SelectedValue?.ToString() + "|" + this.txt_ali_4.Text;
            Config.setting.AlipayPressKeyObj.Step5 = this.comb_ali_5.SelectedValue?.ToString() + "|" + this.txt_ali_5.Text;
            Config.setting.AlipayPressKeyObj.Step6 = this.comb_ali_6.SelectedValue?.ToString() + "|" + this.txt_ali_6.Text;
            Config.setting.AlipayPressKeyObj.Step7 = this.comb_ali_7.SelectedValue?.ToString() + "|" + this.txt_ali_7.Text;
            Config.setting.AlipayPressKeyObj.Step8 = this.comb_ali_8.SelectedValue?.ToString() + "|" + this.txt_ali_8.Text;
            Config.setting.AlipayPressKeyObj.Step9 = this.comb_ali_9.SelectedValue?.ToString() + "|" + this.txt_ali_9.Text;
            Config.setting.AlipayPressKeyObj.Step10 = this.comb_ali_10.SelectedValue?.ToString() + "|" + this.txt_ali_10.Text;
            Config.setting.AlipayPressKeyObj.Step11 = this.comb_ali_11.SelectedValue?.ToString() + "|" + this.txt_ali_11.Text;
            Config.setting.AlipayPressKeyObj.Step12 = this.comb_ali_12.SelectedValue?.ToString() + "|" + this.txt_ali_12.Text;
            Config.setting.AlipayPressKeyObj.Step13 = this.comb_ali_13.SelectedValue?.ToString() + "|" + this.txt_ali_13.Text;
            Config.setting.AlipayPressKeyObj.Step14 = this.comb_ali_14.SelectedValue?.ToString() + "|" + this.txt_ali_14.Text;
            // Setting is turned on when step 1's box has text. This method never turns it off, so
            // an empty step 1 leaves the earlier value in place.
            if (this.txt_ali_1.Text != "") Config.setting.AlipayPressKeyObj.Setting = true;
            // Serialization runs after all fields are assigned, so the JSON string in
            // AlipayPressKey matches the object. Moving it earlier would save the previous steps.
            Config.setting.AlipayPressKey = JsonConvert.SerializeObject(Config.setting.AlipayPressKeyObj);


            // Same packing for the Wxpay page's controls and object, parsed from
            // comb_wx_InputMoney.
            Config.setting.WxpayPressKeyObj.InputMoney = Convert.ToInt32(this.comb_wx_InputMoney.Text);
            Config.setting.WxpayPressKeyObj.Step1 = this.comb_wx_1.SelectedValue?.ToString() + "|" + this.txt_wx_1.Text;
            Config.setting.WxpayPressKeyObj.Step2 = this.comb_wx_2.SelectedValue?.ToString() + "|" + this.txt_wx_2.Text;
            Config.setting.WxpayPressKeyObj.Step3 = this.comb_wx_3.SelectedValue?.ToString() + "|" + this.txt_wx_3.Text;
            Config.setting.WxpayPressKeyObj.Step4 = this.comb_wx_4.SelectedValue?.ToString() + "|" + this.txt_wx_4.Text;
            Config.setting.WxpayPressKeyObj.Step5 = this.comb_wx_5.SelectedValue?.ToString() + "|" + this.txt_wx_5.Text;
            Config.setting.WxpayPressKeyObj.Step6 = this.comb_wx_6.SelectedValue?.ToString() + "|" + this.txt_wx_6.Text;
            Config.setting.WxpayPressKeyObj.Step7 = this.comb_wx_7.SelectedValue?.ToString() + "|" + this.txt_wx_7.Text;
            Config.setting.WxpayPressKeyObj.Step8 = this.comb_wx_8.SelectedValue?.ToString() + "|" + this.txt_wx_8.Text;
            Config.setting.WxpayPressKeyObj.Step9 = this.comb_wx_9.SelectedValue?.ToString() + "|" + this.txt_wx_9.Text;
            Config.setting.WxpayPressKeyObj.Step10 = this.comb_wx_10.SelectedValue?.ToString() + "|" + this.txt_wx_10.Text;
            Config.setting.WxpayPressKeyObj.Step11 = this.comb_wx_11.SelectedValue?.ToString() + "|" + this.txt_wx_11.Text;
            Config.setting.WxpayPressKeyObj.Step12 = this.comb_wx_12.SelectedValue?.ToString() + "|" + this.txt_wx_12.Text;
            Config.setting.WxpayPressKeyObj.Step13 = this.comb_wx_13.SelectedValue?.ToString() + "|" + this.txt_wx_13.Text;
            Config.setting.WxpayPressKeyObj.Step14 = this.comb_wx_14.SelectedValue?.ToString() + "|" + this.txt_wx_14.Text;
            if (this.txt_wx_1.Text != "") Config.setting.WxpayPressKeyObj.Setting = true;
            Config.setting.WxpayPressKey = JsonConvert.SerializeObject(Config.setting.WxpayPressKeyObj);

            // Same packing for the Unionpay page's controls and object.
            Config.setting.UnionpayPressKeyObj.InputMoney = Convert.ToInt32(this.comb_unionpay_InputMoney.Text);
            Config.setting.UnionpayPressKeyObj.Step1 = this.comb_unionpay_1.SelectedValue?.ToString() + "|" + this.txt_unionpay_1.Text;
            Config.setting.UnionpayPressKeyObj.Step2 = this.comb_unionpay_2.SelectedValue?.ToString() + "|" + this.txt_unionpay_2.Text;
            Config.setting.UnionpayPressKeyObj.Step3 = this.comb_unionpay_3.SelectedValue?.ToString() + "|" + this.txt_unionpay_3.Text;
            Config.setting.UnionpayPressKeyObj.Step4 = this.comb_unionpay_4.SelectedValue?.ToString() + "|" + this.txt_unionpay_4.Text;
            Config.setting.UnionpayPressKeyObj.Step5 = this.comb_unionpay_5.SelectedValue?.ToString() + "|" + this.txt_unionpay_5.Text;
            Config.setting.UnionpayPressKeyObj.Step6 = this.comb_unionpay_6.SelectedValue?.ToString() + "|" + this.txt_unionpay_6.Text;
            Config.setting.UnionpayPressKeyObj.Step7 = this.comb_unionpay_7.SelectedValue?.ToString() + "|" + this.txt_unionpay_7.Text;
            Config.setting.UnionpayPressKeyObj.Step8 = this.comb_unionpay_8.SelectedValue?.ToString() + "|" + this.txt_unionpay_8.Text;
            Config.setting.UnionpayPressKeyObj.Step9 = this.comb_unionpay_9.SelectedValue?.ToString() + "|" + this.txt_unionpay_9.Text;
            Config.setting.UnionpayPressKeyObj.Step10 = this.comb_unionpay_10.SelectedValue?.ToString() + "|" + this.txt_unionpay_10.Text;
            Config.setting.UnionpayPressKeyObj.Step11 = this.comb_unionpay_11.SelectedValue?.ToString() + "|" + this.txt_unionpay_11.Text;
            Config.setting.UnionpayPressKeyObj.Step12 = this.comb_unionpay_12.SelectedValue?.ToString() + "|" + this.txt_unionpay_12.Text;
            Config.setting.UnionpayPressKeyObj.Step13 = this.comb_unionpay_13.SelectedValue?.ToString() + "|" + this.txt_unionpay_13.Text;
            Config.setting.UnionpayPressKeyObj.Step14 = this.comb_unionpay_14.SelectedValue?.ToString() + "|" + this.txt_unionpay_14.Text;
            if (this.txt_unionpay_1.Text != "") Config.setting.UnionpayPressKeyObj.Setting = true;
            Config.setting.UnionpayPressKey = JsonConvert.SerializeObject(Config.setting.UnionpayPressKeyObj);

            // Same packing for the Yipay page's controls and object.
            Config.setting.YipayPressKeyObj.InputMoney = Convert.ToInt32(this.comb_yi_InputMoney.Text);
            Config.setting.YipayPressKeyObj.Step1 = this.comb_yi_1.SelectedValue?.ToString() + "|" + this.txt_yi_1.Text;
            Config.setting.YipayPressKeyObj.Step2 = this.comb_yi_2.SelectedValue?.ToString() + "|" + this.txt_yi_2.Text;
            Config.setting.YipayPressKeyObj.Step3 = this.comb_yi_3.SelectedValue?.ToString() + "|" + this.txt_yi_3.Text;
            Config.setting.YipayPressKeyObj.Step4 = this.comb_yi_4.SelectedValue?.ToString() + "|" + this.txt_yi_4.Text;
            Config.setting.YipayPressKeyObj.Step5 = this.comb_yi_5.SelectedValue?.ToString() + "|" + this.txt_yi_5.Text;
            Config.setting.YipayPressKeyObj.Step6 = this.comb_yi_6.SelectedValue?.ToString() + "|" + this.txt_yi_6.Text;
            Config.setting.YipayPressKeyObj.Step7 = this.comb_yi_7.SelectedValue?.ToString() + "|" + this.txt_yi_7.Text;
            Config.setting.YipayPressKeyObj.Step8 = this.comb_yi_8.SelectedValue?.ToString() + "|" + this.txt_yi_8.Text;
            Config.setting.YipayPressKeyObj.Step9 = this.comb_yi_9.SelectedValue?.ToString() + "|" + this.txt_yi_9.Text;
            Config.setting.YipayPressKeyObj.Step10 = this.comb_yi_10.SelectedValue?.ToString() + "|" + this.txt_yi_10.Text;
            Config.setting.YipayPressKeyObj.Step11 = this.comb_yi_11.SelectedValue?.ToString() + "|" + this.txt_yi_11.Text;
            Config.setting.YipayPressKeyObj.Step12 = this.comb_yi_12.SelectedValue?.ToString() + "|" + this.txt_yi_12.Text;
            Config.setting.YipayPressKeyObj.Step13 = this.comb_yi_13.SelectedValue?.ToString() + "|" + this.txt_yi_13.Text;
            Config.setting.YipayPressKeyObj.Step14 = this.comb_yi_14.SelectedValue?.ToString() + "|" + this.txt_yi_14.Text;
            if (this.txt_yi_1.Text != "") Config.setting.YipayPressKeyObj.Setting = true;
            Config.setting.YipayPressKey = JsonConvert.SerializeObject(Config.setting.YipayPressKeyObj);

            // Same packing for the Vip page's controls and object. This is the last of the five
            // pages.
            Config.setting.VipPressKeyObj.InputMoney = Convert.ToInt32(this.comb_vip_InputMoney.Text);
            Config.setting.VipPressKeyObj.Step1 = this.comb_vip_1.SelectedValue?.ToString() + "|" + this.txt_vip_1.Text;
            Config.setting.VipPressKeyObj.Step2 = this.comb_vip_2.SelectedValue?.ToString() + "|" + this.txt_vip_2.Text;
            Config.setting.VipPressKeyObj.Step3 = this.comb_vip_3.SelectedValue?.ToString() + "|" + this.txt_vip_3.Text;
            Config.setting.VipPressKeyObj.Step4 = this.comb_vip_4.SelectedValue?.ToString() + "|" + this.txt_vip_4.Text;
            Config.setting.VipPressKeyObj.Step5 = this.comb_vip_5.SelectedValue?.ToString() + "|" + this.txt_vip_5.Text;
            Config.setting.VipPressKeyObj.Step6 = this.comb_vip_6.SelectedValue?.ToString() + "|" + this.txt_vip_6.Text;
            Config.setting.VipPressKeyObj.Step7 = this.comb_vip_7.SelectedValue?.ToString() + "|" + this.txt_vip_7.Text;
            Config.setting.VipPressKeyObj.Step8 = this.comb_vip_8.SelectedValue?.ToString() + "|" + this.txt_vip_8.Text;
            Config.setting.VipPressKeyObj.Step9 = this.comb_vip_9.SelectedValue?.ToString() + "|" + this.txt_vip_9.Text;
            Config.setting.VipPressKeyObj.Step10 = this.comb_vip_10.SelectedValue?.ToString() + "|" + this.txt_vip_10.Text;
            Config.setting.VipPressKeyObj.Step11 = this.comb_vip_11.SelectedValue?.ToString() + "|" + this.txt_vip_11.Text;
            Config.setting.VipPressKeyObj.Step12 = this.comb_vip_12.SelectedValue?.ToString() + "|" + this.txt_vip_12.Text;
            Config.setting.VipPressKeyObj.Step13 = this.comb_vip_13.SelectedValue?.ToString() + "|" + this.txt_vip_13.Text;
            Config.setting.VipPressKeyObj.Step14 = this.comb_vip_14.SelectedValue?.ToString() + "|" + this.txt_vip_14.Text;
            if (this.txt_vip_1.Text != "") Config.setting.VipPressKeyObj.Setting = true;
            Config.setting.VipPressKey = JsonConvert.SerializeObject(Config.setting.VipPressKeyObj);
        }

        /// <summary>
        /// Resets tab page 0: InputMoney text becomes "-1", every txt box is blanked, every step
        /// combo returns to the 单键 entry, and all picture boxes are hidden. Config.setting is not
        /// touched, so the cleared values reach it only when AutoAccountSet reads the controls.
        /// </summary>
        private void linkLabelAli_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // AutoAccountSet reads this text back as the integer -1 through Convert.ToInt32.
            this.comb_ali_InputMoney.Text = "-1";
            foreach (Object obj in this.tabControl1.TabPages[0].Controls)
            {
                if (obj is TextBox)
                {
                    TextBox txt = obj as TextBox;
                    // Only boxes named with the txt prefix are cleared, which are the same ones
                    // that got the KeyUp handler on load.
                    if (txt.Name.StartsWith("txt"))
                    {
                        txt.Text = "";
                    }
                }
                if (obj is ComboBox)
                {
                    ComboBox comb = obj as ComboBox;
                    // Skipped so that the "-1" set above is not overwritten by the step reset.
                    if (comb.Name == "comb_ali_InputMoney") continue;
                    // Setting Text to the label of the empty-key entry selects that item. If the
                    // selection changes, SelectedIndexChanged runs the handler attached on load.
                    comb.Text = "单键";
                }
                if (obj is PictureBox)
                {
                    PictureBox pic = obj as PictureBox;
                    // The pictures are only hidden, so their pic_Click subscriptions stay
                    // attached.
                    pic.Visible = false;
                }
            }
        }
        /// <summary>
        /// Same reset for tab page 1, with comb_wx_InputMoney set to "-1" and skipped in the loop.
        /// </summary>
        private void linkLabelWx_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.comb_wx_InputMoney.Text = "-1";
            foreach (Object obj in this.tabControl1.TabPages[1].Controls)
            {
                if (obj is TextBox)
                {
                    TextBox txt = obj as TextBox;
                    if (txt.Name.StartsWith("txt"))
                    {
                        txt.Text = "";
                    }
                }
                if (obj is ComboBox)
                {
                    ComboBox comb = obj as ComboBox;
                    if (comb.Name == "comb_wx_InputMoney") continue;
                    comb.Text = "单键";
                }
                if (obj is PictureBox)
                {
                    PictureBox pic = obj as PictureBox;
                    pic.Visible = false;
                }
            }
        }
    }
}
