// Stands in for the MvvmCross Messenger plugin: synchronous publish to the subscribers of the message's type; subscriptions live until their token is disposed or unsubscribed.
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using MvvmCross.Platform.Plugins;

namespace MvvmCross.Plugins.Messenger
{
	public abstract class MvxMessage
	{
		protected MvxMessage(object sender)
		{
			if (sender == null)
			{
				throw new ArgumentNullException(nameof(sender));
			}
			Sender = sender;
		}

		public object Sender { get; private set; }
	}

	public sealed class MvxSubscriptionToken : IDisposable
	{
		private readonly Action _unsubscribe;

		internal MvxSubscriptionToken(Action unsubscribe)
		{
			_unsubscribe = unsubscribe;
		}

		public void Dispose()
		{
			_unsubscribe();
		}
	}

	public interface IMvxMessenger
	{
		MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage;

		MvxSubscriptionToken SubscribeOnMainThread<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage;

		void Unsubscribe<TMessage>(MvxSubscriptionToken token) where TMessage : MvxMessage;

		bool HasSubscriptionsFor<TMessage>() where TMessage : MvxMessage;

		void Publish<TMessage>(TMessage message) where TMessage : MvxMessage;
	}

	public class MvxMessengerHub : IMvxMessenger
	{
		private readonly Dictionary<Type, List<KeyValuePair<MvxSubscriptionToken, Action<object>>>> _subscriptions = new Dictionary<Type, List<KeyValuePair<MvxSubscriptionToken, Action<object>>>>();

		/// <summary>
		/// Keeps the delivery action by strong reference, and takes no reference or tag argument.
		/// MvvmCross's Subscribe holds only a weak reference by default, so there a subscription
		/// whose token is collected stops receiving messages.
		/// </summary>
		public MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage
		{
			return Add(typeof(TMessage), m => deliveryAction((TMessage)m));
		}

		public MvxSubscriptionToken SubscribeOnMainThread<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage
		{
			return Add(typeof(TMessage), m =>
			{
				IMvxMainThreadDispatcher dispatcher;
				if (Mvx.TryResolve(out dispatcher))
				{
					dispatcher.RequestMainThreadAction(() => deliveryAction((TMessage)m));
				}
				else
				{
					deliveryAction((TMessage)m);
				}
			});
		}

		public void Unsubscribe<TMessage>(MvxSubscriptionToken token) where TMessage : MvxMessage
		{
			Remove(typeof(TMessage), token);
		}

		public bool HasSubscriptionsFor<TMessage>() where TMessage : MvxMessage
		{
			lock (_subscriptions)
			{
				List<KeyValuePair<MvxSubscriptionToken, Action<object>>> list;
				return _subscriptions.TryGetValue(typeof(TMessage), out list) && list.Count > 0;
			}
		}

		public void Publish<TMessage>(TMessage message) where TMessage : MvxMessage
		{
			List<Action<object>> actions;
			lock (_subscriptions)
			{
				List<KeyValuePair<MvxSubscriptionToken, Action<object>>> list;
				actions = _subscriptions.TryGetValue(message.GetType(), out list) ? list.Select(s => s.Value).ToList() : new List<Action<object>>();
			}
			foreach (var action in actions)
			{
				action(message);
			}
		}

		private MvxSubscriptionToken Add(Type messageType, Action<object> action)
		{
			MvxSubscriptionToken token = null;
			token = new MvxSubscriptionToken(() => Remove(messageType, token));
			lock (_subscriptions)
			{
				List<KeyValuePair<MvxSubscriptionToken, Action<object>>> list;
				if (!_subscriptions.TryGetValue(messageType, out list))
				{
					_subscriptions[messageType] = list = new List<KeyValuePair<MvxSubscriptionToken, Action<object>>>();
				}
				list.Add(new KeyValuePair<MvxSubscriptionToken, Action<object>>(token, action));
			}
			return token;
		}

		private void Remove(Type messageType, MvxSubscriptionToken token)
		{
			lock (_subscriptions)
			{
				List<KeyValuePair<MvxSubscriptionToken, Action<object>>> list;
				if (_subscriptions.TryGetValue(messageType, out list))
				{
					list.RemoveAll(s => s.Key == token);
				}
			}
		}
	}

	public sealed class PluginLoader : MvxSingletonPluginLoader<IMvxMessenger, MvxMessengerHub>
	{
		public static readonly PluginLoader Instance = new PluginLoader();
	}
}
