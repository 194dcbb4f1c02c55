/*
 * Holds two bindable on/off flags for the personal and nature room patterns, both off after
 * construction. Nothing in this class reads the pattern from the room or sends it, so the flags
 * change only through the view's binding.
 */
using ServiceApi.Room;
using Stylet;

namespace DrateZo.Pages.RoomModule.Top.Setting
{
    class RoomPatternViewModel: Screen
    {
        private bool isPersonalPatternEnabled;

        /// <summary>
        /// 个性模式
        /// </summary>
        public bool IsPersonalPatternEnabled
        {
            get { return isPersonalPatternEnabled; }
            set
            {
                // Returning early on an equal value keeps PropertyChanged from firing when nothing
                // changed.
                if (isPersonalPatternEnabled == value) return;
                isPersonalPatternEnabled = value;
                OnPropertyChanged("IsPersonalPatternEnabled");
            }
        }

        private bool isNaturePatternEnabled;

        /// <summary>
        /// 自然模式
        /// </summary>
        public bool IsNaturePatternEnabled
        {
            get { return isNaturePatternEnabled; }
            set
            {
                if (isNaturePatternEnabled == value) return;
                isNaturePatternEnabled = value;
                OnPropertyChanged("IsNaturePatternEnabled");
            }
        }

        public RoomPatternViewModel()
        {
            // Both fields already default to false, so these assignments raise no PropertyChanged.
            this.IsPersonalPatternEnabled = false;
            this.IsNaturePatternEnabled = false;
        }
    }
}
