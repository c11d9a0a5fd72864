using WelroNor.Revit.FramingExtensions4D.Classes.Mark;
using WelroNor.Revit.FramingExtensions4D.Forms.RP;

namespace WelroNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    /// <summary>Page of one nogging row, numbered by its index.</summary>
    public class NoggingInfoVM : IRuleParameterExtendedProvider
    {
        /// <summary>
        /// Paired by position with _numerals and ordered largest first, with subtractive pairs such
        /// as 900 for CM.
        /// </summary>
        private static readonly int[] _values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
        private static readonly string[] _numerals = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };

        public string TAG { get; set; }
        public string DisplayName { get; set; }
        public string GroupName { get; set; }
        public StudType StudsType { get; set; }
        public int Index { get; set; }

        /// <summary>" " and the Roman numeral of index (3 gives " III"); "" for 0 or less.</summary>
        public string GetRomanNumberFromIndex(int index)
        {
            string roman = "";
            for (int i = 0; i < _values.Length; i++)
            {
                // The loop is greedy: 1994 gives M, CM, XC, IV.
                for (; index >= _values[i]; index -= _values[i])
                    roman += _numerals[i];
            }
            return roman.Length > 0 ? " " + roman : "";
        }
    }
}
