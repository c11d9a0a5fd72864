namespace WelroNor.Revit.FramingExtensions4D.Classes.WorkShop.VM
{
    /// <summary>Base of the workshop settings view models.</summary>
    public class SettingsVMBase
    {
    }
}
