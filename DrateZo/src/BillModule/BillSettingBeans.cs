using Stylet;

namespace DrateZo.Pages.BillModule
{
    /// <summary>
    /// Mode of the bill settings screen: showing the stored profile, editing it, or waiting for
    /// the review of a submitted one.
    /// </summary>
    public enum BillOrderSettingStatus
    {
        Show,
        Setting,
        Checking,
    }

    /// <summary>
    /// State of the voice sample button.
    /// </summary>
    public enum VoiceBtnStatus
    {
        Show,
        Disable,
        PreRecord,
        Recording,
        Playing,
    }

    /// <summary>
    /// One configured skill with whether the player offers it.
    /// </summary>
    public class BillSkillConfInfos : PropertyChangedBase
    {
        public Pb.BillSkillConf SkillCfg { get; set; }

        private bool _Selected;
        public bool Selected
        {
            get { return _Selected; }
            set
            {
                if (_Selected == value) return;
                _Selected = value;
                OnPropertyChanged(nameof(Selected));
            }
        }
    }

    /// <summary>
    /// One picture of the bill profile: RemoteUrl is what gets submitted; LocalPath is set only
    /// for pictures uploaded in this session.
    /// </summary>
    public class PictureInfo : PropertyChangedBase
    {
        public string LocalPath { get; set; }
        public string RemoteUrl { get; set; }
        public string RemotePath { get; set; }

        private bool _IsDelBtnVisible;
        public bool IsDelBtnVisible
        {
            get { return _IsDelBtnVisible; }
            set
            {
                if (_IsDelBtnVisible == value) return;
                _IsDelBtnVisible = value;
                OnPropertyChanged(nameof(IsDelBtnVisible));
            }
        }
    }
}
