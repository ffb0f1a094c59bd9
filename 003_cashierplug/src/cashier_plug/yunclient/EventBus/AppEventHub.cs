using System;
using TinyMessenger;

namespace cashier_plug.yunclient.EventBus
{
    /// <summary>
    /// The program's message hub: services dispatch messages, forms subscribe to them.
    /// </summary>
    public static class AppEventHub
    {
        private static readonly ITinyMessengerHub Hub = new TinyMessengerHub();

        /// <summary>
        /// Calls deliveryAction with every TMessage dispatched until the token is disposed.
        /// </summary>
        public static AppEventBusSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : class, ITinyMessage
        {
            return new AppEventBusSubscriptionToken(Hub.Subscribe(deliveryAction, true));
        }

        /// <summary>
        /// Hands message to its subscribers, on a pool thread when async.
        /// </summary>
        public static void Dispatch<TMessage>(TMessage message, bool async) where TMessage : class, ITinyMessage
        {
            if (async)
            {
                Hub.PublishAsync(message);
            }
            else
            {
                Hub.Publish(message);
            }
        }
    }

    /// <summary>
    /// A subscription to the hub; disposing it unsubscribes.
    /// </summary>
    public class AppEventBusSubscriptionToken : IDisposable
    {
        private readonly TinyMessageSubscriptionToken _token;

        /// <summary>
        /// Wraps the hub's token.
        /// </summary>
        public AppEventBusSubscriptionToken(TinyMessageSubscriptionToken token)
        {
            _token = token;
        }

        /// <summary>
        /// Unsubscribes.
        /// </summary>
        public void Dispose()
        {
            _token.Dispose();
        }
    }
}
