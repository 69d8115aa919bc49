// Stand-in for the game-server service that the broadcast (GuangBo) commands get injected; they
// call none of its members.
namespace com.bribevex.Context
{
    public interface IGSService
    {
    }
}
