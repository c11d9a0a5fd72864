/*
 * Revit failure preprocessor that rolls back the transaction when a failure message has three or
 * more attempted resolutions or matches CannotMakeTypeCB, and otherwise lets processing go on.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using Autodesk.Revit.UI;

namespace WelroNor.Revit.Extentions.Forms {
    public class CantReplaceWarningSwallower : IFailuresPreprocessor {

        public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor) {
            IList<FailureMessageAccessor> messages = failuresAccessor.GetFailureMessages();

            foreach (FailureMessageAccessor message in messages) {
                // The first matching message returns at once, so later messages are not checked;
                // three attempts is treated as unresolvable and the user is told.
                if (failuresAccessor.GetAttemptedResolutionTypes(message).Count >= 3) {
                    TaskDialog.Show("Error", "Cannot resolve failures - transaction will be rolled back.");
                    return FailureProcessingResult.ProceedWithRollBack;
                }

                if (message.GetFailureDefinitionId() == BuiltInFailures.FamilyFailures.CannotMakeTypeCB) {
                    return FailureProcessingResult.ProceedWithRollBack;
                }
            }
            // No message matched, so Revit's normal failure handling continues.
            return FailureProcessingResult.Continue;
        }
    }
}
