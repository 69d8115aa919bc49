/*
 * Holds the nested RedPointNameType enum, which declares no named values.
 */
namespace com.bribevex.Context.UI
{
    public static class RedPointNameDefine
    {
        public enum RedPointNameType
        {
        }
    }
}
