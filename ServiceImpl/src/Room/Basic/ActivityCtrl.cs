/*
 * Keeps track of which rooms count as activity rooms and their chat interval, and fetches the list
 * of valid activities. The room list is requested once at construction and retried on failure. It
 * is replaced whenever a push with command 203001 arrives, and both paths go through
 * parseActivityRoomRes, which overwrites the list and the interval together. Separately,
 * GetValidActivity asks the server for activities and caches only complete ones in
 * _ValidActivitys. IsRoomActivityValid combines that cache with the app's PC activity switch.
 */
using LibCore;
using LibCore.Network;
using LibCore.Service;
using Protocol.Api.UserStatus;
using Pb;
using ServiceApi.App;
using ServiceApi.Room.BaseMgr;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace ServiceImpl.Room.Basic
{
    public class ActivityCtrl : BaseCtrl, IActivityCtrl, IMarsPushObserver
    {
        /// <summary>
        /// Upper bound on calls to requestActivityRoom. The counter is never reset, so the request
        /// is sent at most three times over this object's life.
        /// </summary>
        private const int COUNT_MAX_TRY = 3;

        /// <summary>
        /// Chat interval in milliseconds. It stays 500 until a response or push sets it.
        /// </summary>
        private int mActivityRoomTalkInterval = 500;
        private int mGetActivityRoomTryCount;
        /// <summary>
        /// Null until the first successful response or push, and until then checkActivityRoom
        /// answers false for every room.
        /// </summary>
        private List<long> mActivityRoom;

        private List<Activity> _ValidActivitys;

        public ActivityCtrl()
        {
            // Registration comes first, so pushes are handled even while the initial request is
            // pending; whichever result is parsed last wins.
            registerActivityPush();
            requestActivityRoom();
        }

        /// <summary>
        /// 注册活动推送
        /// </summary>
        private void registerActivityPush()
        {
            MarsPushMgr.AddObserver(203001, this);
        }

        private void parseActivityRoomRes(GetActivityRoomRes response)
        {
            if (response == null)
            {
                return;
            }

            List<long> rooms = null;
            // A null id list still replaces the old list with an empty one, so every room stops
            // counting as an activity room.
            if (response.RoomId != null)
            {
                rooms = new List<long>(response.RoomId.Count);
                foreach (var roomId in response.RoomId)
                {
                    rooms.Add(roomId);
                }
            }
            else
            {
                rooms = new List<long>(0);
            }
            mActivityRoom = rooms;
            // The server value is in seconds; for example, ChatInterval 3 becomes 3000 ms.
            mActivityRoomTalkInterval = response.ChatInterval * 1000;
        }

        private async void requestActivityRoom()
        {
            // The count is raised before the check, so calls 1 to 3 send a request and the fourth
            // returns at once.
            mGetActivityRoomTryCount++;
            if (mGetActivityRoomTryCount > COUNT_MAX_TRY)
            {
                return;
            }
            var result = await new GetActivityRoom(new GetActivityRoomReq()).Execute<GetActivityRoomRes>();
            if (result.IsSuccess)
            {
                parseActivityRoomRes(result.Response);
            }
            else
            {
                // Retries immediately with no delay; the count check at the top ends the chain.
                requestActivityRoom();
            }
        }

        #region IActivityCtrl opt

        public bool checkActivityRoom(long roomId)
        {
            return mActivityRoom != null && mActivityRoom.Contains(roomId);
        }

        public int getActivityRoomTalkInterval()
        {
            return mActivityRoomTalkInterval;
        }

        #endregion

        #region BaseCtrl optv

        public override void onEnterRoom(EnterRoomRes response)
        {
            base.onEnterRoom(response);
        }

        public override void onLeaveRoom()
        {
            base.onLeaveRoom();
        }

        #endregion

        #region IMarsPushObserver opt

        public void OnPush(int cmdID, Google.Protobuf.IMessage message, IDictionary<string, string> opt)
        {
            if (cmdID == 203001)
            {
                // The cast assumes this command always carries a BroadcastActivityRoom; any other
                // message type throws InvalidCastException here.
                BroadcastActivityRoom broadcast = (BroadcastActivityRoom)message;
                parseActivityRoomRes(broadcast.Info);
            }
        }
        #endregion

        public bool IsEnableRoomActivity()
        {
            return SC.Get<IAppService>().GetAppSession().GetAppInfo().GetOnOff(OnOffType.PcActivity);
        }

        public async Task<IList<Activity>> GetValidActivity()
        {
            var result = await new GetActivity(new GetActivityReq()).Execute<GetActivityRes>();
            if (!result.IsSuccess)
            {
                // 获取服务期失败
                Log.L.error("GetActivity failed. Err=" + result.Error);
                return null;
            }
            if (result.Response == null)
            {
                // 活动列表为空
                Log.L.error("GetActivity success. but response is empty.");
                return null;
            }

            List<Activity> valids = new List<Activity>();
            // Keeps only non-null entries whose Resource is present and has a non-empty
            // ActivityUrl and EnterBackground.
            for (int i = 0; i < result.Response.Activity.Count; i++)
            {
                var activity = result.Response.Activity[i];
                if (activity == null || activity.Resource == null)
                {
                    continue;
                }
                // Activities with no link or no background image are left out.
                if (activity.Resource.ActivityUrl.Length <= 0)
                {
                    continue;
                }
                if (activity.Resource.EnterBackground.Length <= 0)
                {
                    continue;
                }
                valids.Add(activity);
            }
            // The filtered list is cached so IsRoomActivityValid can read it after awaiting.
            _ValidActivitys = valids;
            return _ValidActivitys;
        }

        public async Task<bool> IsRoomActivityValid()
        {
            if ( !IsEnableRoomActivity())
            {
                Log.L.info("PC Room Activity is Off.");
                return false;
            }
            // The return value is not used; the check below reads the cache, which a failed fetch
            // leaves untouched.
            await GetValidActivity();
            if (_ValidActivitys == null || _ValidActivitys.Count <= 0)
            {
                return false;
            }
            return true;
        }
    }
}
