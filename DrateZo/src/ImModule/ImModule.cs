/*
 * Starts the IM services and offers static entry points for opening chats and inviting friends to
 * a room. Both ShowChatWindow overloads check the id with IsCanChat first. Only when it allows
 * chat do they hand the conversation to IIMModuleService.OpenChatWindow.
 */
using LibCore;
using LibCore.Network;
using LibCore.Service;
using Log;
using DrateZo.Pages.BaseModule.Dialog;
using DrateZo.Pages.BaseModule.Widget.CustomMessageBox;
using Pb;
using Protocol;
using ServiceApi.App;
using ServiceApi.App.Bean;
using ServiceApi.App.Event;
using ServiceApi.IM;
using ServiceApi.IM.bean;
using ServiceApi.IM.bean.ImElem;
using ServiceApi.Room;
using ServiceApi.User;
using ServiceApi.Utils;
using System;
using System.Runtime.CompilerServices;

namespace DrateZo.Pages.ImModule
{
    public class ImModule : IBaseModule
    {
        public void OnStart()
        {
            SC.Start(typeof(IIMService));
            SC.Start(typeof(IIMModuleService));
        }

        public void OnStop()
        {
            
        }

        public static void InviteFriendEnterRoom(long roomId)
        {
            // The link is the CDN address with a room action query carrying the room id, followed
            // by a #1 fragment.
            string enterRoomUrl = NetworkConfigure.CDN + "?dyaction=room&roomid=" + roomId + "#" + 1;
            try
            {
                System.Windows.Clipboard.SetDataObject(enterRoomUrl);
            }
            catch (Exception e)
            {
                L.error(string.Format("剪切板复制失败: Exception={0}, Text={1}", e.Message, enterRoomUrl));
            }
            // The message box is shown even when the clipboard copy failed, since that failure is
            // only logged.
            new MzMessageBoxViewModel.Builder("已复制到剪贴板，打开好友对话框，粘贴内容即可邀请好友。").
                Title(CoreValue.Instance.ProductName).ButtomType(System.Windows.MessageBoxButton.OK).build().ShowWindow();
        }

        /// <summary>
        /// Because this is async void, the caller cannot await it; the conversation is fetched
        /// using the id as a string before the window opens.
        /// </summary>
        public async static void ShowChatWindow(long id)
        {
            if (IsCanChat(id))
            {
                var conv = await SC.Get<IIMService>().GetTIMService().GetConversation("" + id);
                SC.Get<IIMModuleService>().OpenChatWindow(conv);
            }
        }

        public static void ShowChatWindow(Conversation conv)
        {
            // conv_id must parse as a long, or long.Parse throws.
            if (IsCanChat(long.Parse(conv.conv_id)))
            {
                SC.Get<IIMModuleService>().OpenChatWindow(conv);
            }
        }

        private static bool IsCanChat(long conv_id)
        {
            if (SC.Get<IIMService>().getIMSession().isFriend(conv_id))  //是好友不作处理直接进去
            {
                return true;
            }
            else
                //是陌生人但是不在对话列表则判断发起人能不能跟陌生人聊
            {
                // A non-friend is refused only when both the wealth and charm levels are below 3
                // and the id is not in the conversation list; for example, wealth 2 with charm 5
                // still allows chat.
                if (SC.Get<IUserService>().getUserSession().GetMasterProfile().WealthLevel < 3 && SC.Get<IUserService>().getUserSession().GetMasterProfile().CharmLevel < 3 &&
                         SC.Get<IIMService>().getIMSession().IsInConvList(conv_id) == false)
                {
                    L.info("ImModule ShowChatWindowWealthLevel & CharmLevel < 3");
                    new MzMessageBoxViewModel.Builder("财富等级低于3级不能发起聊天")
                        .ButtomType(System.Windows.MessageBoxButton.OK).Title(CoreValue.Instance.ProductName).build().ShowWindow();
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
    }
}
