// Stand-in for Prism.Events (not served by the package registry here): an event aggregator with real publish and subscribe.
using System;
using System.Collections.Generic;

namespace Prism.Events
{
    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : PubSubEvent, new();
    }

    public class EventAggregator : IEventAggregator
    {
        readonly Dictionary<Type, PubSubEvent> _events = new Dictionary<Type, PubSubEvent>();

        public TEventType GetEvent<TEventType>() where TEventType : PubSubEvent, new()
        {
            if (!_events.TryGetValue(typeof(TEventType), out var e))
                _events[typeof(TEventType)] = e = new TEventType();
            return (TEventType)e;
        }
    }

    /// <summary>An event without payload: each publish calls the subscribers in the order they subscribed.</summary>
    public class PubSubEvent
    {
        readonly List<Action> _subscribers = new List<Action>();

        public void Subscribe(Action action) => _subscribers.Add(action);

        public void Publish()
        {
            foreach (var a in _subscribers.ToArray()) a();
        }
    }
}
