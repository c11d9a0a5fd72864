/*
 * Stores a left and a right segment count and reports whether they amount to exactly one segment
 * on a single side.
 */
namespace WelroNor.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class LeftRightManager
    {
        #region

        private int _leftSegmentsCount;
        private int _rightSegmentsCount;

        #endregion

        #region Constructor

        public LeftRightManager(int leftSegmentsCount, int rightSegmentsCount)
        {
            _leftSegmentsCount = leftSegmentsCount;
            _rightSegmentsCount = rightSegmentsCount;
        }

        #endregion

        /// <summary>
        /// Returns true only for counts (1, 0) or (0, 1). For example, (1, 1), (2, 0) and (0, 0)
        /// all fall through to false.
        /// </summary>
        public bool IsTopOrBottomSegmentSingleOne()
        {
            try
            {
                if (_leftSegmentsCount == 1 && _rightSegmentsCount == 0)
                {
                    return true;
                }

                if (_leftSegmentsCount == 0 && _rightSegmentsCount == 1)
                {
                    return true;
                }
            }
            catch
            {
            }

            return false;
        }
    }
}
