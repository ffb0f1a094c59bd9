/*
 * Loads saved cashier settings from Config.setting into the settings form's controls and writes
 * the controls back into Config.setting, covering amount sync, other options and shortcut keys.
 * The load methods fill combo boxes, radio buttons and numeric boxes first, then attach change
 * handlers that show the matching panel or turn key capture on or off. The save methods read the
 * same controls back, and some of them call FormObject to show or hide LED windows as a side
 * effect. Shortcut keys are stored as "modifier|key" strings and split on '|' when loaded. Several
 * text boxes capture a key by replacing their text with the name of the key released.
 */
using CCWin;
using cashier_plug.util;
using cashier_plug.util.Sync.Monitor;
using cashier_plug.util.Sync.ocr;
using cashier_common.util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using OpenCvSharp;

namespace cashier_plug.form
{
    public partial class Setting: BaseForm
    {
        #region 加载
        private void SyncMoenyLoad()
        {
            // The list pairs each CashierMode value with its description, so the combo shows the
            // description and SelectedValue returns the int key.
            IList<KeyValuePair<int, string>> list = EnumTools.EnumToIList<CashierMode>();
            this.combMoneySyncType.BeginUpdate();
            this.combMoneySyncType.DataSource = list; //给combox下拉框赋值
            this.combMoneySyncType.DisplayMember = "value";
            this.combMoneySyncType.ValueMember = "key";
            this.combMoneySyncType.EndUpdate();
            // The handler is attached before the saved selection is set on the next lines, so that
            // selection change runs it and shows the matching panel.
            combMoneySyncType.SelectedIndexChanged += new EventHandler(combMoneySyncType_SelectedIndexChanged);

            KeyValuePair<int, string> kvp = new KeyValuePair<int, string>(Config.setting.MoneySyncType, EnumTools.GetDescription<CashierMode>((CashierMode)Config.setting.MoneySyncType, "", false));
            combMoneySyncType.SelectedItem = kvp;
            txtProcessName.Text = Config.setting.ProcessName;

            // WinType 1 hides the extra window panel and 2 shows it; any other value leaves both
            // radio buttons as they were.
            skinLabel27.Visible = false;

            if (Config.setting.WinType==1)
            {
                WinType1.Checked = true;
                panelWinD.Visible = false;
            }
            if (Config.setting.WinType == 2)
            {
                WinType2.Checked = true;
                panelWinD.Visible = true;
            }
            // WinMode 1 checks the standard radio and 2 the enhanced one; other values check
            // neither.
            if (Config.setting.WinMode == 1)
            {
                radioStandard.Checked = true;
            }
            if (Config.setting.WinMode == 2)
            {
                radioEnhance.Checked = true;
            }
            combMonitorPort.Text = Config.setting.MonitorPort;
            //虚拟串口读取
            combInPort.Text = Config.setting.InPort;
            combOutPort.Text = Config.setting.OutPort;



            //本地摄像头
            if (Config.setting.OCRType == 0)
            {
                PicType1.Checked = true;
            }
            //远端摄像头
            if (Config.setting.OCRType==5)
            {
                PicType2.Checked = true;
            }

            combOCRTypeTwo.Text = Config.setting.OCRTypeTwo.ToString();
            numPicSleepTime.Value = Config.setting.PicSleepTime;
            chbPicGrayscale.Checked = Config.setting.PicGrayscale;

            checkBoxBlur.Checked = Config.setting.Blur;
            checkBoxThresh.Checked = Config.setting.Thresh;
            numericUpDownBlurKernelSize.Value = Config.setting.BlurKernelSize;
            numericUpDownThreshSize.Value = Config.setting.ThreshSize;

            checkBoxIsFeatureOcr.Checked = Config.setting.IsFeatureOcr;
            numericUpDownCompareHist.Value = Convert.ToDecimal(Config.setting.CompareHist);           

            // OCR callbacks are hooked up only when the saved sync type is 4; earlier results are
            // cleared first so old images are not shown, and each call of this method subscribes
            // UISet and BitmapCompareHistData again.
            if (Config.setting.MoneySyncType==4)
            {
                OCRHelp.ClearOcrResult();
                OCRHelp.OcrResult += new Action<Image, string>(UISet);
                OCRHelp.compareHist += new OCRHelp.BitmapCompareHist(BitmapCompareHistData);
            }
            combParsingWay.Text = Config.setting.ParsingWay.ToString();

            //读文字
            txtSyncAmountKey.Text = Config.setting.SyncAmountKey;
            // Releasing a key overwrites the box with that key's name, so pressing F8 leaves "F8"
            // rather than typed characters.
            txtSyncAmountKey.KeyUp += TxtSyncAmountKey_KeyUp;
            txtSyncAmountWins.Text = Config.setting.SyncAmountWins;


        }

        private void combMoneySyncType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every mode panel and the parsing-way controls are hidden first, so exactly one
            // panel, or none for an unknown value, stays visible after a change.
            try
            {
                panelProcessDis.Visible = false;
                panelWindowDis.Visible = false;
                panelSerialPortMonitor.Visible = false;
                panelVirtualAerialPort.Visible = false;
                panelPictureDis.Visible = false;
                skinLabel17.Visible = false;
                combParsingWay.Visible = false;

                if (Convert.ToInt32(this.combMoneySyncType.SelectedValue) == (int)CashierMode.ProcessPort)
                {
                    panelProcessDis.Visible = true;
                }
                if (Convert.ToInt32(this.combMoneySyncType.SelectedValue) == (int)CashierMode.Winform)
                {
                    panelWindowDis.Visible = true;
                }
                // Serial-port monitoring and virtual-port modes are the two that also show the
                // parsing-way label and combo.
                if (Convert.ToInt32(this.combMoneySyncType.SelectedValue) == (int)CashierMode.MonitorPort)
                {
                    panelSerialPortMonitor.Visible = true;
                    skinLabel17.Visible = true;
                    combParsingWay.Visible = true;
                }
                if (Convert.ToInt32(this.combMoneySyncType.SelectedValue) == (int)CashierMode.VirtualPort)
                {
                    panelVirtualAerialPort.Visible = true;
                    skinLabel17.Visible = true;
                    combParsingWay.Visible = true;
                }
                if (Convert.ToInt32(this.combMoneySyncType.SelectedValue) == (int)CashierMode.Ocr)
                {
                    panelPictureDis.Visible = true;
                }
            }
            catch (Exception ex)
            {
                // A failed conversion of SelectedValue is only logged; the panels then stay
                // hidden.
                Logger.Default.Error("[打印类型切换异常]",ex);
            }

           
        }
        #endregion
        #region 保存
        /// <summary>
        /// 金额同步
        /// </summary>
        private void SyncMoenySet()
        {
            // OcrSetting is reset here and set back to true only when OCR mode is saved, so after
            // a save it shows whether OCR settings were just written.
            OcrSetting = false;
            bool isLED = false;
            bool isLCD = false;
            if (Config.setting.MoneySyncType == (int)Config.SyncMoneyType.Winform)
            {
                isLED = true;
            }
            if (Config.setting.MoneySyncType == (int)Config.SyncMoneyType.Ocr)
            {
                isLCD = true;
            }
            Config.setting.MoneySyncType = (int)this.combMoneySyncType.SelectedValue;
            // Only the fields of the newly selected mode are copied, so values typed into other
            // modes' panels are dropped.
            if (Config.setting.MoneySyncType == (int)Config.SyncMoneyType.ProcessPort)
            {
                Config.setting.ProcessName = txtProcessName.Text;
            }
            if (Config.setting.MoneySyncType == (int)Config.SyncMoneyType.Winform )
            {
                if (WinType1.Checked)
                {
                    Config.setting.WinType = 1;
                }
                if (WinType2.Checked)
                {
                    Config.setting.WinType = 2;
                }
                // Any state other than standard is saved as mode 2.
                Config.setting.WinMode = radioStandard.Checked ? 1 : 2;
                if (!isLED)
                {
                    FormObject.ShowToolLed(2);
                }
            }
            if (Config.setting.MoneySyncType == (int)Config.SyncMoneyType.MonitorPort)
            {
                Config.setting.MonitorPort = combMonitorPort.Text;
            }
            if (Config.setting.MoneySyncType == (int)Config.SyncMoneyType.VirtualPort)
            {
                Config.setting.InPort = combInPort.Text;
                Config.setting.OutPort = combOutPort.Text;
            }
            if (Config.setting.MoneySyncType == (int)Config.SyncMoneyType.Ocr)
            {
                //这里存的本地/网络
                if (PicType1.Checked)
                {
                    Config.setting.OCRType = 0;
                }
                if (PicType2.Checked)
                {
                    Config.setting.OCRType = 5;
                }
                // An empty OCR sub-type box is saved as 0; non-numeric text makes Convert.ToInt32
                // throw.
                Config.setting.OCRTypeTwo = string.IsNullOrEmpty(combOCRTypeTwo.Text) ? 0 : Convert.ToInt32(combOCRTypeTwo.Text);
                Config.setting.PicSleepTime = (int)numPicSleepTime.Value;
                Config.setting.PicGrayscale = chbPicGrayscale.Checked;

                Config.setting.Blur = checkBoxBlur.Checked;
                Config.setting.Thresh = checkBoxThresh.Checked;
                Config.setting.BlurKernelSize = (int)numericUpDownBlurKernelSize.Value;
                Config.setting.ThreshSize = (int)numericUpDownThreshSize.Value;

                Config.setting.IsFeatureOcr = checkBoxIsFeatureOcr.Checked;
                Config.setting.CompareHist = numericUpDownCompareHist.Value.ToString();
                if (!isLCD)
                {
                    FormObject.ShowToolLed(1);
                }
                OcrSetting = true;
            }
            // From here on, payment, scan and parsing settings are saved whatever mode is
            // selected.
            Config.setting.PayWait = (int)numPayWait.Value;
            Config.setting.QueryInterval = (int)numQueryInterval.Value;
            Config.setting.ScanAutoPay = chkIsAutoPay.Checked;
            Config.setting.ScanOpenPay = chkIsScanToPay.Checked;
            Config.setting.ScanToRefund = chkIsScanToRefund.Checked;
            Config.setting.ScanOverTime = (int)numScanToPayOverTime.Value;
            Config.setting.PayIsFocus = chkPayIsFocus.Checked;
            Config.setting.OtherStr = chkOtherStr.Checked;
            Config.setting.jwCode = chkJwCode.Checked;
            // Convert.ToInt32 throws a FormatException for empty or non-numeric text, which would
            // stop the two text settings below from being saved.
            Config.setting.ParsingWay = Convert.ToInt32(combParsingWay.Text);

            //读文字
            Config.setting.SyncAmountKey = txtSyncAmountKey.Text;
            Config.setting.SyncAmountWins = txtSyncAmountWins.Text;
        }
        /// <summary>
        /// Same key capture as the other key boxes: the released key's enum name replaces the text.
        /// </summary>
        private void TxtSyncAmountKey_KeyUp(object sender, KeyEventArgs e)
        {
            (sender as TextBox).Text = e.KeyCode.ToString();
        }
        #endregion
        /// <summary>
        /// 其他设置
        /// </summary>
        private void OtherSet()
        {
            // Every value is copied straight from its control, with no checks.
            Config.setting.AutoStart = this.chkAutoStart.Checked;
            Config.setting.DelayedStart = (int)this.numDelayedStart.Value;
            Config.setting.ShowKeyBoard = this.chkShowKeyBoard.Checked;
            Config.setting.receiveOther = this.chkReceiveOther.Checked;
            Config.setting.receiveOtherVoice = this.chkReceiveOtherVoice.Checked;
            Config.setting.receiveOtherPrint = this.chkReceiveOtherPrint.Checked;
            Config.setting.receiveOtherPrintNum = (int)this.numReceiveOtherPrintNum.Value;
            Config.setting.couponVerification = this.chkCoupon.Checked;
            Config.setting.ShowLED = this.chkShowLed.Checked;
            Config.setting.LedModel = radioNormal.Checked ? 1 : 2;
            Config.setting.Invoice = this.chkInvoice.Checked;
            Config.setting.InvoiceTitle = this.txtInvoiceTitle.Text;

            // The LED window is shown or hidden at once to match the saved flag, not only at the
            // next start.
            if (Config.setting.ShowLED)
            {
                FormObject.ShowLed();
            }
            else
            {
                FormObject.HideLed();
            }
            Config.setting.ShowSuccess = this.chkShowSuccess.Checked;
            Config.setting.ShowSuccessClose = (int)this.numShowSuccessClose.Value;
            Config.setting.IsVoice = this.chkIsVoice.Checked;
            Config.setting.Proxy = this.chkProxy.Checked;
            Config.setting.ProxyIp = this.txtProxyIp.Text;
            Config.setting.ProxyPort = this.txtProxyPort.Text;
            Config.setting.NetLine = radioButton1.Checked ? 1 : 2;
            
        }

        private void ShortcutKeysLoad()
        {
            try
            {
                // Each modifier combo on the shortcut tab is bound to the same dictionary from
                // getGroupKeys, showing the label and storing the key.
                Dictionary<string, string> dict = getGroupKeys();
                foreach (var con in this.tabPageEx5.Controls)
                {
                    if (con is ComboBox)
                    {
                        var com = con as ComboBox;
                        com.BeginUpdate();
                        // Each combo gets its own BindingSource, so it has its own position and
                        // choosing an item in one combo does not move the others.
                        BindingSource bs = new BindingSource();
                        bs.DataSource = dict;
                        com.DataSource = bs;
                        com.DisplayMember = "Value";
                        com.ValueMember = "Key";
                        com.EndUpdate();
                    }

                }

                comb_1.SelectedItem = new KeyValuePair<string, string>(Config.setting.ShowPay.Split('|')[0], dict[Config.setting.ShowPay.Split('|')[0]]);
                txt_1.Text = Config.setting.ShowPay.Split('|')[1];
                comb_2.SelectedItem = new KeyValuePair<string, string>(Config.setting.Account.Split('|')[0], dict[Config.setting.Account.Split('|')[0]]);
                txt_2.Text = Config.setting.Account.Split('|')[1];
                comb_3.SelectedItem = new KeyValuePair<string, string>(Config.setting.MakePrint.Split('|')[0], dict[Config.setting.MakePrint.Split('|')[0]]);
                txt_3.Text = Config.setting.MakePrint.Split('|')[1];
                comb_4.SelectedItem = new KeyValuePair<string, string>(Config.setting.ChangeShifts.Split('|')[0], dict[Config.setting.ChangeShifts.Split('|')[0]]);
                txt_4.Text = Config.setting.ChangeShifts.Split('|')[1];
                comb_5.SelectedItem = new KeyValuePair<string, string>(Config.setting.Refund.Split('|')[0], dict[Config.setting.Refund.Split('|')[0]]);
                txt_5.Text = Config.setting.Refund.Split('|')[1];
                comb_6.SelectedItem = new KeyValuePair<string, string>(Config.setting.Restart.Split('|')[0], dict[Config.setting.Restart.Split('|')[0]]);
                txt_6.Text = Config.setting.Restart.Split('|')[1];
                comb_7.SelectedItem = new KeyValuePair<string, string>(Config.setting.Record.Split('|')[0], dict[Config.setting.Record.Split('|')[0]]);
                txt_7.Text = Config.setting.Record.Split('|')[1];
                comb_8.SelectedItem = new KeyValuePair<string, string>(Config.setting.MemberRecharge.Split('|')[0], dict[Config.setting.MemberRecharge.Split('|')[0]]);
                txt_8.Text = Config.setting.MemberRecharge.Split('|')[1];
                comb_9.SelectedItem = new KeyValuePair<string, string>(Config.setting.ClearGoodsBarCode.Split('|')[0], dict[Config.setting.ClearGoodsBarCode.Split('|')[0]]);
                txt_9.Text = Config.setting.ClearGoodsBarCode.Split('|')[1];
                // The change handlers are attached only after the saved selections above, so
                // loading does not clear any text box or attach capture handlers.
                foreach (var con in this.tabPageEx5.Controls)
                {
                    if (con is ComboBox)
                    {
                        (con as ComboBox).SelectedIndexChanged += new EventHandler(this.comb_SelectedIndexChanged);
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Default.Error("[快捷键初始化异常]", ex);
            }

        }
        /// <summary>
        /// ComboBox事件绑定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The text box is found from the combo's name suffix, e.g. "comb_4" gives "txt_4"; if
            // no control has that name, indexing [0] throws.
            var combo = sender as ComboBox;
            var com_name = combo.Name;
            var name = "txt_" + com_name.Split('_')[1];
            var txt = this.tabPageEx5.Controls.Find(name, true)[0] as TextBox;
            // The handler is removed first so that it is attached at most once, however many times
            // the selection changes; removing a handler that is not attached does nothing.
            txt.KeyUp -= new KeyEventHandler(SkintextGetValue);
            // Choosing "无" (none) clears the key and leaves the box without key capture.
            if (combo.Text == "无")
            {
                txt.Text = "";
            }
            else
            {
                txt.KeyUp += new KeyEventHandler(SkintextGetValue);
            }

        }
        /// <summary>
        /// Text键盘事件绑定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SkintextGetValue(object sender, KeyEventArgs e)
        {
            // Any key released, including a modifier on its own, replaces the text with its Keys
            // enum name.
            var textbox = sender as TextBox;

            textbox.Text = e.KeyCode.ToString();
        }

        private Dictionary<string, string> getGroupKeys()
        {
            // The keys are the strings saved before '|': "无" for none, "" for a single key with no
            // modifier, and the Keys enum names "Control", "Alt" and "Shift".
            Dictionary<string, string> keys = new Dictionary<string, string>();
            keys.Add("无", "无");
            keys.Add("", "单键");
            keys.Add(Keys.Control.ToString(), "Ctrl+");
            keys.Add(Keys.Alt.ToString(), "Alt+");
            keys.Add(Keys.Shift.ToString(), "Shift+");
            return keys;
        }
        private Dictionary<string, string> getKeys()
        {
            // This map links Keys enum names to labels, with "" meaning none: letters and F1–F12
            // map to themselves, and the number-pad digits and operators map to their symbols,
            // e.g. "NumPad7" to "7".
            Dictionary<string, string> keys = new Dictionary<string, string>();
            keys.Add("", "无");
            string[] model = { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z", "F1", "F2", "F3", "F4", "F5", "F6", "F7", "F8", "F9", "F10", "F11", "F12" };
            for (int a = 0; a < model.Length; a++)
            {
                keys.Add(model[a], model[a]);
            }
            keys.Add(Keys.NumPad0.ToString(), "0");
            keys.Add(Keys.NumPad1.ToString(), "1");
            keys.Add(Keys.NumPad2.ToString(), "2");
            keys.Add(Keys.NumPad3.ToString(), "3");
            keys.Add(Keys.NumPad4.ToString(), "4");
            keys.Add(Keys.NumPad5.ToString(), "5");
            keys.Add(Keys.NumPad6.ToString(), "6");
            keys.Add(Keys.NumPad7.ToString(), "7");
            keys.Add(Keys.NumPad8.ToString(), "8");
            keys.Add(Keys.NumPad9.ToString(), "9");
            keys.Add(Keys.Add.ToString(), "+");
            keys.Add(Keys.Subtract.ToString(), "-");
            keys.Add(Keys.Multiply.ToString(), "*");
            keys.Add(Keys.Divide.ToString(), "/");
            return keys;
        }

        private void ShortcutKeysSet()
        {
            // Each shortcut is saved as modifier key, '|', key text, which is the format
            // ShortcutKeysLoad splits; a single key F5 is saved as "|F5".
            Config.setting.ShowPay = this.comb_1.SelectedValue.ToString() + "|" + txt_1.Text;
            Config.setting.Account = comb_2.SelectedValue.ToString() + "|" + txt_2.Text;
            Config.setting.MakePrint = comb_3.SelectedValue.ToString() + "|" + txt_3.Text;
            Config.setting.ChangeShifts = comb_4.SelectedValue.ToString() + "|" + txt_4.Text;
            Config.setting.Refund = comb_5.SelectedValue.ToString() + "|" + txt_5.Text;
            Config.setting.Restart = comb_6.SelectedValue.ToString() + "|" + txt_6.Text;
            Config.setting.Record = comb_7.SelectedValue.ToString() + "|" + txt_7.Text;
            Config.setting.MemberRecharge = comb_8.SelectedValue.ToString() + "|" + txt_8.Text;
            Config.setting.ClearGoodsBarCode = comb_9.SelectedValue.ToString() + "|" + txt_9.Text;
        }


        /// <summary>
        /// 绑定auto事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comb_auto_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The matching text box and picture are found by replacing "comb" in the combo's name,
            // searching the combo's parent and its children.
            var combo = sender as ComboBox;
            var txt_name = combo.Name.Replace("comb", "txt");
            var pic_name = combo.Name.Replace("comb", "pic");
            var pic = combo.Parent.Controls.Find(pic_name, true)[0] as PictureBox;
            var txt = combo.Parent.Controls.Find(txt_name, true)[0] as TextBox;
            // For "单击" the picture is shown and key capture is turned off; for any other choice
            // capture is turned on and the picture hidden.
            if (combo.Text== "单击")
            {
                pic.Visible = true;
                txt.KeyUp -= new KeyEventHandler(txt_auto_KeyUp);
            }
            else
            {
                txt.KeyUp += new KeyEventHandler(txt_auto_KeyUp);
                pic.Visible = false;
            }

        }

        /// <summary>
        /// 反射设置控件值
        /// </summary>
        /// <param name="col">要设置值的控件</param>
        /// <param name="obj">对象</param>
        private void setControlValue(Control col, object obj)
        {
            if (col is TextBox)
            {
                TextBox txt = col as TextBox;
                // The third '_'-separated part of the name picks the property, e.g. a box named
                // txt_a_3 reads Step3; a name with fewer than three parts throws.
                var name = txt.Name.Split('_')[2];
                var propertyName = "Step" + name;
                // The property value is split on '|'; the text box gets the part after it and the
                // combo gets the part before it.
                txt.Text = obj.GetType().GetProperty(propertyName).GetValue(obj, null).ToString().Split('|')[1];
            }
            if (col is ComboBox)
            {
                ComboBox combox = col as ComboBox;

                var name = combox.Name.Split('_')[2];
                var propertyName = "Step" + name;
                combox.SelectedValue = obj.GetType().GetProperty(propertyName).GetValue(obj, null).ToString().Split('|')[0];
            }
            // The picture is only ever made visible here, when its combo already reads "单击"; it is
            // never hidden by this method.
            if (col is PictureBox)
            {
                PictureBox pic = col as PictureBox;
                var combName = pic.Name.Replace("pic", "comb");
                var comb = col.Parent.Controls.Find(combName, true)[0] as ComboBox;
                if (comb.Text== "单击")
                {
                    pic.Visible = true;
                }
            }
        }


        private void txt_auto_KeyUp(object sender, KeyEventArgs e)
        {
            // This handler is attached by comb_auto_SelectedIndexChanged and writes the released
            // key's name into the box.
            var txt = sender as TextBox;
            txt.Text = e.KeyCode.ToString();
        }
    }
}
