/*
 * Abstract view base that receives the shared UISignalManager through injection.
 */
namespace com.bribevex.Context.UI
{
    public abstract class UIBaseUIView : UIView
    {
        [Inject]
        // ReSharper disable once UnusedAutoPropertyAccessor.Global
        public UISignalManager SignalManager { get; set; }
    }
}
