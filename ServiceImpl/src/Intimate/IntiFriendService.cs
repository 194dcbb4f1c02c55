/*
 * Runs the intimate-friend feature on the client side. It loads a player's friend list with its
 * slot capacity, and it sends apply, reply, dismiss, add-slot and record requests to the server.
 * onStart creates the shared IntiSession and hands it to IntiPush, which starts listening for
 * pushes. onLogin then fetches the signed-in user's own list into that session. queryIntimates
 * turns each server friend into an IntiFriendBean using IntiFriendSort lookups and pads the list
 * with empty-slot entries. Apply, reply, dismiss and add-slot each publish a success or failure
 * event on EventBus and return the request's error object.
 */
using System.Linq;
using System.Threading.Tasks;
using LibCore;
using LibCore.Network;
using LibCore.Service;
using LibCoreUtils.Utils;
using Protocol.Api.UserStatus;
using Pb;
using ServiceApi.Intimate;
using ServiceApi.Intimate.Bean;
using static ServiceApi.Intimate.EventIntimate;
using ServiceApi.User;
using ServiceApi.User.Bean;


namespace ServiceImpl.Intimate
{
    public class IntiFriendService : AbsXService, IIntiFriendService
    {


        private IntiSession intiSession;

        private IntiPush _IntiPush;

        public override void onStart()
        {
            // onStart must run before other members, because queryIntimates, getIntiSession and
            // GetIntimateFriend all use the session created here.
            intiSession = new IntiSession();


            // The push handler gets the same session instance that getIntiSession exposes.
            _IntiPush = new IntiPush(intiSession);

            _IntiPush.StartListener();
        }

        public override void onLogin()
        {
            base.onLogin();
            // queryselfIntimate is async void, so onLogin returns before the own list has been
            // loaded.
            queryselfIntimate();
        }

        public IIntiSession getIntiSession()
        {
            return intiSession;
        }

        private async void queryselfIntimate()
        {
            //查寻信息
            var playId = ((UserBean)SC.Get<IUserService>().getUserSession().GetMasterProfile()).Id;
            // The returned collection is discarded. The data lands in intiSession because playId
            // is the signed-in user.
            await queryIntimates(playId);
        }

        /**
         * 缓存数据
         *
         */

        public async Task<AsyncObservableCollection<IntiFriendBean>> queryIntimates(long playerId)
        {
            // One call returns the player's friends in Data and the total slot count in Slot.
            var res = await new IntimateList(new IntimateListReq { PlayerId = playerId }).Execute< IntimateListRes>();
            if (res.IsSuccess)
            {
                Log.L.info("IntiFriendService", "queryIntimates rsp = {0} ", res.Response.ToString());
                var friendsCount = res.Response.Data.Count;
                var slotCount = res.Response.Slot;

                if (SC.Get<IUserService>().getUserSession().isSelf(playerId))
                {
                    // Only the signed-in user's own slot numbers are kept in the session.
                    intiSession.mIntimateFriendAllSlot = slotCount;
                    // With 6 slots and 6 friends this gives 0, and with 3 slots and 4 friends it
                    // also gives 0, not a negative number.
                    intiSession.mIntimateFriendEmtpySlot = friendsCount < slotCount ? slotCount - friendsCount : 0;
                    // The cached collection is cleared and refilled in place rather than replaced.
                    // Anyone holding the collection returned earlier therefore sees the new
                    // contents.
                    if (intiSession.getSelfIntimateFriend() != null)
                    {
                        intiSession.getSelfIntimateFriend().Clear();
                    }

                    foreach (var friend in res.Response.Data)
                    {
                        intiSession.getSelfIntimateFriend().Add(paramsIntiFriend(friend));
                    }

                    // Placeholders are appended after the real friends, so empty slots always come
                    // last.
                    addEmptySlot(intiSession.getSelfIntimateFriend(), friendsCount, slotCount, playerId);

                    return intiSession.getSelfIntimateFriend();
                }
                else
                {
                    // Other players' lists are built fresh on each call and never cached.
                    var initFriendLst = new AsyncObservableCollection<IntiFriendBean>();
                    foreach (var friend in res.Response.Data)
                    {
                        initFriendLst.Add(paramsIntiFriend(friend));
                    }

                    addEmptySlot(initFriendLst, friendsCount, slotCount, playerId);

                    return initFriendLst;
                }
            }
            else
            {
                // On a failed request the caller gets a new empty collection, and the session is
                // left untouched.
                return new AsyncObservableCollection<IntiFriendBean>();
            }
        }

        private void addEmptySlot(AsyncObservableCollection<IntiFriendBean> initFriendLst, int friendsCount, int slotCount, long playerId)
        {
            // With no free slots (friends equal to or more than slots) nothing is added.
            // Example: 5 slots and 3 friends adds 2 empty entries.
            if (friendsCount < slotCount)
            {
                var emptySlotNum = slotCount - friendsCount;

                //最后再显示空槽位
                for (int i = 0; i < emptySlotNum; i++)
                {
                    // The placeholder takes its title and background from EMPTY_SLOT, with
                    // FriendId 0. No text colors are set for it.
                    var intiEmptyF = new IntiFriendBean
                    {
                        Inti_Title = IntiFriendSort.getIntiTitle(IntiFriendSort.EMPTY_SLOT),
                        Inti_bg = IntiFriendSort.getIntiBodyBg(IntiFriendSort.EMPTY_SLOT),
                        PlayerId = playerId,
                        FriendId = 0
                    };
                    initFriendLst.Add(intiEmptyF);
                }
            }
        }

        /// <summary>
        /// Copies the server record field by field and adds display strings: accompany time, start
        /// date, and days since creation.
        /// </summary>
        private IntiFriendBean paramsIntiFriend(IntimateFriend intiF)
        {
            var mIntiF = new IntiFriendBean();
            //准备数据
            mIntiF.Type = intiF.Type;
            mIntiF.Type2 = intiF.Type2;
            mIntiF.PlayerId = intiF.PlayerId;
            mIntiF.FriendId = intiF.FriendId;
            mIntiF.FriendName = intiF.FriendName;
            mIntiF.FriendIcon = intiF.FriendIcon;
            // When SecondsToDays gives 0, TimeUtil.formatDeleteDuring formats the raw RoomTime
            // instead. Otherwise the day count is shown with the day suffix.
            mIntiF.AccompanyTime = TimeUtil.SecondsToDays(intiF.RoomTime) == 0 ? TimeUtil.formatDeleteDuring(intiF.RoomTime) : TimeUtil.SecondsToDays(intiF.RoomTime) + "天";
            var startTime = System.DateTime.MinValue;  // 获取真实开始时间
            // Created is treated as Unix seconds. The epoch is converted to local time and the
            // seconds are added, so Created = 86400 gives one day after the local epoch.
            System.DateTime dtStart = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            startTime = dtStart.AddSeconds(intiF.Created);//如果上边+了8小时，记得这里要减掉8小时（注意），因为使用的DateTimeKind是local时间
            var finishTime = System.DateTime.Now.ToLocalTime();// 当前时间

            System.TimeSpan timespan = finishTime.Subtract(startTime);
            // Year, month and day are joined without padding, so month 3 shows as 3, not 03,
            // followed by the since-now suffix.
            mIntiF.CreateAt = startTime.Year + "." + startTime.Month + "." + startTime.Day + " 至今 ";
            // The int cast truncates TotalDays, so 2.9 days shows as 2.
            mIntiF.AutoDay = (int)timespan.TotalDays + "天";


            // Type2 picks the title, background and both colors through IntiFriendSort, so it must
            // be a value that class maps.
            mIntiF.Inti_Title = IntiFriendSort.getIntiTitle(intiF.Type2);
            mIntiF.Inti_bg = IntiFriendSort.getIntiBodyBg(intiF.Type2);
            mIntiF.Inti_TextColor = IntiFriendSort.getIntiTextColor(intiF.Type2);
            mIntiF.Inti_TextColor_FriendName = IntiFriendSort.getIntiTextColor_FriendName(intiF.Type2);

            mIntiF.Exp = intiF.Exp;
            mIntiF.ExpLevel = intiF.ExpLevel;
            mIntiF.NextLevelExp = intiF.NextLevelExp;
            mIntiF.CurrLevelExp = intiF.CurrLevelExp;
            mIntiF.IntimateVal = intiF.IntimateVal;
            mIntiF.FriendSex = intiF.FriendSex;
            return mIntiF;
        }

        /// <summary>
        /// A failure event carries the server's error message. The return value is whatever
        /// res.Error holds, whether the request succeeded or not.
        /// </summary>
        public async Task<NetworkError> ApplyIntimateAsync(long playerId, IntimateType type)
        {
            var res = await new ApplyIntimate(new ApplyIntimateReq
            {
                PlayerId = playerId,
                Type =  type
            }).Execute<ApplyIntimateRes>();
            if (res.IsSuccess)
            {
                EventBus.Publish(new ApplyIntimateEvent(true, "发起成功，请耐心等待"));
            }
            else
            {
                EventBus.Publish(new ApplyIntimateEvent(false, res.Error.ErrorMsg));
            }
            return res.Error;
        }

        public async Task<NetworkError> ReplyApplyIntimate(long applyerId, bool isAgree, IntimateType type)
        {
            var res = await new ReplyIntimate(new ReplyIntimateReq
            {
                Agree = isAgree,
                PlayerId = applyerId,
                Type =  type
            }).Execute<ReplyIntimateRes>();
            if (res.IsSuccess)
            {
                EventBus.Publish(new ReplyIntimateEvent(true, "接受成功"));
            }
            else
            {
                EventBus.Publish(new ReplyIntimateEvent(false, res.Error.ErrorMsg));
            }
            return res.Error;
        }
        public async Task<NetworkError> DismissIntimate(long playerId)
        {
            var res = await new DismissIntimate(new DismissIntimateReq
            {
                PlayerId = playerId
            }).Execute<DismissIntimateRes>();
            if (res.IsSuccess)
            {
                EventBus.Publish(new DismissIntimateEvent(true, "解除成功"));
            }
            else
            {
                EventBus.Publish(new DismissIntimateEvent(false, res.Error.ErrorMsg));
            }
            return res.Error;
        }

        /// <summary>
        /// 这个通过friendID(playerID)来查询缓存 的数据
        /// </summary>
        /// <param name="playerId"></param>
        /// <returns></returns>
        public IntiFriendBean GetIntimateFriend(long playerId)
        {
            // Ids of zero or below return null at once. This also means empty-slot placeholders,
            // whose FriendId is 0, can never be matched.
            if(playerId <= 0)
                return null;

            var selfIntimateFriends = intiSession.getSelfIntimateFriend();
            // Searches a copy of the cached own list made by ToList and returns the first match,
            // or null if none matches.
            return selfIntimateFriends.ToList().Find(friend => friend.FriendId == playerId);
        }
        //添加一个空位置
        public async Task<NetworkError> AddIntimateSlot()
        {
           
            // Only the request outcome is reported. The cached slot counts change only when
            // queryIntimates runs again.
            var res = await new AddIntimateSlot(new AddIntimateSlotReq()).Execute<AddIntimateSlotRes>();
            if (res.IsSuccess)
            {
                EventBus.Publish(new AddIntimateSlotEvent(true, "添加槽位成功"));
            }
            else
            {
                EventBus.Publish(new AddIntimateSlotEvent(false, res.Error.ErrorMsg));
            }
            return res.Error;
        }

        /// <summary>
        /// 获取亲密查询记录
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public async Task<NetworkError> GetIntimateRecord(int page)
        {
            // The page size is fixed at 20. The response body is dropped and only the error is
            // returned.
            var res = await new GetIntimateRecord(new GetIntimateRecordReq
            {
                Page = page,
                PageSize = 20
            }).Execute<GetIntimateRecordRes>();
            return res.Error;
        }
    }
}
