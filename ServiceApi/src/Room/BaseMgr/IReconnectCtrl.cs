namespace ServiceApi.Room.BaseMgr
{
    /// <summary>
    /// 断线重连 (room part that reconnects after a lost link). Its callers call no member yet.
    /// </summary>
    public interface IReconnectCtrl
    {
    }
}
