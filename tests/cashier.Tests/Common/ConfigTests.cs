/*
 * Checks that the static Config keeps its values through a save and reload, and that loading with
 * no config directory gives usable defaults. Both tests write to the shared static Config and to
 * the real config directory. The Config collection stops them from running at the same time as
 * other tests that read it.
 */
using System.IO;
using cashier_common.util;
using Xunit;

namespace cashier.Tests.CashierCommon
{
    /// <summary>
    /// The config files beside the program: what is saved comes back, and a fresh install works.
    /// </summary>
    [Collection("Config")]
    public class ConfigTests
    {
        [Fact]
        public void SavedConfigComesBackAfterReload()
        {
            Config.setting.PayWait = 45;
            Config.setting.TicketType = "80";
            Config.setting.AlipayPressKeyObj.Step2 = "Control|V";
            Config.yunPrint.Endpoint = 2883;
            Config.terminal.payUrl = "http://127.0.0.1:1";
            Config.terminal.storeName = "一号店";
            Config.Save(Config.setting);
            Config.Save(Config.yunPrint);
            Config.SaveT(Config.terminal);
            // Two values are changed after saving, so the asserts prove that Load read them back
            // from disk and did not just see the in-memory objects.
            Config.setting.PayWait = 1;
            Config.terminal.payUrl = null;

            Config.Load();

            Assert.Equal(45, Config.setting.PayWait);
            Assert.Equal("80", Config.setting.TicketType);
            Assert.Equal("Control|V", Config.setting.AlipayPressKeyObj.Step2);
            Assert.Equal(2883, Config.yunPrint.Endpoint);
            Assert.Equal("http://127.0.0.1:1", Config.terminal.payUrl);
            Assert.Equal("一号店", Config.terminal.storeName);
        }

        [Fact]
        public void FreshInstallGetsWorkingDefaults()
        {
            string moved = Config.ConfigPath + ".moved";
            // A directory left behind by an earlier run that stopped midway is removed first;
            // otherwise the Move below would find its target already there.
            if (Directory.Exists(moved)) Directory.Delete(moved, true);
            bool had = Directory.Exists(Config.ConfigPath);
            if (had) Directory.Move(Config.ConfigPath, moved);
            try
            {
                Config.Load();
                Assert.Equal(30, Config.setting.PayWait);
                Assert.Equal(2000, Config.setting.QueryInterval);
                Assert.Equal(20, Config.setting.Height);
                Assert.Equal("58", Config.setting.TicketType);
                Assert.Equal(1, Config.setting.LedModel);
                Assert.True(Config.setting.ShowLED);
                Assert.Equal("|", Config.setting.VipPressKeyObj.Step14);
                Assert.Equal(2, Config.setting.ShowPay.Split('|').Length);
                // With the config directory gone, isReg is expected to be false.
                Assert.False(Common.isReg());
            }
            finally
            {
                // Restoring and reloading in finally gives later tests the original config even
                // when an assert above fails.
                if (had) Directory.Move(moved, Config.ConfigPath);
                Config.Load();
            }
        }
    }
}
