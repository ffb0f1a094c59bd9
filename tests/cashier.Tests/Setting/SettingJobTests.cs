using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using cashier.Tests.Cloud;
using cashier_common.util;
using cashier_plug.util;
using Newtonsoft.Json.Linq;
using Xunit;
using static cashier.Tests.Start.ProgramUi;

namespace cashier.Tests.Setting
{
    /// <summary>
    /// The settings window as the running program opens it (FormObject.ShowSetting), on a CLJ
    /// terminal so that every tab stays in it. The disk holds defaults at the start of each test,
    /// so only a save brings a value back; the other tests get their settings back afterwards.
    /// </summary>
    [Collection("Config")]
    public class SettingJobTests : IClassFixture<IotFixture>, IDisposable
    {
        private readonly IotFixture iot;
        private readonly SettingInfo setting;
        private readonly YunPrintInfo yunPrint;
        private readonly OemInfo terminal;

        public SettingJobTests(IotFixture iot)
        {
            this.iot = iot;
            var t = Config.terminal;
            terminal = JObject.FromObject(t).ToObject<OemInfo>();
            if (!Common.isReg())
            {
                t.code = "T-setting";
                t.mchNo = "M-setting";
                t.appId = "app-setting";
                t.appSecret = "secret";
            }
            t.provider = "CLJ";
            Start.ProgramUi.Start();
            setting = Config.setting;
            yunPrint = Config.yunPrint;
            Config.setting = JObject.FromObject(setting).ToObject<SettingInfo>();
            Config.Save(new SettingInfo());
            Config.Save(new YunPrintInfo());
        }

        public void Dispose()
        {
            Config.setting = setting;
            Config.yunPrint = yunPrint;
            Config.terminal = terminal;
            Config.Save(setting);
            Config.Save(yunPrint);
            Config.SaveT(terminal);
            Ui(() =>
            {
                FormObject.setting.Hide();
                FormObject.led.Init();
                FormObject.led.FLocation();
            });
        }

        private static T Find<T>(string name) where T : Control
        {
            return (T)FormObject.setting.Controls.Find(name, true)[0];
        }

        /// <summary>Opens the settings window again, as the tray menu does.</summary>
        private static void Open()
        {
            Ui(() =>
            {
                FormObject.setting.Hide();
                FormObject.ShowSetting();
            });
        }

        private static void Save()
        {
            Ui(() =>
            {
                Assert.True(Find<Button>("btnSave").CanSelect);
                Find<Button>("btnSave").PerformClick();
            });
        }

        private static void Tab(string page)
        {
            Find<TabControl>("skintab").SelectedTab = Find<TabPage>(page);
        }

        /// <summary>
        /// Save writes what the tabs hold and reopening shows it again; the program follows at once:
        /// model 2 shrinks the Led, the serial monitor source feeds it, and the test ticket of the
        /// cloud tab goes to the network printer just chosen.
        /// </summary>
        [Fact]
        public void SavedSettingsComeBackAndTheProgramUsesThem()
        {
            string monitorPort = Path.GetTempFileName();
            var printer = new TcpListener(IPAddress.Loopback, 0);
            printer.Start();
            Open();
            Ui(() =>
            {
                Find<ComboBox>("combPrintType").SelectedValue = 5;
                Find<TextBox>("textBoxIP").Text = "127.0.0.1";
                Find<TextBox>("textBoxIPPort").Text = ((IPEndPoint)printer.LocalEndpoint).Port.ToString();
                Find<ComboBox>("combTicketType").Text = "80";
                Find<RadioButton>("radioSimplify").Checked = true;
                Find<ComboBox>("combMoneySyncType").SelectedValue = 5;
                Find<ComboBox>("combMonitorPort").Text = monitorPort;
                Find<ComboBox>("comb_1").SelectedValue = "Control";
                Find<TextBox>("txt_1").Text = "F5";
                Find<ComboBox>("comb_ali_2").SelectedValue = "Alt";
                Find<TextBox>("txt_ali_2").Text = "V";
                Find<TextBox>("txtStoreName").Text = "二号店";
            });
            Save();

            Config.Load();
            Assert.Equal(5, Config.setting.PrintType);
            Assert.Equal("127.0.0.1", Config.setting.Printer);
            Assert.Equal("80", Config.setting.TicketType);
            Assert.Equal(2, Config.setting.LedModel);
            Assert.Equal(5, Config.setting.MoneySyncType);
            Assert.Equal("Control|F5", Config.setting.ShowPay);
            Assert.Equal("Alt|V", (string)JObject.Parse(Config.setting.AlipayPressKey)["Step2"]);
            Assert.Equal("二号店", Config.terminal.storeName);

            // Model 2 lays the Led out at half size (its label 80 px wide instead of 160).
            Assert.Equal(80, Ui(() => FormObject.led.Controls.Find("lblMoney", true)[0].Width));
            // The monitor follows the port from where it opens it, so the display keeps sending, as a POS does.
            Assert.True(WaitFor(() =>
            {
                File.AppendAllText(monitorPort, "TOTAL 12.34\r\n");
                return FormObject.led.Controls.Find("lblMoney", true)[0].Text == "12.34";
            }));

            Ui(() =>
            {
                Tab("tabPageCloud");
                Find<CheckBox>("chkCloudPrint").Checked = true;
                Find<Button>("skinButton4").PerformClick();
            });
            var accept = printer.AcceptTcpClientAsync();
            Assert.True(accept.Wait(10000));
            var ticket = new MemoryStream();
            using (var client = accept.Result)
            {
                client.GetStream().CopyTo(ticket);
            }
            printer.Stop();
            Assert.Contains("0.01", Encoding.ASCII.GetString(ticket.ToArray()));

            Open();
            Ui(() =>
            {
                Assert.Equal(5, Find<ComboBox>("combPrintType").SelectedValue);
                Assert.True(Find<Panel>("panelNet").Visible);
                Assert.Equal("127.0.0.1", Find<TextBox>("textBoxIP").Text);
                Assert.Equal("80", Find<ComboBox>("combTicketType").Text);
                Assert.True(Find<RadioButton>("radioSimplify").Checked);
                Tab("tabPageSync");
                Assert.True(Find<Panel>("panelSerialPortMonitor").Visible);
                Assert.Equal(monitorPort, Find<ComboBox>("combMonitorPort").Text);
                Assert.Equal("Ctrl+", Find<ComboBox>("comb_1").Text);
                Assert.Equal("F5", Find<TextBox>("txt_1").Text);
                Assert.Equal("Alt", Find<ComboBox>("comb_ali_2").Text);
                Assert.Equal("V", Find<TextBox>("txt_ali_2").Text);
            });
        }

        /// <summary>
        /// A "click" step takes its point from the picker opened over a screenshot, once however
        /// often the window was opened, and is saved as "click|x,y" in the channel's JSON.
        /// </summary>
        [Fact]
        public void MacroClickStepTakesThePickedPoint()
        {
            Open();
            Open();
            Ui(() =>
            {
                Tab("skinTabPage2");
                Find<TabControl>("tabControl1").SelectedIndex = 1;
                Find<ComboBox>("comb_wx_3").SelectedValue = "click";
            });
            Assert.True(Ui(() => Find<PictureBox>("pic_wx_3").Visible));

            var nonPublic = BindingFlags.Instance | BindingFlags.NonPublic;
            Ui(() => FormObject.setting.BeginInvoke(new Action(() =>
                typeof(Control).GetMethod("OnClick", nonPublic).Invoke(Find<PictureBox>("pic_wx_3"), new object[] { EventArgs.Empty }))));
            Form picker = null;
            Assert.True(WaitFor(() => (picker = OpenForm(f => f is cashier_plug.Utils.FrmMouse)) != null && picker.Visible));
            Ui(() => typeof(Control).GetMethod("OnMouseClick", nonPublic)
                .Invoke(picker, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 640, 480, 0) }));
            Assert.True(WaitFor(() => Find<TextBox>("txt_wx_3").Text == "640,480" && OpenForm(f => f is cashier_plug.Utils.FrmMouse) == null));

            // Closed without a click, the picker still puts the window back where it was.
            var at = Ui(() => FormObject.setting.Location);
            Ui(() => FormObject.setting.BeginInvoke(new Action(() =>
                typeof(Control).GetMethod("OnClick", nonPublic).Invoke(Find<PictureBox>("pic_wx_3"), new object[] { EventArgs.Empty }))));
            Assert.True(WaitFor(() => (picker = OpenForm(f => f is cashier_plug.Utils.FrmMouse)) != null && picker.Visible));
            Ui(() => picker.Close());
            Assert.True(WaitFor(() => OpenForm(f => f is cashier_plug.Utils.FrmMouse) == null && FormObject.setting.Location == at));

            Save();
            Config.Load();
            Assert.Equal("click|640,480", (string)JObject.Parse(Config.setting.WxpayPressKey)["Step3"]);
        }

        /// <summary>
        /// A save that fails on a value, here an emptied amount step, says so.
        /// </summary>
        [Fact]
        public void SaveThatFailsSaysSo()
        {
            Open();
            Ui(() => Find<ComboBox>("comb_ali_InputMoney").Text = "");
            Save();
            Assert.True(WaitFor(() => Log().Contains("[提示]保存失败")));
            Ui(() => Find<ComboBox>("comb_ali_InputMoney").Text = "-1");
        }

        /// <summary>
        /// Each channel's reset link clears its own page only: single key, no key, no amount step.
        /// </summary>
        [Fact]
        public void ResetLinkClearsItsOwnChannel()
        {
            string[] channels = { "ali", "wx", "unionpay", "yi", "vip" };
            string[] links = { "linkLabelAli", "linkLabelWx", "linkLabel3", "linkLabel4", "linkLabel8" };
            Open();
            Ui(() =>
            {
                foreach (string c in channels)
                {
                    Find<ComboBox>("comb_" + c + "_5").SelectedValue = "Control";
                    Find<TextBox>("txt_" + c + "_5").Text = "Q";
                    Find<ComboBox>("comb_" + c + "_InputMoney").Text = "3";
                }
            });
            for (int i = 0; i < channels.Length; i++)
            {
                Ui(() => typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(Find<LinkLabel>(links[i]), new object[] { new LinkLabelLinkClickedEventArgs(null) }));
                Assert.Equal(new[] { "单键", "", "-1" }, Ui(() => new[] { Find<ComboBox>("comb_" + channels[i] + "_5").Text, Find<TextBox>("txt_" + channels[i] + "_5").Text, Find<ComboBox>("comb_" + channels[i] + "_InputMoney").Text }));
                if (i + 1 < channels.Length)
                {
                    Assert.Equal("Q", Ui(() => Find<TextBox>("txt_" + channels[i + 1] + "_5").Text));
                }
            }
        }

        /// <summary>
        /// Cloud printing from its tab against the IoT platform stand-in: register, subscribe (the
        /// platform then takes orders for the device) and unbind (it refuses them again), with the
        /// buttons following each step.
        /// </summary>
        [Fact]
        public void CloudPrintRegistersSubscribesAndUnbinds()
        {
            string deviceId = iot.UseNewDevice();
            Open();
            Ui(() =>
            {
                Tab("tabPageCloud");
                Assert.True(Find<Panel>("panel2").Visible);
                Find<Button>("btnDeviceReg").PerformClick();
            });
            Assert.True(Ui(() => !Find<Button>("btnDeviceReg").Enabled && Find<Button>("btnUnBind").Enabled));
            Assert.Equal(deviceId, Ui(() => Find<Label>("lblDeviceName").Text));
            Assert.False(Accepts(deviceId));

            Ui(() => Find<Button>("btnDeviceSub").PerformClick());
            Assert.Equal("已订阅", Ui(() => Find<Button>("btnDeviceSub").Text));
            Assert.True(Accepts(deviceId));

            Ui(() => Find<Button>("btnUnBind").PerformClick());
            Assert.True(Ui(() => Find<Button>("btnDeviceReg").Enabled && !Find<Button>("btnUnBind").Enabled));
            Config.Load();
            Assert.False(Config.yunPrint.IsRegister);
            Assert.False(Accepts(deviceId));
        }

        private bool Accepts(string deviceId)
        {
            try
            {
                iot.Push(deviceId, "{\"templateType\":\"SINCE_MENTIONING\",\"orderId\":\"S1\",\"goods\":[]}");
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }
    }
}
