/*
 * Holds the settings of one part connection: extension, gap, placement flags and where the part is
 * split. A split position comes either from a stud number or from an offset from the end, and the
 * stud number wins. Any non-zero SplitAtStudPossition disables the offset input and makes the
 * offset count as not set.
 */
using System.Xml.Serialization;
using Ac.Mui;
using WelroNor.Revit.FramingExtensions4D.Forms.SmartDetails.View;
using WelroNor.Utilities;
using Prism.Mvvm;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    public class PartConnectionSettings : UiGroupCaption
    {
        /// <summary>
        /// XmlIgnore keeps the caption out of the serialized settings.
        /// </summary>
        [XmlIgnore]
        public string DisplayName { get; set; } = "";
        public PartConnectionSettings()
        { }

        public double PartExtension { get; set; }
        private int _splitAtStudPossition;
        public int SplitAtStudPossition
        {
            get { return _splitAtStudPossition; }
            set
            {
                _splitAtStudPossition = value;
                // Only the dependent flag is announced. This lets bindings on
                // IsSplitWithOffsetFromEndEnabled re-read it after a stud number is set or
                // cleared.
                OnPropertyChanged("IsSplitWithOffsetFromEndEnabled");
            }
        }
        public double Gap { get; set; }
        public bool BuildInPlace { get; set; }
        public bool ConnectToLinkedWall { get; set; }

        public bool Excluded { get; set; }
        public double SplitWithOffsetFromEnd { get; set; }
        public bool IsSplitWithOffsetFromEndEnabled
        {
            get { return !HasPreDefinedSplitPositionByStudNumber(); }
        }
        public bool HasPreDefinedSplitPositionByStudNumberOrOffset()
        {
            return this.HasPreDefinedSplitPositionByStudNumber()
                || this.HasPreDefinedSplitPositionWithOffsetFromEnd();
        }
        public bool HasPreDefinedSplitPositionByStudNumber()
        {
            return this.SplitAtStudPossition != 0;
        }
        /// <summary>
        /// Example: stud 0 with offset 500 gives true. Stud 3 with offset 500 gives false, because
        /// the stud number takes over.
        /// </summary>
        public bool HasPreDefinedSplitPositionWithOffsetFromEnd()
        {
            return !this.HasPreDefinedSplitPositionByStudNumber() &&
                   DoubleUtilities.IsMoreAndNotEqual(this.SplitWithOffsetFromEnd, 0);
        }
    }
}
