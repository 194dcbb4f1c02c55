namespace LibCore.Network
{
    /// <summary>
    /// 网络请求场景,类似“微信雷达搜索”这种场景
    /// </summary>
    public interface INetSceneControl
    {
        /// <summary>
        /// 取消
        /// </summary>
        bool doCancel();

    }
}
