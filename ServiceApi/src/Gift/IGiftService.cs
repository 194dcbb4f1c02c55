/*
 * Declares the gift service: loading gift config and room gifts, and sending gifts to one receiver
 * or many. It also covers querying and sending flowers, transferring gifts, the gift wall, and
 * incoming and outgoing gift records. Each send-type call returns a Task of NetworkError. Config
 * and room queries return void, and the record calls return a bare Task.
 */
using LibCore.Network;
using LibCore.Service;
using Pb;
using ServiceApi.Gift.Bean;
using ServiceApi.Gift.Session;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ServiceApi.Gift
{
    /// <summary>
    /// 礼物管理服务
    /// </summary>
    public interface IGiftService : IXService
    {
        //拉取礼物配置
        void  ReqGiftConfig(); 
        //查询房间礼物
        void GetRoomGift(Int64 roomId);
        //赠送礼物
        System.Threading.Tasks.Task<NetworkError > SendGift(Int64 receiverId, UInt32 giftId, UInt32 giftNum, string dreamMsg);
        //批量赠送礼物
        System.Threading.Tasks.Task<NetworkError> SendBatchGift(List<long> receiverIds, UInt32 giftId, UInt32 giftNum, string dreamMsg);
        //查询花
        System.Threading.Tasks.Task<NetworkError> QueryFlower();
        //送花
        System.Threading.Tasks.Task<NetworkError> SendFlower(List<long> receiverIds);
        //礼物搬运
        System.Threading.Tasks.Task<NetworkError> TransferGift(uint giftId,Int64 receiverId, UInt32 giftNum);

        /// <summary>
        /// Returns void, unlike the send calls, so a caller gets nothing to await.
        /// </summary>
        void ReqGiftDynamicIds();
        //查询玩家礼物墙
        System.Threading.Tasks.Task<List<GiftWallItem>> GetGiftWall(Int64 playerId);

        //查询礼物会话
        IGiftSession GetGiftSession();

        //获取礼物流水收入
        System.Threading.Tasks.Task GetGiftBillInDetail();

        //获取礼物流水支出
        System.Threading.Tasks.Task GetGiftBillOutDetail();
    }
}
