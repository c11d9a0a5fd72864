using WelroNor.ElementExtentions;

namespace WelroNor.CncWood.Service.CncDataFormat.Implementations.WupMachine.Providers.NailingLines
{
    /// <summary>
    /// Supplies the nailing lines of the document it is bound to.
    /// </summary>
    public class NailerProvider
    {
        #region .ctor

        public NailerProvider(DocumentContainer docH)
        {
        }

        #endregion //.ctor
    }
}
