/*
 * Gives false and true the integer values 0 and 1.
 */
namespace com.bribevex.Common
{
    public enum BoolEnum
    {
        False = 0,
        True = 1,
    }
}
