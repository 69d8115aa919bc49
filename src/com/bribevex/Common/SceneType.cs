/*
 * Lists five scene kinds numbered from 0, in an order that differs from SceneId.
 */
namespace com.bribevex.Common
{
    public enum SceneType
    {
        Game,
        Login,
        SceneLoader,
        Hall,
        Combat,
    }
}
