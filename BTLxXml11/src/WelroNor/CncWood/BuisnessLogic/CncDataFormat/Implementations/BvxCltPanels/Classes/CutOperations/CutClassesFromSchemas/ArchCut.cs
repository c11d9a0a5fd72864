/*
 * Holds one arch-cut operation as XML attributes on an element named ArchCut in no namespace when
 * serialized as a root, so XmlSerializer can read and write it. Each property is a plain get/set
 * over a private field, with no checks and no derived values.
 */
using System.Xml.Serialization;

namespace WelroNor.CncWood.BuisnessLogic.CncDataFormat.Implementations.BvxCltPanels.Classes.CutOperations.CutClassesFromSchemas
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class ArchCut: OperationBaseBvx
  {

        /// <summary>
        /// A null Description is left out of the output, and nothing here trims or validates the
        /// text.
        /// </summary>
        private string descriptionField;

        /// <summary>
        /// X, Y, Z, Depth and Length are decimals with no Specified partner, so the serializer
        /// writes them on every output, as 0 when never set. Reading an element that lacks one of
        /// them leaves it at 0.
        /// </summary>
        private decimal xField;

        private decimal yField;

        private decimal zField;

        /// <summary>
        /// Arch and AlignX are enums with no Specified partner, so they are always written and hold
        /// their type's 0 value until set.
        /// </summary>
        private ArchCutArch archField;

        private AlignmentType alignXField;

        private decimal depthField;

        private decimal lengthField;

        /// <summary>
        /// Receives every attribute on the element that no property above maps, and writes them
        /// back out, so unknown attributes survive a read and write.
        /// </summary>
        private System.Xml.XmlAttribute[] anyAttrField;

    /// <remarks/>
        [XmlAttribute()]
        public string Description
    {
      get
      {
        return this.descriptionField;
      }
      set
      {
        this.descriptionField = value;
      }
    }

    /// <remarks/>
        [XmlAttribute()]
        public decimal X
    {
      get
      {
        return this.xField;
      }
      set
      {
        this.xField = value;
      }
    }

    /// <remarks/>
        [XmlAttribute()]
        public decimal Y
    {
      get
      {
        return this.yField;
      }
      set
      {
        this.yField = value;
      }
    }

    /// <remarks/>
        [XmlAttribute()]
        public decimal Z
    {
      get
      {
        return this.zField;
      }
      set
      {
        this.zField = value;
      }
    }

    /// <remarks/>
        [XmlAttribute()]
        public ArchCutArch Arch
    {
      get
      {
        return this.archField;
      }
      set
      {
        this.archField = value;
      }
    }

    /// <remarks/>
        [XmlAttribute()]
        public AlignmentType AlignX
    {
      get
      {
        return this.alignXField;
      }
      set
      {
        this.alignXField = value;
      }
    }

    /// <remarks/>
        [XmlAttribute()]
        public decimal Depth
    {
      get
      {
        return this.depthField;
      }
      set
      {
        this.depthField = value;
      }
    }

    /// <remarks/>
        [XmlAttribute()]
        public decimal Length
    {
      get
      {
        return this.lengthField;
      }
      set
      {
        this.lengthField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAnyAttributeAttribute()]
    public System.Xml.XmlAttribute[] AnyAttr
    {
      get
      {
        return this.anyAttrField;
      }
      set
      {
        this.anyAttrField = value;
      }
    }
  }
}
