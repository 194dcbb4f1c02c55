/*
 * Window for the server environment choice; its constructor loads the XAML.
 */
using System.Windows;

namespace DrateZo.Pages.UserModule.Windows
{
    public partial class RunEvnView : Window
    {
        public RunEvnView()
        {
            InitializeComponent();
        }
    }
}
