namespace ServiceApi.Room
{
    /// <summary>
    /// Room entry entry points. The overloads that take followId and followName carry who the user
    /// followed into the room.
    /// </summary>
    public interface IRoomModuleService
    {
        /// <summary>
        /// 进入房间
        /// </summary>
        /// <param name="roomId"></param>
        void EnterRoom(long roomId);

        /// <summary>
        /// 跳转到某个房间
        /// </summary>
        /// <param name="roomId"></param>
        void JumpRoom(long roomId);

        /// <summary>
        /// 进入房间
        /// </summary>
        /// <param name="roomId"></param>
        /// <param name="followId"></param>
        /// <param name="followName"></param>
        void EnterRoom(long roomId, long followId, string followName);

        /// <summary>
        /// 进入房间  可选择是否打招呼
        /// </summary>
        /// <param name="roomId"></param>
        /// <param name="followId"></param>
        /// <param name="followName"></param>
        void SayHelloEnterRoom(long roomId, long followId, string followName);
        /// <summary>
        /// 离开房间
        /// </summary>
        void LeaveRoom();
    }
}
