/*
 * Declares the SquareType enum, which has no named members.
 */
namespace com.bribevex.Context.Game.Idiom
{
    public enum SquareType
    {
    }
}
