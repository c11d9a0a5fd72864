using System.Collections.Generic;

namespace WelroNor.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model
{
    public class CustomConnectionDefinition
    {
        /// <summary>
        /// No initializer, so Items is null until it is assigned.
        /// </summary>
        public List<CustomConnectionItem> Items { get; set; }
    }
}
