/*
 * QuadSet is an X3DNode subtype that serializes as an anonymous type and a non-nullable root
 * element.
 */
namespace BTLxXml_11 {

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.design2machine.com")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.design2machine.com", IsNullable=false)]
    public class QuadSet : X3DNode {
    }
}
