/*
 * Code-behind of the emoji panel: it only loads its XAML layout and holds no logic.
 */
using System.Windows.Controls;

namespace DrateZo.Pages.RoomModule.Emoji
{
    /// <summary>
    ///     EmojiView.xaml 的交互逻辑
    /// </summary>
    public partial class EmojiView : UserControl
    {
        public EmojiView()
        {
            InitializeComponent();
        }
    }
}
