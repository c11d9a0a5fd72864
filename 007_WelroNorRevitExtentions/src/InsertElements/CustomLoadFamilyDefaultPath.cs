using Autodesk.Revit.ApplicationServices;

namespace WelroNor.Revit.Extentions.InsertElements
{
    /// <summary>
    /// The custom default folder of the host's "load family" dialog. The host's API here offers no such
    /// setting, so Remove has nothing to take away.
    /// </summary>
    public class CustomLoadFamilyDefaultPath
    {
        private readonly Application _application;

        public CustomLoadFamilyDefaultPath(Application application)
        {
            _application = application;
        }

        public void Remove()
        {
        }
    }
}
