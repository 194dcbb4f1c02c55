/*
 * Lets the user pick how they speak in a room (holding a key, holding a mouse button, or speaking
 * freely) and records which key or button to hold. Each mode method sets the three mode flags on
 * the room config so exactly one is true. It then rebuilds the speak tip and saves the config
 * through SetSpeakTips, and asks the chair control to open or close speaking through
 * ChairSpeakOnOff. The config and master info are fetched from the room service on every access
 * and are not cached here.
 */
using System.Windows.Input;
using LibCore;
using LibCore.Service;
using DrateZo.Pages.BaseModule;
using DrateZo.Pages.BaseModule.Dialog;
using DrateZo.Pages.UserModule;
using ServiceApi.Room;
using ServiceApi.Room.Session;
using Stylet;

namespace DrateZo.Pages.RoomModule.Bottom
{
    class SoundConsoleViewModel : Screen
    {
        /// <summary>
        /// Backing fields for PressKey, PressMouse and Free; they take the saved config values in
        /// the constructor.
        /// </summary>
        private bool pressKey;
        private bool pressMouse;
        private bool free;

        /// <summary>
        /// 房间主管信息
        /// </summary>
        public MasterInfo MasterInfo => SC.Get<IRoomService>().GetRoomSession().GetMasterInfo();

        /// <summary>
        /// Read from the room session on every access, so each write below goes to whatever config
        /// object the session returns at that moment.
        /// </summary>
        public RoomConfigInfo RoomConfigInfo => SC.Get<IRoomService>().GetRoomSession().GetRoomConfigInfo();

        /// <summary>
        /// 按键发言
        /// </summary>
        public bool PressKey
        {
            get => pressKey;
            set
            {
                if (pressKey == value)
                {
                    return;
                }

                pressKey = value;
                OnPropertyChanged("PressKey");
            }
        }

        /// <summary>
        /// 鼠标发言
        /// </summary>
        public bool PressMouse
        {
            get => pressMouse;
            set
            {
                if (pressMouse == value)
                {
                    return;
                }

                pressMouse = value;
                OnPropertyChanged("PressMouse");
            }
        }
        /// <summary>
        /// Hex color string for a block's hover state; MouseEnterBlock and MouseLeaveBlock swap it
        /// between two fixed values, and the setter notifies only when the text differs ordinally.
        /// </summary>
        private string mouseEnt = "#D8D9D8";
        public string m_MouseEnt
        {
            get => mouseEnt;
            set
            {
                if (string.Equals(mouseEnt, value, System.StringComparison.Ordinal)) return;
                mouseEnt = value;
                OnPropertyChanged("m_MouseEnt");
            }
        }
        /// <summary>
        /// 自由发言
        /// </summary>
        public bool Free
        {
            get => free;
            set
            {
                if (free == value)
                {
                    return;
                }

                free = value;
                OnPropertyChanged("Free");
            }
        }
        /// <summary>
        /// Copies the saved mode flags into the bindable properties once; the mode methods below
        /// change only the config flags, so these properties keep their constructor values
        /// afterwards.
        /// </summary>
        public SoundConsoleViewModel()
        {
            PressKey = RoomConfigInfo.PressKeySpeakIsChecked;
            PressMouse = RoomConfigInfo.PressMouseSpeakIsChecked;
            Free = RoomConfigInfo.FreeSpeakIsChecked;
        }

        /// <summary>
        /// 高级设置
        /// </summary>
        public void ShowAdvancedSetting()
        {
            // The window is shown before the tab is switched, and both calls use the instance from
            // getInstance, so the voice tab is selected on the window just shown.
            BaseModule.BaseMgr.WindowManager.ShowWindow(SettingViewModel.getInstance());
            SettingViewModel.getInstance().SwitchSetting(SettingViewModel.SettingType.VoiceSettingEnum);
        }

        /// <summary>
        /// 获取按键信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Key.ToString gives the enum name, so pressing F2 stores "F2", and outside free mode
            // the tip becomes "按住F2发言". Key-held speaking compares incoming keys against this
            // stored string.
            RoomConfigInfo.KeyInputString = e.Key.ToString();
            SetSpeakTips(RoomConfigInfo.KeyInputString);
        }

        /// <summary>
        /// 鼠标左键
        /// </summary>
        public void MouseLeftButtonDown()
        {
            // Stores a fixed label for the left button; as with keys, the tip is rebuilt and the
            // config saved at once.
            RoomConfigInfo.MouseInputString = "左键";
            SetSpeakTips(RoomConfigInfo.MouseInputString);
        }

        /// <summary>
        /// 鼠标右键
        /// </summary>
        public void MouseRightButtonDown()
        {
            RoomConfigInfo.MouseInputString = "右键";
            SetSpeakTips(RoomConfigInfo.MouseInputString);
        }

        public void MouseEnterBlock()
        {
            m_MouseEnt = "#A176E5";
        }

        public void MouseLeaveBlock()
        {
            m_MouseEnt = "#D8D9D8";
        }
        /// <summary>
        /// 码键发言
        /// </summary>
        public void PressKeySpeak()
        {
            // The flags are set before SetSpeakTips because that method reads FreeSpeakIsChecked
            // to choose between a plain tip and one wrapped in the hold-to-speak text.
            RoomConfigInfo.PressKeySpeakIsChecked = true;
            RoomConfigInfo.PressMouseSpeakIsChecked = false;
            RoomConfigInfo.FreeSpeakIsChecked = false;
      
            SetSpeakTips(RoomConfigInfo.KeyInputString);
            // Passing false closes chair speaking when this mode is chosen; speech then depends on
            // holding the chosen key.
            ChairSpeakOnOff(false);
        }

        /// <summary>
        /// 鼠标发言
        /// </summary>
        public void PressMouseSpeak()
        {
            RoomConfigInfo.PressKeySpeakIsChecked = false;
            RoomConfigInfo.PressMouseSpeakIsChecked = true;
            RoomConfigInfo.FreeSpeakIsChecked = false;
         
            SetSpeakTips(RoomConfigInfo.MouseInputString);
            ChairSpeakOnOff(false);

        }

        /// <summary>
        /// 自由发言
        /// </summary>
        public void FreeSpeak()
        {
            RoomConfigInfo.PressKeySpeakIsChecked = false;
            RoomConfigInfo.PressMouseSpeakIsChecked = false;
            RoomConfigInfo.FreeSpeakIsChecked = true;
            // FreeSpeakIsChecked is already true here, so the tip is stored as plain text without
            // the hold-to-speak wrapper.
            SetSpeakTips("自由发言");
            // Of the three modes, only this one opens chair speaking directly.
            ChairSpeakOnOff(true);
        }

        /// <summary>
        /// 设置说话提示
        /// </summary>
        /// <param name="tips"></param>
        private void SetSpeakTips(string tips)
        {
            // Example: with free mode off and tips "左键", SpeakTips becomes "按住左键发言"; in free mode
            // the text is kept as is. Either way the whole config is saved, so each call also
            // persists the current flags.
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
            // A banned user who is not the room owner gets an error dialog and nothing changes.
            // The ban check runs first, so such a user in assist mode sees the ban message, not
            // the assist one.
            if (!MasterInfo.IsRoomOwner && MasterInfo.IsBanSpeak)
            {
                ErrorDialogManager.GetInstance().ShowCommonErrorDialog("您已被禁麦");
                return;
            }
            if (MasterInfo.IsAssistMode)
            {
                // In assist mode the dialog directs the user to the product's assistant, and the
                // chair control is left untouched.
                ErrorDialogManager.GetInstance().ShowCommonErrorDialog("推流中,请在" + CoreValue.Instance.ProductName + "助手中开关麦克风");
                return;
            }
            SC.Get<IRoomService>().GetRoomBaseMgr().getChairCtrl().setChairSpeakOnOff(isSpeakOnOff);
        }
    }
}
