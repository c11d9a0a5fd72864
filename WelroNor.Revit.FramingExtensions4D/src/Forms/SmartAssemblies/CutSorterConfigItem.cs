/*
 * Decides whether a position passes an include/exclude pair of PositionType flag sets, and lets
 * such items be compared by their flag sets. Allow splits each set into its individual flags and
 * passes a position that has at least one included flag and none of the excluded ones. Any
 * exception inside that test gives false. The comparer treats two items as equal when both sets
 * match.
 */
using WelroNor.Utilities.EnumUtils;
using WelroNor.WorkshopDrawings.TextNote;
using System.Collections.Generic;
using System.Linq;

namespace WelroNor.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    public class CutSorterConfigItemComparer : IEqualityComparer<CutSorterConfigItem>
    {
        public bool Equals(CutSorterConfigItem x, CutSorterConfigItem y)
        {
            // A null on either side counts as unequal, even when both are null.
            if (x == null || y == null)
            {
                return false;
            }

            return x.ExcludePositions == y.ExcludePositions && x.IncludePositions == y.IncludePositions;
        }

        public int GetHashCode(CutSorterConfigItem obj)
        {
            // OR-ing the two sets means equal items always hash alike, though items whose sets
            // differ but combine to the same flags share a hash too.
            PositionType hcode = obj.IncludePositions | obj.ExcludePositions;
            return hcode.ToString().GetHashCode();
        }
    }

    public class CutSorterConfigItem
    {
        private PositionType _excludePositions;

        private PositionType _includePositions;

        public CutSorterConfigItem()
        {
        }

        public CutSorterConfigItem(PositionType includePositions, PositionType excludePositions)
        {
            _includePositions = includePositions;
            _excludePositions = excludePositions;
        }

        public PositionType ExcludePositions
        {
            get
            {
                return _excludePositions;
            }

            set
            {
                _excludePositions = value;
            }
        }

        public PositionType IncludePositions
        {
            get
            {
                return _includePositions;
            }

            set
            {
                _includePositions = value;
            }
        }

        public bool Allow(PositionType position)
        {
            try
            {
                // If IncludePositions splits into no individual flags, Any is false and every
                // position is refused.
                if (IncludePositions.GetIndividualFlags().Any(x => position.Has(x)) && ExcludePositions.GetIndividualFlags().All(x => !position.Has(x)))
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
