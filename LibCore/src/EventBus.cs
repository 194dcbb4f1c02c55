/*
 * Static wrapper over the Stylet aggregator held by CoreValue, which delivers published messages
 * on the UI thread. EventAggregator must be set first.
 */
using Stylet;

namespace LibCore {
    /// <summary>
    /// 全局事件通知类
    /// </summary>
    public class EventBus {
        public static void Publish(object message) {
            CoreValue.Instance.EventAggregator.PublishWithDispatcher(message, Execute.OnUIThread);
        }

        public static void Subscribe(IHandle handle) {
            CoreValue.Instance.EventAggregator.Subscribe(handle);
        }

        public static void UnSubscribe(IHandle handle) {
            CoreValue.Instance.EventAggregator.Unsubscribe(handle);
        }
    }
}
