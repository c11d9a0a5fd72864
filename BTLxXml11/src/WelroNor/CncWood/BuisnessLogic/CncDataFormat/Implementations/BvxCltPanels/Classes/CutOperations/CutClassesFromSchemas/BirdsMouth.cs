/*
 * Holds one birds-mouth operation as XML attributes on an element named BirdsMouth in no
 * namespace, read and written by XmlSerializer through plain get/set properties that store values
 * without checks. The geometry values, such as X, Y, RoofPitch and PurlinWidth, are value types
 * with no Specified partner and so are always written. Drilling values other than DrillingCount
 * follow XmlSerializer's Specified convention: a bool companion marked XmlIgnore decides whether
 * the attribute is written, and is set when the attribute was read. The production settings are
 * strings, so null leaves them out. Attributes that no property maps are collected in AnyAttr.
 */
using System.Xml.Serialization;

namespace WelroNor.CncWood.BuisnessLogic.CncDataFormat.Implementations.BvxCltPanels.Classes.CutOperations.CutClassesFromSchemas
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class BirdsMouth: OperationBaseBvx
    {
        /// <summary>
        /// A null Description leaves the attribute out of the output, and nothing here trims or
        /// validates the text.
        /// </summary>
        private string descriptionField;

        /// <summary>
        /// X and Y have no Specified flag, so both appear in every output, as 0 when never set. An
        /// element read without them leaves 0.
        /// </summary>
        private decimal xField;

        private decimal yField;

        /// <summary>
        /// Position has no Specified flag, so unlike DrillingPosition it is always written, holding
        /// default(Position) until set.
        /// </summary>
        private Position positionField;

        /// <summary>
        /// RoofPitch and BaseAngleRight are stored exactly as given. The class neither limits their
        /// range nor relates one to the other.
        /// </summary>
        private decimal roofPitchField;

        private decimal baseAngleRightField;

        /// <summary>
        /// The depth type and BirdsMouthDepthValue are stored side by side with no link between
        /// them, so changing the type neither alters nor clears the value.
        /// </summary>
        private DepthType birdsMouthDepthTypeField;

        private decimal birdsMouthDepthValueField;

        /// <summary>
        /// Kept as a string rather than a bool, so whatever text was read is written back
        /// unchanged. PurlinWidth is stored and always written regardless of what this holds.
        /// </summary>
        private string purlinWidthInfiniteField;

        private decimal purlinWidthField;

        /// <summary>
        /// Written only when drillingParameterUseFieldSpecified is true. Setting
        /// DrillingParameterUse alone leaves the attribute out of the output.
        /// </summary>
        private BirdsMouthDrillingParameterUse drillingParameterUseField;

        /// <summary>
        /// The serializer sets this to true when the element carried DrillingParameterUse and
        /// leaves it false otherwise. After a read, it tells a missing attribute apart from one
        /// holding the enum's 0 value.
        /// </summary>
        private bool drillingParameterUseFieldSpecified;

        /// <summary>
        /// Declared as xs:integer but held as text, so it needs no Specified flag. Null omits it,
        /// and the value is not converted to a CLR integer type here.
        /// </summary>
        private string drillingCountField;

        /// <summary>
        /// Example of the Specified rule: with DrillingTranslationX set to 12.5 and its flag still
        /// false, the output has no DrillingTranslationX attribute. Setting the flag to true writes
        /// 12.5.
        /// </summary>
        private decimal drillingTranslationXField;

        private bool drillingTranslationXFieldSpecified;

        /// <summary>
        /// DrillingDiameter and its flag work like the other Specified pairs. When the attribute is
        /// absent, a read leaves the value at 0 and the flag false.
        /// </summary>
        private decimal drillingDiameterField;

        private bool drillingDiameterFieldSpecified;

        /// <summary>
        /// The minimum and maximum diameters each carry their own flag and are stored
        /// independently. The class does not compare them with each other or with DrillingDiameter.
        /// </summary>
        private decimal drillingMinDiameterField;

        private bool drillingMinDiameterFieldSpecified;

        private decimal drillingMaxDiameterField;

        private bool drillingMaxDiameterFieldSpecified;

        /// <summary>
        /// The minimum and maximum translations behave like the diameter bounds: separate flags,
        /// stored as given, with no ordering kept between them or with DrillingTranslationX.
        /// </summary>
        private decimal drillingMinTranslationXField;

        private bool drillingMinTranslationXFieldSpecified;

        private decimal drillingMaxTranslationXField;

        private bool drillingMaxTranslationXFieldSpecified;

        /// <summary>
        /// DoubleHoleDimension is written only when its own flag is true, whatever the drilling
        /// count or position holds.
        /// </summary>
        private decimal doubleHoleDimensionField;

        private bool doubleHoleDimensionFieldSpecified;

        /// <summary>
        /// Unlike Position, this enum is optional: its flag alone decides whether DrillingPosition
        /// appears in the output.
        /// </summary>
        private BirdsMouthDrillingPosition drillingPositionField;

        private bool drillingPositionFieldSpecified;

        /// <summary>
        /// The production settings from Produced through AutomaticOffcut are strings. Null omits
        /// each one, and any text read is written back exactly, without being parsed.
        /// </summary>
        private string producedField;

        private string splinterFreeField;

        /// <summary>
        /// Held as xs:integer text, like DrillingCount, so a caller must parse it before comparing
        /// two priorities numerically.
        /// </summary>
        private string productionPriorityField;

        private string isInternalOperationField;

        private string doNotSubtractFromPartField;

        private string productionStateField;

        private string strategyKeyField;

        private string allowMachiningCollisionField;

        private string automaticOffcutField;

        /// <summary>
        /// Collects attributes on the element that no property here maps and writes them back out
        /// on serialization, so extra schema attributes survive a round trip.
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
        public Position Position
        {
            get
            {
                return this.positionField;
            }
            set
            {
                this.positionField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public decimal RoofPitch
        {
            get
            {
                return this.roofPitchField;
            }
            set
            {
                this.roofPitchField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public decimal BaseAngleRight
        {
            get
            {
                return this.baseAngleRightField;
            }
            set
            {
                this.baseAngleRightField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public DepthType BirdsMouthDepthType
        {
            get
            {
                return this.birdsMouthDepthTypeField;
            }
            set
            {
                this.birdsMouthDepthTypeField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public decimal BirdsMouthDepthValue
        {
            get
            {
                return this.birdsMouthDepthValueField;
            }
            set
            {
                this.birdsMouthDepthValueField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string PurlinWidthInfinite
        {
            get
            {
                return this.purlinWidthInfiniteField;
            }
            set
            {
                this.purlinWidthInfiniteField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public decimal PurlinWidth
        {
            get
            {
                return this.purlinWidthField;
            }
            set
            {
                this.purlinWidthField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public BirdsMouthDrillingParameterUse DrillingParameterUse
        {
            get
            {
                return this.drillingParameterUseField;
            }
            set
            {
                this.drillingParameterUseField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool DrillingParameterUseSpecified
        {
            // The serializer reads this getter before writing DrillingParameterUse and calls the
            // setter with true when it reads that attribute. Code that builds a BirdsMouth by hand
            // must set it itself for the value to be written.
            get
            {
                return this.drillingParameterUseFieldSpecified;
            }
            set
            {
                this.drillingParameterUseFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(DataType="integer")]
        public string DrillingCount
        {
            get
            {
                return this.drillingCountField;
            }
            set
            {
                this.drillingCountField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public decimal DrillingTranslationX
        {
            get
            {
                return this.drillingTranslationXField;
            }
            set
            {
                this.drillingTranslationXField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool DrillingTranslationXSpecified
        {
            get
            {
                return this.drillingTranslationXFieldSpecified;
            }
            set
            {
                this.drillingTranslationXFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public decimal DrillingDiameter
        {
            get
            {
                return this.drillingDiameterField;
            }
            set
            {
                this.drillingDiameterField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool DrillingDiameterSpecified
        {
            get
            {
                return this.drillingDiameterFieldSpecified;
            }
            set
            {
                this.drillingDiameterFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public decimal DrillingMinDiameter
        {
            get
            {
                return this.drillingMinDiameterField;
            }
            set
            {
                this.drillingMinDiameterField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool DrillingMinDiameterSpecified
        {
            get
            {
                return this.drillingMinDiameterFieldSpecified;
            }
            set
            {
                this.drillingMinDiameterFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public decimal DrillingMaxDiameter
        {
            get
            {
                return this.drillingMaxDiameterField;
            }
            set
            {
                this.drillingMaxDiameterField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool DrillingMaxDiameterSpecified
        {
            get
            {
                return this.drillingMaxDiameterFieldSpecified;
            }
            set
            {
                this.drillingMaxDiameterFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public decimal DrillingMinTranslationX
        {
            get
            {
                return this.drillingMinTranslationXField;
            }
            set
            {
                this.drillingMinTranslationXField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool DrillingMinTranslationXSpecified
        {
            get
            {
                return this.drillingMinTranslationXFieldSpecified;
            }
            set
            {
                this.drillingMinTranslationXFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public decimal DrillingMaxTranslationX
        {
            get
            {
                return this.drillingMaxTranslationXField;
            }
            set
            {
                this.drillingMaxTranslationXField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool DrillingMaxTranslationXSpecified
        {
            get
            {
                return this.drillingMaxTranslationXFieldSpecified;
            }
            set
            {
                this.drillingMaxTranslationXFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public decimal DoubleHoleDimension
        {
            get
            {
                return this.doubleHoleDimensionField;
            }
            set
            {
                this.doubleHoleDimensionField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool DoubleHoleDimensionSpecified
        {
            get
            {
                return this.doubleHoleDimensionFieldSpecified;
            }
            set
            {
                this.doubleHoleDimensionFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public BirdsMouthDrillingPosition DrillingPosition
        {
            get
            {
                return this.drillingPositionField;
            }
            set
            {
                this.drillingPositionField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool DrillingPositionSpecified
        {
            get
            {
                return this.drillingPositionFieldSpecified;
            }
            set
            {
                this.drillingPositionFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string Produced
        {
            get
            {
                return this.producedField;
            }
            set
            {
                this.producedField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string SplinterFree
        {
            get
            {
                return this.splinterFreeField;
            }
            set
            {
                this.splinterFreeField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(DataType="integer")]
        public string ProductionPriority
        {
            get
            {
                return this.productionPriorityField;
            }
            set
            {
                this.productionPriorityField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string IsInternalOperation
        {
            get
            {
                return this.isInternalOperationField;
            }
            set
            {
                this.isInternalOperationField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string DoNotSubtractFromPart
        {
            get
            {
                return this.doNotSubtractFromPartField;
            }
            set
            {
                this.doNotSubtractFromPartField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string ProductionState
        {
            get
            {
                return this.productionStateField;
            }
            set
            {
                this.productionStateField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string StrategyKey
        {
            get
            {
                return this.strategyKeyField;
            }
            set
            {
                this.strategyKeyField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string AllowMachiningCollision
        {
            get
            {
                return this.allowMachiningCollisionField;
            }
            set
            {
                this.allowMachiningCollisionField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string AutomaticOffcut
        {
            get
            {
                return this.automaticOffcutField;
            }
            set
            {
                this.automaticOffcutField = value;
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
