namespace ServiceApi.Room.BaseMgr
{
    /// <summary>
    /// 排行榜
    /// </summary>
    public interface IRankListCtrl
    {
        /// <summary>
        /// 获取房间财富日排行
        /// </summary>
        /// <returns></returns>
        void GetRoomWealthDay();

        /// <summary>
        ///  获取房间魅力日排行
        /// </summary>
        /// <returns></returns>
        void GetRoomCharmDay();

        /// <summary>
        /// 获取房间财富周排行
        /// </summary>
        /// <returns></returns>
        void GetRoomWealthWeek();

        /// <summary>
        /// 获取房间魅力周排行
        /// </summary>
        /// <returns></returns>
        void GetRoomCharmWeek();

        /// <summary>
        ///  获取房间财富总排行
        /// </summary>
        /// <returns></returns>
        void GetRoomWealthTotal();

        /// <summary>
        ///  获取房间魅力总排行
        /// </summary>
        /// <returns></returns>
        void GetRoomCharmTotal();
    }
}
