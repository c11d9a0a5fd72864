using WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model
{
    /// <summary>The type a connection element is made of.</summary>
    public class CustomConnectionTypeDefinition
    {
        public string TypeName { get; set; }

        /// <summary>
        /// Copies only the name; a null TypeName stays null in the result.
        /// </summary>
        public CommonTypeInfoBase ToCommonTypeInfoBase()
        {
            return new CommonTypeInfoBase { TypeName = TypeName };
        }
    }
}
