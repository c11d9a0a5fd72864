namespace WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    public enum TypeOfNogging
    {
        Horizontal,
    }
}
