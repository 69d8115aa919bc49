/*
 * Base for this game's views, injecting the shared IdiomModel and IdiomSignalManager into every
 * subclass.
 */
using com.bribevex.Context.UI;

namespace com.bribevex.Context.Game.Idiom
{
    public abstract class IdiomBaseUIView : UIView
    {
        [Inject]
        public IdiomModel Model { get; set; }
        [Inject]
        public IdiomSignalManager SignalManager { get; set; }
    }
}
