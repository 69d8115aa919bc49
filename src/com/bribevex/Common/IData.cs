/*
 * Declares a single hook, PostImportData, for types that import data.
 */
namespace com.bribevex.Common
{
    public interface IData
    {
        void PostImportData();
    }
}
