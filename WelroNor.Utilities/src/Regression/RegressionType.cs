/*
 * Lists three regression forms callers choose between: linear, logarithmic, power.
 */
namespace WelroNor.Utilities.Regression
{
    public enum RegressionType
    {
        Linear,
        Logarithmic,
        Power
    }
}
