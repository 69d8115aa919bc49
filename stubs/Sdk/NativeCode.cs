// Stand-in for the native platform calls (com.bribevex.nativecode / nativeCode): this player is
// a release build on an iOS device (where Game Center exists), not a debug device.
namespace com.bribevex.nativecode
{
    public static class NativeCodeGlobalInterface
    {
        public static bool IsDebug() => false;
        public static bool IsIOS() => true;
    }
}

// src imports this spelling of the namespace too but calls none of its members.
namespace com.bribevex.nativeCode
{
}
