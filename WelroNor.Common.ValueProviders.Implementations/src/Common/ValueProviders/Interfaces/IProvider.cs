/*
 * Supplies a value without input; covariant, so derived-type providers fit base uses.
 */
namespace WelroNor.Common.ValueProviders.Interfaces
{
    public interface IProvider<out T>
    {
        T Provide();
    }
}
