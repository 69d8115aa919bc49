/*
 * Base for this game's UI mediators, giving each one an injected IdiomModel and
 * IdiomSignalManager.
 */
namespace com.bribevex.Context.Game.Idiom
{
    public abstract class IdiomBaseUIMediator : UIMediator
    {
        [Inject]
        public IdiomModel Model { get; set; }
        [Inject]
        public IdiomSignalManager SignalManager { get; set; }
    }
}
