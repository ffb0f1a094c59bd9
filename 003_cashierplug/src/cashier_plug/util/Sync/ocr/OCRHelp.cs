using cashier_common.util;
using Newtonsoft.Json;
using OpenCvSharp;
using System;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;

namespace cashier_plug.util.Sync.ocr
{
    /// <summary>
    /// Reads the amount by OCR from a region of the screen, of a local camera or of a remote camera,
    /// every Config.setting.PicSleepTime ms, and raises it.
    /// </summary>
    public static class OCRHelp
    {
        /// <summary>
        /// Handler shape for the histogram similarity of two frames, as text.
        /// </summary>
        public delegate void BitmapCompareHist(string hist);

        /// <summary>
        /// Raised with each amount read.
        /// </summary>
        public static event Action<decimal> pictureDisHandler;

        /// <summary>
        /// Raised with each captured region and the text read from it.
        /// </summary>
        public static event Action<Image, string> OcrResult;

        /// <summary>
        /// Raised with the histogram similarity (1 for the same picture) of each frame to the last one read.
        /// </summary>
        public static event BitmapCompareHist compareHist;

        private const int RemoteCamera = 5;
        private static readonly object Sync = new object();
        private static Thread _thread;
        private static volatile object _current;
        private static Mat _lastHist;

        /// <summary>
        /// The region and the remote camera address, kept in config/ocr.json beside the program.
        /// </summary>
        internal class OcrRegion
        {
            public Rectangle Region { get; set; }
            public string Camera { get; set; }

            internal static string FilePath
            {
                get { return Path.Combine(Config.ConfigPath, "ocr.json"); }
            }

            internal static OcrRegion Load()
            {
                try
                {
                    if (File.Exists(FilePath))
                    {
                        return JsonConvert.DeserializeObject<OcrRegion>(File.ReadAllText(FilePath)) ?? new OcrRegion();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Default.Error("[OCR区域读取异常]", ex);
                }
                return new OcrRegion();
            }

            internal void Save()
            {
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.WriteAllText(FilePath, JsonConvert.SerializeObject(this, Formatting.Indented));
            }
        }

        /// <summary>
        /// Starts reading; a running reader is stopped first.
        /// </summary>
        public static void StartOCR()
        {
            lock (Sync)
            {
                StopOCR();
                var token = new object();
                _current = token;
                _lastHist = null;
                _thread = new Thread(() => Run(token)) { IsBackground = true, Name = "OCRHelp" };
                _thread.Start();
            }
        }

        /// <summary>
        /// Stops reading.
        /// </summary>
        public static void StopOCR()
        {
            lock (Sync)
            {
                _current = null;
                var thread = _thread;
                _thread = null;
                if (thread != null && thread != Thread.CurrentThread)
                {
                    thread.Join(3000);
                }
            }
        }

        /// <summary>
        /// Detaches the preview handlers (OcrResult, compareHist) and forgets the last frame.
        /// </summary>
        public static void ClearOcrResult()
        {
            OcrResult = null;
            compareHist = null;
            _lastHist = null;
        }

        /// <summary>
        /// Applies the configured filters (grayscale, blur, threshold) to the bitmap and hands the result to the callback.
        /// </summary>
        public static void CaptureFromBitmap(Bitmap bitmap, Action<Bitmap> callback)
        {
            using (var src = ToMat(bitmap))
            using (var mat = Filter(src))
            using (var result = ToBitmap(mat))
            {
                callback?.Invoke(result);
            }
        }

        private static void Run(object token)
        {
            var region = OcrRegion.Load();
            VideoCapture camera = null;
            try
            {
                while (_current == token)
                {
                    try
                    {
                        using (var frame = Grab(region, ref camera))
                        {
                            if (frame != null && _current == token)
                            {
                                Read(frame);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Default.Error("[OCR识别异常]", ex);
                    }
                    Thread.Sleep(Math.Max(Config.setting.PicSleepTime, 50));
                }
            }
            finally
            {
                camera?.Dispose();
            }
        }

        /// <summary>
        /// Takes one frame of the configured source, cut to the region (the whole frame when no region is set).
        /// OCRType 5 is the remote camera (a stream URL or an image file); OCRType 0 is local: OCRTypeTwo 0
        /// is the screen, n the n-th local camera (index n - 1).
        /// </summary>
        private static Mat Grab(OcrRegion region, ref VideoCapture camera)
        {
            var rect = region.Region;
            if (Config.setting.OCRType != RemoteCamera && Config.setting.OCRTypeTwo <= 0)
            {
                if (rect.Width <= 0 || rect.Height <= 0)
                {
                    rect = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                }
                using (var bitmap = new Bitmap(rect.Width, rect.Height))
                {
                    using (var g = Graphics.FromImage(bitmap))
                    {
                        g.CopyFromScreen(rect.Location, System.Drawing.Point.Empty, rect.Size);
                    }
                    return ToMat(bitmap);
                }
            }

            if (camera == null)
            {
                if (Config.setting.OCRType == RemoteCamera)
                {
                    if (string.IsNullOrEmpty(region.Camera))
                    {
                        Logger.Default.Error("[OCR远端摄像头地址未设置]{0}", OcrRegion.FilePath);
                        return null;
                    }
                    camera = new VideoCapture(region.Camera);
                }
                else
                {
                    camera = new VideoCapture(Config.setting.OCRTypeTwo - 1);
                }
            }
            var frame = new Mat();
            if (!camera.Read(frame) || frame.Empty())
            {
                // A stream that dropped, or an image file that has been read once, is opened again next time.
                frame.Dispose();
                camera.Dispose();
                camera = null;
                return null;
            }
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return frame;
            }
            var clip = new Rect(rect.X, rect.Y, rect.Width, rect.Height).Intersect(new Rect(0, 0, frame.Width, frame.Height));
            if (clip.Width <= 0 || clip.Height <= 0)
            {
                frame.Dispose();
                return null;
            }
            using (frame)
            {
                return new Mat(frame, clip).Clone();
            }
        }

        /// <summary>
        /// Filters the frame, skips it when its histogram is as similar to the last one read as
        /// Config.setting.CompareHist or more,
        /// else recognises the digits and raises the amount.
        /// </summary>
        private static void Read(Mat frame)
        {
            using (var filtered = Filter(frame))
            {
                var hist = Histogram(filtered);
                if (_lastHist != null)
                {
                    // 1 less the Bhattacharyya distance: 1 for the same picture. (Correlation stays near 1 when
                    // only the digits on a plain background change, so it cannot tell a new amount.)
                    double similarity = 1 - Cv2.CompareHist(_lastHist, hist, HistCompMethods.Bhattacharyya);
                    compareHist?.Invoke(similarity.ToString("0.0000"));
                    decimal limit;
                    if (decimal.TryParse(Config.setting.CompareHist, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out limit)
                        && (decimal)similarity >= limit)
                    {
                        hist.Dispose();
                        return;
                    }
                    _lastHist.Dispose();
                }
                _lastHist = hist;

                string text;
                using (var bitmap = ToBitmap(filtered))
                {
                    text = global::ocr.OcrEngine.Instance.DetectText(bitmap);
                }
                // Not disposed here: the handler (Setting.UISet) reads it later, on the UI thread, and disposes it.
                OcrResult?.Invoke(ToBitmap(frame), text);
                var match = Regex.Match(text.Replace(",", ""), "[0-9]+([.][0-9]+)?");
                decimal amount;
                if (match.Success && decimal.TryParse(match.Value, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out amount))
                {
                    Logger.Default.Info("[OCR识别金额]{0}", amount);
                    pictureDisHandler?.Invoke(amount);
                }
            }
        }

        private static Mat Filter(Mat src)
        {
            var mat = src.Clone();
            if (Config.setting.PicGrayscale || Config.setting.Thresh)
            {
                if (mat.Channels() > 1)
                {
                    var gray = new Mat();
                    Cv2.CvtColor(mat, gray, mat.Channels() == 4 ? ColorConversionCodes.BGRA2GRAY : ColorConversionCodes.BGR2GRAY);
                    mat.Dispose();
                    mat = gray;
                }
            }
            if (Config.setting.Blur)
            {
                // The Gaussian kernel must be odd and positive.
                int k = Math.Max(Config.setting.BlurKernelSize, 1) | 1;
                Cv2.GaussianBlur(mat, mat, new OpenCvSharp.Size(k, k), 0);
            }
            if (Config.setting.Thresh)
            {
                Cv2.Threshold(mat, mat, Config.setting.ThreshSize, 255, ThresholdTypes.Binary);
            }
            return mat;
        }

        private static Mat ToMat(Bitmap bitmap)
        {
            using (var ms = new MemoryStream())
            {
                bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return Cv2.ImDecode(ms.ToArray(), ImreadModes.Color);
            }
        }

        private static Bitmap ToBitmap(Mat mat)
        {
            using (var ms = new MemoryStream(mat.ToBytes(".png")))
            using (var decoded = new Bitmap(ms))
            {
                // Copied so the bitmap does not depend on the stream.
                return new Bitmap(decoded);
            }
        }

        private static Mat Histogram(Mat mat)
        {
            var hist = new Mat();
            Cv2.CalcHist(new[] { mat }, new[] { 0 }, null, hist, 1, new[] { 256 }, new[] { new Rangef(0, 256) });
            Cv2.Normalize(hist, hist, 1, 0, NormTypes.L1);
            return hist;
        }
    }
}
