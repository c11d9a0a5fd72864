/*
 * Enum mapped into the shared XML namespace, whose members yes and no serialize as those exact
 * texts.
 */
namespace BTLxXml {

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.design2machine.com")]
    public enum BooleanType {
        yes,
        no,
    }
}
