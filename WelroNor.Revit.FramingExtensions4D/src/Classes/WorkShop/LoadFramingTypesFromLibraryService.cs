namespace WelroNor.Revit.FramingExtensions4D.Classes.WorkShop
{
    public partial class LoadFramingTypesFromLibraryService
    {
        /// <summary>Folders of the component library's "Library" folder holding the families to load.</summary>
        public const string MainFamilies = "MainFamilies";
        public const string GravityPointAndGridFamilies = "GravityPointAndGridFamilies";
    }
}
