using WelroNor.ElementExtentions;
using WelroNor.CncWood.Service.CncDataFormat.Implementations.WupMachine.Providers.NailingLines;

namespace WelroNor.CncWood.Service.CncDataFormat.Implementations.WupMachine
{
    /// <summary>
    /// WUP machine-file exporter for the document it is bound to.
    /// </summary>
    public class Wup
    {
        #region .ctor

        public Wup(DocumentContainer docH, NailerProvider nailerProvider)
        {
            DocumentContainer = docH;
        }

        #endregion //.ctor

        public DocumentContainer DocumentContainer { get; }
    }
}
