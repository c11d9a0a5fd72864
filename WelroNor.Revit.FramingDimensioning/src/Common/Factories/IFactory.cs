/*
 * Declares a factory that builds one result from one input.
 */
namespace WelroNor.Revit.FramingDimensioning.Common.Factories
{
    public interface IFactory<out TResult, in TInput>
    {
        TResult Create(TInput input);
    }
}
