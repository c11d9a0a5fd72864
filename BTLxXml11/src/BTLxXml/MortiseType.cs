namespace BTLxXml {

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.design2machine.com")]
    public partial class MortiseType : ProcessingType {
    }
}
