/*
 * Holds the main element's view faces with their enabled flags and answers, for each face, whether
 * it is enabled.
 */
using System.Linq;
using WelroNor.Revit.WPFStyles.ObservableCollections;

namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    /// <summary>The main element's view faces in priority order.</summary>
    public class MainElementPriorities
    {
        public ObservableCollectionEx<MainElementPriorityItem> Priorities { get; set; } = new ObservableCollectionEx<MainElementPriorityItem>();

        public bool Front()
        {
            return IsEnabled(MainElementViewFace.Front);
        }

        public bool Side()
        {
            return IsEnabled(MainElementViewFace.Side);
        }

        public bool Back()
        {
            return IsEnabled(MainElementViewFace.Back);
        }

        /// <summary>
        /// A face counts as enabled if any entry for it is enabled. An empty list or a missing face
        /// gives false, and list order does not change the result.
        /// </summary>
        private bool IsEnabled(MainElementViewFace face)
        {
            return Priorities.Any(x => x.Face == face && x.IsEnabled);
        }
    }
}
