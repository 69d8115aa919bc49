// Namespaces that some files name in a using line although nothing is taken from them.
namespace com.bribevex.Context.Controller { }
namespace com.bribevex.Context.Game.Guide { }
namespace com.bribevex.Context.UI.BeginnerGuid { }
namespace com.bribevex.SDK.UI.UICommonIntroduction { }
namespace com.bribevex.SDK.UI.DynamicEffect { }
