/*
 * Backs the settings window: the constructor asks the IM say-hello service for its greeting list,
 * creates one child view model per settings page and shows the three-party chat page only when the
 * master profile carries the TripartiteChatEnable flag. SwitchSetting moves the selected tab by
 * mapping a SettingType to an index. On close, the window syncs the Windows Run registry entry to
 * SystemConfig's power-on setting and swaps in a fresh say-hello child view model.
 */
using LibCore;
using LibCore.Service;
using ServiceApi.IM;
using ServiceApi.User;
using ServiceApi.User.Bean;
using LibCoreUtils.Utils;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Windows;

namespace DrateZo.Pages.UserModule
{
    class SettingViewModel : Stylet.Screen
    {
        private Visibility showSayHelloSettingPage = Visibility.Collapsed;
        /// <summary>
        /// Starts Collapsed; the constructor sets the real value.
        /// </summary>
        public Visibility ShowSayHelloSettingPage
        {
            get => showSayHelloSettingPage;
            set
            {
                if (showSayHelloSettingPage == value) return;
                showSayHelloSettingPage = value;
                OnPropertyChanged(nameof(ShowSayHelloSettingPage));
            }
        }

        /// <summary>
        /// Not cached: each read fetches the master profile from the user session again.
        /// </summary>
        public MasterProfile Master
        {
            get
            {
                return SC.Get<IUserService>().getUserSession().GetMasterProfile();
            }
        }

        private Setting.SystemSettingViewModel systemSettingViewModel;

        /// <summary>
        /// All eight child view model properties have private setters and are filled in the
        /// constructor; only the say-hello one is replaced later, in OnClose.
        /// </summary>
        public Setting.SystemSettingViewModel SystemSettingViewModel
        {
            get => systemSettingViewModel;
            private set
            {
                if (Equals(systemSettingViewModel, value)) return;
                systemSettingViewModel = value;
                OnPropertyChanged(nameof(SystemSettingViewModel));
            }
        }

        private Setting.VoiceSettingViewModel voiceSettingViewModel;

        public Setting.VoiceSettingViewModel VoiceSettingViewModel
        {
            get => voiceSettingViewModel;
            private set
            {
                if (Equals(voiceSettingViewModel, value)) return;
                voiceSettingViewModel = value;
                OnPropertyChanged(nameof(VoiceSettingViewModel));
            }
        }

        private Setting.SayHelloSettingViewModel sayHelloSettingViewModel;

        public Setting.SayHelloSettingViewModel SayHelloSettingViewModel
        {
            get => sayHelloSettingViewModel;
            private set
            {
                if (Equals(sayHelloSettingViewModel, value)) return;
                sayHelloSettingViewModel = value;
                OnPropertyChanged(nameof(SayHelloSettingViewModel));
            }
        }

        private Setting.BindPhoneViewModel bindPhoneViewModel;

        public Setting.BindPhoneViewModel BindPhoneViewModel
        {
            get => bindPhoneViewModel;
            private set
            {
                if (Equals(bindPhoneViewModel, value)) return;
                bindPhoneViewModel = value;
                OnPropertyChanged(nameof(BindPhoneViewModel));
            }
        }

        public SettingViewModel()
        {
            // Runs before any child view model is built, including SayHelloSettingViewModel.
            SC.Get<IIMService>().GetSayHelloService().GetGreetContentList();
            SystemSettingViewModel = new Setting.SystemSettingViewModel();
            VoiceSettingViewModel = new Setting.VoiceSettingViewModel();
            SayHelloSettingViewModel = new Setting.SayHelloSettingViewModel();
            BindPhoneViewModel = new Setting.BindPhoneViewModel();
            HotKeySettingViewModel = new Setting.HotKeySettingViewModel();
            SoundPromptViewModel = new Setting.SoundPromptViewModel();
            FriendSettingViewModel = new Setting.FriendSettingViewModel();
            PersonalInfoSettingViewModel = new Setting.PersonalInfoSettingViewModel();

            // Bit test on the profile flags: any nonzero result of the AND shows the page, so a
            // flag with the TripartiteChatEnable bit set gives Visible and one without it gives
            // Collapsed. Evaluated only here, so a flag change after construction doesn't update
            // it.
            ShowSayHelloSettingPage = (Master.Flag & (long)UserFlag.TripartiteChatEnable) != 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        private Setting.HotKeySettingViewModel hotKeySettingViewModel;

        public Setting.HotKeySettingViewModel HotKeySettingViewModel
        {
            get => hotKeySettingViewModel;
            private set
            {
                if (Equals(hotKeySettingViewModel, value)) return;
                hotKeySettingViewModel = value;
                OnPropertyChanged(nameof(HotKeySettingViewModel));
            }
        }

        private Setting.SoundPromptViewModel soundPromptViewModel;

        public Setting.SoundPromptViewModel SoundPromptViewModel
        {
            get => soundPromptViewModel;
            private set
            {
                if (Equals(soundPromptViewModel, value)) return;
                soundPromptViewModel = value;
                OnPropertyChanged(nameof(SoundPromptViewModel));
            }
        }

        private Setting.FriendSettingViewModel friendSettingViewModel;

        public Setting.FriendSettingViewModel FriendSettingViewModel
        {
            get => friendSettingViewModel;
            private set
            {
                if (Equals(friendSettingViewModel, value)) return;
                friendSettingViewModel = value;
                OnPropertyChanged(nameof(FriendSettingViewModel));
            }
        }

        private Setting.PersonalInfoSettingViewModel personalInfoSettingViewModel;

        public Setting.PersonalInfoSettingViewModel PersonalInfoSettingViewModel
        {
            get => personalInfoSettingViewModel;
            private set
            {
                if (Equals(personalInfoSettingViewModel, value)) return;
                personalInfoSettingViewModel = value;
                OnPropertyChanged(nameof(PersonalInfoSettingViewModel));
            }
        }

        /// <summary>
        /// Returns whatever Singleton&lt;SettingViewModel&gt;.getInstance() yields; the public
        /// constructor still allows separate instances.
        /// </summary>
        public static SettingViewModel getInstance()
        {
            return Singleton<SettingViewModel>.getInstance();
        }

        private int selectedIndex;
        /// <summary>
        /// Index of the selected settings tab; SwitchSetting writes 0 to 3 in SettingType order.
        /// </summary>
        public int SetSelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (selectedIndex == value) return;
                selectedIndex = value;
                OnPropertyChanged(nameof(SetSelectedIndex));
            }
        }

        /// <summary>
        /// Registers the running executable for start at logon: the value name is the file name
        /// after the last backslash and the value data the full path, e.g. ...\Game\App.exe gives
        /// value App.exe. With no backslash, LastIndexOf returns -1 and the whole path becomes the
        /// name.
        /// </summary>
        private void StartUpWithSystemPowerOn()
        {
            string exePath = Process.GetCurrentProcess().MainModule.FileName;
            string applicationName = exePath.Substring(exePath.LastIndexOf("\\") + 1);
            try
            {
                RegistryKey runKey = Registry.CurrentUser.OpenSubKey(
                        "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                // OpenSubKey returns null when the CurrentUser Run key doesn't exist; then the key
                // is created under LocalMachine and the value written there instead.
                if (runKey == null)
                {
                    runKey = Registry.LocalMachine.CreateSubKey(
                            "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
                    runKey.SetValue(applicationName, exePath);
                }
                else
                {
                    runKey.SetValue(applicationName, exePath);
                }
            }
            catch (Exception e)
            {
                Log.L.info(Log.LogLevel.INFO, e);
            }
        }

        /// <summary>
        /// Removes the value written by StartUpWithSystemPowerOn, found by the same file-name rule,
        /// from the CurrentUser Run key only.
        /// </summary>
        private void UnStartUpWithSystemPowerOn()
        {
            string exePath = Process.GetCurrentProcess().MainModule.FileName;
            string applicationName = exePath.Substring(exePath.LastIndexOf("\\") + 1);
            try
            {
                RegistryKey runKey = Registry
                        .CurrentUser.OpenSubKey(
                                "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                if (runKey != null)
                {
                    // DeleteValue throws when the name isn't present, so a missing entry ends in
                    // the catch below and is logged.
                    runKey.DeleteValue(applicationName);
                }
            }
            catch (Exception e)
            {
                Log.L.info(Log.LogLevel.INFO, e);
            }
        }

        public enum SettingType
        {
            PersonalInfoSettingEnum, //个人设置
            SystemSettingEnum,	//系统设置
            VoiceSettingEnum,	//语音设置
            SayHelloSettingEnum //三方设置
        }

        /// <summary>
        /// Values outside the four cases leave the selected index unchanged.
        /// </summary>
        public void SwitchSetting(SettingType settingType)
        {
            switch (settingType)
            {
                case SettingType.PersonalInfoSettingEnum:
                    SetSelectedIndex = 0;
                    break;
                case SettingType.SystemSettingEnum:
                    SetSelectedIndex = 1;
                    break;
                case SettingType.VoiceSettingEnum:
                    SetSelectedIndex = 2;
                    break;
                case SettingType.SayHelloSettingEnum:
                    SetSelectedIndex = 3;
                    break;
            }
        }

        protected override void OnClose()
        {
            // Runs on every close, so the Run entry is written or removed to match
            // IsStartedPowerOn each time the window closes.
            if (SystemConfig.Instance.IsStartedPowerOn)
            {
                StartUpWithSystemPowerOn();
            }
            else
            {
                UnStartUpWithSystemPowerOn();
            }

            // Closed before base.OnClose so the sub-page shuts down with the window; the next
            // opening of this window shows a new one.
            SayHelloSettingViewModel.Close();
            SayHelloSettingViewModel = new Setting.SayHelloSettingViewModel();

            // Stylet's base close handling runs last, after the registry update and the child
            // swap.
            base.OnClose();
        }
    }
}
