/*
 * Contracts for a typed publish/subscribe hub. A caller subscribes an action for a message type
 * and receives a token, which it later passes back to Unsubscribe. A subscription decides per
 * message through ShouldAttemptDelivery and then runs its Deliver. A proxy is handed both the
 * message and the subscription, so it controls how that Deliver call is made.
 */
namespace TinyMessenger {
  public interface ITinyMessage {
    object Sender { get; }
  }

  public interface ITinyMessageProxy {
    void Deliver(ITinyMessage message, ITinyMessageSubscription subscription);
  }

  public interface ITinyMessageSubscription {
    TinyMessageSubscriptionToken SubscriptionToken { get; }
    bool ShouldAttemptDelivery(ITinyMessage message);
    void Deliver(ITinyMessage message);
  }

  public interface ITinyMessengerHub {
    /// <summary>
    /// All overloads restrict TMessage to reference types implementing ITinyMessage, so value types
    /// cannot be published.
    /// </summary>
    TinyMessageSubscriptionToken Subscribe<TMessage>(System.Action<TMessage> deliveryAction) where TMessage : class, ITinyMessage;
    TinyMessageSubscriptionToken Subscribe<TMessage>(System.Action<TMessage> deliveryAction, ITinyMessageProxy proxy) where TMessage : class, ITinyMessage;
    TinyMessageSubscriptionToken Subscribe<TMessage>(System.Action<TMessage> deliveryAction, bool useStrongReferences) where TMessage : class, ITinyMessage;
    TinyMessageSubscriptionToken Subscribe<TMessage>(System.Action<TMessage> deliveryAction, bool useStrongReferences, ITinyMessageProxy proxy) where TMessage : class, ITinyMessage;
    /// <summary>
    /// The filter gets the typed message and returns whether this subscriber's action should
    /// receive it.
    /// </summary>
    TinyMessageSubscriptionToken Subscribe<TMessage>(System.Action<TMessage> deliveryAction, System.Func<TMessage, bool> messageFilter) where TMessage : class, ITinyMessage;
    TinyMessageSubscriptionToken Subscribe<TMessage>(System.Action<TMessage> deliveryAction, System.Func<TMessage, bool> messageFilter, ITinyMessageProxy proxy) where TMessage : class, ITinyMessage;
    TinyMessageSubscriptionToken Subscribe<TMessage>(System.Action<TMessage> deliveryAction, System.Func<TMessage, bool> messageFilter, bool useStrongReferences) where TMessage : class, ITinyMessage;
    TinyMessageSubscriptionToken Subscribe<TMessage>(System.Action<TMessage> deliveryAction, System.Func<TMessage, bool> messageFilter, bool useStrongReferences, ITinyMessageProxy proxy) where TMessage : class, ITinyMessage;
    /// <summary>
    /// Unsubscribe is generic, so the caller must name the same message type used when subscribing
    /// along with the token.
    /// </summary>
    void Unsubscribe<TMessage>(TinyMessageSubscriptionToken subscriptionToken) where TMessage : class, ITinyMessage;
    void Publish<TMessage>(TMessage message) where TMessage : class, ITinyMessage;
    void PublishAsync<TMessage>(TMessage message) where TMessage : class, ITinyMessage;
    /// <summary>
    /// This overload adds an AsyncCallback, the standard .NET hook for notification when
    /// asynchronous work completes.
    /// </summary>
    void PublishAsync<TMessage>(TMessage message, System.AsyncCallback callback) where TMessage : class, ITinyMessage;
  }
}
