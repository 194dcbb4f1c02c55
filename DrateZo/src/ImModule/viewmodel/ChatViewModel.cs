using System;
using System.Collections.ObjectModel;
using System.Windows;
using LibCore.Service;
using LibCoreUtils;
using LibCoreUtils.Utils;
using ServiceApi.IM;
using ServiceApi.IM.bean;
using ServiceApi.Room;

namespace DrateZo.Pages.ImModule.viewmodel
{
    internal class ChatViewModel : Utils.CommonFenlemexViewModel
    {
        private WindowState _WindowState;

        public WindowState windowState
        {
            get { return _WindowState; }
            set
            {
                if (_WindowState == value) return;
                _WindowState = value;
                OnPropertyChanged(nameof(windowState));
            }
        }

        public ObservableCollection<MessageBean> chatRecordList => conversation.newMsgLst;

        private string _text;

        public string Text
        {
            get { return _text; }
            set
            {
                if (string.Equals(_text, value, StringComparison.Ordinal)) return;
                _text = value;
                OnPropertyChanged(nameof(Text));
            }
        }

        private Conversation _conversation;

        public Conversation conversation
        {
            get { return _conversation; }
            set
            {
                if (Equals(_conversation, value)) return;
                _conversation = value;
                OnPropertyChanged("chatRecordList");
                OnPropertyChanged(nameof(conversation));
            }
        }
        public ChatViewModel(Conversation conv)
        {
            WindowSymbol = "ChatViewModel" + conv.conv_id;
            conversation = conv;
            conversation.IsTalking = true;
        }

        public ChatViewModel(long uid)
        {
            Init(uid);
        }

        private async void Init(long uid)
        {
            conversation = await SC.Get<IIMService>().GetTIMService().GetConversation("" + uid);
            WindowSymbol = "ChatViewModel" + conversation.conv_id;
            conversation.IsTalking = true;
            MsgUpLoad();
        }

        public void MsgUpLoad()
        {
            if (conversation.conv_unread_num > SC.Get<IIMService>().getIMSession().UnKnowMsg().ConvUnRead)
            {
                SC.Get<IIMService>().getIMSession().UnKnowMsg().ConvUnRead = 0;
            }
            else
            {
                SC.Get<IIMService>().getIMSession().UnKnowMsg().ConvUnRead -= conversation.conv_unread_num;
            }
            conversation.conv_unread_num = 0;
            SC.Get<IIMService>().GetTIMService().ReportReaded(conversation, JsonUtils.Encode(conversation.LastMessage?.Message));
        }

        public void ImageClicked()
        {
            var path = Utils.FilePathUtils.selectPic();
            if (!string.IsNullOrEmpty(path))
            {
                SC.Get<IIMService>().GetSendMsgService().SendImageMessage(conversation, path);
            }
        }


        public void addContentMsg()
        {
            if (string.IsNullOrEmpty(Text))
            {
                Log.L.info("发送内容为空了");
                return;
            }

            Log.L.info("发送内容 = " + Text);
            try
            {
                var uri = new Uri(Text);

                if (uri.Fragment == "#" + 1)
                {
                    SC.Get<IIMService>().GetSendMsgService().SendInviteMessage(conversation);
                }
                else
                {
                    SC.Get<IIMService>().GetSendMsgService().SendTextMessage(conversation, Text);
                }
            }
            catch (Exception)
            {
                SC.Get<IIMService>().GetSendMsgService().SendTextMessage(conversation, Text);
            }
            Text = "";
        }

        public void sendMsg()
        {
            addContentMsg();
        }

        /// <summary>
        /// 图片消息点击
        /// </summary>
        /// <param name="path">文件路径</param>
        public void ImageMsgClicked(object path)
        {
            Log.L.info("消息图片点击  " + path.ToString());
        }
        public void EnterRoom(long roomId)
        {
            Log.L.info($" 被邀请进房，房间 RoomId = {roomId}");

            if (roomId > 0)
                SC.Get<IRoomModuleService>().EnterRoom(roomId);

        }

        public void SmallWindow()
        {
            Log.L.debug("click SmallWindow");
            windowState = WindowState.Minimized;
        }

        public void CloseWindow()
        {
            Log.L.debug("click CloseWindow");
            conversation.IsTalking = false;
            MsgUpLoad();

        }
    }
}
