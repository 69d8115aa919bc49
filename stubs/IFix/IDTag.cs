// Stand-in for InjectFix (IFix.Core): the IDTag attribute that names a patchable method's number.
// Nothing is patched here; the attribute only keeps its number.
namespace IFix.Core
{
    [System.AttributeUsage(System.AttributeTargets.Method | System.AttributeTargets.Constructor)]
    public class IDTagAttribute : System.Attribute
    {
        public int ID { get; }

        public IDTagAttribute(int id) { ID = id; }
    }
}
