/*
 * Prints cashier receipts (payment, refund, sales summary, shift handover) by drawing text rows,
 * dashed separators, barcodes and QR codes onto System.Drawing print pages. Each public print
 * method calls Load to read font, row height and paper width from Config.setting, builds a
 * PrintDocument for the configured printer, attaches a PrintPage handler, then calls Print. The
 * handler passes a running y offset by ref through the layout helpers, each drawing at y and
 * moving it down by whole rows of Height. The helpers re-measure glyph advances on the page
 * Graphics and store the wide one in the shared CharLength field.
 */
using cashier_common.util;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Text.RegularExpressions;
using BarcodeLib;
using Barcode = BarcodeLib.Barcode;
using QRCoder;
using cashier_common.util.Print.PModel;
using cashier_core.merchant.result;
using cashier_plug.yunclient.EventBus;
using cashier_common.util.Extension;
using cashier_plug.yunclient.Printer;

namespace cashier_plug.util.PrintModel
{
    /// <summary>
    /// 填装打印数据用于开始打印
    /// </summary>
    public class PrintDocumentPrintOrder
    {
        //用于打印的文本样式
        public Font font;

        /// <summary>
        /// 正常打印用的字体
        /// </summary>
        private Font _normalFont;

        /// <summary>
        /// 稍大一号的字体，用于退款金额与实收取大金额的显示
        /// </summary>
        private Font _largerFont;

        /// <summary>
        /// Font for the dashed separator rows. It is set once in the constructor and Load never
        /// replaces it, so separators keep this face and size whatever font is configured.
        /// </summary>
        public Font LineFont;

        /// <summary>
        /// 字体格式（暂时不配置）
        /// </summary>
        public string fontString = "宋体";

        /// <summary>
        /// 行间距
        /// 行间距暂时不配置
        /// </summary>
        private int fixedSpacing = 5;

        /// <summary>
        /// 字体大小
        /// </summary>
        public float fontSize = 8;

        /// <summary>
        /// 默认高度
        /// </summary>
        private int Height = 20;

        /// <summary>
        /// 打印一行的长度（除-58mm，-76mm，-80mm）
        /// </summary>
        public int Length = 32;

        /// <summary>
        /// 打印宽度
        /// </summary>
        public float PrintLength = 186.2891f;

        /// <summary>
        /// 打印一个字符大小，中文(约12像素-12.16)，字母数字(约7像素)字体庞大时中文为14，字母为9
        /// </summary>
        public float CharLength = 12.16f;

        /// <summary>
        /// x轴缩放比
        /// </summary>
        private float _ratioX = 1.0f;

        /// <summary>
        /// y轴缩放比
        /// </summary>
        private float _ratioY = 1;

        /// <summary>
        /// 判断打印时使用数据
        /// </summary>
        private Regex regex;

        /// <summary>
        /// 商品小票表头尺寸
        /// </summary>
        private string goodsTitle = "";
        /// <summary>
        /// Header texts stored by GoodsFourColumnsContentWrap. GoodsThreeColumnsContentWrap uses
        /// their character counts to line its values up under those headers, so the header row must
        /// be drawn before the goods rows that depend on it.
        /// </summary>
        private string priceTitle = "";
        private string numberTitle = "";
        private string sumPriceTitle = "";

        /// <summary>
        /// 笔刷
        /// </summary>
        public Brush brush;

        #region 打印单例

        /// <summary>
        /// Every print call goes through this one object. Fonts, PrintLength, Length and CharLength
        /// are therefore shared, and each is overwritten by whichever ticket was loaded or measured
        /// last.
        /// </summary>
        public static PrintDocumentPrintOrder Instance = new PrintDocumentPrintOrder();

        /// <summary>
        /// Private so that Instance is the only object. The two ratios keep their 1.0 defaults
        /// unless the call inside SafeRun assigns them.
        /// </summary>
        private PrintDocumentPrintOrder()
        {
            // In SingleColumnAutoPrintWrap, content made only of ASCII letters, digits and a few
            // separators such as @, space, colon and dot is measured at the narrow digit advance.
            // Content with any other character, such as a Chinese glyph, is measured as if every
            // character were wide.
            regex = new Regex(@"^[0-9A-Za-z@\s-:.]+$");
            LineFont = new Font("黑体", 9);
            GenericUtil.SafeRun(this, () =>
            {
                //获取缩放系数
                _ratioX = GraphicsUtil.GetDpiRatio();
                // PrintBarcode later compares _ratioX for exact equality with fixed steps. Values
                // such as 1.25 and 1.5 are exact in binary floating point, so the comparison holds
                // when the ratio is one of them.
                _ratioY = GraphicsUtil.GetDpiRatio();
            }
            );           
        }
        #endregion 打印单例

        #region 底层核心组件
        /// <summary>
        /// 创建打印文档
        /// </summary>
        /// <param name="printerName"></param>
        /// <returns></returns>
        private PrintDocument NewPrintDocument(string printerName)
        {
            // A fresh document is built for each ticket, so each print call gets its own PrintPage
            // handler and printer name.
            PrintDocument document = new PrintDocument();
            // With OriginAtMargins set and all four margins zero, coordinate (0, 0) in the page
            // Graphics is the top-left corner that every helper draws from.
            document.OriginAtMargins = true;
            // StandardPrintController spools the job without the progress dialog that
            // PrintDocument otherwise shows.
            document.PrintController = new StandardPrintController();
            document.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            document.PrinterSettings.PrinterName = printerName;
            document.PrinterSettings.DefaultPageSettings.PrinterResolution.X = 96;
            document.DefaultPageSettings.PrinterResolution.Y = 96;
            return document;
        }

        /// <summary>
        /// 加载字体
        /// </summary>
        private void Load()
        {
            // Settings are read again on every ticket, so a changed font, size, row height or
            // paper type takes effect on the next print.
            fontString = Config.setting.Font;
            fontSize = Config.setting.FontSize;
            Height = Config.setting.Height;
            
            // The fonts of the previous ticket are disposed before new ones are made.
            _normalFont?.Dispose();
            _largerFont?.Dispose();
            font?.Dispose();
            _normalFont = new Font(fontString, fontSize);
            // The larger font is two points bigger only for small sizes. A size of 8 gives 10,
            // while 12 stays 12 because any size above 10 is kept as it is.
            _largerFont = new Font(fontString, fontSize > 10f ? fontSize : fontSize + 2f);

            // font has the same face and size as _normalFont but is a separate object.
            // GoodsDoubleColumnsAutoPrintWrap and GetSingleLineLength draw and measure with it.
            font = new Font(fontString, fontSize);
            // Brushes.Black is a shared system brush, so it is assigned rather than created and is
            // not disposed along with the fonts.
            brush = Brushes.Black;
            // This call comes last so that PrintLength and Length match the paper type before any
            // PrintPage handler lays out rows.
            SetAlign_PrintStyle();
        }

        /// <summary>
        /// PrintLength  打印长度  58纸-190,  76纸-264,  80纸-282
        /// Length  打印横线长度  58纸-32, 80纸-45
        /// </summary>
        public void SetAlign_PrintStyle()
        {
            // The keys are the paper width as text. PrintLength is the drawable width in page
            // units, and Length is the dash count of a separator row. An unmatched value falls to
            // default and leaves both fields unchanged, holding either their initial values or
            // those of the last paper type seen.
            switch (Config.setting.TicketType)
            {
                case "58":
                    PrintLength = 190;
                    Length = 32;
                    break;
                case "76":
                    PrintLength = 264;
                    Length = 42;
                    break;
                case "80":
                    PrintLength = 282;
                    Length = 45;
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region 通用自动换行
        /// <summary>
        /// 单列打印(打印单列时控制自动判断是否跳行处理)
        /// </summary>
        /// <param name="title"></param>
        /// <param name="content"></param>
        /// <param name="height"></param>
        private void SingleColumnAutoPrintWrap(string title, string content, Graphics g, float x, ref float y, bool useLargerFont = false)
        {
            try
            {
                float charLength;
                Font printFont=useLargerFont ? _largerFont : _normalFont;
                // Measuring one glyph and then two, and subtracting, cancels the fixed padding
                // that MeasureString adds around any string and leaves the advance of one glyph.
                // For example, 24.3 minus 12.1 gives 12.2. The ToString and Parse round trip
                // rounds the result to three decimals.
                float zhcharLength = g.MeasureString("汉", printFont).Width;
                float zhcharLength2 = g.MeasureString("汉汉", printFont).Width;
                // zhspace is the extra width that one space adds between two wide glyphs, found by
                // the same subtraction.
                float zhspace = float.Parse((g.MeasureString("汉 汉", printFont).Width - zhcharLength2).ToString("f3"));
                CharLength = float.Parse((zhcharLength2 - zhcharLength).ToString("f3"));
                // Pure ASCII content is priced at the narrow digit advance. Any other content uses
                // the wide advance for every character, so mixed text is measured as if all of it
                // were wide.
                if (regex.IsMatch(content))
                {
                    float encharLength = g.MeasureString("0", printFont).Width;
                    float encharLeng2 = g.MeasureString("00", printFont).Width;
                    charLength = float.Parse((encharLeng2 - encharLength).ToString("f3"));
                }
                else
                {
                    charLength = CharLength;
                }
                // The label column is fixed at five wide glyphs, the length of a label like 商户名称：,
                // so every value in this layout starts at the same x. At 12.16 per glyph that is
                // 60.8.
                float titleWidth = CharLength * 5;//标签长度=标签长度*5       
                // With no label, the value starts at the left edge and may use the whole width.
                if (String.IsNullOrEmpty(title))
                {
                    titleWidth = 0;
                }
                float contentLength;
                // For content with a space, the width is estimated from the character count,
                // charging one position as a space rather than a glyph. A 19-character ASCII value
                // with one space at a 7.0 advance becomes 18 × 7.0 + zhspace. Other content is
                // measured directly.
                if (content.Contains(" "))
                {
                    contentLength = (content.Length - 1) * charLength + zhspace;
                }
                else
                {
                    contentLength = g.MeasureString(content, printFont).Width;
                }
                // When label and value fit on one row, the value starts at titleWidth rather than
                // after x, so values line up across rows. With the larger font the row moves down
                // 2 before drawing and gets 8 extra below it: at Height 20, a y of 100 draws at
                // 102 and leaves y at 130.
                if (titleWidth + contentLength < PrintLength)
                {
                    y = useLargerFont ? 2+ y : y;
                    g.DrawString(title, printFont, brush, x, y);
                    g.DrawString(content, printFont, brush, titleWidth, y);
                    y = y + (Height+(useLargerFont? 8:0));
                }
                else if (contentLength < PrintLength)
                {
                    if (!String.IsNullOrEmpty(title))
                    {
                        g.DrawString(title, printFont, brush, x, y);
                        y += Height;
                    }
                    g.DrawString(content, printFont, brush, 0, y);
                    y = y + Height;

                }
                else if (contentLength < PrintLength * 2)
                {
                    int charNum = (int)(Math.Floor(this.PrintLength / charLength));
                    string newContent = content.Substring(0, charNum);
                    string newStr = content.Substring(charNum, content.Length - charNum);


                    if (!String.IsNullOrEmpty(title))
                    {
                        g.DrawString(title, printFont, brush, x, y);
                        y += Height;
                    }
                    g.DrawString(newContent, printFont, brush, 0, y);
                    if (!String.IsNullOrEmpty(newStr))
                    {
                        g.DrawString(newStr, printFont, brush, 0, y + Height);
                        y = y + Height * 2;
                    }
                    else
                    {
                        y = y + Height;
                    }
                }
                else
                {
                    int charNum = (int)(Math.Floor(this.PrintLength / charLength));
                    string newContent = content.Substring(0, charNum);
                    string newContent1 = content.Substring(charNum, Math.Min(charNum, content.Length - charNum));
                    string newContent2 = content.Substring(Math.Min(charNum * 2, content.Length));
                    if (!String.IsNullOrEmpty(title))
                    {
                        g.DrawString(title, printFont, brush, 0, y);
                        y += Height;
                    }
                    g.DrawString(newContent, printFont, brush, 0, y);
                    g.DrawString(newContent1, printFont, brush, 0, y + Height);
                    // The row count follows newContent1. When the second row is non-empty, three
                    // rows are consumed even if the third is empty; otherwise two are consumed.
                    if (!String.IsNullOrEmpty(newContent1))
                    {
                        g.DrawString(newContent2, printFont, brush, 0, y + Height * 2);
                        y = y + Height * 3;
                    }
                    else
                    {
                        y = y + Height * 2;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Info("打印异常内容：[" + title + "][" + content + "]");
                Logger.Default.Error("[SingleColumnAutoPrintWrap]" + ex);
            }
        }

        /// <summary>
        /// 双列打印
        /// </summary>
        /// <param name="title"></param>
        /// <param name="content"></param>
        /// <param name="g"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        private void DoubleColumnsAutoPrintWrap(string title, string content, Graphics g, float x, ref float y, bool useLargerFont=false)
        {
            try
            {

                // The label is flush left and the value is right-aligned to PrintLength, so
                // amounts line up at the right edge.
                Font printFont = useLargerFont ? _largerFont : _normalFont;
                float zhcharLength = g.MeasureString("汉", printFont).Width;
                float zhcharLength2 = g.MeasureString("汉汉", printFont).Width;
                float encharLength = g.MeasureString("0", printFont).Width;
                float encharLeng2 = g.MeasureString("00", printFont).Width;
                CharLength = float.Parse((zhcharLength2 - zhcharLength).ToString("f3"));
                float charLength = float.Parse((encharLeng2 - encharLength).ToString("f3"));
                // The label is priced as four wide glyphs, the length of a label like 收款金额,
                // whatever its actual text.
                float titleWidth = CharLength * 4; //标签长度=标签长度*4
                float contentLength = g.MeasureString(content, printFont).Width; //内容长度
                // Rows in the larger font are 4 units taller, so at Height 20 each row takes 24.
                int  paddingY = useLargerFont ? Height + 4 : Height;
                // A row fits when the label, a 10-unit gap and the value stay inside PrintLength,
                // or overrun it by less than a quarter of a wide glyph. With PrintLength 190,
                // CharLength 12 (titleWidth 48) and a value 133 wide, the total is 191. The 1-unit
                // overrun is under 3, so the row still prints on one line.
                if ((titleWidth + 10 + contentLength < this.PrintLength) ||
                    Math.Abs(this.PrintLength - titleWidth - 10 - contentLength) < (CharLength / 4))
                {
                    g.DrawString(title, printFont, brush, x, y);
                    // Right alignment uses the measured width, so the value's last glyph ends near
                    // PrintLength.
                    g.DrawString(content, printFont, brush, this.PrintLength - contentLength, y);
                    y = y + paddingY;
                }
                else
                {
                    g.DrawString(title, printFont, brush, 0, y);
                    // charNum is the number of narrow advances that fit after the label and gap:
                    // 190 − 48 − 10 = 132, which at 7.0 gives 18. Capping it at Length − 1 always
                    // leaves at least the last character for the second row.
                    int charNum = (int)(Math.Floor((this.PrintLength - titleWidth - 10) / charLength));
                    charNum = charNum > content.Length - 1 ? content.Length - 1 : charNum;
                    string newContent = content.Substring(0, charNum);
                    string newContent1 = content.Substring(charNum, content.Length - charNum);
                    // The first part is right-aligned by the estimate charNum × charLength rather
                    // than by measuring it. The remainder starts at the left edge one row down.
                    g.DrawString(newContent, printFont, brush, this.PrintLength - charNum * charLength, y);
                    if (!String.IsNullOrEmpty(newContent1))
                    {
                        g.DrawString(newContent1, printFont, brush, 0, y + paddingY);
                        y = y + paddingY * 2;
                    }
                    else
                    {
                        y = y + paddingY;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is logged with the label and value, and printing continues at whatever
                // y had been reached.
                Logger.Default.Info("打印异常内容：[" + title + "][" + content + "]");
                Logger.Default.Error("[DoubleColumnsAutoPrintWrap]" + ex);
            }
        }


        /// <summary>
        /// 三列打印
        /// </summary>
        /// <param name="title"></param>
        /// <param name="number"></param>
        /// <param name="price"></param>
        /// <param name="g"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        private void ThreeColumnsAutoPrintWrap(string title, string number, string price, Graphics g, float x, ref float y)
        {
            try
            {
                // Only _normalFont is used here, so the label, count and amount rows never switch
                // to the larger font.
                float zhcharLength = g.MeasureString("汉", _normalFont).Width;
                float zhcharLength2 = g.MeasureString("汉汉", _normalFont).Width;
                float encharLength = g.MeasureString("0", _normalFont).Width;
                float encharLeng2 = g.MeasureString("00", _normalFont).Width;
                CharLength = float.Parse((zhcharLength2 - zhcharLength).ToString("f3"));
                float charLength = float.Parse((encharLeng2 - encharLength).ToString("f3"));
                float titleWidth = CharLength * 4; //标签长度=标签长度*4
                // Count and amount widths are estimated as one wide glyph plus narrow advances for
                // the other characters: "12" at 7.0 and 12.16 gives 19.16. An empty string, which
                // callers pass in place of null, gives CharLength − charLength.
                float numberWidth = (number.Length - 1) * charLength + CharLength; //内容长度
                float priceWidth = (price.Length - 1) * charLength + CharLength; //内容长度
                // Single-row case: the label, gap and count fit in the left half and the amount
                // fits in the right half. The count is right-aligned to the middle of the page and
                // the amount to the right edge.
                if ((titleWidth + 10 + numberWidth < this.PrintLength / 2) && 10 + priceWidth < this.PrintLength / 2)//纯单行，全靠右显示
                {
                    g.DrawString(title, _normalFont, brush, x, y);
                    g.DrawString(number, _normalFont, brush, this.PrintLength / 2 - numberWidth, y);
                    g.DrawString(price, _normalFont, brush, this.PrintLength - priceWidth, y);
                    y += Height;
                }
                else
                {
                    g.DrawString(title, _normalFont, brush, x, y);
                    // The count keeps its middle alignment when it fits in the left half;
                    // otherwise it follows the label after a 10-unit gap.
                    if (titleWidth + 10 + numberWidth < this.PrintLength / 2)
                    {
                        g.DrawString(number, _normalFont, brush, this.PrintLength / 2 - numberWidth, y);
                    }
                    else
                    {
                        g.DrawString(number, _normalFont, brush, titleWidth + 10, y);
                    }

                    string price1;
                    string price2;
                    // The amount stays whole, right-aligned, when the space left after the label,
                    // the count and a 20-unit gap exceeds its width, or falls short of it by less
                    // than a quarter of a wide glyph.
                    if (this.PrintLength - titleWidth - numberWidth - 20 > priceWidth ||
                        Math.Abs(this.PrintLength - titleWidth - numberWidth - 20 - priceWidth) < (CharLength / 4))
                    {
                        price1 = price;
                        price2 = "";
                     g.DrawString(price1, _normalFont, brush, this.PrintLength - (price.Length - 1) * charLength - CharLength, y);
                    }
                    else
                    {
                        //目前打印机打印机按宽度截去

                        int charNum = (int)(Math.Floor((this.PrintLength - titleWidth - numberWidth - 20) / charLength));
                        // charNum is the number of narrow advances that fit in the remaining
                        // space, capped at Length − 1 so that at least one character wraps. The
                        // first part is right-aligned by that estimate, and the rest goes to the
                        // next row at the left edge.
                        charNum = charNum > price.Length - 1 ? price.Length - 1 : charNum;
                        price1 = price.Substring(0, charNum);
                        price2 = price.Substring(charNum, price.Length - charNum);
                        g.DrawString(price1, _normalFont, brush, this.PrintLength -(charNum )* charLength- 1, y);
                    }

                    // One extra row is consumed only when part of the amount wrapped.
                    if (!String.IsNullOrEmpty(price2))
                    {
                        g.DrawString(price2, _normalFont, brush, 0, y + Height);
                        y = y + Height * 2;
                    }
                    else
                    {
                        y = y + Height;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Info("打印异常内容：[" + title + "][" + number + "][" + price + "]");
                Logger.Default.Error("[ThreeColumnsAutoPrintWrap]" + ex);
            }
        }

        /// <summary>
        /// 商品三列打印
        /// </summary>
        /// <param name="price"></param>
        /// <param name="number"></param>
        /// <param name="sumPrice"></param>
        /// <param name="g"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        private void GoodsThreeColumnsContentWrap(string price, string number, string sumPrice, Graphics g, float x, ref float y,bool isChange=false)
        {
            try
            {
                // Goods rows use a fixed 9-point font of the configured face, independent of
                // fontSize, matching the size GoodsFourColumnsContentWrap uses for the header.
                Font goodsFont = new Font(fontString, 9);
                float zhcharLength = g.MeasureString("汉", goodsFont).Width;
                float zhcharLength2 = g.MeasureString("汉汉", goodsFont).Width;
                float encharLength = g.MeasureString("0", goodsFont).Width;
                float encharLeng2 = g.MeasureString("00", goodsFont).Width;
                CharLength = float.Parse((zhcharLength2 - zhcharLength).ToString("f3"));
                float charLength = float.Parse((encharLeng2 - encharLength).ToString("f3"));
                // markCharLength is the advance of one '(' found by the two-glyph difference. It
                // shifts right-hand values left by one bracket width.
                float markWidth = g.MeasureString("(", goodsFont).Width;
                float markCharLength = float.Parse((g.MeasureString("((", goodsFont).Width - markWidth).ToString("f3"));
                // Header widths are character counts times the wide advance, so the columns line
                // up only when the headers are wide glyphs.
                float titleWidth = CharLength * goodsTitle.Length;
                float priceTitleWidth = CharLength * priceTitle.Length;
                float numberTitleWidth = CharLength * numberTitle.Length;
                float sumPriceTitleWidth = CharLength * sumPriceTitle.Length;
                float priceWidth = g.MeasureString(price, goodsFont).Width; //内容长度
                float numberWidth = g.MeasureString(number, goodsFont).Width; //内容长度
                float sumPriceWidth = g.MeasureString(sumPrice, goodsFont).Width; //内容长度
                // pivotalLength is the free width left by the four headers, split into three equal
                // gaps. With PrintLength 190 and four two-glyph headers at 12.0 (24 each), it is
                // (190 − 96) / 3 ≈ 31.3.
                float pivotalLength = (this.PrintLength - titleWidth - priceTitleWidth - numberTitleWidth - sumPriceTitleWidth) / 3;
                // This tests whether the count, placed after the price column, would run into the
                // subtotal at the right edge.
                if (titleWidth + pivotalLength + priceTitleWidth + pivotalLength + numberWidth >
                    this.PrintLength - sumPriceWidth)
                {
                    // On a collision, the three values are packed right to left from PrintLength
                    // with fixedSpacing 5 between them. With isChange set, every value moves one
                    // bracket advance further left.
                    g.DrawString(price, goodsFont, brush, this.PrintLength - sumPriceWidth - fixedSpacing - numberWidth -
                                                   fixedSpacing - priceWidth-(isChange?markCharLength:0), y);
                    g.DrawString(number, goodsFont, brush,
                        this.PrintLength - sumPriceWidth - fixedSpacing - numberWidth- (isChange ? markCharLength : 0), y);
                    g.DrawString(sumPrice, goodsFont, brush, this.PrintLength - sumPriceWidth - (isChange ? markCharLength : 0), y);
                }
                else
                {
                    // Otherwise, price and count are right-aligned to the end of their header
                    // columns; for example, the price ends at 24 + 31.3 + 24 ≈ 79.3. The subtotal
                    // ends one bracket advance before PrintLength.
                    g.DrawString(price, goodsFont, brush, titleWidth + pivotalLength + priceTitleWidth - priceWidth, y);
                    g.DrawString(number, goodsFont, brush,
                        titleWidth + pivotalLength + priceTitleWidth + pivotalLength + numberTitleWidth - numberWidth,
                        y);
                    g.DrawString(sumPrice, goodsFont, brush, this.PrintLength - sumPriceWidth-markCharLength, y);
                }

                // Exactly one row is consumed, whichever branch drew it.
                y += Height;
            }
            catch (Exception ex)
            {
                Logger.Default.Info("打印异常内容：[" + price + "][" + number + "][" + sumPrice + "]");
                Logger.Default.Error("[ThreeColumnsContentWrap]" + ex);
            }
        }

        /// <summary>
        /// 商品四列打印
        /// </summary>
        /// <param name="title"></param>
        /// <param name="price"></param>
        /// <param name="number"></param>
        /// <param name="sumPrice"></param>
        /// <param name="g"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        private void GoodsFourColumnsContentWrap(string title, string price, string number, string sumPrice, Graphics g, float x, ref float y,float sumLength=0)
        {
            try
            {
                Font goodsFont = new Font(fontString, 9);
                // Storing the header texts here is what lets later GoodsThreeColumnsContentWrap
                // rows align under them.
                goodsTitle = title;
                priceTitle = price;
                numberTitle = number;
                sumPriceTitle = sumPrice;
                float zhcharLength = g.MeasureString("汉", goodsFont).Width;
                float zhcharLength2 = g.MeasureString("汉汉", goodsFont).Width;
                float encharLength = g.MeasureString("0", goodsFont).Width;
                float encharLeng2 = g.MeasureString("00", goodsFont).Width;
                CharLength = float.Parse((zhcharLength2 - zhcharLength).ToString("f3"));
                float charLength = float.Parse((encharLeng2 - encharLength).ToString("f3"));
                // The first three headers are priced as wide glyphs by character count; only the
                // right-hand header is measured.
                float titleWidth = CharLength * title.Length;
                float priceWidth = CharLength * price.Length;
                float numberWidth = CharLength * number.Length;
                float sumPriceWidth = g.MeasureString(sumPrice, goodsFont).Width; //内容长度
                // The free width is split into three equal gaps. The price header starts one gap
                // after the title, the count header one gap after the price header, and the last
                // header is right-aligned to PrintLength.
                float pivotalLength = (this.PrintLength - titleWidth - priceWidth - numberWidth - sumPriceWidth) / 3;
                      
                float diffLength = GetSingleLineLength(g);
                g.DrawString(title, goodsFont, brush, x, y);
                g.DrawString(price, goodsFont, brush, titleWidth + pivotalLength, y);
                g.DrawString(number, goodsFont, brush, titleWidth + pivotalLength + priceWidth + pivotalLength, y);
                g.DrawString(sumPrice, goodsFont, brush, this.PrintLength - sumPriceWidth, y);
                y += Height;
            }
            catch (Exception ex)
            {
                Logger.Default.Info("打印异常内容：[" + title + "][" + price + "][" + "][" + number + "][" + sumPrice +
                                    "]");
                Logger.Default.Error("[FourColumnsContentWrap]" + ex);
            }
        }

        /// <summary>
        /// 打印单行
        /// </summary>
        /// <returns></returns>
        private float GetSingleLineLength(Graphics g)
        {
            // This gives the advance of one '-' in font, using the same two-minus-one subtraction
            // as the layout helpers so that MeasureString's padding cancels out.
            float length1= g.MeasureString("-", font).Width;
            float length2= g.MeasureString("--", font).Width;
            return length2 - length1;
        }


        /// <summary>
        /// 商品双列打印——默认字体大小9
        /// </summary>
        /// <param name="title"></param>
        /// <param name="content"></param>
        /// <param name="g"></param>
        /// <param name="x"></param>
        private void GoodsDoubleColumnsAutoPrintWrap(string title, string content, Graphics g, float x, ref float y,
            bool isBold = false, bool isChangeShifts = false, float sumLength = 0)
        {
            try
            {
                // A bold font one point larger is created only when isBold is set; otherwise the
                // shared font from Load is used as it is.
                Font printFont = isBold ? new Font(fontString, fontSize + 1, FontStyle.Bold) : font;
                float zhcharLength = g.MeasureString("汉", printFont).Width;
                float zhcharLength2 = g.MeasureString("汉汉", printFont).Width;
                float encharLength = g.MeasureString("0", printFont).Width;
                float encharLeng2 = g.MeasureString("00", printFont).Width;
                CharLength = float.Parse((zhcharLength2 - zhcharLength).ToString("f3"));
                float charLength = float.Parse((encharLeng2 - encharLength).ToString("f3"));
                float titleWidth = CharLength * title.Length;
                // The value is priced as all narrow glyphs, so this layout assumes ASCII content.
                float contentLength = charLength * content.Length;
                // A value containing 配送费 is priced as five wide glyphs plus narrow advances for
                // the rest. With 8 characters, 7.0 and 12.0, that is 3 × 7 + 5 × 12 = 81.
                if (content.Contains("配送费"))
                {
                    contentLength = (content.Length - 5) * charLength + CharLength * 5;
                }
                // In shift mode, both strings are split at ':'. Text before the colon counts as
                // wide, text after it as narrow, plus one narrow advance for the colon itself:
                // "班次:A1" at 12.0 and 7.0 gives 2 × 12 + 3 × 7 = 45. Both strings need a ':';
                // without one, index 1 is out of range and the catch logs the row.
                if (isChangeShifts)
                {
                   string[] leftTitle = title.Split(':');
                   titleWidth = CharLength * leftTitle[0].Length + charLength * (leftTitle[1].Length + 1);

                   string[] rightTitle = content.Split(':');
                   contentLength = CharLength * rightTitle[0].Length + charLength * (rightTitle[1].Length + 1);
                }

                // sumLength indents the label and is counted in the fit test. The value is
                // right-aligned with one narrow advance left as a margin.
                if (titleWidth + fixedSpacing + contentLength + sumLength < this.PrintLength)
                {
                    g.DrawString(title, printFont, brush, x + sumLength, y);
                    g.DrawString(content, printFont, brush, PrintLength - contentLength - charLength, y);
                    y = y + Height;
                }
                else if (isChangeShifts)
                {
                    g.DrawString(title, printFont, brush, 0 + sumLength, y);
                    y = y + Height;
                    g.DrawString(content, printFont, brush, 0 + sumLength, y);
                    y = y + Height;
                }else
                {
                    g.DrawString(title, printFont, brush, 0 + sumLength, y);
                    // charNum counts the narrow advances that fit after the label, spacing and
                    // indent. It is capped at the full length here, so when everything fits the
                    // remainder is empty and only one row is used.
                    int charNum = (int)(Math.Floor((this.PrintLength - titleWidth - fixedSpacing - sumLength) / charLength));
                    charNum = charNum > content.Length ? content.Length : charNum;
                    string newContent = content.Substring(0, charNum);
                    string newContent1 = content.Substring(charNum, content.Length - charNum);
                    g.DrawString(newContent, printFont, brush, this.PrintLength - charNum * charLength, y);
                    if (!String.IsNullOrEmpty(newContent1))
                    {
                        g.DrawString(newContent1, printFont, brush, 0 + sumLength, y + Height);
                        y = y + Height * 2;
                    }
                    else
                    {
                        y = y + Height;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Info("打印异常内容：[" + title + "][" + content + "]");
                Logger.Default.Error("[DoubleColumnsAutoPrintWrap]" + ex);
            }
        }

        /// <summary>
        /// 打印标题
        /// </summary>
        private void AutoPrintCenterWrap(string title, Graphics g, ref float y)
        {
            float zhcharLength = g.MeasureString("汉", _normalFont).Width;
            float zhcharLength2 = g.MeasureString("汉汉", _normalFont).Width;
            CharLength = float.Parse((zhcharLength2 - zhcharLength).ToString("f3"));
            // The title width is CharLength times the character count, treating every character as
            // a wide glyph.
            float titleWidth = CharLength * title.Length; //内容长度
            // Too wide: the title is cut into chunks of floor(PrintLength / CharLength)
            // characters, each centred on its own row. At 190 and 12.16 that is 15 characters per
            // row, so a 33-character title gives ceil(33 / 15) = 3 rows of 15, 15 and 3.
            if (titleWidth > this.PrintLength)
            {
                int charNum = (int)(Math.Floor(this.PrintLength / CharLength)); //刚好放下的字数
                int chunk = (int)(Math.Ceiling((double)title.Length / charNum)); //分了几组
                string SubStr = "";
                for (int p = 0; p < chunk; p++)
                {
                    if (p < chunk - 1)
                    {
                        SubStr = title.Substring(p * charNum, charNum);
                        g.DrawString(SubStr, _normalFont, brush, (this.PrintLength - CharLength * charNum) / 2, y);
                        y = y + Height;
                    }
                    else
                    {
                        // The last chunk takes whatever remains and is centred by its own length
                        // rather than by charNum.
                        SubStr = title.Substring(p * charNum, title.Length - charNum * p);
                        if (!String.IsNullOrEmpty(SubStr))
                        {
                            g.DrawString(SubStr, _normalFont, brush,
                                (this.PrintLength - CharLength * (title.Length - charNum * p)) / 2, y);
                        }

                        y = y + Height;
                    }
                }
            }
            else
            {
                // A title that fits is centred on one row. There is no try block here, so an
                // exception leaves through the PrintPage handler and reaches the catch of the
                // print method that called Print.
                g.DrawString(title, _normalFont, brush, (this.PrintLength - titleWidth) / 2,
                    y);
                y = y + Height;
            }
        }

        /// <summary>
        /// 打印汇总小票（完整）
        /// </summary>
        /// <param name="data"></param>
        public void PrintDocument_SummaryPrint(OrderCountInfoResult totalResult)
        {
            try
            {
                // Load must run before the handler is attached, because the handler's helpers draw
                // with the fonts, Height and PrintLength that it sets.
                Load();
                PrintDocument printDocument = NewPrintDocument(Config.setting.Printer);
                printDocument.PrintPage += (sender, e) =>
                {
                    // The heading is centred by its measured width at the top, the separator sits
                    // one row down, and the body starts two rows down.
                    float titleWidth = e.Graphics.MeasureString("汇总小票", _normalFont).Width;
                    e.Graphics.DrawString("汇总小票", _normalFont, brush, (PrintLength - titleWidth) / 2, 0);
                    e.Graphics.DrawString(new string('-', Length), LineFont, brush, 0, Height);
                    float height = Height * 2;
                    SingleColumnAutoPrintWrap("商户名称：", Config.terminal.mchName, e.Graphics, 0, ref height);
                    SingleColumnAutoPrintWrap("门店名称：", Config.terminal.storeName, e.Graphics, 0, ref height);
                    SingleColumnAutoPrintWrap("终端名称：", Config.terminal.trmName, e.Graphics, 0, ref height);
                    SingleColumnAutoPrintWrap("开始时间：", totalResult.dtBegin, e.Graphics, 0, ref height);
                    SingleColumnAutoPrintWrap("结束时间：", totalResult.dtEnd, e.Graphics, 0, ref height);
                    e.Graphics.DrawString(new string('-', Length), LineFont, brush, 0, height);
                    height += Height;
                    //支付宝
                    SingleColumnAutoPrintWrap("支付宝", "", e.Graphics, 0, ref height);
                    DoubleColumnsAutoPrintWrap("收款金额", Common.MONEY(totalResult.ALIPAY.payAmount.ToString()) + "元",
                        e.Graphics, 0, ref height);
                    DoubleColumnsAutoPrintWrap("收款笔数", string.Format("{0}笔", totalResult.ALIPAY.payCount), e.Graphics, 0,
                        ref height);
                    e.Graphics.DrawString(new string('-', Length), LineFont, brush, 0, height);
                    height += Height;
                    //微信
                    SingleColumnAutoPrintWrap("微信", "", e.Graphics, 0, ref height);
                    DoubleColumnsAutoPrintWrap("收款金额", Common.MONEY(totalResult.WECHAT.payAmount.ToString()) + "元",
                        e.Graphics, 0, ref height);
                    DoubleColumnsAutoPrintWrap("收款笔数", string.Format("{0}笔", totalResult.WECHAT.payCount), e.Graphics, 0,
                        ref height);
                    e.Graphics.DrawString(new string('-', Length), LineFont, brush, 0, height);
                    height += Height;
                    //云闪付
                    SingleColumnAutoPrintWrap("云闪付", "", e.Graphics, 0, ref height);
                    DoubleColumnsAutoPrintWrap("收款金额", Common.MONEY(totalResult.YSFPAY.payAmount.ToString()) + "元",
                        e.Graphics, 0, ref height); 
                    DoubleColumnsAutoPrintWrap("收款笔数", string.Format("{0}笔", totalResult.YSFPAY.payCount), e.Graphics, 0,
                        ref height);
                    e.Graphics.DrawString(new string('-', Length), LineFont, brush, 0, height);
                    height += Height;
                    //其他
                    SingleColumnAutoPrintWrap("其他", "", e.Graphics, 0, ref height);
                    DoubleColumnsAutoPrintWrap("收款金额", Common.MONEY(totalResult.OTHER.payAmount.ToString()) + "元",
                        e.Graphics, 0, ref height);
                    DoubleColumnsAutoPrintWrap("收款笔数", string.Format("{0}笔", totalResult.OTHER.payCount), e.Graphics, 0,
                        ref height);
                    e.Graphics.DrawString(new string('-', Length), LineFont, brush, 0, height);
                    height += Height;
                    //微信退款
                    SingleColumnAutoPrintWrap("微信退款", "", e.Graphics, 0, ref height);
                    DoubleColumnsAutoPrintWrap("退款金额", Common.MONEY(totalResult.WECHAT.refundAmount.ToString()) + "元",
                        e.Graphics, 0, ref height);
                    DoubleColumnsAutoPrintWrap("退款笔数", string.Format("{0}笔", totalResult.WECHAT.refundCount), e.Graphics,
                        0, ref height);
                    e.Graphics.DrawString(new string('-', Length), LineFont, brush, 0, height);
                    height += Height;
                    //支付宝退款
                    SingleColumnAutoPrintWrap("支付宝退款", "", e.Graphics, 0, ref height);
                    DoubleColumnsAutoPrintWrap("退款金额", Common.MONEY(totalResult.ALIPAY.refundAmount.ToString()) + "元",
                        e.Graphics, 0, ref height);
                    DoubleColumnsAutoPrintWrap("退款笔数", string.Format("{0}笔", totalResult.ALIPAY.refundCount), e.Graphics,
                        0, ref height);
                    e.Graphics.DrawString(new string('-', Length), LineFont, brush, 0, height);
                    height += Height;
                    //合计
                    SingleColumnAutoPrintWrap("收银数据汇总", "", e.Graphics, 0, ref height);
                    DoubleColumnsAutoPrintWrap("收款金额", Common.MONEY((totalResult.payAmount).ToString()) + "元", e.Graphics,
                        0, ref height);
                    DoubleColumnsAutoPrintWrap("退款金额", Common.MONEY((totalResult.refundAmount).ToString()) + "元",
                        e.Graphics, 0, ref height);
                    DoubleColumnsAutoPrintWrap("交易笔数", string.Format("{0}笔", totalResult.payCount), e.Graphics, 0,
                        ref height);
                    DoubleColumnsAutoPrintWrap("退款笔数", string.Format("{0}笔", totalResult.refundCount), e.Graphics, 0,
                        ref height);
                    e.Graphics.DrawString(new string('-', Length), LineFont, brush, 0, height);
                    height += Height;
                    // Net takings are payAmount minus refundAmount, computed in decimal: 100.50
                    // and 20 give 80.50, which then goes through Common.MONEY like the other
                    // amounts.
                    string Paymoney =
                        Common.MONEY((Convert.ToDecimal(totalResult.payAmount) -
                                      Convert.ToDecimal(totalResult.refundAmount)).ToString());
                    // PrintBoost switches this final row to the larger font.
                    DoubleColumnsAutoPrintWrap("实收金额", Paymoney + "元", e.Graphics, 0, ref height,
                        Config.setting.PrintBoost);
                    //打印结尾
                    if (Config.setting.PrintEndLine > 0)
                    {
                        // Each configured end line moves y down one row. A single '.' is then
                        // drawn at the final position, so the page has drawn content that far
                        // down.
                        for (int p = 0; p < Config.setting.PrintEndLine; p++)
                        {
                            height = height + Height;
                        }

                        e.Graphics.DrawString(".", _normalFont, brush, 0, height);
                    }
                };
                // Print raises PrintPage for the page. The handler never sets HasMorePages, so
                // each ticket is one page however long it grows.
                printDocument.Print();
            }
            catch (Exception ex)
            {
                // A failure, including one thrown inside the handler during Print, is logged here
                // and not rethrown to the caller.
                Logger.Default.Error("[PrintDocument_SummaryPrint]--" + ex);
            }
        }

        /// <summary>
        /// 打印汇总小票（简洁）
        /// </summary>
        /// <param name="data"></param>
        public void PrintDocument_SummaryConcisePrint(OrderCountInfoResult totalResult)
        {
            try
            {
                PrintDocument printDocument = NewPrintDocument(Config.setting.Printer);
                printDocument.PrintPage += (sender, e) =>
                {
                };
                printDocument.Print();
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[PrintDocumentPrintOrder-PrintDocument_SummaryPrint]--" + ex);
            }
        }

        /// <summary>
        /// 打印支付订单
        /// </summary>
        /// <param name="data"></param>
        public void PrintDocument_PayPrint(PrintTicketEntity entity)
        {
            try
            {
                Load();
                PrintDocument printDocument = NewPrintDocument(Config.setting.Printer);

                printDocument.PrintPage += (sender, e) =>
                {
                    float height = 0;
                    // The header message prints only when it is both set and enabled, and it is
                    // followed by an extra blank row.
                    if ( !string.IsNullOrEmpty(Config.setting.PrintTopMes) && Config.setting.HasTicketHead)
                    {
                        SingleColumnAutoPrintWrap("", Config.setting.PrintTopMes, e.Graphics, 0, ref height);
                        height += Height;
                    }
                    // A reprint adds a marker to the centred merchant name and, further down, a
                    // row with the reprint time.
                    AutoPrintCenterWrap(Config.terminal.mchName + (entity.IsMake ? "(补打)" : ""), e.Graphics, ref height);
                    e.Graphics.DrawString(new string('-', Length), LineFont, brush, 0, height);
                    height += Height;
                    SingleColumnAutoPrintWrap("门店名称：", Config.terminal.storeName, e.Graphics, 0, ref height);
                    SingleColumnAutoPrintWrap("终端名称：", Config.terminal.trmName, e.Graphics, 0, ref height);
                    SingleColumnAutoPrintWrap("订 单 号：", entity.order.payOrderId, e.Graphics, 0, ref height);
                    SingleColumnAutoPrintWrap("商户单号：", entity.order.mchOrderNo, e.Graphics, 0, ref height);
                    SingleColumnAutoPrintWrap("支付状态：", entity.order.stateName, e.Graphics, 0, ref height);
                    SingleColumnAutoPrintWrap("支付方式：", entity.order.wayName, e.Graphics, 0, ref height);
                    SingleColumnAutoPrintWrap("下单时间：", entity.order.createdAt, e.Graphics, 0, ref height);
                    if (entity.IsMake)
                    {
                        SingleColumnAutoPrintWrap("补打时间：", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), e.Graphics, 0,
                            ref height);
                    }
                    e.Graphics.DrawString(new string('-', Length), LineFont, brush, 0, height);
                    height += Height;
                    // A null completion time becomes an empty string, which measures 0 wide and
                    // keeps the row on one line.
                    DoubleColumnsAutoPrintWrap("完成时间", entity.order.successTime??"", e.Graphics, 0, ref height);
                    DoubleColumnsAutoPrintWrap("订单金额", entity.order.amount + "元", e.Graphics, 0, ref height,
                        Config.setting.PrintBoost);
                    e.Graphics.DrawString(new string('-', Length), LineFont, brush, 0, height);
                    height += Height;
                    // Only ticket type 4 shows the order body as a remark, and a null body prints
                    // empty.
                    if (entity.TicketType == 4)
                    {
                        SingleColumnAutoPrintWrap("备注：", string.IsNullOrEmpty(entity.order.body)?"":entity.order.body, e.Graphics, 0,
                            ref height);
                    }
                    // Barcode, QR code and invoice QR are controlled by separate flags. Each draws
                    // at the current y and advances it past its image.
                    if (Config.setting.IsPrintBarCode)
                    {
                        PrintBarcode(entity.order.payOrderId, e.Graphics, ref height);
                    }

                    if (Config.setting.IsPrintQrCode)
                    {
                        PrintQrCode(entity.order.payOrderId, e.Graphics, ref height);
                    }

                    if (Config.setting.Invoice)
                    {
                        PrintQrCodeInvoice(entity.invoiceUrl, e.Graphics, ref height);
                    }

                    //打印结尾
                    if (!String.IsNullOrEmpty(Config.setting.PrintEndMes) && Config.setting.HasTicketTail)
                    {
                        // An 8-unit gap separates the tail message from the content above it.
                        height += 8;
                        SingleColumnAutoPrintWrap("", Config.setting.PrintEndMes, e.Graphics, 0, ref height);
                    }

                    if (Config.setting.PrintEndLine > 0)
                    {
                        for (int p = 0; p < Config.setting.PrintEndLine; p++)
                        {
                            height = height + Height;
                        }

                        e.Graphics.DrawString(".", _normalFont, brush, 0, height);
                    }
                };
                printDocument.Print();
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[PrintDocument_PayPrint]" + ex);
            }
        }

        /// <summary>
        /// 打印支退款单
        /// </summary>
        /// <param name="data"></param>
        public void PrintDocument_RefundPrint(PrintTicketEntity entity)
        {
            try
            {
                Load();
                PrintDocument printDocument = NewPrintDocument(Config.setting.Printer);
                //获取字体高度
                int fontHeight = LineFont.Height;
                printDocument.PrintPage += (sender, e) =>
                {
                    float height = 0;
                    AutoPrintCenterWrap("退款单" + (entity.IsMake ? "(补打)" : ""), e.Graphics, ref height);
                    e.Graphics.DrawString(new string('-', Length), LineFont, brush, 0, height + (Height - fontHeight) /2);
                    height += Height;
                    SingleColumnAutoPrintWrap("商家名称：", Config.terminal.mchName, e.Graphics, 0, ref height);
                    SingleColumnAutoPrintWrap("门店名称：", Config.terminal.storeName, e.Graphics, 0, ref height);
                    SingleColumnAutoPrintWrap("终端名称：", Config.terminal.trmName, e.Graphics, 0, ref height);
                    SingleColumnAutoPrintWrap("订 单 号：", entity.refund.payOrderId, e.Graphics, 0, ref height);
                    SingleColumnAutoPrintWrap("支付方式：", entity.refund.wayName, e.Graphics, 0, ref height);
                    SingleColumnAutoPrintWrap("收款金额：", entity.refund.payAmount + "元", e.Graphics, 0, ref height);
                    e.Graphics.DrawString(new string('-', Length), LineFont, brush, 0, height + (Height - fontHeight) / 2);
                    height += Height;
                    // Only the refund amount can use the larger font, which adds 2 above and 8
                    // below in the single-column layout.
                    SingleColumnAutoPrintWrap("退款金额：", entity.refund.refundAmount + "元", e.Graphics, 0, ref height,
                        Config.setting.PrintBoost);
                    SingleColumnAutoPrintWrap("退款单号：", entity.refund.refundOrderId, e.Graphics, 0,
                        ref height);
                    SingleColumnAutoPrintWrap("商户单号：", entity.refund.mchRefundNo, e.Graphics, 0, ref height);
                    SingleColumnAutoPrintWrap("退款时间：", entity.refund.successTime, e.Graphics, 0, ref height);

                    if (entity.IsMake)
                    {
                        SingleColumnAutoPrintWrap("补打时间：", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), e.Graphics, 0,
                            ref height);
                    }
                    // This closing separator is drawn without the centring shift.
                    e.Graphics.DrawString(new string('-', Length), LineFont, brush, 0, height);
                    height += Height;
                    //打印结尾
                    if (Config.setting.PrintEndLine > 0)
                    {
                        for (int p = 0; p < Config.setting.PrintEndLine; p++)
                        {
                            height = height + Height;
                        }

                        e.Graphics.DrawString(".", _normalFont, brush, 0, height);
                    }
                };
                printDocument.Print();
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[PrintDocument_RefundPrint]" + ex);
            }
        }

        /// <summary>
        /// 打印交接班单
        /// </summary>
        /// <param name="data"></param>
        public void PrintDocument_ChangeShiftsPrint(ChangeShifts cEntity)
        {
            try
            {
                Load();
                PrintDocument printDocument = NewPrintDocument(Config.setting.Printer);
                int fontHeight = LineFont.Height;
                printDocument.PrintPage += (sender, e) =>
                {
                    float height = 0;
                    AutoPrintCenterWrap("交班" , e.Graphics, ref height);
                    e.Graphics.DrawString(new string('-', Length), LineFont, brush, 0, height);
                    height += Height;
                    SingleColumnAutoPrintWrap("商户名称：", cEntity.MerchantName, e.Graphics, 0, ref height);
                    SingleColumnAutoPrintWrap("门店名称：", cEntity.StoreName, e.Graphics, 0, ref height);
                    SingleColumnAutoPrintWrap("终端名称：", cEntity.TerminalId, e.Graphics, 0, ref height);
                    SingleColumnAutoPrintWrap("开始时间：", cEntity.ShiftsStartDate, e.Graphics, 0, ref height);
                    SingleColumnAutoPrintWrap("结束时间：", cEntity.ShiftsEndDate, e.Graphics, 0, ref height);
                    e.Graphics.DrawString(new string('-', Length), LineFont, brush, 0, height);
                    height += Height;
                    SingleColumnAutoPrintWrap("收款：", "", e.Graphics, 0, ref height);
                    // Each row passes a label, a count and an amount. Missing counts or amounts
                    // become empty strings, so the width estimates never see null. The labels are
                    // padded with spaces, but their width is still fixed at four wide glyphs.
                    ThreeColumnsAutoPrintWrap("微信    ", cEntity.WxPayNum ?? "", cEntity.WxPayMoney ?? "", e.Graphics, 0,
                        ref height);
                    ThreeColumnsAutoPrintWrap("支付宝  ", cEntity.AliPayNum??"", cEntity.AliPayMoney ?? "", e.Graphics, 0, ref height);
                    ThreeColumnsAutoPrintWrap("其他    ", cEntity.otherNum ?? "", cEntity.otherMoney ?? "", e.Graphics, 0, ref height);
                    ThreeColumnsAutoPrintWrap("云闪付宝  ", cEntity.YsfCount ?? "", cEntity.Ysfmount ?? "", e.Graphics, 0,
                        ref height);
                    e.Graphics.DrawString(new string('-', Length), LineFont, brush, 0, height);
                    height += Height;
                    SingleColumnAutoPrintWrap("退款：", "", e.Graphics, 0, ref height);
                    ThreeColumnsAutoPrintWrap("微信    ", cEntity.wxRefundNum ?? "", cEntity.wxRefundMoney ?? "", e.Graphics, 0,
                        ref height);
                    ThreeColumnsAutoPrintWrap("支付宝  ", cEntity.aliRefundNum ?? "", cEntity.aliRefundMoney ?? "", e.Graphics, 0,
                        ref height);
                    ThreeColumnsAutoPrintWrap("其他    ", cEntity.otherRNum ?? "", cEntity.otherRMoney ?? "", e.Graphics, 0,
                        ref height);
                    ThreeColumnsAutoPrintWrap("云闪付宝  ", cEntity.ysfRNum ?? "", cEntity.ysfRMoney ?? "", e.Graphics, 0,
                        ref height);
                        e.Graphics.DrawString(new string('-', Length), LineFont, brush, 0, height);
                    height += Height;
                    ThreeColumnsAutoPrintWrap("收款合计    ", cEntity.PayNum ?? "", cEntity.PayMoney ?? "", e.Graphics, 0,
                        ref height);
                    ThreeColumnsAutoPrintWrap("退款合计  ", cEntity.RefundNum ?? "", cEntity.RefundMoney ?? "", e.Graphics, 0,
                        ref height);
                    e.Graphics.DrawString(new string('-', Length), LineFont, brush, 0, height);
                    height += Height;
                    // The balance goes to the right-aligned two-column layout, using the larger
                    // font when PrintBoost is set.
                    DoubleColumnsAutoPrintWrap("实收金额", cEntity.Balance ?? "", e.Graphics, 0, ref height,
                        Config.setting.PrintBoost);

                    //打印结尾
                    if (Config.setting.PrintEndLine > 0)
                    {
                        for (int p = 0; p < Config.setting.PrintEndLine; p++)
                        {
                            height = height + Height;
                        }

                        e.Graphics.DrawString(".", _normalFont, brush, 0, height);
                    }
                };
                printDocument.Print();
            }
            catch (Exception ex)
            {
                Logger.Default.Error("[PrintDocument_ChangeShiftsPrint]" + ex);
            }
        }
        #endregion

        #region 打印Barcode
        /// <summary>
        /// Draws the text as a Code 128 barcode, with the text printed beneath it, starting at the
        /// left edge and the current height.
        /// </summary>
        private void PrintBarcode(string barcode, Graphics g, ref float height)
        {
            float barLength = PrintLength;
            BarcodeLib.Barcode barcode1 = new Barcode
            {
                IncludeLabel = true,
                //打印位置
                Alignment = AlignmentPositions.CENTER,
                RotateFlipType = RotateFlipType.RotateNoneFlipNone,
                BackColor = Color.White,
                ForeColor = Color.Black,
                ImageFormat = System.Drawing.Imaging.ImageFormat.Png,
                LabelPosition = LabelPositions.BOTTOMCENTER
            };
            // The encoded image is 200 × 50 for 58 paper and 250 × 50 for any other paper type.
            if (Config.setting.TicketType.Equals("58"))
            {
                barcode1.Width = 200;
                barcode1.Height = 50;
            }
            else
            {
                barcode1.Width = 250;
                barcode1.Height = 50;
            }

            // The label size shrinks as the DPI ratio grows, from 8 points at 1.0 to 4 points at
            // 2.0, one point per 0.25 of ratio. A ratio that matches none of these steps keeps the
            // library's default label font.
            if (_ratioX == 1.0f)
            {
                barcode1.LabelFont = new Font("Tahoma", 8);
            }
            if (_ratioX == 1.25f)
            {
                barcode1.LabelFont = new Font("Tahoma", 7);
            }
            if (_ratioX == 1.5f)
            {
                barcode1.LabelFont = new Font("Tahoma", 6);
            }
            if (_ratioX == 1.75f)
            {
                barcode1.LabelFont = new Font("Tahoma", 5);
            }
            if (_ratioX == 2.0f)
            {
                barcode1.LabelFont = new Font("Tahoma", 4);
            }

            Image image = barcode1.Encode(TYPE.CODE128, barcode);
            if (Config.setting.TicketType.Equals("58"))
            {
                g.DrawImage(image, 0, height, barcode1.Width, barcode1.Height);
            }
            else
            {
                // On wider paper the image is drawn 40 units wider than it was encoded, keeping
                // its height of 50.
                g.DrawImage(image, 0, height, barcode1.Width + 40, barcode1.Height);
            }

            // height moves by the encoded image's own Height rather than the drawn height. The
            // image is then disposed, since nothing else uses it.
            height += image.Height;
            image.Dispose();
        }
        #endregion

        #region 打印二维码
        /// <summary>
        /// 打印二维码(PPTypeV2新增)
        /// </summary>
        /// <param name="QrCodeUrl"></param>
        /// <param name="g"></param>
        /// <param name="height"></param>
        private void PrintQrCode(string QrCodeUrl, Graphics g, ref float height)
        {
            Font printFont = new Font(fontString, fontSize);
            float length = this.PrintLength;
            // With no URL nothing is drawn, not even the title, and height is left unchanged.
            if (string.IsNullOrEmpty(QrCodeUrl)) return;
            if (!string.IsNullOrEmpty(Config.setting.QrCodeTitle))
            {
                // A title gets one blank row above it and is centred and wrapped by
                // AutoPrintCenterWrap.
                height += Height;
                float titleWidth = g.MeasureString(Config.setting.QrCodeTitle, printFont).Width;
                if (titleWidth < length)
                {
                    float start = (length - titleWidth) / 2;
                }


                AutoPrintCenterWrap(Config.setting.QrCodeTitle, g, ref height);
            }

            QRCodeGenerator qRCodeGenerator = new QRCodeGenerator();
            // Error correction level L produces the fewest modules for a given text.
            QRCodeData qRCodeData = qRCodeGenerator.CreateQrCode(QrCodeUrl, QRCodeGenerator.ECCLevel.L);
            // 其中10是图形缩放倍数,Black,White是颜色
            QRCode qrCode = new QRCode(qRCodeData);
            int QrCodeSize = 10;
            // GetGraphic renders 10 pixels per module without a quiet zone. The bitmap is then
            // scaled into a fixed 115 × 115 square, so the printed size does not depend on the URL
            // length.
            Bitmap bitmap = qrCode.GetGraphic(QrCodeSize, Color.Black, Color.White, false);
            int imgWidth = 115;

            // The square is centred when the page is wider than 115 and placed at the left edge
            // otherwise. height then moves past the square plus one blank row.
            g.DrawImage(bitmap, this.PrintLength - imgWidth > 0 ? (this.PrintLength - imgWidth) / 2 : 0, height, imgWidth, imgWidth);
            bitmap.Dispose();
            height = height + imgWidth + Height;
        }

        /// <summary>
        /// 打印发票
        /// </summary>
        /// <param name="QrCodeUrl"></param>
        /// <param name="g"></param>
        /// <param name="height"></param>
        private void PrintQrCodeInvoice(string QrCodeUrl, Graphics g, ref float height)
        {
            Font printFont = new Font(fontString, fontSize);
            float length = this.PrintLength;
            // Same layout as PrintQrCode, but driven by the invoice URL and titled by
            // InvoiceTitle; an empty URL draws nothing.
            if (string.IsNullOrEmpty(QrCodeUrl)) return;
            if (!string.IsNullOrEmpty(Config.setting.InvoiceTitle))
            {
                height += Height;
                float titleWidth = g.MeasureString(Config.setting.InvoiceTitle, printFont).Width;
                if (titleWidth < length)
                {
                    float start = (length - titleWidth) / 2;
                }

                AutoPrintCenterWrap(Config.setting.InvoiceTitle, g, ref height);
            }

            QRCodeGenerator qRCodeGenerator = new QRCodeGenerator();
            QRCodeData qRCodeData = qRCodeGenerator.CreateQrCode(QrCodeUrl, QRCodeGenerator.ECCLevel.L);
            // 其中10是图形缩放倍数,Black,White是颜色
            QRCode qrCode = new QRCode(qRCodeData);
            int QrCodeSize = 10;
            Bitmap bitmap = qrCode.GetGraphic(QrCodeSize, Color.Black, Color.White, false);
            int imgWidth = 115;
            g.DrawImage(bitmap, this.PrintLength - imgWidth > 0 ? (this.PrintLength - imgWidth) / 2 : 0, height, imgWidth, imgWidth);
            bitmap.Dispose();
            height = height + imgWidth + Height;
        }

        /// <summary>
        /// The QR code of the text as a picture (the device code in Setting).
        /// </summary>
        public static Image QRcode(string text)
        {
            // Unlike the ticket QR codes, this one uses level M and draws the quiet zone. The
            // generator and QRCode are disposed by the using blocks, while the returned image
            // belongs to the caller.
            using (QRCodeGenerator qRCodeGenerator = new QRCodeGenerator())
            using (QRCode qrCode = new QRCode(qRCodeGenerator.CreateQrCode(text, QRCodeGenerator.ECCLevel.M)))
            {
                return qrCode.GetGraphic(10, Color.Black, Color.White, true);
            }
        }
        #endregion

        #region 打印机切纸
        /// <summary>
        /// Builds a new two-byte array on each call. This method only returns the bytes; it does
        /// not send them to a printer.
        /// </summary>
        public byte[] ReturnCutPaper()
        {
            List<byte> magArr = new List<byte>();
            byte[] command1 = { 27, 105 };//HEX: 1B 69
            magArr.AddRange(command1);
            return magArr.ToArray();
        }

        #endregion
    }
}
