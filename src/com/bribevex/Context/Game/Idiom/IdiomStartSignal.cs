/*
 * A separate parameterless signal type, so it can be bound and injected by its own type.
 */
namespace com.bribevex.Context.Game.Idiom
{
    public class IdiomStartSignal : strange.extensions.signal.impl.Signal
    {
        public IdiomStartSignal() : base()
        {

        }
    }
}
