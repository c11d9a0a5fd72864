/*
 * Says how a filter condition joins the conditions before it.
 */
namespace WelroNor.Common.Filtering.Model
{
    public enum FilterBooleanOperation
    {
        And,
        Or
    }
}
