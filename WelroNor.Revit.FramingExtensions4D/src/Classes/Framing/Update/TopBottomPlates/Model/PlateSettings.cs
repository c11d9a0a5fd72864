using System.Linq;
using WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using WelroNor.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Model
{
    /// <summary>
    ///     Модель данных для окна добавления боттомов и топов
    /// </summary>
    public class PlateSettings
    {
        /// <summary>
        /// Starts with default options, so a new model has settings before any are assigned.
        /// </summary>
        public PlateAdditionalSettings Settings { get; set; } = new PlateAdditionalSettings();

        public CustomConnectionBase Block { get; set; }

        /// <summary>
        ///     Берёт первый попавшийся CommonTypeInfoBase из блока
        /// </summary>
        /// <returns></returns>
        public CommonTypeInfoBase GetFirstCommonTypeInfoBase()
        {
            // Returns null when Block, Definition, Items or the first item's TypeDefinition is
            // null, or when Items is empty; only the first item is used.
            return Block?.Definition?.Items?.FirstOrDefault()?.TypeDefinition?.ToCommonTypeInfoBase();
        }
    }
}
