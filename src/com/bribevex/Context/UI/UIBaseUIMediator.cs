namespace com.bribevex.Context.UI
{
    /// <summary>
    /// UI基类媒介者
    /// </summary>
    public abstract class UIBaseUIMediator : UIMediator
    {
        /// <summary>
        /// Filled by injection after construction, so it is null inside the constructor.
        /// </summary>
        [Inject]
        // ReSharper disable once UnusedAutoPropertyAccessor.Global
        public UIModel Model { get; set; }

        [Inject]
        // ReSharper disable once UnusedAutoPropertyAccessor.Global
        public UISignalManager SignalManager { get; set; }
    }
}
