/*
 * Keeps the list of open chat windows and reacts to IM events published on the event bus. onStart
 * subscribes and onStop unsubscribes, so the three Handle methods run only between those calls.
 * Opening a conversation reuses the first chat window if one exists and adds the conversation to
 * it; otherwise it creates a new window. Both paths then show and activate that window through the
 * window manager and remove the conversation's tray notification. An incoming message for a
 * conversation that already has a window makes that window flash when it is inactive; otherwise a
 * tray notification is queued, and clicking it opens the chat.
 */
using LibCore;
using LibCore.Service;
using Log;
using DrateZo.Pages.BaseModule;
using DrateZo.Pages.BaseModule.Dialog;
using DrateZo.Pages.BaseModule.Widget;
using CustomToast = DrateZo.Pages.BaseModule.Widget.CustomToast;
using DrateZo.Pages.ImModule.SayHello;
using DrateZo.Pages.ImModule.view;
using Pb;
using ServiceApi.App.Bean;
using ServiceApi.IM;
using ServiceApi.IM.bean;
using static ServiceApi.IM.Event.EventIM;
using ServiceApi.User;
using ServiceApi.Utils;
using Stylet;
using System;
using System.Windows;

namespace DrateZo.Pages.ImModule
{
    public class IMModuleService : AbsXService, IIMModuleService, IHandle<RevMessageEvent>, IHandle<RevGreetEvent>, IHandle<ModifyFriendShipEvent>
    {
        /// <summary>
        /// This counter only grows, and each new chat window takes the next value as part of its
        /// symbol, so the first window is ChatViewModel1.
        /// </summary>
        public int Window_Index = 0;

        public AsyncObservableCollection<ChatControlViewModel> ChatViews = new AsyncObservableCollection<ChatControlViewModel>();

        private string Sound_Path = Environment.CurrentDirectory + @"\Resources\sound\im_msg_tip_sound.wav";
        public override void onStart()
        {
            L.debug("IMModuleService onStart");
            EventBus.Subscribe(this);
        }

        public override void onStop()
        {
            EventBus.UnSubscribe(this);
        }

        public void AddChatWindow(Conversation conv)
        {
            Window_Index += 1;
            var chatViewModel = new ChatControlViewModel(conv);
            chatViewModel.WindowSymbol = "ChatViewModel" + Window_Index;
            ChatViews.Add(chatViewModel);
        }

        public void RemoveChatWindow(object WindowSymbol)
        {
            for (int i = 0; i < ChatViews.Count; i++)
            {
                if (ChatViews[i].WindowSymbol == WindowSymbol)
                {
                    ChatViews.RemoveAt(i);
                }
            }
        }

        public void OpenChatWindow(Conversation conv)
        {
            if (ChatViews.Count == 0)
            {
                AddChatWindow(conv);
            }
            else
            {
                ChatViews[0].AddConv(conv);
            }
            // ChatViews[0] exists on both paths here, because in the empty case a window was added
            // just above.
            SC.Get<IFenlemexWindowManager>().ShowWindow(ChatViews[0], ChatViews[0].WindowSymbol);
            SC.Get<IFenlemexWindowManager>().ActiveWindow(ChatViews[0].WindowSymbol);

            //清空通知栏
            BaseModule.NotifyIc.NotifyIconManager.Instance.RemoveEventHandler(NotifyType.IM + "" + conv.conv_id);
        }

        public void InvokeAllIcoEvent()
        {
            BaseModule.NotifyIc.NotifyIconManager.Instance.InvokeAllEvent();
        }

        #region event

        public void Handle(RevMessageEvent message)
        {
            // This stays true only if no chat window holds the message's conversation, and in that
            // case the message goes to the tray instead of a window.
            bool isTaskbar = true;
            for (int i = 0; i < ChatViews.Count; i++)
            {
                for (int j = 0; j < ChatViews[i].Convs.Count; j++)
                {
                    if (message.Conv.conv_id == ChatViews[i].Convs[j].conv_id)
                    {
                        isTaskbar = false;
                        Window window = ChatViews[i].View as Window;
                        // Only an inactive window is flashed, with its icon set to the sender's
                        // head image; an active window gets nothing extra.
                        if (!window.IsActive)
                        {
                            (window.DataContext as ChatControlViewModel).WindowIcon = message.Conv.friendItem.Head;
                            BaseModule.Utils.FlashWindow.Start(window);
                        }
                    }
                }
            }
            if (isTaskbar)
            {
                // The key is the IM notify type followed by the conversation id, the same key
                // OpenChatWindow removes. NotifyMessage is the click callback, and it receives the
                // conversation.
                NotifyIconBean notifyIconBean = new NotifyIconBean(NotifyType.IM + "" + message.Conv.conv_id, NotifyType.IM, message.Conv.friendItem.Head, NotifyMessage, message.Conv);
                BaseModule.NotifyIc.NotifyIconManager.Instance.AddMouseEventHandler(message.Conv.Id, notifyIconBean);
            }

        }


        private void NotifyMessage(object c)
        {
            L.debug("打开对话框");
            Conversation con = (Conversation)c;
            OpenChatWindow(con);

        }

        public void Handle(RevGreetEvent message)
        {
            if (SC.Get<IFenlemexWindowManager>().FindWindow("SayHelloViewModel") != null)   //已打开打招呼窗口
            {
                return;
            }
            // The notification text counts the new users currently in the say-hello session.
            string content = string.Format("快和{0}个新人打招呼吧", SC.Get<IIMService>().GetSayHelloService().getSayHelloSession().getNewUserList().Count);
            // Every greet notification uses the IM_GREET key, so NotifyGreet clears them all
            // together after it opens the say-hello window.
            NotifyIconBean notifyIconBean = new NotifyIconBean(NotifyType.IM_GREET.ToString(), NotifyType.IM_GREET, message.Conv.friendItem.Head, NotifyGreet, message.Conv, content);
            BaseModule.NotifyIc.NotifyIconManager.Instance.AddMouseEventHandler(message.Conv.Id, notifyIconBean);
        }

        private void NotifyGreet(object g)
        {
            SayHelloViewModel sayHelloViewModel = new SayHelloViewModel();
            SC.Get<IFenlemexWindowManager>().ShowWindow(sayHelloViewModel, sayHelloViewModel.WindowSymbol);
            SC.Get<IFenlemexWindowManager>().ActiveWindow(sayHelloViewModel.WindowSymbol);

            //清空通知栏
            BaseModule.NotifyIc.NotifyIconManager.Instance.RemoveEventHandler(NotifyType.IM_GREET.ToString());
        }

        public void Handle(ModifyFriendShipEvent message)
        {
            // Shows a toast for each friendship operation. A follow where the friend's Type is 2
            // gets a became-friends message instead of the plain followed one, and other operation
            // types show nothing.
            switch (message.OperType)
            {
                case OperType.Follow:
                    if (message.Friender.Type == 2)
                    {
                        CustomToast.MzToastViewModel.Show("值得纪念的时刻，您和" + message.Friender.Name + "成为好友");
                    }
                    else
                    {
                        CustomToast.MzToastViewModel.Show("已关注");
                    }
                    break;
                case OperType.Unfollow:
                    CustomToast.MzToastViewModel.Show("已取消关注");
                    break;
                case OperType.Block:
                    CustomToast.MzToastViewModel.Show("已拉入黑名单");
                    break;
                case OperType.Unblock:
                    CustomToast.MzToastViewModel.Show("已取消拉黑");
                    break;
                default:
                    break;
            }

        }
        #endregion

        public int GetWindowIndex()
        {
            return this.Window_Index;
        }
    }
}
