/*
 * Declares the companion-play service. It has a new-order event, lookups for level and skill
 * configs, player status changes, the order list, order actions and purchases, and the hall
 * message session. Most network calls return a NetworkError or a result as a Task.
 */
using LibCore.Network;
using LibCore.Service;
using Pb;
using ServiceApi.Bill.bean;
using ServiceApi.Bill.Session;
using ServiceApi.FileUpload;
using ServiceApi.Utils;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ServiceApi.Bill
{
    /// 陪玩业务处理
    public interface IBillOrderService : IXService
    {
        //新订单通知
        event EventHandler<NewBillOrderEventArgs> NewBillOrderEvent;

        //查询陪玩等级信息
        BillLevelConf FindBillLevels(int level);

        //查询技能信息
        BillSkillConf FindSkillCfg(int skillID);

        //查询所有技能的配置信息
        List<BillSkillConf> GetAllSkillCfgs();

        //设置陪玩师为 陪玩状态
        Task<bool> SetPlayerStatus(BillPlayerStatus newStatus);

        //查询订单列表
        IEnumerable<IBillOrder> GetBillOrders();

        // 陪玩师 订单操作
        Task<NetworkError> OrderOper(string OrderID,BillOrderOper type);

        // 购买陪玩订单
        Task<NetworkError> BuyOrderOper(long playID, int skillID,int num, string reamrk);

        //大厅页面消息
        IBillMsgSession getSession();


        /// <summary>
        /// Sends a raw byte payload and returns the network error result.
        /// </summary>
        Task<NetworkError> SendBtnMsg(byte[] bytes);

        /// <summary>
        /// Asynchronously gives a BillPlayerInfo for the given id.
        /// </summary>
        Task<BillPlayerInfo> GetOrderOper(long ID);

        /// <summary>
        /// Builds a BillPlayerInfo from a player record and its check record.
        /// </summary>
        BillPlayerInfo GetBillPlayerInfo(BillPlayer billPlayer, BillPlayerCheck checkInfo);

        /// <summary>
        /// Read side of a stored picture string. SetAnchorPic is the matching write side.
        /// </summary>
        string GetAnchorPic();

        void SetAnchorPic(string str);

        /// <summary>
        /// Fetches history records filtered by history type and time range.
        /// </summary>
        Task<BillRecordMsg> GetBillRecordList(BillHistory type, BillHistoryTime nTime);
    }
}
