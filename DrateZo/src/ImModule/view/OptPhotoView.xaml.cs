using System.Windows.Controls;

namespace DrateZo.Pages.ImModule.view
{
    /// <summary>
    /// The bar under a chat picture in the big picture window.
    /// </summary>
    public partial class OptPhotoView : UserControl
    {
        public OptPhotoView()
        {
            InitializeComponent();
        }
    }
}
