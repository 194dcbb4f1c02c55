/*
 * Exposes two room-entry actions through the IBindObj interface. Each action logs its request,
 * queues the real work on the UI thread and returns an OK result straight away, before that work
 * runs.
 */
using LibCore.Service;
using DrateZo.Pages.BaseModule.Browser;
using DrateZo.Pages.BaseModule.Widget.CustomToast;
using ServiceApi.Room;
using ServiceApi.User;
using ServiceApi.User.Bean;
using Stylet;

namespace DrateZo.Pages.RoomModule.WebBinder
{
    public class RoomMod : IBindObj
    {
        private const string TAG = "RoomMod";
        public string EnterUserRoom(int roomId)
        {
            Log.L.info(TAG, "EnterUserRoom {0}", roomId);
            // Because the lambda is only queued here, the returned OK says nothing about whether a
            // room was entered; a roomId of zero or below is dropped without notice.
            Execute.OnUIThread(() =>
            {
                if (roomId > 0)
                {
                    SC.Get<IRoomModuleService>().EnterRoom(roomId);
                }
            });
            return BinderResult.ResultOK();
        }
        public string EnterUserCurrRoom(int playerId)
        {
            Log.L.info(TAG, "EnterUserCurrRoom {0}", playerId);
            Execute.OnUIThread(async () =>
            {
                UserBean b = await SC.Get<IUserService>().getProfileManager().queryUserInfo(playerId);
                // A profile whose RoomId is zero or negative counts as not in a room, so a toast
                // is shown instead.
                if (b.RoomId <= 0)
                {
                    MzToastViewModel.Show("该用户当前不在房间");
                }
                else
                {          
                    SC.Get<IRoomModuleService>().EnterRoom(b.RoomId, b.Id, b.Name);
                }
            }
            );
            return BinderResult.ResultOK();
        }
        /// <summary>
        /// Reuses the logging tag as this object's name.
        /// </summary>
        public string GetName() => TAG;
    }
}
