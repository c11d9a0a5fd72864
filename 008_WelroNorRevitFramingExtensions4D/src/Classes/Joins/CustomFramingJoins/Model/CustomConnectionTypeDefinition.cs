using WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model
{
    /// <summary>The family and type a connection element is made of.</summary>
    public class CustomConnectionTypeDefinition
    {
        public string FamilyName { get; set; }
        public string TypeName { get; set; }

        public CommonTypeInfoBase ToCommonTypeInfoBase()
        {
            return new CommonTypeInfoBase { FamilyName = FamilyName, TypeName = TypeName };
        }
    }
}
