namespace ServiceApi.Room.BaseMgr
{
    /// <summary>
    /// 房间网络状态 (room part that follows the network link). Its callers call no member yet.
    /// </summary>
    public interface INetworkCtrl
    {
    }
}
