namespace WelroNor.CncWood.Service.CncDataFormat
{
    /// <summary>
    /// Names the export file of a group of parsed frames.
    /// </summary>
    public interface IFileNameProvider
    {
    }
}
