/*
 * Declares a per-frame Tick that takes elapsed seconds, and a Destroy call.
 */
namespace com.bribevex.Common
{
    public interface IObjectManager
    {
        void Tick(float deltaTimeInSecond);
        
        void Destroy();
    }
}
