using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

namespace DrateZo.Pages.RoomModule.Bottom
{
    /// <summary>
    ///     SelectAccompanimentView.xaml 的交互逻辑
    /// </summary>
    public partial class SelectAccompanimentView : UserControl
    {
        public SelectAccompanimentView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Asks for a music file and plays it; a cancelled dialog passes no path.
        /// </summary>
        private void PlayFile_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new OpenFileDialog { Filter = "音乐文件|*.mp3;*.wav;*.wma;*.aac;*.flac|所有文件|*.*" };
            ((SelectAccompanimentViewModel)DataContext).PlayFileAccompany(dialog.ShowDialog() == true ? dialog.FileName : null);
        }
    }
}
