namespace com.bribevex.SDK.RedPacket
{
    /// <summary>
    /// 游戏对红包服务的监听
    /// </summary>
    public class RedPacketListenerCustom
    {
    }
}
