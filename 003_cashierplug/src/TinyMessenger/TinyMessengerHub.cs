using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TinyMessenger {
  /// <summary>
  /// Names one subscription on a hub; disposing it unsubscribes.
  /// </summary>
  public sealed class TinyMessageSubscriptionToken : IDisposable {
    private readonly WeakReference _hub;
    private readonly Type _messageType;

    /// <summary>
    /// A token for a subscription of messageType on hub.
    /// </summary>
    public TinyMessageSubscriptionToken(ITinyMessengerHub hub, Type messageType) {
      if (hub == null) throw new ArgumentNullException("hub");
      if (!typeof(ITinyMessage).IsAssignableFrom(messageType)) throw new ArgumentOutOfRangeException("messageType");
      _hub = new WeakReference(hub);
      _messageType = messageType;
    }

    /// <summary>
    /// Unsubscribes from the hub, if the hub is still alive.
    /// </summary>
    public void Dispose() {
      var hub = _hub.Target as ITinyMessengerHub;
      if (hub != null) {
        typeof(ITinyMessengerHub).GetMethod("Unsubscribe").MakeGenericMethod(_messageType).Invoke(hub, new object[] { this });
      }
    }
  }

  /// <summary>
  /// Delivers straight away on the publishing thread.
  /// </summary>
  public sealed class DefaultTinyMessageProxy : ITinyMessageProxy {
    /// <summary>The shared proxy.</summary>
    public static readonly DefaultTinyMessageProxy Instance = new DefaultTinyMessageProxy();

    /// <summary>Runs the subscription's action.</summary>
    public void Deliver(ITinyMessage message, ITinyMessageSubscription subscription) {
      subscription.Deliver(message);
    }
  }

  /// <summary>
  /// Publishes messages to the subscriptions of their type.
  /// </summary>
  public sealed class TinyMessengerHub : ITinyMessengerHub {
    private sealed class Subscription<TMessage> : ITinyMessageSubscription where TMessage : class, ITinyMessage {
      private readonly Action<TMessage> _strongAction;
      private readonly WeakReference _weakAction;
      private readonly Func<TMessage, bool> _filter;

      public Subscription(TinyMessageSubscriptionToken token, Action<TMessage> action, Func<TMessage, bool> filter, bool useStrongReferences) {
        SubscriptionToken = token;
        if (useStrongReferences) _strongAction = action; else _weakAction = new WeakReference(action);
        _filter = filter;
      }

      public TinyMessageSubscriptionToken SubscriptionToken { get; private set; }

      private Action<TMessage> Action {
        get { return _strongAction ?? _weakAction.Target as Action<TMessage>; }
      }

      public bool ShouldAttemptDelivery(ITinyMessage message) {
        var typed = message as TMessage;
        return typed != null && Action != null && _filter(typed);
      }

      public void Deliver(ITinyMessage message) {
        var action = Action;
        if (action != null) action((TMessage)message);
      }
    }

    private sealed class Entry {
      public Type MessageType;
      public ITinyMessageProxy Proxy;
      public ITinyMessageSubscription Subscription;
    }

    private readonly object _lock = new object();
    private readonly List<Entry> _entries = new List<Entry>();

    /// <summary>Subscribes with a strong reference, no filter, delivered on the publishing thread.</summary>
    public TinyMessageSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : class, ITinyMessage {
      return Subscribe(deliveryAction, m => true, true, DefaultTinyMessageProxy.Instance);
    }

    /// <summary>Subscribes with a strong reference, no filter, delivered through proxy.</summary>
    public TinyMessageSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, ITinyMessageProxy proxy) where TMessage : class, ITinyMessage {
      return Subscribe(deliveryAction, m => true, true, proxy);
    }

    /// <summary>Subscribes with no filter.</summary>
    public TinyMessageSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, bool useStrongReferences) where TMessage : class, ITinyMessage {
      return Subscribe(deliveryAction, m => true, useStrongReferences, DefaultTinyMessageProxy.Instance);
    }

    /// <summary>Subscribes with no filter, delivered through proxy.</summary>
    public TinyMessageSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, bool useStrongReferences, ITinyMessageProxy proxy) where TMessage : class, ITinyMessage {
      return Subscribe(deliveryAction, m => true, useStrongReferences, proxy);
    }

    /// <summary>Subscribes with a strong reference to the messages that pass messageFilter.</summary>
    public TinyMessageSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, Func<TMessage, bool> messageFilter) where TMessage : class, ITinyMessage {
      return Subscribe(deliveryAction, messageFilter, true, DefaultTinyMessageProxy.Instance);
    }

    /// <summary>Subscribes with a strong reference to the messages that pass messageFilter, delivered through proxy.</summary>
    public TinyMessageSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, Func<TMessage, bool> messageFilter, ITinyMessageProxy proxy) where TMessage : class, ITinyMessage {
      return Subscribe(deliveryAction, messageFilter, true, proxy);
    }

    /// <summary>Subscribes to the messages that pass messageFilter.</summary>
    public TinyMessageSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, Func<TMessage, bool> messageFilter, bool useStrongReferences) where TMessage : class, ITinyMessage {
      return Subscribe(deliveryAction, messageFilter, useStrongReferences, DefaultTinyMessageProxy.Instance);
    }

    /// <summary>Subscribes to the messages that pass messageFilter, delivered through proxy.</summary>
    public TinyMessageSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, Func<TMessage, bool> messageFilter, bool useStrongReferences, ITinyMessageProxy proxy) where TMessage : class, ITinyMessage {
      if (deliveryAction == null) throw new ArgumentNullException("deliveryAction");
      if (messageFilter == null) throw new ArgumentNullException("messageFilter");
      if (proxy == null) throw new ArgumentNullException("proxy");
      var token = new TinyMessageSubscriptionToken(this, typeof(TMessage));
      var subscription = new Subscription<TMessage>(token, deliveryAction, messageFilter, useStrongReferences);
      lock (_lock) {
        _entries.Add(new Entry { MessageType = typeof(TMessage), Proxy = proxy, Subscription = subscription });
      }
      return token;
    }

    /// <summary>Removes the subscription of TMessage that the token names.</summary>
    public void Unsubscribe<TMessage>(TinyMessageSubscriptionToken subscriptionToken) where TMessage : class, ITinyMessage {
      if (subscriptionToken == null) throw new ArgumentNullException("subscriptionToken");
      lock (_lock) {
        _entries.RemoveAll(e => e.MessageType == typeof(TMessage) && e.Subscription.SubscriptionToken == subscriptionToken);
      }
    }

    /// <summary>Delivers message, on this thread, to every subscription of its type that accepts it.</summary>
    public void Publish<TMessage>(TMessage message) where TMessage : class, ITinyMessage {
      if (message == null) throw new ArgumentNullException("message");
      List<Entry> targets;
      lock (_lock) {
        targets = _entries.Where(e => e.MessageType.IsInstanceOfType(message)).ToList();
      }
      foreach (var e in targets) {
        if (e.Subscription.ShouldAttemptDelivery(message)) e.Proxy.Deliver(message, e.Subscription);
      }
    }

    /// <summary>Publishes on a pool thread.</summary>
    public void PublishAsync<TMessage>(TMessage message) where TMessage : class, ITinyMessage {
      PublishAsync(message, null);
    }

    /// <summary>Publishes on a pool thread, then calls callback.</summary>
    public void PublishAsync<TMessage>(TMessage message, AsyncCallback callback) where TMessage : class, ITinyMessage {
      var task = Task.Factory.StartNew(() => Publish(message));
      if (callback != null) task.ContinueWith(t => callback(t));
    }
  }
}
