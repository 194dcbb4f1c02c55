using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace DrateZo.Pages.RoomModule.Bottom {
    public partial class BottomOperationView {
        /// <summary>
        /// Bottom toolbar view. The sound console opens each time the view model's
        /// IsShowSoundConsolePop takes a new time.
        /// </summary>
        public BottomOperationView() {
            InitializeComponent();
            DataContextChanged += (s, e) => {
                if (e.NewValue is INotifyPropertyChanged model) {
                    model.PropertyChanged += OnModelPropertyChanged;
                }
            };
        }

        private void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e) {
            if (e.PropertyName == "IsShowSoundConsolePop") {
                SoundConsolePop.IsOpen = true;
            }
        }
    }
}
