/*
 * Event handlers for the settings form: they reset tab pages, save all settings, run network and
 * proxy checks, re-register a component, queue sample print jobs and manage cloud-print device
 * registration. The save button gathers control values into the shared Config objects through the
 * *Set methods, then writes them to disk and re-initialises dependent parts of the app. Several
 * handlers write to Config.setting or Config.yunPrint as soon as a control changes, so those
 * values are live in memory before any save. CloundPrintLoad and CloundPrintSet move the same
 * cloud-print fields in opposite directions between Config.yunPrint and the controls. Each time
 * the form becomes visible it reloads its controls through DataInit.
 */
using cashier_common.util;
using cashier_common.util.win32api;
using cashier_core.util;
using cashier_plug.util;
using cashier_plug.util.PrintModel;
using cashier_plug.yunclient;
using cashier_plug.yunclient.Printer;
using cashier_plug.yunclient.YunStore;
using CCWin.SkinControl;
using Newtonsoft.Json;
using OpenCvSharp;
using spmc7;
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace cashier_plug.form
{
	public partial class Setting : BaseForm
	{
		/// <summary>
		/// Resets the controls on the tab page at index 2, so reordering tabs changes which page is
		/// cleared. The page's amount combo gets "-1" and every other combo gets a fixed default
		/// text. Text boxes named "txt..." are emptied and picture boxes are hidden. Only direct
		/// children of the page are visited, so controls inside a panel on that page are left
		/// alone.
		/// </summary>
		private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			comb_unionpay_InputMoney.Text = "-1";
			foreach (Control control in tabControl1.TabPages[2].Controls)
			{
				if (control is TextBox)
				{
					TextBox textBox = control as TextBox;
					if (textBox.Name.StartsWith("txt"))
					{
						textBox.Text = "";
					}
				}
				if (control is ComboBox)
				{
					ComboBox comboBox = control as ComboBox;
					if (comboBox.Name != "comb_unionpay_InputMoney")
					{
						comboBox.Text = "单键";
					}
				}
				if (control is PictureBox)
				{
					(control as PictureBox).Visible = false;
				}
			}
		}

		/// <summary>
		/// Same reset as linkLabel3_LinkClicked, applied to the tab page at index 3 with its own
		/// amount combo.
		/// </summary>
		private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			comb_yi_InputMoney.Text = "-1";
			foreach (Control control in tabControl1.TabPages[3].Controls)
			{
				if (control is TextBox)
				{
					TextBox textBox = control as TextBox;
					if (textBox.Name.StartsWith("txt"))
					{
						textBox.Text = "";
					}
				}
				if (control is ComboBox)
				{
					ComboBox comboBox = control as ComboBox;
					if (comboBox.Name != "comb_yi_InputMoney")
					{
						comboBox.Text = "单键";
					}
				}
				if (control is PictureBox)
				{
					(control as PictureBox).Visible = false;
				}
			}
		}

		/// <summary>
		/// Same reset again, applied to the tab page at index 4.
		/// </summary>
		private void linkLabel8_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			comb_vip_InputMoney.Text = "-1";
			foreach (Control control in tabControl1.TabPages[4].Controls)
			{
				if (control is TextBox)
				{
					TextBox textBox = control as TextBox;
					if (textBox.Name.StartsWith("txt"))
					{
						textBox.Text = "";
					}
				}
				if (control is ComboBox)
				{
					ComboBox comboBox = control as ComboBox;
					if (comboBox.Name != "comb_vip_InputMoney")
					{
						comboBox.Text = "单键";
					}
				}
				if (control is PictureBox)
				{
					(control as PictureBox).Visible = false;
				}
			}
		}

		/// <summary>
		/// The *Set calls copy control values into the Config objects, so they must run before the
		/// two Config.Save calls. The LED form, startup entry and hot keys are refreshed only after
		/// that. Any exception skips every later step. CloundPrintSet catches and logs its own
		/// errors, so a failure there does not stop the save.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			try
			{
				PrintSet();
				SyncMoenySet();
				OtherSet();
				ShortcutKeysSet();
				AutoAccountSet();
				CloundPrintSet();

				Config.Save(Config.yunPrint);
				Config.Save(Config.setting);
				cashier_plug.util.FormObject.led.Init();
				cashier_plug.util.FormObject.led.FLocation();
				StartCommon.SetStart();
				cashier_plug.util.FormObject.main.RegisterHotKey();

				// Merchant and store names are saved in the terminal config, separately. An
				// exception earlier in this block skips them, and the failure is shown.
				Config.terminal.mchName = txtMerchantName.Text.Trim();
				Config.terminal.storeName = txtStoreName.Text.Trim();
				Config.SaveT(Config.terminal);

				FormUtil.msg("保存成功,建议重启", MessageType.success, this, "LT");
			}
			catch (Exception ex)
			{
				Logger.Default.Error("[保存配置项异常]", ex);
				FormUtil.msg("保存失败！\r\n" + ex.Message, MessageType.error, this, "LT");
			}
		}

		private void lblActive_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			cashier_plug.util.FormObject.ShowActivate();
		}

		private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Runs a ping and decides only by text search. Output that contains either of the two
			// failure phrases is reported as abnormal, and any other output, including other kinds
			// of error, is reported as normal.
			string msg = Common.RunCommand("ping www.baidu.com");
			Logger.Default.Info("[网络测试]-{0}",msg);
			if (msg.IndexOf("请求找不到主机") > -1 || msg.IndexOf("请求超时") > -1)
			{
				this.skinLabel29.Text = "网络异常";
				this.skinLabel29.ForeColor = System.Drawing.Color.Red;
				FormUtil.msg("网络异常请检查！！！");
				return;
			}
			this.skinLabel29.Text = "正常";
			this.skinLabel29.ForeColor = System.Drawing.Color.Green;
			FormUtil.msg("网络正常");
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Only an exactly empty string is rejected; whitespace passes and then fails later
			// when the proxy URI is built.
			if (this.txtProxyIp.Text == "")
			{
				FormUtil.msg("地址不能为空！", MessageType.error, this, null);
				return;
			}
			if (this.txtProxyPort.Text == "")
			{
				FormUtil.msg("端口不能为空！", MessageType.error, this, null);
				return;
			}
			WebResponse webResponse = null;
			HttpWebRequest httpWebRequest = null;
			try
			{
				httpWebRequest = (WebRequest.Create("https://mch.jeepay.vip") as HttpWebRequest);
				httpWebRequest.UseDefaultCredentials = true;
				WebProxy webProxy = new WebProxy();
				// Input that does not form a valid URI throws here and lands in the catch as
				// "connection failed". So do network errors and non-success HTTP statuses raised
				// by GetResponse.
				webProxy.Address = new Uri(string.Format("http://{0}:{1}", this.txtProxyIp.Text, this.txtProxyPort.Text));
				webProxy.BypassProxyOnLocal = true;
				httpWebRequest.Proxy = webProxy;
				httpWebRequest.KeepAlive = false;
				// Asking for gzip is why the body is read through ReadStringFromResponse, which
				// unpacks it when the server complies.
				httpWebRequest.Headers.Add("Accept-Encoding", "gzip");
				httpWebRequest.UserAgent = cashier_core.util.core.NetUtilConstants.UserAgent;
				webResponse = httpWebRequest.GetResponse();
				string body = Setting.ReadStringFromResponse(webResponse);
				Console.WriteLine(body);
				// Success means a non-empty body came back through the proxy. An empty body counts
				// as failure even though the request completed.
				if (!GeneralUtil.IsNullOrEmpty(body))
				{
					FormUtil.msg("成功连接到代理服务！", MessageType.success, this, null);
				}
				else
				{
					FormUtil.msg("无法连接到代理服务器！", MessageType.error, this, null);
				}
			}
			catch (Exception ex)
			{
				FormUtil.msg("连接失败！\r\n" + ex.Message, MessageType.error, this, null);
			}
			finally
			{
				// Closes the response and aborts the request on every path, so a failed test
				// leaves no open connection behind.
				if (webResponse != null)
				{
					webResponse.Close();
				}
				if (httpWebRequest != null)
				{
					httpWebRequest.Abort();
				}
			}
		}

		/// <summary>
		/// Decompresses only when the Content-Encoding header is exactly "gzip". Any other value, a
		/// different letter case, or a missing header is read as plain text. The GZipStream is
		/// opened with leaveOpen true, so disposing the reader leaves the response stream for the
		/// caller's Close.
		/// </summary>
		private static string ReadStringFromResponse(WebResponse response)
		{
			string contentEncoding = response.Headers["Content-Encoding"];
			bool isGzip = false;
			if (contentEncoding != null)
			{
				isGzip = contentEncoding == "gzip";
			}
			string result;
			if (isGzip)
			{
				using (StreamReader streamReader = new StreamReader(new GZipStream(response.GetResponseStream(), CompressionMode.Decompress, true)))
				{
					result = streamReader.ReadToEnd();
				}
			}
			else
			{
				using (StreamReader streamReader2 = new StreamReader(response.GetResponseStream()))
				{
					result = streamReader2.ReadToEnd();
				}
			}
			return result;
		}

		/// <summary>
		/// Always returns false and never calls base.ProcessCmdKey, so no key counts as handled
		/// here and every key goes on to normal processing.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Escape hides the form whether or not Alt is held.
			const int WM_KEYDOWN = 256;
			const int WM_SYSKEYDOWN = 260;
			if (msg.Msg == WM_KEYDOWN || msg.Msg == WM_SYSKEYDOWN)
			{
				if (keyData == Keys.Escape)
				{
					base.Visible = false;
				}
			}
			return false;
		}

		private void Setting_VisibleChanged(object sender, EventArgs e)
		{
			// Only the transition to visible does anything. It returns to the first tab, forces
			// the form to the front, then reloads all controls from config through DataInit,
			// discarding edits that were never saved.
			if (base.Visible)
			{
				this.skintab.SelectedIndex = 0;
				base.TopMost = true;
				base.Activate();
				base.Focus();
				DataInit();
			}
		}

		private void skinTabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Re-asserts TopMost and activation on each tab switch so the form stays in front of
			// other windows.
			base.TopMost = true;
			base.Activate();
		}

		private void linkReReg_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Captured before the task starts; the executables are started from the
				// application's base directory.
				string dir = AppDomain.CurrentDomain.BaseDirectory;
				// Unregisters and then re-registers the component on a background thread. The
				// "/q" run waits for the "/u" run to exit, then for one more second.
				Task.Factory.StartNew(new Action(() =>
				{
					// XP systems use spmc0.exe and all others use spmc1.exe. Both branches run the
					// same uninstall-wait-install sequence.
					if (Common.IsWindowsXP)
					{
						Process.Start(dir + "spmc0.exe", "/u /q").WaitForExit();
						Thread.Sleep(1000);
						Process.Start(dir + "spmc0.exe", "/q");
						return;
					}
					Process.Start(dir + "spmc1.exe", "/u /q").WaitForExit();
					Thread.Sleep(1000);
					Process.Start(dir + "spmc1.exe", "/q");
				}));
			}
			catch (Exception ex)
			{
				// This catch covers only the scheduling of the task. An exception thrown inside
				// the lambda stays on the returned Task, which is not awaited here.
				Logger.Default.Error("[控件注册异常]", ex);
			}
		}

		private void linkRefresh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Each click opens a new, non-modal record window; earlier ones stay open.
			MainRecord mainRecord = new MainRecord();
			mainRecord.Show();
		}

		private void linkLabel6_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			cashier_plug.util.FormObject.ShowRefundPwd();
		}

		private void linkLabel7_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Common.DateTimeSync();
		}

		private void chkJwCode_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox checkBox = sender as CheckBox;
			// Acts only when the box is checked. Unchecking does not undo the shortcut.
			if (checkBox.Checked)
			{
				StartCommon.JwShortcut();
			}
		}

		private void chbPicGrayscale_CheckedChanged(object sender, EventArgs e)
		{
			// This and the next four handlers write to Config.setting at once, so the preview
			// reflects the change before saving. The values reach disk only when btnSave_Click
			// calls Config.Save.
			Config.setting.PicGrayscale = chbPicGrayscale.Checked;
			RefreshPreviewImage();
		}

		private void checkBoxBlur_CheckedChanged(object sender, EventArgs e)
		{
			Config.setting.Blur = checkBoxBlur.Checked;
			RefreshPreviewImage();
		}

		private void checkBoxThresh_CheckedChanged(object sender, EventArgs e)
		{
			Config.setting.Thresh = checkBoxThresh.Checked;
			RefreshPreviewImage();
		}

		private void numericUpDownBlurKernelSize_ValueChanged(object sender, EventArgs e)
		{
			Config.setting.BlurKernelSize = (int)numericUpDownBlurKernelSize.Value;
			RefreshPreviewImage();
		}

		private void numericUpDownThreshSize_ValueChanged(object sender, EventArgs e)
		{
			Config.setting.ThreshSize = (int)numericUpDownThreshSize.Value;
			RefreshPreviewImage();
		}

		private void skinButton4_Click(object sender, EventArgs e)
		{
			// Queues a test PAY print built from fixed sample JSON. Merchant-copy printing depends
			// on the PosPrintNum value already in Config.yunPrint, so an unsaved change to
			// numPosPrintNum is not used until save.
			string jsonStr = "{\"refundableAmount\":\"0.00\",\"refundAmount\":\"0.01\",\"transAmount\":\"0.01\",\"transTime\":\"2022-07-05 09:47:33\",\"merchName\":\"AB商城测试环境专用\",\"tradeNo\":\"2022070522001475541457350061\",\"isGoods\":\"true\",\"qrCode\":\"95455840746876928\",\"orderId\":\"95455840746876928\",\"goods\":[{\"price\":\"0.01\",\"productName\":\"0518测试爆款商品~~门店\",\"quantity\":1}],\"termNo\":\"6571481A8fcc23d1be0e8\",\"title\":\"支付宝支付\"}";
			PrintEntity printEntity = new PrintEntity();
			printEntity.IsMake = false;
			printEntity.IsPrintMerchantUnion = (Config.yunPrint.PosPrintNum > 1);
			printEntity.templateType = "PAY";
			MqttPayOrderInfo mqttPayOrderInfo = JsonConvert.DeserializeObject<MqttPayOrderInfo>(jsonStr);
			printEntity.mqttPayOrderInfo = mqttPayOrderInfo;
			PrintService.Instance.EnqueueTask(printEntity);
		}

		private void skinButton2_Click(object sender, EventArgs e)
		{
			// Test print for the SINCE_MENTIONING template. Unlike the PAY test, it fills
			// mqttOrderInfo.
			string jsonStr = "{\"templateType\":\"SINCE_MENTIONING\",\"payedAmount\":\"30\",\"payDiscountAmount\":\"0\",\"orderId\":\"12332123321123\",\"payTime\":\"2022-06-29 00:00:00\",\"userPhone\":\"13888888888\",\"deliveryAmount\":\"0.5\",\"shopName\":\"炸鸡店\",\"goods\":[{\"specDesc\":\"份\",\"amount\":\"10\",\"price\":\"10\",\"name\":\"炸鸡腿\",\"quality\":\"1\"},{\"specDesc\":\"块\",\"amount\":\"20\",\"price\":\"10\",\"name\":\"炸鸡翅1111111111111111111111111111111111111111111111111\",\"quality\":\"2\"}],\"remark\":\"辣辣啦！！！\",\"invoiceAmount\":\"30\",\"userName\":\"张三\",\"userAddress\":\"无锡市\",\"redeemCode\":\"08055XY7C005\",\"totalAmount\":\"30\",\"createTime\":\"2022-06-29 00:00:00\",\"packingAmount\":\"0.5\"}";
			PrintEntity printEntity = new PrintEntity();
			printEntity.IsMake = false;
			printEntity.IsPrintMerchantUnion = (Config.yunPrint.PosPrintNum > 1);
			printEntity.templateType = "SINCE_MENTIONING";
			printEntity.mqttOrderInfo = JsonConvert.DeserializeObject<MqttOrderInfo>(jsonStr);
			PrintService.Instance.EnqueueTask(printEntity);
		}

		private void skinButton3_Click(object sender, EventArgs e)
		{
			// Test print for the TAKE_OUT template, also filling mqttOrderInfo.
			string jsonStr = "{\"templateType\":\"TAKE_OUT\",\"payedAmount\":\"30\",\"payDiscountAmount\":\"0\",\"orderId\":\"12332123321123\",\"payTime\":\"2022-06-29 00:00:00\",\"userPhone\":\"13888888888\",\"deliveryAmount\":\"0.5\",\"shopName\":\"炸鸡店\",\"goods\":[{\"specDesc\":\"一大块\",\"amount\":\"10\",\"price\":\"10\",\"name\":\"炸鸡腿\",\"quality\":\"1\"},{\"specDesc\":\"2大块\",\"amount\":\"20\",\"price\":\"10\",\"name\":\"炸鸡翅1111111111111111111111111111111111111111111111111\",\"quality\":\"2\"}],\"emark\":\"辣辣啦！！！\",\"invoiceAmount\":\"30\",\"userName\":\"张三\",\"userAddress\":\"无锡市\",\"redeemCode\":\"8975624\",\"totalAmount\":\"30\",\"createTime\":\"2022-06-29 00:00:00\",\"packingAmount\":\"0.5\"}";
			PrintEntity printEntity = new PrintEntity();
			printEntity.IsMake = false;
			printEntity.IsPrintMerchantUnion = (Config.yunPrint.PosPrintNum > 1);
			printEntity.templateType = "TAKE_OUT";
			printEntity.mqttOrderInfo = JsonConvert.DeserializeObject<MqttOrderInfo>(jsonStr);
			PrintService.Instance.EnqueueTask(printEntity);
		}

		private void chkCloudPrint_CheckedChanged(object sender, EventArgs e)
		{
			// Without an activated terminal code the box is forced off. Setting Checked to false
			// raises this handler again, which takes the same branch. It then sets false on a box
			// that is already off, so the event does not fire again and there is no loop.
			if (string.IsNullOrEmpty(Config.terminal.code))
			{
				FormUtil.msg("请激活后开启", MessageType.error, this, null);
				this.chkCloudPrint.Checked = false;
				return;
			}
			CheckBox checkBox = sender as CheckBox;
			if (checkBox.Checked)
			{
				// Writes Config.yunPrint.CloudPrint right away and shows or hides the cloud-print
				// panel to match.
				Config.yunPrint.CloudPrint = true;
				this.panel2.Visible = true;
				return;
			}
			Config.yunPrint.CloudPrint = false;
			this.panel2.Visible = false;
		}

		private void CloundPrintLoad()
		{
			try
			{
				// Assigning Checked raises chkCloudPrint_CheckedChanged. With no terminal code,
				// that handler turns the box back off even if the config says on.
				this.chkCloudPrint.Checked = Config.yunPrint.CloudPrint;
				if (Config.yunPrint.CloudPrint)
				{
					this.panel2.Visible = true;
				}
				else
				{
					this.panel2.Visible = false;
				}
				// The QR image encodes the device id so it can be scanned from the panel.
				string deviceId = YunPrintUtil.GetInstance().GetDeviceId();
				this.pictureBox3.Image = PrintDocumentPrintOrder.QRcode(deviceId);
				this.pictureBox3.Padding = new Padding(5);
				this.pictureBox3.SizeMode = PictureBoxSizeMode.StretchImage;
				// Registered state disables the register button and enables unbind. Unregistered
				// state does the opposite, so only one of the two is usable.
				if (Config.yunPrint.IsRegister)
				{
					this.btnDeviceReg.Enabled = false;
					this.btnDeviceReg.Text = "已注册";
					this.btnUnBind.Enabled = true;
				}
				else
				{
					this.btnDeviceReg.Enabled = true;
					this.btnDeviceReg.Text = "设备注册";
					this.btnUnBind.Enabled = false;
				}
				if (Config.yunPrint.IsSubscribe)
				{
					this.btnDeviceSub.Enabled = false;
					this.btnDeviceSub.Text = "已订阅";
				}
				else
				{
					this.btnDeviceSub.Enabled = true;
					this.btnDeviceSub.Text = "设备订阅";
				}
				this.lblDeviceId.Text = Config.yunPrint.DeviceId;
				this.lblDeviceName.Text = Config.yunPrint.DeviceName;
				this.lblDeviceType.Text = Config.yunPrint.DeviceType;
				this.lblDeviceBrand.Text = Config.yunPrint.DeviceBrand;
				// A NumericUpDown throws when given a value outside its Minimum and Maximum. The
				// catch below then logs it, and every field after that line keeps its previous
				// display.
				this.numPosPrintNum.Value = Config.yunPrint.PosPrintNum;
				this.cmbPrintPageType.Text = Config.yunPrint.PrintPageType;
				this.chbShowCompactLayout.Checked = Config.yunPrint.ShowCompactLayout;
				this.numLeftMargin.Value = Config.yunPrint.LeftMargin;
				this.numPrintEmpty.Value = Config.yunPrint.PrintEmpty;
				this.numFontSize.Value = Config.yunPrint.FontSize;
				this.numHeight.Value = Config.yunPrint.Height;
				this.chbShowQRCode.Checked = Config.yunPrint.ShowQRCode;
				this.chbShowBarCode.Checked = Config.yunPrint.ShowBarCode;
				this.txtQrCodeTitle.Text = Config.yunPrint.QrCodeTitle;
			}
			catch (Exception ex)
			{
				Logger.Default.Error("[云打印初始化异常]", ex);
			}
		}

		/// <summary>
		/// The reverse of CloundPrintLoad. The device fields are read back from the labels, so they
		/// keep whatever CloundPrintLoad last displayed.
		/// </summary>
		private void CloundPrintSet()
		{
			try
			{
				Config.yunPrint.CloudPrint = this.chkCloudPrint.Checked;
				Config.yunPrint.DeviceId = this.lblDeviceId.Text;
				Config.yunPrint.DeviceName = this.lblDeviceName.Text;
				Config.yunPrint.DeviceType = this.lblDeviceType.Text;
				Config.yunPrint.DeviceBrand = this.lblDeviceBrand.Text;
				Config.yunPrint.PosPrintNum = (int)this.numPosPrintNum.Value;
				Config.yunPrint.PrintPageType = this.cmbPrintPageType.Text;
				Config.yunPrint.ShowCompactLayout = this.chbShowCompactLayout.Checked;
				Config.yunPrint.LeftMargin = (int)this.numLeftMargin.Value;
				Config.yunPrint.PrintEmpty = (int)this.numPrintEmpty.Value;
				Config.yunPrint.FontSize = (int)this.numFontSize.Value;
				Config.yunPrint.Height = (int)this.numHeight.Value;
				Config.yunPrint.ShowQRCode = this.chbShowQRCode.Checked;
				Config.yunPrint.ShowBarCode = this.chbShowBarCode.Checked;
				Config.yunPrint.QrCodeTitle = this.txtQrCodeTitle.Text;
			}
			catch (Exception ex)
			{
				Logger.Default.Error("[云打印配置保存异常]", ex);
			}
		}

		private void btnDeviceReg_Click(object sender, EventArgs e)
		{
			try
			{
				// Success is judged by the IsRegister flag afterwards, not by a return value. If
				// the flag stays false and nothing is thrown, the user sees no message.
				YunPrintUtil.GetInstance().DeviceRegister();
				if (Config.yunPrint.IsRegister)
				{
					this.btnDeviceReg.Enabled = false;
					this.btnDeviceReg.Text = "已注册";
					AliyunIoTService.GetInstance().Start();
					// Reloading refreshes the device labels and QR code and enables the unbind
					// button.
					CloundPrintLoad();
					FormUtil.msg("设备注册成功", MessageType.success, this, null);
				}
			}
			catch (Exception ex)
			{
				FormUtil.msg(ex.Message, MessageType.error, this, null);
			}
		}

		private void btnDeviceSub_Click(object sender, EventArgs e)
		{
			try
			{
				YunPrintUtil.GetInstance().TopicSubscribe();
				// As with registration, success is read from the IsSubscribe flag, and a silent
				// failure shows nothing.
				if (Config.yunPrint.IsSubscribe)
				{
					this.btnDeviceSub.Enabled = false;
					this.btnDeviceSub.Text = "已订阅";
					cashier_plug.util.FormObject.led.InitInternalServices();
					FormUtil.msg("消息订阅成功", MessageType.success, this, null);
				}
			}
			catch (Exception ex)
			{
				FormUtil.msg(ex.Message, MessageType.error, this, null);
			}
		}

		private void btnUnBind_Click(object sender, EventArgs e)
		{
			if (!Config.yunPrint.IsRegister)
			{
				FormUtil.msg("设备未注册", MessageType.error, this, null);
				return;
			}
			try
			{
				// Logs out, reloads the panel so the buttons return to the unregistered layout,
				// then stops the IoT service and the LED form's subscription.
				YunPrintUtil.GetInstance().VirtualLogout();
				CloundPrintLoad();
				FormUtil.msg("设备解绑成功", MessageType.success, this, null);
				AliyunIoTService.GetInstance().Stop();
				cashier_plug.util.FormObject.led.UnSubscribe();
			}
			catch (Exception ex)
			{
				FormUtil.msg(ex.Message, MessageType.error, this, null);
			}
		}

		private void skinPictureBox4_MouseDown(object sender, MouseEventArgs e)
		{
			// Releases mouse capture, then sends a fixed system message with fixed arguments to
			// the form's own window handle.
			Win32Api.ReleaseCapture();
			Win32Api.SendMessage(base.Handle, 274, 61458, 0);
		}

		private void btnRsetSyncKey_Click(object sender, EventArgs e)
		{
			// Clears only the text box; the stored key changes when settings are saved.
			txtSyncAmountKey.Text = "";
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes designer components only on an explicit dispose, not on the finalizer path,
			// then lets the base form release its own resources.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

	}
}
