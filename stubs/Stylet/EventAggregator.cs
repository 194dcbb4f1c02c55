// Stand-in for Stylet's event aggregator (Stylet is not served by NuGet): only the members the project calls.
// Touches no WPF type, so it runs in the tests on Linux.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Stylet {
    /// <summary>Marker for a class that handles messages from the event aggregator.</summary>
    public interface IHandle {
    }

    /// <summary>Handles messages of type TMessage (and of any type derived from it).</summary>
    public interface IHandle<in TMessage> : IHandle {
        void Handle(TMessage message);
    }

    public interface IEventAggregator {
        /// <summary>Registers every IHandle&lt;T&gt; that the handler implements.</summary>
        void Subscribe(IHandle handler);

        void Unsubscribe(IHandle handler);

        /// <summary>Delivers the message, calling each handler through the dispatcher.</summary>
        void PublishWithDispatcher(object message, Action<Action> dispatcher);

        /// <summary>Delivers the message on the calling thread.</summary>
        void Publish(object message);
    }

    /// <summary>
    /// Delivers each message to every subscriber that implements IHandle&lt;T&gt; for the message's
    /// type or one of its base types/interfaces. Subscribers are held weakly.
    /// </summary>
    public class EventAggregator : IEventAggregator {
        private readonly List<Subscriber> subscribers = new List<Subscriber>();
        private readonly object gate = new object();

        public void Subscribe(IHandle handler) {
            lock (gate) {
                if (subscribers.Any(s => s.Is(handler))) {
                    return;
                }
                subscribers.Add(new Subscriber(handler));
            }
        }

        public void Unsubscribe(IHandle handler) {
            lock (gate) {
                subscribers.RemoveAll(s => s.Is(handler) || !s.IsAlive);
            }
        }

        public void Publish(object message) {
            PublishWithDispatcher(message, a => a());
        }

        public void PublishWithDispatcher(object message, Action<Action> dispatcher) {
            Subscriber[] targets;
            lock (gate) {
                subscribers.RemoveAll(s => !s.IsAlive);
                targets = subscribers.ToArray();
            }
            Type messageType = message.GetType();
            foreach (Subscriber subscriber in targets) {
                subscriber.Deliver(message, messageType, dispatcher);
            }
        }

        private sealed class Subscriber {
            private readonly WeakReference<IHandle> target;
            private readonly List<KeyValuePair<Type, MethodInfo>> handlers = new List<KeyValuePair<Type, MethodInfo>>();

            public Subscriber(IHandle handler) {
                target = new WeakReference<IHandle>(handler);
                foreach (Type type in handler.GetType().GetInterfaces()) {
                    if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IHandle<>)) {
                        handlers.Add(new KeyValuePair<Type, MethodInfo>(type.GetGenericArguments()[0], type.GetMethod("Handle")));
                    }
                }
            }

            public bool IsAlive => target.TryGetTarget(out _);

            public bool Is(IHandle handler) => target.TryGetTarget(out IHandle h) && ReferenceEquals(h, handler);

            public void Deliver(object message, Type messageType, Action<Action> dispatcher) {
                if (!target.TryGetTarget(out IHandle handler)) {
                    return;
                }
                foreach (KeyValuePair<Type, MethodInfo> pair in handlers) {
                    if (!pair.Key.IsAssignableFrom(messageType)) {
                        continue;
                    }
                    MethodInfo method = pair.Value;
                    dispatcher(() => {
                        try {
                            method.Invoke(handler, new[] { message });
                        } catch (TargetInvocationException e) when (e.InnerException != null) {
                            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                        }
                    });
                }
            }
        }
    }
}
