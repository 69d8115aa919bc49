/*
 * Numbers the loader, login and hall scenes from 1 to 3.
 */
namespace com.bribevex.Common
{
    public enum SceneId
    {
        SceneLoader = 1,
        Login = 2,
        Hall = 3,
    }
}
