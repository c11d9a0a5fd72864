using Autodesk.Revit.ApplicationServices;

namespace WelroNor.Revit.Extentions.InsertElements
{
    /// <summary>
    /// The custom default folder of the host's "load family" dialog. The host's API here offers no such
    /// setting, so Remove has nothing to take away.
    /// </summary>
    public class CustomLoadFamilyDefaultPath
    {
        public CustomLoadFamilyDefaultPath(Application application)
        {
        }

        public void Remove()
        {
        }
    }
}
