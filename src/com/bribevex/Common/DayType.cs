/*
 * Lists four times of day, numbered implicitly from Morning 0 to Night 3.
 */
namespace com.bribevex.Common
{
    public enum DayType
    {
        Morning,
        Noon,
        Dusk,
        Night,
    }
}
