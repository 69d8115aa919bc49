/*
 * Lists ten kinds of game object, numbered implicitly from Matter 0 to GroupId 9.
 */
namespace com.bribevex.Common
{
    public enum ObjectType
    {
        Matter,
        Actor,
        MovieBehaviour,
        TankObject,
        TaskQueue,
        JiaoFeiStage,
        YouTianBox,
        Observer,
        CountDown,
        GroupId
    }
}
