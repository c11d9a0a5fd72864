/*
 * Builds a Wup from one DocumentContainer, passing that container both to the Wup and to a
 * NailerProvider made from it.
 */
using WelroNor.Common.ValueProviders.Interfaces;
using WelroNor.ElementExtentions;
using WelroNor.CncWood.Service.CncDataFormat.Implementations.WupMachine;

using WelroNor.CncWood.Service.CncDataFormat.Implementations.WupMachine.Providers.NailingLines;

namespace WelroNor.CncWood.Service.CncDataFormat.Implementations.WupMachine.Providers
{
    public class WupProvider : IProvider<Wup>
    {
        #region Fields

        /// <summary>
        /// Set once by the constructor and shared by every Provide call.
        /// </summary>
        DocumentContainer _docH;

        #endregion //Fields

        #region .ctor

        public WupProvider(DocumentContainer docH)
        {
            _docH = docH;
        }

        #endregion //.ctor

        #region IProvider

        public Wup Provide()
        {
            // Each call creates a new Wup and NailerProvider; nothing is cached.
            return new Wup(_docH, new NailerProvider(_docH));
        }

        #endregion //IProvider
    }
}
