// Stand-in for MvvmCross's Messenger plug-in.
using MvvmCross.Platform;
using MvvmCross.Platform.Plugins;

namespace MvvmCross.Plugins.Messenger
{
    public abstract class MvxMessage(object sender)
    {
        public object Sender { get; } = sender;
    }

    public interface IMvxMessenger
    {
        void Publish<TMessage>(TMessage message) where TMessage : MvxMessage;

        void Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage;
    }

    public class MvxMessengerHub : IMvxMessenger
    {
        private readonly List<Delegate> _subscribers = new List<Delegate>();

        public void Publish<TMessage>(TMessage message) where TMessage : MvxMessage =>
            _subscribers.OfType<Action<TMessage>>().ToList().ForEach(deliver => deliver(message));

        /// <summary>
        /// Returns nothing and holds delegates strongly here, whereas MvvmCross returns a
        /// subscription token and holds subscribers weakly by default.
        /// </summary>
        public void Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage => _subscribers.Add(deliveryAction);
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public void EnsureLoaded() => Mvx.RegisterSingleton<IMvxMessenger>(new MvxMessengerHub());
    }
}
