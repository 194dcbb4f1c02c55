/*
 * Runs the client side of bill orders. It loads skill and level configuration into two
 * dictionaries guarded by ConfigLockObj, fills the hall order list held in BillMsgSession on
 * login, and turns pushed order messages into OrderMsgBean events published on EventBus.
 * BillOrderPush, created in onStart, delivers pushes to OnPushOrderMsg and OrderNum. The Find and
 * Get lookups start a config load when none has succeeded yet, but they read the maps at once. The
 * remaining public methods each send one request and hand back its error, or a bean built from the
 * reply, or null on failure.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using Google.Protobuf;
using LibCore.Network;

using Protocol;
using Protocol.Api;
using LibCore.Service;
using LibCore;
using LibCoreUtils.Utils;
using ServiceApi.Room.Bean;
using ServiceApi.Bill.bean;
using ServiceApi.Bill.Session;
using ServiceApi.FileUpload;
using Pb;
using ServiceApi.User;

namespace ServiceImpl.Bill
{
    public class BillOrderService : AbsXService, ServiceApi.Bill.IBillOrderService
    {

        public event EventHandler<ServiceApi.Bill.NewBillOrderEventArgs> NewBillOrderEvent;


        public BillOrderService()
        {
        }

        public override void onStart()
        {
            // A new push adapter is made on each start; onStop stops it and drops the reference.
            _orderPush = new BillOrderPush(this);
            _orderPush.StartObserver();
        }

        public override void onStop()
        {
            // The null check makes onStop harmless before onStart or when it is called twice.
            if(_orderPush != null)
            {
                _orderPush.StopObserver();
                _orderPush = null;
            }
        }

       
        public override async void onLogin()
        {
            // The order list is asked for once the config request has answered, so its skills
            // are found.
            await MakeSureIniteDone();
            InitBillList();
        }
        async void InitBillList()
        {
            LibCore.Service.SC.Get<IUserService>().getUserSession().GetMasterProfile();
            // Asks for the BhOrder history with time type BhtAll; each returned order is turned
            // into a bean and appended to the session's hall list.
            NetworkResult<BillOrderListRes> ret = await new BillOrderList(new BillOrderListReq() { OpType = BillHistory.BhOrder, TimeType = BillHistoryTime.BhtAll }).Execute<BillOrderListRes>();
            if (ret.IsSuccess)
            {
                AsyncObservableCollection<BillMsgBean> billMsgBeanLst = m_BillMsgSession.getHallBillSession();
                foreach (Pb.BillOrder order in ret.Response.List)
                {
                    BillMsgBean billMsgBean = new BillMsgBean();
                    // The order's skill info is swapped for the cached config with the same id, or
                    // set to null when that id is not cached.
                    BillSkillConf skillCfg = FindSkillCfg(order.SkillInfo.Id);                    
                    order.SkillInfo = skillCfg;
                    billMsgBean.setData(order);                    
                    billMsgBeanLst.Add(billMsgBean);
                    // Only orders still in BostatusOrder whose RoleTips is exactly "下单人：" raise a
                    // popup event; other orders are only listed.
                    if(billMsgBean.Status == Pb.BillOrder_Status.BostatusOrder && billMsgBean.RoleTips == "下单人：")
                    {
                        OrderMsgBean orderMsgBean = new OrderMsgBean();
                        orderMsgBean.Billdata = billMsgBean;
                        orderMsgBean.Title = "你有一个新订单";
                        orderMsgBean.Msg = "请及时接单，超时将24小时内不能接单";
                        // The countdown for the popup is taken from the end time of the bean's
                        // second button, as filled by setData.
                        orderMsgBean.Billdata.Out_time = billMsgBean.Button2.EndTime;
                        orderMsgBean.IsPopup = true; //发帖了就弹重不重要都弹
                        // Only the first two buttons are used, and a button object is created here
                        // only for an index that exists, so an order with one button leaves
                        // Button2 unassigned.
                        for (int i = 0; i < order.Buttons.Count(); i++)
                        {
                            if (i == 0)
                            {
                                orderMsgBean.Button1 = new OrderButtonMsg();
                                orderMsgBean.Button1.SetData(order.Buttons[0]);
                                // A cancel-type button, or one whose text is "拒绝", gets colour
                                // #6D6D6D; every other first button gets the other colour.
                                if(orderMsgBean.Button1.ButtonType == OrderButtonType.OrderButtionCancel || orderMsgBean.Button1.Text == "拒绝")
                                {
                                    orderMsgBean.Button1.BtnFontColor = "#6D6D6D";
                                }
                                else
                                {
                                    orderMsgBean.Button1.BtnFontColor = "#FF6052 ";
                                }
                                   
                            }
                            if (i == 1)
                            {
                                orderMsgBean.Button2 = new OrderButtonMsg();
                                orderMsgBean.Button2.SetData(order.Buttons[1]);
                                if (orderMsgBean.Button2.ButtonType == OrderButtonType.OrderButtionCancel || orderMsgBean.Button2.Text == "拒绝")
                                {
                                    orderMsgBean.Button2.BtnFontColor = "#6D6D6D";
                                }
                                else
                                {
                                    orderMsgBean.Button2.BtnFontColor = "#FFC074FF ";
                                }
                            }
                        }

                        // Each qualifying order is published as its own event, so several pending
                        // orders give several events.
                        EventBus.Publish(orderMsgBean);
                    }

                }
            }
        }
        

        /// <summary>
        /// Merges the reply into the maps by key without clearing them, and sets _IsInited only
        /// after a successful reply, so a failed load is retried by the next MakeSureIniteDone;
        /// callers go by _IsInited, not by the returned value.
        /// </summary>
        async Task<bool> InitBillConfig()
        {
            NetworkResult<BillConfRes> ret = await new GetBillConf(new BillConfReq()).Execute<BillConfRes>();
            if (ret.IsSuccess)
            {
                BillConfRes res = ret.Response;
                // Both maps are written under ConfigLockObj, the same lock every lookup takes.
                lock (ConfigLockObj)
                {
                    foreach (KeyValuePair<int, BillSkillConf> v in res.Skills)
                    {
                        _SkillsMap[v.Key] = v.Value;
                    }
                    foreach (KeyValuePair<int, BillLevelConf> v in res.Levels)
                    {
                        _LevelsMap[v.Key] = v.Value;
                    }
                }
                _IsInited = true;
            }
            else
            {
                Log.L.error("InitBillConfig network failed.Errmsg=" + ret.Error.ToString());
            }

            return false;
        }

        /// <summary>
        /// The lookups do not wait for it: one made before the config has arrived reads whatever
        /// is already cached, possibly nothing.
        /// </summary>
        async Task MakeSureIniteDone()
        {           
            // Until a load has succeeded, each call sends another config request, including calls
            // made while an earlier one is still pending.
            if(!_IsInited)
            {
                await InitBillConfig();
            }
        }

        /// <summary>
        /// 查找技能等级，基本不会改变所以全量下载数据放内存里查，只请求一次
        /// </summary>
        /// <param name="level"><code>Pb.BillLevelConf</code>.Level字段，或者说Master的等级</param>
        /// <returns></returns>
        public BillLevelConf FindBillLevels(int level)
        {
            MakeSureIniteDone();
            lock (ConfigLockObj)
            {
                if (!_LevelsMap.ContainsKey(level))
                {
                    return null;
                }
                return _LevelsMap[level];
            }
        }

        /// <summary>
        /// 查找帮手技能，基本不会改变所以全量下载数据放内存里查，只请求一次
        /// </summary>
        /// <param name="skillID">CFG.technical.skillId</param>
        public BillSkillConf FindSkillCfg(int skillID)
        {
            MakeSureIniteDone();
            lock (ConfigLockObj)
            {
                if(!_SkillsMap.ContainsKey(skillID))
                {
                    return null;
                }
                return _SkillsMap[skillID];
            }
        }

        /// <summary>
        /// 获取帮手技能列表，基本不会改变所以全量下载数据放内存里查，只请求一次
        /// </summary>
        /// <returns></returns>
        public List<BillSkillConf> GetAllSkillCfgs()
        {
            MakeSureIniteDone();
            lock (ConfigLockObj)
            {
                // A copy is returned so the caller can enumerate it outside the lock; its order is
                // the dictionary's enumeration order.
                List<BillSkillConf> ret = new List<BillSkillConf>();
                foreach(KeyValuePair<int, BillSkillConf> v in _SkillsMap)
                {
                    ret.Add(v.Value);
                }
                return ret;
            }
        }

        public IEnumerable<ServiceApi.Bill.IBillOrder> GetBillOrders()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 设置玩家的接帮手状态*不能设置为“被下单中”状态
        /// </summary>
        /// <param name="newStatus"><code>Pb.BillPlayerStatus</code></param>
        /// <returns>设置是否成功</returns>
        public async Task<bool> SetPlayerStatus(BillPlayerStatus newStatus)
        {
            // Success is judged only by IsSuccess; on failure the whole result is logged and false
            // is returned.
            NetworkResult<Pb.BillOrderStatusSetRes> ret = await new Protocol.Api.BillOrderStatusSet(
                new Pb.BillOrderStatusSetReq()
                {
                    Status = newStatus
                }).Execute<Pb.BillOrderStatusSetRes>();
            if(ret.IsSuccess)
            {
                return true;
            }
            else
            {
                Log.L.error("BillOrder: SetPlayerStatus failed.result=[" + ret.ToString() + "]");
                return false;
            }
        }

        public void UpdateBillOrder(Pb.BillOrder order)
        {
        }

        public  void OrderNum(BillOrderRedMsg order)
        {
            // Only the unread count is forwarded, as an OrderMsgNum event on the bus.
            LibCore.EventBus.Publish(new ServiceApi.IM.Event.EventIM.OrderMsgNum(order.UnreadedNums));
        }        
        public void OnPushOrderMsg(OrderMsg ordermsg)
        {
            BillMsgBean billMsgBean = new BillMsgBean();
            OrderMsgBean orderMsgBean = new OrderMsgBean();
            orderMsgBean.Msg = ordermsg.Msg;
            orderMsgBean.Title = ordermsg.Title;
            orderMsgBean.IsPopup = ordermsg.IsPopup;
            // Both button objects are created up front, so the published bean always carries two
            // even when the push has fewer buttons; buttons past the second are ignored.
            orderMsgBean.Button1 = new OrderButtonMsg();
            orderMsgBean.Button2 = new OrderButtonMsg();

            for (int i = 0; i < ordermsg.Buttons.Count(); i++)
            {
                if(i == 0)
                {
                    orderMsgBean.Button1.SetData(ordermsg.Buttons[0]);
                    if (orderMsgBean.Button1.ButtonType == OrderButtonType.OrderButtionCancel || orderMsgBean.Button1.Text == "拒绝")
                    {
                        orderMsgBean.Button1.BtnFontColor = "#6D6D6D";
                    }
                    else
                    {
                        orderMsgBean.Button1.BtnFontColor = "#FF6052 ";
                    }
                }
                else if (i == 1)
                {
                    orderMsgBean.Button2.SetData(ordermsg.Buttons[1]);
                    if (orderMsgBean.Button2.ButtonType == OrderButtonType.OrderButtionCancel || orderMsgBean.Button2.Text == "拒绝")
                    {
                        orderMsgBean.Button2.BtnFontColor = "#6D6D6D";
                    }
                    else
                    {
                        orderMsgBean.Button2.BtnFontColor = "#FFC074FF ";
                    }
                }  
            }

            // The order itself travels inside the push as serialized bytes in GenerationData and
            // is decoded here.
            Pb.BillOrder order= Pb.BillOrder.Parser.ParseFrom(ordermsg.GenerationData);
            if(order != null)
            {
                AsyncObservableCollection<BillMsgBean> billMsgBeanLst = m_BillMsgSession.getHallBillSession();
                if (billMsgBeanLst != null)
                {
                    // hasOrder stays true only when no list entry has this order's id, and only
                    // then is the new bean inserted.
                    bool hasOrder = true;
                    for (int i = 0; i < billMsgBeanLst.Count(); i++)
                    {
                        if (billMsgBeanLst[i].ID == order.Id)
                        {
                            // A matching entry is refreshed from the order as decoded, before its
                            // skill info is replaced by the cached config below.
                            billMsgBeanLst[i].setData(order);
                            hasOrder = false;
                            break;
                        }
                    }
                    BillSkillConf skillCfg = FindSkillCfg(order.SkillInfo.Id);
                    order.SkillInfo = skillCfg;
                    billMsgBean.setData(order);
                    if (hasOrder)
                    {
                        // New orders go to index 0, so the list keeps the newest first.
                        billMsgBeanLst.Insert(0, billMsgBean);
                    }

                    orderMsgBean.Billdata = billMsgBean;
                }
            }
            // The event is published even when no bean was attached to it, for example when the
            // session list is null.
            LibCore.EventBus.Publish(orderMsgBean);
        }

        public ServiceApi.Bill.Session.IBillMsgSession getSession() { return m_BillMsgSession; }


        /// <summary>
        /// Returns only the reply's error; the response body is not read.
        /// </summary>
        public async Task<NetworkError> OrderOper(string OrderID, Pb.BillOrderOper type)
        {
            NetworkResult<BillOrderOperRes> ret = await new Protocol.Api.BillOrderOper(new BillOrderOperReq()
            {
                OrderId = OrderID,
                OpType = type
            }).Execute<BillOrderOperRes>();
            return ret.Error;
        }
        public async Task<NetworkError> BuyOrderOper(long playID, int skillID, int num, string reamrk)
        {
            NetworkResult<BillOrderRes> ret = await new Protocol.Api.BillOrder(new BillOrderReq()
            {
                ToPlayerId = playID,
                SkillId = skillID,
                Remark = reamrk,
                Num = num
            }).Execute<BillOrderRes>();

            return ret.Error;
        }
       
        public async Task<NetworkError> SendBtnMsg(byte[] bytes)
        {
            // The button payload bytes are passed to OrderCallBack as given, alongside an empty
            // NullReq.
            NetworkResult<NullRes> ret = await new OrderCallBack(new NullReq(), bytes).Execute<NullRes>();
            return ret.Error;
        }
        

        public async Task<BillPlayerInfo> GetOrderOper(long ID)
        {
            NetworkResult<GetBillPlayerRes> ret = await new GetBillPlayer(new GetBillPlayerReq()
            {
                PlayerId = ID
            }).Execute<GetBillPlayerRes>();
            // Returns null when the request failed or the reply has no player; a missing check
            // record only leaves CheckInfo unset.
            if(ret.IsSuccess && ret.Response.Player != null)
            {
                return GetBillPlayerInfo(ret.Response.Player, ret.Response.Check);
            }
            return null;
        }

        public BillPlayerInfo GetBillPlayerInfo(BillPlayer billPlayer, BillPlayerCheck checkInfo)
        {
            BillPlayerInfo billplayerinfo = new BillPlayerInfo();
            billplayerinfo.setData(billPlayer);
            if (checkInfo != null)
            {
                BillPlayerCheckInfo billPlayerCheckInfo = new BillPlayerCheckInfo();
                billPlayerCheckInfo.setData(checkInfo);
                billplayerinfo.CheckInfo = billPlayerCheckInfo;
            }
            // The player's photo list is encoded as a JSON array and stored through whichever
            // IBillOrderService the locator returns, so that GetAnchorPic can read it later.
            string strPic = JsonUtils.Encode(billPlayer.Pics.ToArray());
            SC.Get<ServiceApi.Bill.IBillOrderService>().SetAnchorPic(strPic); //发布个人帮手资料时传入照片

            return billplayerinfo;
        }

        public string GetAnchorPic() { return strPic; }

        public void SetAnchorPic(string str) { strPic = str; }

        public  async Task<BillRecordMsg> GetBillRecordList(BillHistory type, BillHistoryTime nTime)
        {
            NetworkResult<BillOrderListRes> ret = await new BillOrderList(new BillOrderListReq()
            {
                OpType = type,
                TimeType = nTime
            }).Execute<BillOrderListRes>();
            
            // Returns null on failure; otherwise BillRecordMsg.SetData builds the record from the
            // full reply.
            if (ret.IsSuccess && ret.Response != null)
            {
                BillRecordMsg btbill = new BillRecordMsg();
                btbill.SetData(ret.Response);

                return btbill;
                        
            }

            return null;
        }
        private BillOrderPush _orderPush;
        /// <summary>
        /// Guards _SkillsMap and _LevelsMap; every read and write of them in this class takes this
        /// lock.
        /// </summary>
        private object ConfigLockObj = new object();
        /// <summary>
        /// SkillID => SkillCfg字典
        /// </summary>
        private Dictionary<int, BillSkillConf> _SkillsMap = new Dictionary<int, BillSkillConf>();
        private Dictionary<int, BillLevelConf> _LevelsMap = new Dictionary<int, BillLevelConf>();
        private Session.BillMsgSession m_BillMsgSession = new Session.BillMsgSession();
        /// <summary>
        /// Only a successful InitBillConfig sets this to true, and nothing here resets it, so once
        /// a load succeeds the config is not fetched again by this instance.
        /// </summary>
        private bool _IsInited = false;
        
        /// <summary>
        /// Holds the JSON photo array set through SetAnchorPic.
        /// </summary>
        public string strPic = "";

    }
}
