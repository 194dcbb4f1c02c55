/*
 * Backs a chat window that can hold several conversations as tabs, plus a small profile panel
 * model. AddConv and AddConvs put new conversations at the front of Convs and start a room lookup
 * for each. SelectChanged turns SelectedIndex into CurrentConv, rebuilds the title and icon, marks
 * which conversation is talking and hands it to the IM service's UpLoadMsg. SendMsg sends any
 * images in the input first, then the trimmed text. The history panel logic widens the window when
 * the first panel opens and narrows it when the last one closes. OnClose unregisters the window,
 * resets every conversation and unsubscribes from the event bus.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media.Imaging;

using LibCore;
using LibCore.Service;
using DrateZo.Pages.BaseModule.Widget.CustomMessageBox;
using DrateZo.Pages.RoomModule.Talk;
using DrateZo.Pages.UserModule;
using DrateZo.Pages.UserModule.HomePage;
using DrateZo.Utils;
using DrateZo.Pages.BaseModule.Widget.CustomToast;

using ServiceApi.IM;
using ServiceApi.IM.bean;
using ServiceApi.Room;
using ServiceApi.User;
using ServiceApi.User.Bean;
using ServiceApi.Utils;
using Microsoft.Win32;
using ServiceApi.IM.Event;
using ServiceApi.IM.bean.ImElem.CustomData;
using ServiceApi.IM.bean.ImElem;
using Pb;

namespace DrateZo.Pages.ImModule.view
{
    /// <summary>
    /// 聊天主界面
    /// </summary>
    public class ChatControlViewModel : CommonFenlemexViewModel, Stylet.IHandle<ServiceApi.IM.Event.EventIM.RoomChangeInChatEvent>
    {
        // 聊天主窗口的最小宽度
        public const int ChatWindowMinWidth = 736;
        // 聊天历史窗口宽度
        public const int ChatHistoryMinWidth = 364;

        /// <summary>
        /// 是否可以点击发送按钮
        /// </summary>
        public bool CanSendMsg { get { return _canSendMsg; } set { if (_canSendMsg == value) return; _canSendMsg = value; OnPropertyChanged(nameof(CanSendMsg)); } }
        /// <summary>
        /// Starts true. SendMsg sets it to false while it walks the input and back to true once the
        /// input is cleared.
        /// </summary>
        bool _canSendMsg = true;

        /// <summary>
        /// 窗口Title
        /// </summary>
        public string Title { get { return _Title; } set { if (string.Equals(_Title, value, StringComparison.Ordinal)) { return; } _Title = value; OnPropertyChanged(nameof(Title)); } }
        private string _Title;

        /// <summary>
        /// 窗口图标
        /// </summary>
		public string WindowIcon { get { return _WindowIcon; } set { if (string.Equals(_WindowIcon, value, StringComparison.Ordinal)) { return; } _WindowIcon = value; OnPropertyChanged(nameof(WindowIcon)); } }
        private string _WindowIcon;

        /// <summary>
        /// 表头是否有正在聊天的对象
        /// </summary>
        public Visibility OnlyOneVisibility { get { return _OnlyOneVisibility; } set { if (_OnlyOneVisibility == value) { return; } _OnlyOneVisibility = value; OnPropertyChanged(nameof(OnlyOneVisibility)); } }
        private Visibility _OnlyOneVisibility;

        /// <summary>
        /// 当前会话的位置
        /// </summary>
        public int SelectedIndex { get { return _SelectedIndex; } set { if (_SelectedIndex == value) { return; } _SelectedIndex = value; OnPropertyChanged(nameof(SelectedIndex)); } }
        /// <summary>
        /// Position in Convs. SelectChanged ignores any value outside 0..Count-1, such as -1.
        /// </summary>
        private int _SelectedIndex;

        /// <summary>
        /// 当前会话信息，主要影响聊天窗口
        /// </summary>
        public Conversation CurrentConv { get { return _CurrentConv; } set { if (Equals(_CurrentConv, value)) { return; } _CurrentConv = value; OnPropertyChanged(nameof(CurrentConv)); } }
        /// <summary>
        /// Only SelectChanged assigns this. Text, invite and history actions use it, while image
        /// sends use Convs[SelectedIndex].
        /// </summary>
        private Conversation _CurrentConv;

        /// <summary>
        /// 会话列表
        /// </summary>
        public AsyncObservableCollection<Conversation> Convs { get { return _Convs; } set { if (Equals(_Convs, value)) { return; } _Convs = value; OnPropertyChanged(nameof(Convs)); } }
        /// <summary>
        /// Created lazily by AddConv or AddConvs. New conversations are inserted at index 0, so the
        /// newest sits first.
        /// </summary>
        private AsyncObservableCollection<Conversation> _Convs;

        /// <summary>
        /// Created on the first ImageMsgClicked call and reused for every later image, together
        /// with _optPhotoViewModel.
        /// </summary>
        private DrateZo.Pages.RoomModule.Talk.BigPicViewModel _bigPicViewModel;
        private OptPhotoViewModel _optPhotoViewModel;

        /// <summary>
        /// Subscribing here lets Handle receive RoomChangeInChatEvent. OnClose removes the
        /// subscription.
        /// </summary>
        public ChatControlViewModel(Conversation conv)
        {
            EventBus.Subscribe(this);
            AddConv(conv);
        }

        /// <summary>
        /// A conversation whose conv_id is new goes to the front and gets a room lookup, but unlike
        /// AddConv it is not selected. The selection then moves to currentConv if its id is
        /// present. Example: Convs [A,B], adding C with current B gives [C,A,B] and SelectedIndex
        /// 2.
        /// </summary>
        public void AddConvs(Conversation conv, Conversation currentConv)
        {
            if (Convs == null) Convs = new AsyncObservableCollection<Conversation>();
            if (!IsComains(conv.conv_id))
            {
                Convs.Insert(0, conv);
                InitRoomInfo(conv);
            }
            if (IsComains(currentConv.conv_id))
            {
                SelectedIndex = Convs.IndexOf(currentConv);
            }
        }

        /// <summary>
        /// A new conversation is inserted at index 0 and selected. One already listed is selected
        /// at its current position. In both cases the window icon becomes this conversation's
        /// friend head image.
        /// </summary>
        public void AddConv(Conversation conv)
        {
            if (Convs == null) Convs = new AsyncObservableCollection<Conversation>();
            if (!IsComains(conv.conv_id))
            {
                Convs.Insert(0, conv);
                SelectedIndex = 0;
                InitRoomInfo(conv);
            } else
            {
                SelectedIndex = Convs.IndexOf(conv);
            }
            WindowIcon = conv.friendItem.Head;
        }

        /// <summary>
        /// 鼠标移动上去，显示关闭按钮
        /// </summary>
        /// <param name="item"></param>
        public void MouseEnterItem(object item)
        {
            // The argument is cast directly, so anything other than a Button throws
            // InvalidCastException.
            Button closeButton = (Button)item;
            closeButton.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// 鼠标移动，隐藏关闭按钮
        /// </summary>
        /// <param name="item"></param>
        public void MouseLeaveItem(object item)
        {
            Button closeButton = (Button)item;
            // A focused close button stays visible after the mouse leaves.
            if (!closeButton.IsFocused)
            {
                closeButton.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// 删除列表中的会话对象
        /// </summary>
        /// <param name="conv">要删除的会话对象</param>
        public void RemoveConv(Conversation conv)
        {
            // The conversation's state is reset before it is removed, so a later reopen starts
            // fresh.
            if (IsComains(conv.conv_id))
            {
                ResetConv(conv);
                Convs.Remove(conv);
            }
            // The window closes through RequestClose once no conversation is left. This is checked
            // even when conv was not in the list.
            if (Convs.Count < 1)
            {
                RequestClose(null);
            }
        }

        /// <summary>
        /// Calls MsgUpLoad, then restores the flags a reopened conversation should start with:
        /// first load, not talking, history closed. Used by RemoveConv and OnClose.
        /// </summary>
        private void ResetConv(Conversation conv) {
            MsgUpLoad(conv);
            conv.IsFirstLoad = true;
            conv.IsTalking = false;
            conv.IsOpenRecord = false;
        }

        public void OpenHomePage(Conversation conv)
        {
            // conv_id is parsed as a player id. A non-numeric id throws FormatException.
            UserModule.UserModule.ShowHomePage(long.Parse(conv.conv_id));
        }

        /// <summary>
        /// 判断当前会话是否已经存在
        /// </summary>
        /// <param name="id">会话id</param>
        /// <returns></returns>
        private bool IsComains(string id)
        {

            // Linear scan that matches by conv_id string, not by object identity.
            for (int i = 0; i < Convs.Count; i++)
            {
                if (Convs[i].conv_id == id)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 修改当前展示的会话
        /// </summary>
        public void SelectChanged()
        {
            if (Convs == null)
            {
                return;
            }
            if (SelectedIndex < 0 || SelectedIndex >= Convs.Count)
            {
                return;
            }
            // CurrentConv must be set before InitTitle and ResetIsTalk, because both read it.
            CurrentConv = Convs[SelectedIndex];
            Log.L.debug(this, "SelectChanged  SelectedIndex = " + SelectedIndex);
            InitTitle();
            ResetIsTalk();
            MsgUpLoad(CurrentConv);
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="MessageInput"></param>
        public void SendMsg(RichTextBox MessageInput)
        {
            // Blocks the send button while images and text are dispatched.
            CanSendMsg = false;
            // 先发图片
            foreach (Block block in MessageInput.Document.Blocks)
            {
                if (block is System.Windows.Documents.Paragraph)
                {
                    foreach (Inline inline in ((Paragraph)block).Inlines)
                    {
                        if (inline is InlineUIContainer)
                        {
                            InlineUIContainer container = (InlineUIContainer)inline;
                            if (container.Child is Image)
                            {
                                Image image = (Image)container.Child;
                                // The image's file path is carried in its DataContext. Only paths
                                // that exist on disk are sent.
                                if (File.Exists(image.DataContext.ToString()))
                                {
                                    SC.Get<IIMService>().GetSendMsgService().SendImageMessage(Convs[SelectedIndex], image.DataContext.ToString());
                                    // Each successful image send moves the conversation to the
                                    // front of the list.
                                    MoveCurrentConvToTop();
                                }
                            }
                        }
                    }
                }
                else if (block is System.Windows.Documents.BlockUIContainer)
                {
                    BlockUIContainer container = (BlockUIContainer)block;
                    if (container.Child is Image)
                    {
                        Image image = (Image)container.Child;
                        // Block images must also have a BitmapImage source before they are sent.
                        if (image.Source is BitmapImage && File.Exists(image.DataContext.ToString()))
                        {
                            SC.Get<IIMService>().GetSendMsgService().SendImageMessage(Convs[SelectedIndex], image.DataContext.ToString());
                            MoveCurrentConvToTop();
                        }
                    }
                }
            }
            // 获取输入文本内容
            TextRange textRange = new TextRange(MessageInput.Document.ContentStart, MessageInput.Document.ContentEnd);
            // IsNullOrWhiteSpace already covers the empty case. Input made only of spaces or line
            // breaks sends no text.
            if (!String.IsNullOrEmpty(textRange.Text) && !String.IsNullOrWhiteSpace(textRange.Text))
            {
                // 保证末尾不会\r\n。
                textRange.Text = textRange.Text.TrimEnd();
                // new Uri throws for text that is not an absolute URI, and the catch then sends it
                // as ordinary text.
                try
                {
                    Uri uri = new Uri(textRange.Text);
                    // "#" + 1 is the string "#1". A URI whose fragment is exactly #1 sends an
                    // invite message for CurrentConv instead of the text.
                    if (uri.Fragment == "#" + 1)
                    {
                        SC.Get<IIMService>().GetSendMsgService().SendInviteMessage(CurrentConv);
                    }
                    else
                    {
                        SC.Get<IIMService>().GetSendMsgService().SendTextMessage(CurrentConv, textRange.Text);
                    }
                }catch(Exception e)
                {
                    SC.Get<IIMService>().GetSendMsgService().SendTextMessage(CurrentConv, textRange.Text);
                }

            }
            // Everything in the input is cleared, including images that were skipped because their
            // file was missing.
            MessageInput.Document.Blocks.Clear();
            CanSendMsg = true;
        }

        /// <summary>
        /// Keeps the selection on the moved conversation. Example: [A,B,C] with SelectedIndex 2
        /// becomes [C,A,B] with SelectedIndex 0. Nothing changes when it is already at index 0.
        /// </summary>
        private void MoveCurrentConvToTop()
        {
            if (SelectedIndex > 0)
            {
                Convs.Move(SelectedIndex, 0);
                SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 跳转到关注对象房间
        /// </summary>
        public async void onChatFollowRoom()
        {
            // A fresh profile is fetched for the chat partner. The room is entered with the
            // partner's id and name only when their RoomId is positive; otherwise a toast says
            // they have left.
            long playerId = long.Parse(CurrentConv.conv_id);
            UserBean roomJumpToBean = await SC.Get<IUserService>().getProfileManager().queryUserInfo(playerId);
            if (roomJumpToBean.RoomId > 0)
            {
                SC.Get<IRoomModuleService>().EnterRoom(roomJumpToBean.RoomId, roomJumpToBean.Id, roomJumpToBean.Name);
            }
            else
            {
                MzToastViewModel.Show("他已离开房间。");
            }
        }

        public void onChatEnterRoom()
        {
            // A missing friendItem gives 0, which EnterRoom only logs.
            long roomId = CurrentConv.friendItem?.RoomId ?? 0;
            // 打招呼进房
            EnterRoom(roomId);
        }
        public void EnterRoom(long roomId)
        {
            // 被邀请进房
            Log.L.info(" 被邀请进房，房间 RoomId = " + roomId);
            // A room id of zero or below is logged and ignored.
            if (roomId > 0)
            {
                SC.Get<IRoomModuleService>().EnterRoom(roomId);
            }
        }
        /// <summary>
        /// Anything other than a GreetBean is ignored. The room comes from a fresh profile lookup;
        /// greetBean.roomId is only logged.
        /// </summary>
        public async void GreetEnterRoom(object obj)
        {
            GreetBean greetBean = obj as GreetBean;
            if (greetBean == null)
            {
                return;
            }
            UserBean roomJumpToBean = await SC.Get<IUserService>().getProfileManager().queryUserInfo(greetBean.playId);
            if (roomJumpToBean != null && roomJumpToBean.RoomId > 0)
            {
                Log.L.info(" 打招呼进房，房间 RoomId = " + greetBean.roomId);
                SC.Get<IRoomModuleService>().SayHelloEnterRoom(roomJumpToBean.RoomId, greetBean.playId, greetBean.playName);
            }
            else
            {
                // When the player is already followed, only a toast is shown. Otherwise a dialog
                // offers to follow them, and the follow request runs in ConfirmAction.
                if (SC.Get<IIMService>().getIMSession().isFocus(greetBean.playId))
                {
                    MzToastViewModel.Show("对方不在房间");
                } else
                {
                    new MzMessageBoxViewModel.Builder("对方现在不在房间中，你可以关注他(她)，以后在你的关注中可以快速的找到他(她)")
                        .Title("提示")
                        .ButtomType(System.Windows.MessageBoxButton.OKCancel)
                        .ConfirmAction(() =>
                        {
                            Log.L.info("你点击了yes");
                            SC.Get<IIMService>().GetFriendShipService().modifyFriendShip(
                            greetBean.playId, OperType.Follow);
                        })
                         .build().ShowWindow();
                }
            }
        }

        public void ImageMsgClicked(Message msg)
        {
            if (_bigPicViewModel == null)
            {
                // First use sets up the viewer: page up and down are off, delete is off and save
                // is on.
                _bigPicViewModel = new DrateZo.Pages.RoomModule.Talk.BigPicViewModel(DrateZo.Pages.RoomModule.Talk.PicType.Chat);
                _optPhotoViewModel = new OptPhotoViewModel();
                _optPhotoViewModel.IsEnableDelete = false;
                _optPhotoViewModel.IsEnableSave = true;
                _bigPicViewModel.IsEnablePageDown = false;
                _bigPicViewModel.IsEnablePageUp = false;
                _bigPicViewModel.BottomUserControl = _optPhotoViewModel;
            }
            // Only the first message element is checked. If it is not an ImageElem, `as` yields
            // null, nothing new is shown and the viewer window is only activated.
            ImageElem imageElem = msg.message_elem_array[0] as ImageElem;
            Log.L.info("消息图片点击 elem = " + imageElem);
            if (imageElem != null)
            {
                // Own messages show the local original path, and received ones show the original
                // URL. The same value goes to the option panel's Localfilepath.
                if (msg.message_is_from_self)
                {
                    _bigPicViewModel.SetBigPicUrl(imageElem.image_elem_orig_path);
                    _optPhotoViewModel.Localfilepath = imageElem.image_elem_orig_path;
                }
                else
                {
                    _bigPicViewModel.SetBigPicUrl(imageElem.image_elem_orig_url);
                    _optPhotoViewModel.Localfilepath = imageElem.image_elem_orig_url;
                }
                SC.Get<IFenlemexWindowManager>().ShowWindow(_bigPicViewModel, _bigPicViewModel.WindowSymbol, WindowState.Normal);
            }
            SC.Get<IFenlemexWindowManager>().ActiveWindow(_bigPicViewModel.WindowSymbol, WindowState.Normal);
        }

        public void ImageClicked()
        {
            // An empty result means no file was picked, and nothing is sent.
            String fileSelectorImage = FilePathUtils.selectPic();
            if (!String.IsNullOrEmpty(fileSelectorImage))
            {
                SC.Get<IIMService>().GetSendMsgService().SendImageMessage(Convs[SelectedIndex], fileSelectorImage);
                fileSelectorImage = "";
                MoveCurrentConvToTop();
            }
        }
        /// <summary>
        /// 初始化标题栏
        /// </summary>
        private void InitTitle()
        {
            // One conversation: the title is the friend's name and the header part is collapsed.
            // With more, the title reads as "<name>等3个会话" for three conversations, and the header
            // is visible.
            if (Convs.Count == 1)
            {
                Title = Convs[0].friendItem.Name;
                OnlyOneVisibility = Visibility.Collapsed;
            }
            else
            {
                Title = CurrentConv.friendItem.Name + "等" + Convs.Count + "个会话";
                OnlyOneVisibility = Visibility.Visible;
            }
            WindowIcon = CurrentConv.friendItem.Head;
        }


        /// <summary>
        /// 获取聊天所在房间
        /// </summary>
        /// <param name="conv"></param>
        private async void InitRoomInfo(Conversation conv)
        {
            // async void, so callers do not wait for the label. Only a positive RoomId triggers a
            // lookup for that single room. A null or empty result leaves the previous label
            // unchanged.
            if (conv.friendItem.RoomId > 0)
            {
                List<long> a = new List<long>();
                a.Add(conv.friendItem.RoomId);
                var roomInfoList = await SC.Get<IRoomService>().GetRoomBaseMgr().GetRoomInfoList(a);
                if (roomInfoList != null && roomInfoList.Count > 0)
                {
                    conv.RoomNameTalkerIn = "正在房间：" + roomInfoList[0].Name;
                }
            } else
            {
                // Not in a room: the label is cleared.
                conv.RoomNameTalkerIn = "";
            }
        }

        public async void EnterTalkerRoom()
        {
            // The profile is re-queried at click time. If the partner is no longer in a room, the
            // stale label is cleared instead of entering.
            UserBean userbean = await SC.Get<IUserService>().getProfileManager().queryUserInfo(long.Parse(CurrentConv.conv_id));
            if (userbean != null && userbean.RoomId > 0)
            {
                SC.Get<IRoomModuleService>().EnterRoom(userbean.RoomId);
            } else
            {
                CurrentConv.RoomNameTalkerIn = "";
            }
        }

        /// <summary>
        /// 修改当前激活的对象是否isTalk状态。
        /// </summary>
        private void ResetIsTalk()
        {
            // Every conversation whose conv_id equals CurrentConv's is marked talking, and all
            // others are cleared.
            for (int i = 0; i < Convs.Count; i++)
            {
                if (Convs[i].conv_id != CurrentConv.conv_id)
                {
                    Convs[i].IsTalking = false;
                }
                else
                {
                    Convs[i].IsTalking = true;
                }
            }
        }

        public void MsgUpLoad(Conversation conv)
        {
            SC.Get<IIMService>().GetTIMService().UpLoadMsg(conv);
        }

        /// <summary>
        /// Toggles conv's history panel. When the window is found, the width is adjusted before the
        /// flag flips, because both branches count the current open flags. If the window is
        /// missing, only the flag toggles.
        /// </summary>
        public void OpenHistoryRecord(Conversation conv)
        {
            Window window = SC.Get<IFenlemexWindowManager>().FindWindow(WindowSymbol) as Window;
            if (window != null)
            {
                if (!conv.IsOpenRecord)
                {
                    bool HaveAlreadyOpen = false;
                    foreach (Conversation c in Convs)
                    {
                        if (c.IsOpenRecord)
                        {
                            HaveAlreadyOpen = true;
                            break;
                        }
                    }
                    if (!HaveAlreadyOpen)
                    {
                        // Example: a width of 800 becomes 1164, and MinWidth becomes 736 + 364 =
                        // 1100.
                        double initWidth = window.Width;
                        window.MinWidth = ChatWindowMinWidth + ChatHistoryMinWidth;
                        window.Width = initWidth + ChatHistoryMinWidth;
                    }
                }
                else
                {
                    // 判断 有几个打开了
                    int OpenTimes = 0;
                    foreach (Conversation c in Convs)
                    {
                        if (c.IsOpenRecord)
                        {
                            OpenTimes++;
                        }
                    }
                    // The count includes conv itself, so 1 means this is the last open panel and
                    // the window shrinks back by 364.
                    if (OpenTimes <= 1)
                    {
                        double initWidth = window.Width;
                        window.MinWidth = ChatWindowMinWidth;
                        window.Width = initWidth - ChatHistoryMinWidth;
                    }
                }
            }
            conv.IsOpenRecord = !conv.IsOpenRecord;

            if (conv.IsOpenRecord)
            {
                // Opening always starts at page 1.
                conv.CurrentPage = 1;
                if (!conv.IsInitedRecord)
                {
                    // 点击打开聊天记录
                    int beginSeq = conv.CurrentPage * 50 - conv.RecordMsgLst.Count + 1;
                    if (!conv.conv_is_has_earliestmsg_in_server && beginSeq > 0)
                    {
                        SC.Get<IIMService>().GetTIMService().GetMsgList(conv, beginSeq, true, true);
                        conv.IsInitedRecord = true;
                    }
                }
                else
                {
                    // Already fetched, so the shown page is rebuilt from the cached records.
                    conv.ChangeShowingRecordMsgList();
                }
            }
        }
        public void RequestPreviousPageMsg(Conversation conv)
        {
            // 上一页，会向服务器拉取消息,并且mCurrentPage+1.
            conv.CurrentPage++;
            // Once history is initialised the offset is +2 rather than +1. Example: page 2 with 50
            // cached records gives 100 - 50 + 2 = 52, which is positive, so a fetch runs.
            int beginSeq = conv.IsInitedRecord ? conv.CurrentPage * 50 - conv.RecordMsgLst.Count + 2 :
                conv.CurrentPage * 50 - conv.RecordMsgLst.Count + 1;
            if (!conv.conv_is_has_earliestmsg_in_server && beginSeq > 0)
            {
                SC.Get<IIMService>().GetTIMService().GetMsgList(conv, beginSeq, true, true);
            }
            else
            {
                // When the server has no earlier messages or beginSeq is not positive, the page is
                // shown from the cache.
                conv.ChangeShowingRecordMsgList();
            }
        }
        public void RequestNextPageMsg(Conversation conv)
        {
            // Moves one page toward newer messages and re-shows from the cache with no server
            // request.
            conv.CurrentPage--;
            conv.ChangeShowingRecordMsgList();
        }
        public void CloseHistoryRecord(Conversation conv)
        {
            // Only clears the flag; the window width is not touched here.
            conv.IsOpenRecord = false;
        }

        private bool _isShowSendParrentPop;
        /// <summary>
        /// 是否显示【发送设置】菜单
        /// </summary>
        public bool IsShowSendParrentPop { get { return _isShowSendParrentPop; } set { if (_isShowSendParrentPop == value) { return; } _isShowSendParrentPop = value; OnPropertyChanged(nameof(IsShowSendParrentPop)); } }

        /// <summary>
        /// 发送按键设置类型
        /// </summary>
        public int CurrentSendParrent
        {
            // The value lives in IMConstant.CurrentSendParrent rather than on this instance. The
            // setter compares against that stored value.
            get { return IMConstant.CurrentSendParrent; }
            set
            {
                if (CurrentSendParrent == value)
                    return;
                IMConstant.CurrentSendParrent = value;
                OnPropertyChanged(nameof(CurrentSendParrent));
            }
        }

        /// <summary>
        /// 显示【发送设置】菜单
        /// </summary>
        /// <param name="popup"></param>
        public void ShowSendMoreSetting(Popup popup)
        {
            // Each call flips the menu flag; the popup argument is not read.
            IsShowSendParrentPop = !IsShowSendParrentPop;
        }

        protected override void OnClose()
        {
            // The window is unregistered first, then every conversation is reset while Convs is
            // still intact.
            SC.Get<IIMModuleService>().RemoveChatWindow(WindowSymbol);
            for (int i = 0; i < Convs.Count; i++)
            {
                ResetConv(Convs[i]);
            }
            EventBus.UnSubscribe(this);
            base.OnClose();
        }
        /// <summary>
        /// 主页-名片页
        /// </summary>
        /// <param name="playerId"></param>
        public void ShowVelveVik(long playerId)
        {
            UserModule.UserModule.ShowHomePage(playerId);
        }

        public void Handle(ServiceApi.IM.Event.EventIM.RoomChangeInChatEvent message)
        {
            // Refreshes the room label of the event's conversation without checking that it
            // belongs to Convs.
            InitRoomInfo(message.Conv);
        }

        private void InitFriendInfo(Conversation conv)
        {
            // Fills the conversation's friend item through the TIM service before the room lookup,
            // which reads friendItem.RoomId.
            SC.Get<IIMService>().GetTIMService().InItConvFriendItem(conv);
            InitRoomInfo(conv);
        }
    }

    /// <summary>
    /// Screen that holds one user profile along with its display strings: title, head image URL and
    /// id text.
    /// </summary>
    public class ChatInfoShowViewModel : Stylet.Screen
    {
        UserBean _user;
        public UserBean User { get { return _user; } set { if (object.Equals(_user, value)) return; _user = value; OnPropertyChanged(nameof(User)); } }

        private string _title;
        public string Title { get { return _title; } set { if (string.Equals(_title, value, StringComparison.Ordinal)) return; _title = value; OnPropertyChanged(nameof(Title)); } }

        private string _iconFullpath;
        public string IconFullPath { get { return _iconFullpath; } set { if (string.Equals(_iconFullpath, value, StringComparison.Ordinal)) return; _iconFullpath = value; OnPropertyChanged(nameof(IconFullPath)); } }

        private string _idTxt;
        public string IdTxt { get { return _idTxt; } set { if (string.Equals(_idTxt, value, StringComparison.Ordinal)) return; _idTxt = value; OnPropertyChanged(nameof(IdTxt)); } }

        long Id;
        public ChatInfoShowViewModel()
        {
        }

        public static ChatInfoShowViewModel getInstance()
        {
            // Returns the instance shared through the Singleton helper.
            return LibCoreUtils.Utils.Singleton<ChatInfoShowViewModel>.getInstance();
        }

        private void InitUI()
        {
            // A positive Id2 is shown in place of Id. Example: Id2 0 shows Id.
            if (User.Id2 > 0)
            {
                IdTxt = "" + User.Id2;
            }
            else
            {
                IdTxt = "" + User.Id;
            }
        }

        /// <summary>
        /// The id is stored, the profile is awaited, the head image URL is built from User.Icon
        /// with a second argument of 0, and then the id text is set.
        /// </summary>
        public async void Show(long playerId)
        {
            Id = playerId;
            User = await SC.Get<IUserService>().getProfileManager().queryUserInfo(playerId);
            IconFullPath = PathData.getHeadImgUrl( User.Icon,0);
            InitUI();
        }
    }
}
