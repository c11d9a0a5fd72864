/*
 * Checks the shared parameter persistor with its cache on. Values are queued per element and
 * written in one pass. A name that matches a BuiltInParameter member sets that built-in parameter,
 * and other names go through LookupParameter. A later value for the same name replaces an earlier
 * one, so Stud Count ends at 8. A name the element lacks is noted as non-existing rather than
 * failing the write.
 */
using Autodesk.Revit.DB;
using WelroNor.Revit.FramingExtensions4D;
using Xunit;

namespace WelroNor.Tests
{
    public class ParametersTests
    {
        [Fact] // F4
        public void PersistedValuesAreWrittenByBuiltInOrParameterNameAndMissingNamesAreSkipped()
        {
            GLOBAL_SETTINGS.ENABLE_PARAMETER_CACHE = true;
            // The persistor is global, so it is reset to keep values queued by other tests out of
            // this one.
            GLOBAL_STATE.ResetParameterPersistor();
            var wall = new Document().Add(new Wall());
            wall.AddParameter("Mark", StorageType.String, null, BuiltInParameter.ALL_MODEL_MARK);
            wall.AddParameter("Stud Count", StorageType.Integer);
            var persistor = GLOBAL_STATE.ParameterPersistor;
            persistor.SetParameterValue(wall, "ALL_MODEL_MARK", "W1", true);
            persistor.SetParameterValue(wall, "Missing", 3.5, false);
            persistor.SetParameterValue(wall, "Stud Count", 7, true);
            persistor.SetParameterValue(wall, "Stud Count", 8, true);

            persistor.WritePersistedParameterValues(wall);

            Assert.Equal("W1", wall.get_Parameter(BuiltInParameter.ALL_MODEL_MARK).AsString());
            Assert.Equal(8, wall.LookupParameter("Stud Count").AsInteger());
            Assert.True(persistor.GetParametersMap(wall).IsParameterNonExistingOnElement("Missing"));
        }
    }
}
