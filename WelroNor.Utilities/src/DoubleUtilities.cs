namespace WelroNor.Utilities
{
    /// <summary>Comparisons of doubles with a small tolerance.</summary>
    public static class DoubleUtilities
    {
        private const double _eps = 1e-9;

        /// <summary>True when a is greater than b by more than the tolerance.</summary>
        public static bool IsMoreAndNotEqual(double a, double b)
        {
            return a > b + _eps;
        }

        /// <summary>True when a is less than b or equal within the tolerance.</summary>
        public static bool IsLessOrEqual(double a, double b)
        {
            return a <= b + _eps;
        }
    }
}
