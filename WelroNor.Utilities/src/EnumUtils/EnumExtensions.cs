/*
 * Enum flag helpers: one splits a value into its single set bits, the other wraps HasFlag.
 */
using System;
using System.Collections.Generic;

namespace WelroNor.Utilities.EnumUtils
{
    public static class EnumExtensions
    {
        /// <summary>Each single flag set in the value, lowest first; none for 0.</summary>
        public static IEnumerable<T> GetIndividualFlags<T>(this T flags) where T : struct, Enum
        {
            ulong value = Convert.ToUInt64(flags);
            // bit != 0 ends the loop once the shift passes bit 63, and bit <= value stops it
            // early. Example: 6 yields 2, then 4.
            for (ulong bit = 1; bit != 0 && bit <= value; bit <<= 1)
            {
                if ((value & bit) != 0)
                {
                    yield return (T)Enum.ToObject(typeof(T), bit);
                }
            }
        }

        public static bool Has<T>(this T value, T flag) where T : struct, Enum
        {
            return value.HasFlag(flag);
        }
    }
}
