// Stand-in for Prism.Events (not served by the package registry here): an event aggregator with real publish/subscribe.
using System;
using System.Collections.Generic;

namespace Prism.Events
{
    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }

    public class EventAggregator : IEventAggregator
    {
        readonly Dictionary<Type, EventBase> _events = new Dictionary<Type, EventBase>();

        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            if (!_events.TryGetValue(typeof(TEventType), out var e))
                _events[typeof(TEventType)] = e = new TEventType();
            return (TEventType)e;
        }
    }

    public abstract class EventBase
    {
    }

    public class SubscriptionToken
    {
    }

    public class PubSubEvent<TPayload> : EventBase
    {
        readonly List<(SubscriptionToken Token, Action<TPayload> Action, Predicate<TPayload> Filter)> _subscribers =
            new List<(SubscriptionToken, Action<TPayload>, Predicate<TPayload>)>();

        public SubscriptionToken Subscribe(Action<TPayload> action) => Subscribe(action, null);

        public SubscriptionToken Subscribe(Action<TPayload> action, Predicate<TPayload> filter)
        {
            var token = new SubscriptionToken();
            _subscribers.Add((token, action, filter));
            return token;
        }

        public void Unsubscribe(SubscriptionToken token) => _subscribers.RemoveAll(s => s.Token == token);

        public void Unsubscribe(Action<TPayload> action) => _subscribers.RemoveAll(s => s.Action == action);

        public void Publish(TPayload payload)
        {
            foreach (var s in _subscribers.ToArray())
                if (s.Filter == null || s.Filter(payload))
                    s.Action(payload);
        }
    }

    public class PubSubEvent : EventBase
    {
        readonly List<Action> _subscribers = new List<Action>();

        public void Subscribe(Action action) => _subscribers.Add(action);

        public void Publish()
        {
            foreach (var a in _subscribers.ToArray()) a();
        }
    }
}
