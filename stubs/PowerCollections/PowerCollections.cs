// Stand-in for Wintellect.PowerCollections: Pair<,> (a key of two parts) and Set<T> (a hash set).
namespace Wintellect.PowerCollections
{
    public struct Pair<TFirst, TSecond>
    {
    }

    public class Set<T> : System.Collections.Generic.HashSet<T>
    {
    }
}
