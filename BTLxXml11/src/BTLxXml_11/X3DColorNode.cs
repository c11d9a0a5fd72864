/*
 * Abstract X3DNode subtype; Color and ColorRGBA derive from it for serialization.
 */
namespace BTLxXml_11 {

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.design2machine.com")]
    public abstract class X3DColorNode : X3DNode {
    }
}
