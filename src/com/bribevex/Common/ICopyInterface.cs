/*
 * Lets an object produce shallow and deep copies, both returned as object, so callers must cast.
 */
namespace com.bribevex.Common
{
    public interface ICopyInterface
    {
        object ShallowCopy(); //浅拷贝
        
        object DeepCopy(); //深拷贝
    }
}
