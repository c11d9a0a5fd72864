/*
 * Exposes text note general settings as a view model that inherits all its behaviour from the
 * wrapper base and adds no members.
 */
using WelroNor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ModelWrappers.TextNote;
using WelroNor.WorkshopDrawings.TextNote;

namespace WelroNor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels.TextNotes
{

    public class TextNoteGeneralSettingsViewModel : TextNoteGeneralSettingsWrapper
    {
        /// <summary>
        /// Forwards both arguments unchanged to the base constructor.
        /// </summary>
        public TextNoteGeneralSettingsViewModel(TextNoteGeneralSettings model, bool displayFullTextNoteSetting) : base(model, displayFullTextNoteSetting)
        {
        }
    }
}
