using System.Collections.Generic;
using System.Xml.Serialization;
using WelroNor.Repository.Common;
using WelroNor.Revit.FramingExtensions4D.Forms.SmartDetails.View;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>Page data of one sheathing layer (layout, mark, opening offsets), with the division profile its layout uses.</summary>
    public class SheathingLayerSettings : UiGroupCaption
    {
        public SerializedType DivisionProfile { get; set; }

        /// <summary>The division profiles the document offers; filled after loading.</summary>
        [XmlIgnore]
        public List<SerializedType> AvailableDivisionProfiles { get; set; } = new List<SerializedType>();
    }
}
