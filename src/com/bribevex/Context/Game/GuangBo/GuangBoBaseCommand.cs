/*
 * Base classes for broadcast commands: each gets the broadcast model, signal manager and service
 * injected, and the message-handling variant also receives the incoming message content as an
 * object.
 */
namespace com.bribevex.Context.Game.GuangBo
{
    public abstract class GuangBoBaseCommand : CommandBase
    {
       
        //-------------------------public------------------
        [Inject]
        public GuangBoModel Model { get; set; }

        [Inject]
        public GuangBoSignalManager SignalManager { get; set; }

        [Inject]
        public IGSService Service { get; set; }
    }

    public abstract class GuangBoBaseMessageHandleCommand : GuangBoBaseCommand, IMessageHandleCommand
    {
        [Inject]
        public object MessageContent { get; set; }
    }
}
