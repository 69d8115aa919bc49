// Stand-in for Animancer: src only imports the namespace and calls none of its members.
namespace Animancer
{
}
