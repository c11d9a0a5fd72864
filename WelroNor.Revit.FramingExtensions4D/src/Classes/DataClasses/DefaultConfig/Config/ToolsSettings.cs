namespace WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config
{
    public class ToolsSettings
    {
        /// <summary>
        /// Off by default; the nogging factory passes it on as isForWood.
        /// </summary>
        public bool EnableFormulasForWoodElements { get; set; }
    }
}
