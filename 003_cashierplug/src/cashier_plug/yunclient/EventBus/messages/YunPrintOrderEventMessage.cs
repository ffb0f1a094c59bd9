using cashier_plug.yunclient.Printer;
using TinyMessenger;

namespace cashier_plug.yunclient.EventBus.messages
{
    /// <summary>
    /// An online order received from the IoT platform, ready to print.
    /// </summary>
    public class YunPrintOrderEventMessage : ITinyMessage
    {
        /// <summary>
        /// The order printEntity, sent by sender.
        /// </summary>
        public YunPrintOrderEventMessage(object sender, PrintEntity entity)
        {
            Sender = sender;
            printEntity = entity;
        }

        /// <summary>Who dispatched the message.</summary>
        public object Sender { get; private set; }

        /// <summary>The order to print.</summary>
        public PrintEntity printEntity { get; private set; }
    }
}
