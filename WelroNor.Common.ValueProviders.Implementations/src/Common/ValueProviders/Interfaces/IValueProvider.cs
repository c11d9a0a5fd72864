/*
 * Maps one input to one output; variant in both directions.
 */
namespace WelroNor.Common.ValueProviders.Interfaces
{
    public interface IValueProvider<in TIn, out TOut>
    {
        TOut Provide(TIn input);
    }
}
