/*
 * These tests drive the Led amount display through real input sources. Each test fills the shared
 * static Config.setting, then calls Init on the Led's own UI thread so the source chosen by
 * MoneySyncType starts. It then feeds input, either bytes written into a socat pseudo-terminal or
 * a redrawn PNG that ocr.json names as the camera. Finally it polls the lblMoney label until the
 * expected text appears or a timeout passes. Settings must be in place before Init. The "Config"
 * collection keeps xUnit from running these tests in parallel with others that share that static.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using cashier_common.util;
using cashier_plug.form;
using cashier_plug.util;
using cashier_plug.util.Sync.ocr;
using Xunit;

namespace cashier.Tests.Sync
{
    /// <summary>
    /// The Led display fed by the amount sources that run here, each started by Led.Init as the
    /// settings choose it: the serial monitor (a pseudo-terminal through spmc7) and OCR (an image
    /// file as the remote camera, its region picked with Cut).
    /// </summary>
    [Collection("Config")]
    public sealed class AmountSourceTests : IDisposable
    {
        private readonly LedWindow led;
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own directory for the pty
        /// links and camera image; Dispose deletes it recursively.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "sync-" + Guid.NewGuid().ToString("N"));

        public AmountSourceTests()
        {
            Directory.CreateDirectory(dir);
            // A fresh SettingInfo replaces whatever an earlier test left in the shared static, and
            // it is set before the Led is created.
            Config.setting = new SettingInfo { ShowLED = true, SyncAmountKey = "", SyncAmountWins = "" };
            led = new LedWindow();
        }

        public void Dispose()
        {
            // Setting None and calling Init again is what stops a running source, as the switching
            // test shows, so this runs before the pty and image directory go away.
            Config.setting.MoneySyncType = (int)Config.SyncMoneyType.None;
            led.Run(l => l.Init());
            led.Dispose();
            // Removes the camera config that the OCR test writes, so later tests do not start from
            // it.
            File.Delete(Path.Combine(Config.ConfigPath, "ocr.json"));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void CustomerDisplayBytesOnTheMonitoredPortShowOnTheLed()
        {
            using (var pty = new PtyPair(dir))
            {
                Config.setting.MoneySyncType = (int)Config.SyncMoneyType.MonitorPort;
                Config.setting.MonitorPort = pty.Display;
                Config.setting.ParsingWay = 0;
                led.Run(l => l.Init());

                // A display frame with no terminator: escape, "QA", then the amount. The second
                // send checks that a "total:" prefix ended by CRLF is also read under ParsingWay
                // 0.
                pty.Send("\x1bQA12.50");
                Assert.Equal("12.50", led.WaitForAmount("12.50"));
                pty.Send("total:8.00\r\n");
                Assert.Equal("8.00", led.WaitForAmount("8.00"));
            }
        }

        [Fact]
        public void DisplayPatternsTakeTheLastAmountWithoutCommas()
        {
            using (var pty = new PtyPair(dir))
            {
                Config.setting.MoneySyncType = (int)Config.SyncMoneyType.MonitorPort;
                Config.setting.MonitorPort = pty.Display;
                Config.setting.ParsingWay = 0;
                led.Run(l => l.Init());

                // Two frames arrive in one write, split by carriage returns; the last one wins and
                // its comma is dropped, so 1,234.50 shows as 1234.50.
                pty.Send("\x1bQA3.00\r\x1bQB1,234.50\r");
                Assert.Equal("1234.50", led.WaitForAmount("1234.50"));
                // A protocol prefix with no number reads as nothing, and the display goes to 0.00.
                pty.Send("total:\r\n");
                Assert.Equal("0.00", led.WaitForAmount("0.00"));
                // Plain text is not a display protocol: displayPattern does not match and the amount stays.
                pty.Send("PRICE 5.00\r\n");
                // An unchanged label cannot be awaited as a condition, so the test waits a fixed
                // 500 ms and then checks that the amount stayed.
                Thread.Sleep(500);
                Assert.Equal("0.00", led.Amount);

                // Changed without calling Init again, so this relies on the running monitor
                // reading ParsingWay for each line. Mode 1 takes the last number in plain text:
                // 2,005.00, not 5.00.
                Config.setting.ParsingWay = 1;
                pty.Send("PRICE 5.00 TOTAL 2,005.00\r\n");
                Assert.Equal("2005.00", led.WaitForAmount("2005.00"));
            }
        }

        [Fact]
        public void SwitchingAwayFromTheSerialMonitorStopsIt()
        {
            using (var pty = new PtyPair(dir))
            {
                Config.setting.MoneySyncType = (int)Config.SyncMoneyType.MonitorPort;
                Config.setting.MonitorPort = pty.Display;
                Config.setting.ParsingWay = 0;
                led.Run(l => l.Init());
                pty.Send("\x1bQA4.00");
                Assert.Equal("4.00", led.WaitForAmount("4.00"));

                // After Init with None, the 7.00 frame sent a second before must not reach the
                // label, which keeps 4.00.
                Config.setting.MoneySyncType = (int)Config.SyncMoneyType.None;
                led.Run(l => l.Init());
                pty.Send("\x1bQA7.00");
                Thread.Sleep(1000);
                Assert.Equal("4.00", led.Amount);
            }
        }

        [Fact]
        public void AmountInTheOcrRegionOfTheCameraImageShowsOnTheLed()
        {
            string image = Path.Combine(dir, "camera.png");
            DrawAmounts(image, "23.45");
            Directory.CreateDirectory(Config.ConfigPath);
            // The path is serialized with JsonConvert so that backslashes and quotes in the temp
            // path stay valid JSON.
            File.WriteAllText(Path.Combine(Config.ConfigPath, "ocr.json"), "{\"Camera\":" + Newtonsoft.Json.JsonConvert.SerializeObject(image) + "}");
            using (var screen = new Bitmap(image))
            using (var cut = new DraggedCut(screen))
            {
                // The dragged box runs from (140,90) to (390,170). It covers the amount drawn at
                // (160,100) and leaves out the decoy at (5,5), so a read of 99.99 would mean the
                // region was ignored. It is picked before Init starts OCR.
                cut.Drag(new Point(140, 90), new Point(390, 170));
            }
            Config.setting.MoneySyncType = (int)Config.SyncMoneyType.Ocr;
            Config.setting.OCRType = 5;
            Config.setting.PicSleepTime = 200;
            Config.setting.PicGrayscale = true;
            Config.setting.CompareHist = "0.99";
            // The settings window, open on the same image, previews the cut frame and the grayscale one.
            cashier_plug.form.Setting setting = null;
            // FormObject.led is a static; it is saved here and restored in finally, so pointing it
            // at the test Led while the Setting form is built does not leak into other tests.
            var programLed = FormObject.led;
            // The Setting form is created and shown on the Led's thread, so its picture boxes can
            // be read there through WaitFor.
            led.Run(l => { FormObject.led = l; setting = new cashier_plug.form.Setting(); setting.Show(); });
            led.Run(l => l.Init());
            try
            {
                // OCR polls an image on a timer, so it gets a 20 second limit instead of the
                // default 5.
                Assert.Equal("23.45", led.WaitForAmount("23.45", 20000));
                var cut = (PictureBox)setting.Controls.Find("skinPictureBox1", true)[0];
                var gray = (PictureBox)setting.Controls.Find("skinPictureBox16", true)[0];
                Image shown = null, preview = null;
                // The first pair of preview images is kept so that, after the redraw, the test can
                // tell they were replaced and check that they were disposed.
                Assert.True(led.WaitFor(() => (shown = cut.Image) != null && (preview = gray.Image) != null));
                // A new amount changes the picture enough to be read again.
                DrawAmounts(image, "67.80");
                Assert.Equal("67.80", led.WaitForAmount("67.80", 20000));
                // The previews it replaces are disposed.
                Assert.True(led.WaitFor(() => cut.Image != shown && gray.Image != preview));
                // A disposed GDI+ Image throws ArgumentException when its Width is read, which is
                // how disposal is detected here.
                Assert.Throws<ArgumentException>(() => shown.Width);
                Assert.Throws<ArgumentException>(() => preview.Width);
            }
            finally
            {
                led.Run(l => setting.Close());
                FormObject.led = programLed;
            }
        }

        /// <summary>
        /// A decoy amount outside the region and the real one inside it.
        /// </summary>
        private static void DrawAmounts(string path, string amount)
        {
            // The canvas is 420 by 200, and the decoy 99.99 sits in the top-left corner, outside
            // the dragged region.
            using (var bmp = new Bitmap(420, 200))
            {
                using (var g = Graphics.FromImage(bmp))
                using (var font = new Font("DejaVu Sans", 36))
                {
                    g.Clear(Color.White);
                    g.DrawString("99.99", font, Brushes.Black, 5, 5);
                    g.DrawString(amount, font, Brushes.Black, 160, 100);
                }
                // The bitmap is saved whole to a side file and then copied over the camera path,
                // so GDI+ never writes straight into the file being watched.
                string temp = path + ".tmp.png";
                bmp.Save(temp);
                File.Copy(temp, path, true);
                File.Delete(temp);
            }
        }

        /// <summary>
        /// The region picker driven by a mouse drag.
        /// </summary>
        private sealed class DraggedCut : Cut
        {
            public DraggedCut(Bitmap screen) : base(new[] { screen.Width, screen.Height }, screen, false)
            {
            }

            public void Drag(Point from, Point to)
            {
                // The protected handlers are called directly in the order down, move, up, which
                // stands in for a left-button drag without real mouse input.
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
            }
        }

        /// <summary>
        /// Two linked pseudo-terminals made by socat: the POS writes to one, the monitor reads the other.
        /// </summary>
        private sealed class PtyPair : IDisposable
        {
            private readonly Process socat;
            private readonly string pos;
            public readonly string Display;

            public PtyPair(string dir)
            {
                pos = Path.Combine(dir, "pos");
                Display = Path.Combine(dir, "display");
                // socat links two pseudo-terminals at fixed paths. raw and echo=0 pass the bytes
                // through unchanged and send nothing back to the writer.
                socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={pos} pty,raw,echo=0,link={Display}") { UseShellExecute = false });
                // Waits up to 100 × 50 ms = 5 s for both links to appear, then a further 200 ms
                // before use.
                for (int i = 0; i < 100 && !(File.Exists(pos) && File.Exists(Display)); i++) Thread.Sleep(50);
                Thread.Sleep(200);
            }

            public void Send(string text)
            {
                // Code page 28591 is ISO-8859-1, which maps each char from 0 to 255 to one byte,
                // so "\x1b" goes out as the single byte 0x1B.
                byte[] bytes = Encoding.GetEncoding(28591).GetBytes(text);
                // A buffer size of 1 with a fresh open and close per Send pushes the bytes to the
                // pty at once, while FileShare.ReadWrite lets the monitor hold the other end.
                using (var stream = new FileStream(pos, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
            }

            public void Dispose()
            {
                if (!socat.HasExited) socat.Kill();
                socat.WaitForExit(2000);
            }
        }

        /// <summary>
        /// The Led window on its own UI thread with a message loop, as the program shows it.
        /// </summary>
        private sealed class LedWindow : IDisposable
        {
            private readonly Thread thread;
            private Led led;

            public LedWindow()
            {
                // The window is shown on an STA background thread that runs its own message loop,
                // which is how the program shows it. The constructor blocks until Show has run, up
                // to 20 s, so led is set before any Invoke.
                var ready = new ManualResetEventSlim();
                thread = new Thread(() =>
                {
                    led = new Led();
                    led.Show();
                    ready.Set();
                    Application.Run();
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
                Assert.True(ready.Wait(20000));
            }

            public string Amount
            {
                get { return (string)led.Invoke(new Func<string>(() => led.Controls.Find("lblMoney", true)[0].Text)); }
            }

            public void Run(Action<Led> action)
            {
                led.Invoke(new Action(() => action(led)));
            }

            /// <summary>Waits until the condition, checked on the Led's thread, holds.</summary>
            public bool WaitFor(Func<bool> condition, int timeout = 10000)
            {
                var watch = Stopwatch.StartNew();
                // The condition is run on the UI thread every 100 ms. On timeout this returns
                // false instead of throwing, so WaitForAmount still returns the actual label text
                // and Assert.Equal reports what was displayed.
                while (!(bool)led.Invoke(condition))
                {
                    if (watch.ElapsedMilliseconds > timeout) return false;
                    Thread.Sleep(100);
                }
                return true;
            }

            public string WaitForAmount(string expected, int timeout = 5000)
            {
                WaitFor(() => led.Controls.Find("lblMoney", true)[0].Text == expected, timeout);
                return Amount;
            }

            public void Dispose()
            {
                // Close and ExitThread run on the Led's thread to end its message loop; Join then
                // waits up to 5 s for the thread to finish.
                led.Invoke(new Action(() =>
                {
                    led.Close();
                    Application.ExitThread();
                }));
                thread.Join(5000);
            }
        }
    }
}
