// Stand-in for the MvvmCross Messenger plugin: subscribers by message type, one hub per process.
using System;
using System.Collections.Generic;
using System.Linq;

namespace MvvmCross.Plugin.Messenger
{
    public abstract class MvxMessage
    {
        protected MvxMessage(object sender) => Sender = sender;

        public object Sender { get; }
    }

    public sealed class MvxSubscriptionToken
    {
    }

    public interface IMvxMessenger
    {
        MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage;
        void Unsubscribe<TMessage>(MvxSubscriptionToken token) where TMessage : MvxMessage;
        void Publish<TMessage>(TMessage message) where TMessage : MvxMessage;
    }

    public class MvxMessengerHub : IMvxMessenger
    {
        public static MvxMessengerHub Instance { get; } = new MvxMessengerHub();

        private readonly List<(Type type, MvxSubscriptionToken token, Action<object> action)> subscriptions =
            new List<(Type, MvxSubscriptionToken, Action<object>)>();

        public MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage
        {
            var token = new MvxSubscriptionToken();
            // Subscriptions are held strongly here until Unsubscribe. MvvmCross's messenger holds
            // weak references by default, so a subscription ends once its token is collected.
            lock (subscriptions)
                subscriptions.Add((typeof(TMessage), token, message => deliveryAction((TMessage)message)));
            return token;
        }

        public void Unsubscribe<TMessage>(MvxSubscriptionToken token) where TMessage : MvxMessage
        {
            lock (subscriptions)
                subscriptions.RemoveAll(s => s.token == token);
        }

        public void Publish<TMessage>(TMessage message) where TMessage : MvxMessage
        {
            List<Action<object>> receivers;
            lock (subscriptions)
                receivers = subscriptions.Where(s => s.type == typeof(TMessage)).Select(s => s.action).ToList();
            foreach (var receive in receivers)
                receive(message);
        }

        /// <summary>A new launch is a new process: nothing of the last one stays subscribed.</summary>
        internal void Clear()
        {
            lock (subscriptions)
                subscriptions.Clear();
        }
    }
}
