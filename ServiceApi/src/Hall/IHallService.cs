using LibCore.Network;
using LibCore.Service;
using ServiceApi.Hall.bean;
using ServiceApi.Hall.BaseMgr;
using System;
using System.Threading.Tasks;

namespace ServiceApi.Hall
{
    /// <summary>
    /// The hall Task methods return no data, so the lists they load are exposed by getRoomSession
    /// rather than by the awaited call. The two RefreshList overloads differ: one takes a single
    /// index, the other a tab index and a list index. GetBarListV2 pages by page number and
    /// page_size. IRadioFriendService below follows the same pattern through getRadiofriendSession.
    /// </summary>
    public interface IHallService : IXService
    {
        /// 拉取大厅列表V2
        /// <summary>
        /// 拉取大厅列表
        /// </summary>
        /// <param name="bar_index">栏目索引id</param>
        /// <param name="mod_index">栏目特性索引id</param>
        /// <param name="page">分页号</param>
        /// <param name="page_size">每页数量</param>
        /// <returns></returns>
        Task GetBarListV2(int bar_index,int mod_index,int page,int page_size);

        /// 搜索房间
        /// <summary>
        /// 搜索房间
        /// </summary>
        /// <param name="keyWord">关键词</param>
        /// <returns></returns>
        Task GetSearchPlayers(string keyWord);

        /// 刷新房间列表
        /// <summary>
        /// 刷新房间列表
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        Task RefreshList(int index);

        /// 拉取大厅tab列表
        /// <summary>
        /// 拉取大厅tab列表
        /// </summary>
        /// <param name="Tabindex"></param>
        /// <param name="Listindex"></param>
        /// <returns></returns>
        Task RefreshList(int Tabindex, int Listindex);

        ///http 获取大厅会话
        IHallSession getRoomSession();

        //解析日期
        DateTime ConvertLongToDateTime(long d);
    }

    //电台管理
    public interface IRadioFriendService: IXService
    {
        ///http 获取电台会话
        IRadiofriendSession getRadiofriendSession();

        //拉取电台信息
        Task StartRadioFriend();

        /// 发送成语
        /// <summary>
        /// 发送成语
        /// </summary>
        /// <param name="strMsg">成语</param>
        /// <param name="ntype">类型</param>
        /// <returns></returns>
        Task<NetworkError > SendRadioFriendMsg(string strMsg,int ntype);

        ///发送头条
        Task<NetworkError > SendHeadRadioMsg(string strMsg, int nGold);

        //获取头条基础信息
        Task getHeadData();

        //获取基础信息
        RadioFriendHeadData getHeadBase();

        //拉取电台列表信息
        Task getRadioFriendList();

        //拉取电台礼物榜信息
        Task getRadioGiftList();

        //拉取我的电台礼物榜信息
        Task getMyGiftList();

    }
}
