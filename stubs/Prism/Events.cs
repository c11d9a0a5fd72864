// Stand-in for Prism.Events (not served by the package registry here): the aggregator contract and the base of an event.
namespace Prism.Events
{
    public interface IEventAggregator
    {
    }

    public class EventAggregator : IEventAggregator
    {
    }

    public class PubSubEvent
    {
    }
}
