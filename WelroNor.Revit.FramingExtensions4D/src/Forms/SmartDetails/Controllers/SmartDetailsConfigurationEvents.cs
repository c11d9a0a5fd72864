using Prism.Events;

namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartDetails.Controllers
{
    /// <summary>
    ///     Represents the event raised when the current category in the
    ///     Smart Details configuration view changes.
    /// </summary>
    public class SmartDetailsConfgurationViewCurrentCategoryChangedEvent : PubSubEvent { }

    /// <summary>
    ///     Represents the event raised when the current configuration
    ///     group in the Smart Details config changes.
    /// </summary>
    public class SmartDetailsConfigurationGroupChangedEvent : PubSubEvent { }
}
