/*
 * Kinds of method code with explicit values from 0 to 3.
 */
namespace V
{
    public enum MethodCodeType
    {
        IL = 0,
        Native = 1,
        OPTIL = 2,
        Runtime = 3,
    }
}
