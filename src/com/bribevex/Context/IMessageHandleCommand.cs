/*
 * Gives a command a settable message payload typed as object.
 */
namespace com.bribevex.Context
{
    public interface IMessageHandleCommand
    {
        object MessageContent { get; set; }
    }
}
