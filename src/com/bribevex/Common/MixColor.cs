/*
 * Lists nine color names, numbered implicitly from red 0 to purple 8.
 */
namespace com.bribevex.Common
{
    public enum MixColor
    {
        red,
        yellow,
        white,
        green,
        orange,
        pink,
        syan,
        blue,
        purple,
    }
}
