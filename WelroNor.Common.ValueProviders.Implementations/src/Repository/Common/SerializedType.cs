using Autodesk.Revit.DB;

namespace WelroNor.Repository.Common
{
    /// <summary>A reference to an element type that can be saved: its name and unique id.</summary>
    public class SerializedType
    {
        public SerializedType()
        {
        }

        public SerializedType(Element type)
        {
            TypeName = type.Name;
            TypeUID = type.UniqueId;
        }

        public string TypeName { get; set; }

        public string TypeUID { get; set; }
    }
}
