/*
 * Holds a dimensioning setup: its rules and its total-dimension settings.
 */
using System.Collections.Generic;

namespace WelroNor.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    public class MeasureConfiguration
    {
        public List<MeasureRule> Rules { get; set; } = new List<MeasureRule>();

        public MeasureConfigurationSettings Settings { get; set; } = new MeasureConfigurationSettings();

        /// <summary>
        /// Returns the Rules list itself, not a copy, so edits made through it change this
        /// configuration.
        /// </summary>
        public IList<MeasureRule> GetRules()
        {
            return Rules;
        }
    }
}
