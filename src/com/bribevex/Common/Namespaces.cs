// Namespaces that some files name in a using line although nothing is taken from them.
namespace com.bribevex.Common.Helper { }
namespace com.bribevex.Common.Event { }
namespace com.bribevex.Framework.Res.AssetBundle { }
namespace com.bribevex.Context.Services.AssetLoader { }
namespace com.bribevex.Model.Tables { }
namespace Scripts.Base { }
namespace Common { }
namespace com.bribevex.Data { }
namespace DataPacker { }
