/*
 * Drives a room's bottom bar: speaker and mic mute toggles and volume sliders, popups for speaker,
 * mic, sound console and accompaniment, the speak-mode switch, key-held speaking, network delay
 * display, stopping accompaniment and the IM unread count. Audio state lives in RoomAudioConfig
 * and mode state in RoomConfigInfo. Both are fetched from services on every access, so these
 * methods share state only through those objects. The constructor registers the instance as
 * Current and subscribes it to the event bus and to Mars connection status. DoClose must run when
 * the bar goes away to undo all three. Mic changes go either through chair control
 * (ChairSpeakOnOff) or straight to the live service (EnableMic, DisableMic).
 */
using LibCore;
using LibCore.Network;
using LibCore.Service;
using DrateZo.Pages.BaseModule;
using DrateZo.Pages.BaseModule.Dialog;
using DrateZo.Pages.BaseModule.Widget.CustomToast;
using DrateZo.Pages.RoomModule.Action;
using DrateZo.Pages.UserModule;
using Newtonsoft.Json;
using ServiceApi;
using ServiceApi.IM;
using ServiceApi.IM.bean;
using ServiceApi.Live;
using ServiceApi.Room;
using ServiceApi.Room.BaseMgr;
using ServiceApi.Room.Session;
using ServiceApi.User;
using ServiceApi.User.Bean;
using ServiceApi.Utils;
using Stylet;
using System;
using System.Windows;
using System.Windows.Threading;

namespace DrateZo.Pages.RoomModule.Bottom
{
    /// <summary>
    /// Receives network quality events and the key down and key up speak actions from the event bus
    /// it subscribes to in the constructor.
    /// </summary>
    class BottomOperationViewModel : Screen, IHandle<LiveEvent.OnNetworkQuality>,
        IHandle<RoomAction.KeyDownSpeakAction>, IHandle<RoomAction.KeyUpNoSpeakAction>
    {
        private const string KEY_MIC_VOLUME = "User.Audio.MicVolume";
        private const string KEY_MIC_MUTE = "User.Audio.MicMute";

        /// <summary>
        /// 麦克风音量
        /// </summary>
        public SoundConsoleViewModel SoundConsoleViewModel
        {
            get => soundConsoleViewModel;
            private set
            {
                if (Equals(soundConsoleViewModel, value)) return;
                soundConsoleViewModel = value;
                OnPropertyChanged("SoundConsoleViewModel");
            }
        }

        /// <summary>
        /// 选择伴奏
        /// </summary>
        public SelectAccompanimentViewModel SelectAccompanimentViewModel
        {
            get => selectAccompanimentViewModel;
            set
            {
                if (Equals(selectAccompanimentViewModel, value)) return;
                selectAccompanimentViewModel = value;
                OnPropertyChanged("SelectAccompanimentViewModel");
            }
        }

        private SoundConsoleViewModel soundConsoleViewModel;
        private SelectAccompanimentViewModel selectAccompanimentViewModel;

        /// <summary>
        /// Room and user session data fetched from services on each access; Master supplies the
        /// avatar and the id for the visiting card.
        /// </summary>
        public MasterInfo MasterInfo => SC.Get<IRoomService>().GetRoomSession().GetMasterInfo();
        public MasterProfile Master => SC.Get<IUserService>().getUserSession().GetMasterProfile();

        public RoomConfigInfo RoomConfigInfo
        {
            get { return SC.Get<IRoomService>().GetRoomSession().GetRoomConfigInfo(); }
        }

        /// <summary>
        /// Holds the speaker and mic mute flags and volumes that the toggles and sliders below read
        /// and write.
        /// </summary>
        public RoomAudioConfig RoomAudioConfig
        {
            get { return SC.Get<IRoomService>().GetRoomBaseMgr().GetRoomAudioCtrl().GetRoomAudioConfig(); }
        }
        private string _photo;
        public string Photo
        {
            get => _photo;
            set
            {
                if (string.Equals(_photo, value, StringComparison.Ordinal)) return;
                _photo = value;
                OnPropertyChanged("Photo");
            }
        }

        private bool _isShowVolumPop;

        public bool IsShowVolumPop
        {
            get { return _isShowVolumPop; }
            set
            {
                if (_isShowVolumPop == value)
                {
                    return;
                }

                _isShowVolumPop = value;
                OnPropertyChanged("IsShowVolumPop");
            }
        }

        private bool _isShowAccompanimentPop;
        public bool IsShowAccompanimentPop
        {
            get => _isShowAccompanimentPop;
            set
            {             
                if (_isShowAccompanimentPop == value)
                {
                    return;
                }

                _isShowAccompanimentPop = value;
                OnPropertyChanged("IsShowAccompanimentPop");
            }
        }

        private bool _isShowMicrophonePop;
        public bool IsShowMicrophonePop
        {
            get => _isShowMicrophonePop;
            set
            {
                if (_isShowMicrophonePop == value)
                {
                    return;
                }

                _isShowMicrophonePop = value;
                OnPropertyChanged("IsShowMicrophonePop");
            }
        }

        /// <summary>
        /// Holds tick counts, not a flag: each accepted call to ShowSoundConsolePop stores a new
        /// value, and that change in value is what notifies the view.
        /// </summary>
        private long _isShowSoundConsolePop;
        public long IsShowSoundConsolePop
        {
            get => _isShowSoundConsolePop;
            set
            {
                if (_isShowSoundConsolePop == value) return;
                _isShowSoundConsolePop = value;
                OnPropertyChanged("IsShowSoundConsolePop");
            }
        }

        /// <summary>
        /// Kept in a field so DoClose can remove the same handler that the constructor added to
        /// ReportConnectStatusEvent.
        /// </summary>
        private LibCore.Network.MarsCallback.ReportConnectStatusHandler mReportConnectStatusHandler;
        /// <summary>
        /// Starts true, so network delays are shown as reported until a connection status says
        /// otherwise.
        /// </summary>
        private bool isNetAvailable = true;

        private int _networkDelay;
        public int NetworkDelay
        {
            get { return _networkDelay; }
            set
            {
                if (_networkDelay == value)
                {
                    return;
                }

                _networkDelay = value;
                OnPropertyChanged("NetworkDelay");
            }
        }

        public bool IsNetAvailable
        {
            get => isNetAvailable;
            set
            {
                if (isNetAvailable == value)
                {
                    return;
                }
                isNetAvailable = value;
                OnPropertyChanged("IsNetAvailable");
            }
        }
        /// <summary>
        /// Both start false so the first VolumeChange or MicrophoneChange only applies the slider
        /// value and never toggles the matching mute flag.
        /// </summary>
        private bool hasFirstSetVolume = false;
        private bool hasFirstSetMicVolume = false;

        /// <summary>
        /// The open room's bottom bar, whose audio actions the voice settings page takes in a room.
        /// </summary>
        internal static BottomOperationViewModel Current { get; private set; }

        public BottomOperationViewModel()
        {
            // Registered before anything else; a later instance replaces this one as Current.
            Current = this;
            EventBus.Subscribe(this);
            SoundConsoleViewModel = new SoundConsoleViewModel();
            SelectAccompanimentViewModel = new SelectAccompanimentViewModel();
            // Builds the avatar URL from the master's icon through PathData.getHeadImgUrl with a
            // fixed argument of 4.
            Photo = PathData.getHeadImgUrl(Master.Icon, 4);
            mReportConnectStatusHandler = new MarsCallback.ReportConnectStatusHandler(ReportConnectStatus);
            MarsCallback.ReportConnectStatusEvent += mReportConnectStatusHandler;
        }

        public void DoClose()
        {
            // Current is cleared only if it still points here, so closing an older bar does not
            // unset a newer one.
            if (Current == this)
            {
                Current = null;
            }
            MarsCallback.ReportConnectStatusEvent -= mReportConnectStatusHandler;
            EventBus.UnSubscribe(this);
            // Reset so a reused view does not show the last delay.
            NetworkDelay = 0;
        }

        private void ReportConnectStatus(int status, int long_status)
        {
            // Only long_status decides availability: kConnected means available, and every other
            // value marks the network unavailable, which makes the delay handler show 300.
            if (long_status == (int)MarsNetStatus.kConnected)
            {
                IsNetAvailable = true;
            }
            else
            {
                IsNetAvailable = false;
            }
        }

        /// <summary>
        /// 显示扬声器弹窗
        /// </summary>
        public void ShowSpeakerPop()
        {
            IsShowVolumPop = !IsShowVolumPop;
        }

        /// <summary>
        /// 隐藏扬声器弹窗
        /// </summary>
        public void DismissSpeakPop()
        {
            IsShowVolumPop = false;
        }

        /// <summary>
        /// 显示/隐藏麦克风弹窗
        /// </summary>
        public void ShowMicPop()
        {
            IsShowMicrophonePop = !IsShowMicrophonePop;
        }

        /// <summary>
        /// 隐藏麦克风弹窗
        /// </summary>
        public void DismissMicPop()
        {
            IsShowMicrophonePop = false;
        }

        /// <summary>
        /// 调节扬声器音量
        /// </summary>
        public void AdjustVolume()
        {
            // Flips the mute flag and applies it to all remote audio streams, so the same call
            // both mutes and unmutes.
            RoomAudioConfig.IsSpeakerMute = !RoomAudioConfig.IsSpeakerMute;
           SC.Get<ILiveService>().muteAllRemoteAudioStreams(RoomAudioConfig.IsSpeakerMute);

            Log.L.debug(this, "AdjustVolume: {0}", RoomAudioConfig.IsSpeakerMute);
        }

        /// <summary>
        /// 调节麦克风音量
        /// </summary>
        public void AdjustMicrophone()
        {
            // IsMicMute is flipped before ChairSpeakOnOff runs its checks, so the flag changes
            // even when that call shows a dialog and returns.
            RoomAudioConfig.IsMicMute = !RoomAudioConfig.IsMicMute;

            Log.L.info($"Audio AdjustMicrophone new={RoomAudioConfig.IsMicMute}");
         
            ChairSpeakOnOff(!RoomAudioConfig.IsMicMute);
        }

        /// <summary>
        /// 扬声器音量调节
        /// </summary>
        public void VolumeChange()
        {
            int speakerVolume = RoomAudioConfig.SpeakerVolume;
            Log.L.debug(this, "SpeakerVolume: {0}", speakerVolume);
            SC.Get<ILiveService>().setSpeakerVolume(speakerVolume);
            // A volume of 0 or below also mutes all remote streams, independent of IsSpeakerMute.
            SC.Get<ILiveService>().muteAllRemoteAudioStreams(speakerVolume <= 0);
            //speakerVolume为0，就是禁止输出，这时如IsSpeakerMute没有真正禁止，就强制禁止
            //speakerVolume>0，就是恢复输出，这时如果IsSpeakerMute没有真正恢复输出，就强制恢复输出
            if (hasFirstSetVolume && (speakerVolume <= 0) != RoomAudioConfig.IsSpeakerMute)
            {
                AdjustVolume();
            }
            hasFirstSetVolume = true;
        }

        /// <summary>
        /// 麦克风音量调节
        /// </summary>
        public void MicrophoneChange()
        {

            // Unlike the speaker path, the volume alone does not mute input here; only the
            // catch-up below changes mute state, and it goes through AdjustMicrophone and chair
            // control.
            int micVolume = RoomAudioConfig.MicVolume;
            Log.L.debug(this, "MicrophoneSize: {0}", micVolume);
            SC.Get<ILiveService>().setMicVolume(micVolume);
            //micVolume为0，就是禁止输入，这时如IsMicMute没有真正禁止，就强制禁止//这种情况意义不大，因为没有反映麦序状态
            //micVolume>0，就是恢复输入，这时如果IsMicMute没有真正恢复输入，就强制恢复输入
            if (hasFirstSetMicVolume && (micVolume <= 0) != RoomAudioConfig.IsMicMute)
            {
                AdjustMicrophone();
            }
            hasFirstSetMicVolume = true;
        }

        /// <summary>
        ///  显示声道设置弹窗
        /// </summary>
        public void ShowSoundConsolePop()
        {
            DateTime now = DateTime.Now.ToLocalTime();
            // Before the first click the stored value is 0 ticks, the earliest DateTime, so the
            // gap is huge and the first click always passes.
            DateTime lastTime = new DateTime(IsShowSoundConsolePop);
            TimeSpan timeSpan = now.Subtract(lastTime);
            // Debounce: clicks at 0 ms and 150 ms open the popup once, and a third at 250 ms is
            // accepted again because it is more than 200 ms after the first.
            if (timeSpan.TotalMilliseconds > 200)
            {
                IsShowSoundConsolePop = DateTime.Now.ToLocalTime().Ticks;
            }
        }

        /// <summary>
        /// 显示伴奏选择弹窗
        /// </summary>
        public void ShowSelectAccompaniment()
        {
            // Playing accompaniment needs a chair seat and no ban; otherwise a toast is shown over
            // this view and the popup state is left as is.
            if (!MasterInfo.IsOnChair || MasterInfo.IsBanSpeak)
            {
                MzToastViewModel.Show("您不在麦序或没有权限，暂不能播放伴奏！", View);
                return;
            }
            IsShowAccompanimentPop = !IsShowAccompanimentPop;
        }

        /// <summary>
        /// 说话模式改变
        /// </summary>
        public void ChangeSpeakMode()
        {
            // Cycles the modes: key or mouse goes to free and opens the mic, and free returns to
            // whichever held mode it came from and closes the mic. If no flag is set, nothing
            // happens.
            if (RoomConfigInfo.PressKeySpeakIsChecked)
            {
                RoomConfigInfo.PressKeySpeakIsChecked = false;
                RoomConfigInfo.PressMouseSpeakIsChecked = false;
                RoomConfigInfo.FreeSpeakIsChecked = true;
                // Remembers that free mode was entered from key mode, so the next switch returns
                // to key rather than mouse.
                RoomConfigInfo.IsKeySwitchToFreeSpreak = true;
                // Flags are set before SetSpeakTips so the tip is stored as plain text; the mic is
                // opened through the live service, not chair control.
                EnableMic();
                SetSpeakTips("自由发言");
            }
            else if (RoomConfigInfo.PressMouseSpeakIsChecked)
            {
                RoomConfigInfo.PressKeySpeakIsChecked = false;
                RoomConfigInfo.PressMouseSpeakIsChecked = false;
                RoomConfigInfo.FreeSpeakIsChecked = true;
                RoomConfigInfo.IsKeySwitchToFreeSpreak = false;
                EnableMic();
                SetSpeakTips("自由发言");
            }
            else if (RoomConfigInfo.FreeSpeakIsChecked)
            {
                // Example: key, then free, then key again because the flag is true; mouse, then
                // free, then mouse because the mouse branch set it false.
                if (RoomConfigInfo.IsKeySwitchToFreeSpreak)
                {
                    RoomConfigInfo.PressKeySpeakIsChecked = true;
                    RoomConfigInfo.PressMouseSpeakIsChecked = false;
                    RoomConfigInfo.FreeSpeakIsChecked = false;
                    SetSpeakTips(RoomConfigInfo.KeyInputString);
                }
                else
                {
                    RoomConfigInfo.PressKeySpeakIsChecked = false;
                    RoomConfigInfo.PressMouseSpeakIsChecked = true;
                    RoomConfigInfo.FreeSpeakIsChecked = false;
                    SetSpeakTips(RoomConfigInfo.MouseInputString);
                }
                // Runs for both return paths, so leaving free mode always closes the mic.
                DisableMic();
            }
        }

        /// <summary>
        /// 设置说话提示
        /// </summary>
        /// <param name="tips"></param>
        private void SetSpeakTips(string tips)
        {
            // Example: with key mode and KeyInputString "F2", SpeakTips becomes "按住F2发言"; in free
            // mode "自由发言" is stored unchanged. The whole config is saved on every call.
            if (RoomConfigInfo.FreeSpeakIsChecked)
            {
                RoomConfigInfo.SpeakTips = tips;
            }
            else
            {
                RoomConfigInfo.SpeakTips = "按住" + tips + "发言";
            }
            RoomConfigInfo.SaveRoomConfig(RoomConfigInfo);
        }

        /// <summary>
        /// 房间说话
        /// </summary>
        /// <param name="isSpeakOnOff"></param>
        private void ChairSpeakOnOff(bool isSpeakOnOff)
        {
            // A banned user who is not the room owner gets a dialog and chair state is untouched;
            // the ban check runs before the assist-mode check.
            if (!MasterInfo.IsRoomOwner && MasterInfo.IsBanSpeak)
            {
                ErrorDialogManager.GetInstance().ShowCommonErrorDialog("您已被禁麦");
                return;
            }
            if (MasterInfo.IsAssistMode)
            {
                ErrorDialogManager.GetInstance().ShowCommonErrorDialog("推流中,请在" + CoreValue.Instance.ProductName + "助手中开关麦克风");
                return;
            }
            Log.L.info(this, "ChairSpeakOnOff isSpeakOnOff: {0}", isSpeakOnOff);
            SC.Get<IRoomService>().GetRoomBaseMgr().getChairCtrl().setChairSpeakOnOff(isSpeakOnOff);
        }

        /// <summary>
        /// 打开麦克风
        /// </summary>
        internal void EnableMic()
        {
            // Applies only the ban check, not the assist-mode check, and then opens the mic on the
            // live service.
            if (!MasterInfo.IsRoomOwner && MasterInfo.IsBanSpeak)
            {
                ErrorDialogManager.GetInstance().ShowCommonErrorDialog("您已被禁麦");
                return;
            }
            SC.Get<ILiveService>().enableMic();
        }

        /// <summary>
        /// 关闭麦克风
        /// </summary>
        internal void DisableMic()
        {
            // Has no checks, so the mic is always closed on the live service.
            SC.Get<ILiveService>().disableMic();
        }

        /// <summary>
        /// 按键发言: in key-speak mode the chosen key opens the mic while held, for a user on a chair
        /// who may speak; for anyone else it does nothing.
        /// </summary>
        public void Handle(RoomAction.KeyDownSpeakAction message) => KeySpeak(message.Key, true);

        /// <summary>
        /// The matching release: it closes the mic under the same conditions under which the key
        /// press opened it.
        /// </summary>
        public void Handle(RoomAction.KeyUpNoSpeakAction message) => KeySpeak(message.Key, false);

        private void KeySpeak(string key, bool speak)
        {
            // All four must pass: key mode on, the key exactly equal to the stored KeyInputString,
            // the user on a chair, and CannotSpeak false; any other key or mode does nothing.
            if (!RoomConfigInfo.PressKeySpeakIsChecked || RoomConfigInfo.KeyInputString != key || !MasterInfo.IsOnChair || MasterInfo.CannotSpeak())
            {
                return;
            }
            if (speak)
            {
                EnableMic();
            }
            else
            {
                DisableMic();
            }
        }

        /// <summary>
        /// 开关当前伴奏
        /// </summary>
        public void StopCurAccompanyOnOff()
        {
            // Each accompaniment type has its own stop call; any other type skips this switch.
            switch (SC.Get<ILiveService>().CurrentAccompanyType)
            {
                case AccompanyType.ACCOMPANY_TYPE_MFILE:
                    SC.Get<ILiveService>().stopAccompany(0);
                    break;
                case AccompanyType.ACCOMPANY_TYPE_SYSTEM:
                    SC.Get<ILiveService>().StopSystemAccompany();
                    break;
                case AccompanyType.ACCOMPANY_TYPE_PLAYER:
                    SC.Get<ILiveService>().StopPlayerAccompany();
                    break;
            }
            // Runs for every type, so chair accompaniment is always switched off, even when
            // nothing was stopped.
            SC.Get<IRoomService>().GetRoomBaseMgr().getChairCtrl().SetAccompanyOnOff(false);
        }

        /// <summary>
        /// 个人信息弹窗
        /// </summary>
        public void ShowVisitingCard()
        {
            UserModule.UserModule.ShowVisitingCard(Master.Id);
        }

        /// <summary>
        /// Unread conversation count read from the IM session on each access.
        /// </summary>
        public int IMMessageUnReadCount => SC.Get<IIMService>().getIMSession().UnKnowMsg().ConvUnRead;

        public UnKnowMsgBean UnKnowMsgBean
        {
            // The getter always reads from the IM session. The setter stores nothing and raises
            // PropertyChanged only when the value differs, so assigning a new value makes bindings
            // re-read the session.
            get => SC.Get<IIMService>().getIMSession().UnKnowMsg();
            set
            {
                if (Equals(UnKnowMsgBean, value)) return;
                OnPropertyChanged("UnKnowMsgBean");
            }
        }

        public void ShowIMChatControlView()
        {
            SC.Get<IIMModuleService>().InvokeAllIcoEvent();
        }

        public void Handle(LiveEvent.OnNetworkQuality networkQuality)
        {
            // A null event or null parameters are ignored, and the last delay stays on screen.
            if (networkQuality == null || networkQuality.NetWorkParams == null)
            {
                return;
            }
            if (IsNetAvailable)
            {
                NetworkDelay = networkQuality.NetWorkParams.Delay;       
            }
            else
            {
                //当前网络不可用时，延迟标记为300
                NetworkDelay = 300;
            }
        }
    }
}
