/*
 * Holds six note and dimension layout switches as observable booleans; each setter stores the
 * value and then calls OnPropertyChanged with its own property name on every assignment, even when
 * the value is unchanged. DimensionPriorities keeps one instance beside its priority list, and all
 * switches start false.
 */
using WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies.BaseUI;

namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority
{
    public class NotePositioningSettings : ObservableObject
    {
        private bool _putNoteUnderlines;
        private bool _noteUnderlineTop;
        private bool _noteUnderlineBottom;
        private bool _noteUnderlineLeft;
        private bool _noteUnderlineRight;
        private bool _joinDimensionCorners;

        /// <summary>
        /// Master switch for note underlines; the four side switches below are stored separately,
        /// and nothing in this class sets or clears them when this one changes.
        /// </summary>
        public bool PutNoteUnderlines
        {
            get { return _putNoteUnderlines; }
            set { _putNoteUnderlines = value; OnPropertyChanged(nameof(PutNoteUnderlines)); }
        }

        public bool NoteUnderlineTop
        {
            get { return _noteUnderlineTop; }
            set { _noteUnderlineTop = value; OnPropertyChanged(nameof(NoteUnderlineTop)); }
        }

        public bool NoteUnderlineBottom
        {
            get { return _noteUnderlineBottom; }
            set { _noteUnderlineBottom = value; OnPropertyChanged(nameof(NoteUnderlineBottom)); }
        }

        public bool NoteUnderlineLeft
        {
            get { return _noteUnderlineLeft; }
            set { _noteUnderlineLeft = value; OnPropertyChanged(nameof(NoteUnderlineLeft)); }
        }

        public bool NoteUnderlineRight
        {
            get { return _noteUnderlineRight; }
            set { _noteUnderlineRight = value; OnPropertyChanged(nameof(NoteUnderlineRight)); }
        }

        /// <summary>
        /// Independent of the underline switches; assigning it notifies only this property.
        /// </summary>
        public bool JoinDimensionCorners
        {
            get { return _joinDimensionCorners; }
            set { _joinDimensionCorners = value; OnPropertyChanged(nameof(JoinDimensionCorners)); }
        }
    }
}
