using LibCore.Network;
using Pb;
using ServiceApi.Room.Bean;
using System.Threading.Tasks;

namespace ServiceApi.Room.BaseMgr
{
    /// <summary>
    /// SetRoom, SetRoomAdmin and SetReception are awaited and report a NetworkError. The other
    /// calls return void, so their results arrive some other way.
    /// </summary>
    public interface ISettingCtrl
    {
        /// <summary>
        /// 设置
        /// </summary>
        /// <param name="settingBean"></param>
        /// <returns></returns>
        Task<NetworkError> SetRoom(RoomSettingBean settingBean);

        /// <summary>
        /// 委任或取消管理员
        /// </summary>
        /// <param name="playerId"></param>
        /// <param name="adminType"></param>
        /// <returns></returns>
        Task<NetworkError> SetRoomAdmin(long playerId, RoomAdminType adminType);

        /// <summary>
        /// 获取管理员列表
        /// </summary>
        void GetAdminList();

        /// <summary>
        /// 二次获取房间密码
        /// </summary>
        void GetRoomPwd();

        /// <summary>
        /// 设定房间简介
        /// </summary>
        /// <param name="reception"></param>
        /// <returns></returns>
        Task<NetworkError> SetReception(string reception);
        

        /// <summary>
        /// 搜索房间内玩家
        /// </summary>
        /// <param name="keyWord"></param>
        void searchPlayerData(int page,int pageSize, string keyWord);

        /// <summary>
        /// 获取房间接收排斥语
        /// </summary>
        void getRoomPatternHighQualityOff();

        /// <summary>
        /// 房间简介更新通知
        /// </summary>
        /// <param name="reception"></param>
        void OnReceptionPush(BroadcastReception reception);
    }
}
