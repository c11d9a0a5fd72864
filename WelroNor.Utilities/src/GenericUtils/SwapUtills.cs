/*
 * Exchanges two caller variables of any type through ref parameters, using a temporary copy.
 */
namespace WelroNor.Utilities.GenericUtils
{
    public static class SwapUtills
    {
        public static void Swap<T>(ref T left, ref T right)
        {
            T temp = left;
            left = right;
            right = temp;
        }
    }
}
