using System.Drawing;
using cashier_printer.EscPos;
using cashier_printer.EscPos.Fragments;

namespace PrintTicket
{
    /// <summary>
    /// Paper sizes of the ticket printer and the printing of pictures on it.
    /// </summary>
    public class PrintTicketHelper
    {
        /// <summary>
        /// 单例
        /// </summary>
        public static readonly PrintTicketHelper Instance = new PrintTicketHelper();

        /// <summary>
        /// Dots a barcode module takes on the paper (58, 76 or 80 mm; anything else counts as 58).
        /// </summary>
        public int GetMultiplier(int posType)
        {
            return posType == 76 || posType == 80 ? 3 : 2;
        }

        /// <summary>
        /// Printable width in dots of the paper (58, 76 or 80 mm; anything else counts as 58).
        /// </summary>
        public int GetPosWidth(int posType)
        {
            switch (posType)
            {
                case 76:
                    return 512;
                case 80:
                    return 576;
                default:
                    return 384;
            }
        }

        /// <summary>
        /// The picture centred, sent in bands of 24 rows, then one line fed.
        /// </summary>
        public ESCPosDocumentFragment BitmapSliceWithFeedLines(Bitmap bitmap)
        {
            var doc = new ESCPosDocument();
            doc.Add(new BitmapImage(bitmap, 24, false, false, JustificationType.Center));
            return doc.FeedLines(1);
        }
    }
}
