namespace ServiceApi.Room.BaseMgr
{
    /// <summary>
    /// 密码设置
    /// </summary>
    public interface IPasswordCtrl
    {
        /// <summary>
        /// 获取房间密码
        /// 备注：只有管理或者是之前进入过房间才可以获取到密码信息
        /// </summary>
        /// <param name="roomId"></param>
        string GetRoomPassword(long roomId);
    }
}
