/*
 * Names four tags numbered 0 to 3, from Untagged to ColliderTrigger.
 */
namespace com.bribevex.Common
{
    public enum Tag
    {
        Untagged = 0,

        MainCamera = 1,
        UIRoot,
        ColliderTrigger,
    }
}
