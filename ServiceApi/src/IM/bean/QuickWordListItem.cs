using System.Windows;
using ServiceApi.Bean;

namespace ServiceApi.IM.bean
{
    /// <summary>
    /// One greeting phrase in the say-hello lists. Negative ids mark the blank rows of the user's
    /// own list (IsNullItem).
    /// </summary>
    public class QuickWordListItem : BaseBean
    {
        private string content;
        private bool isChecked, isNullItem;
        private Visibility editBtnVisible;

        public int Id { get; set; }
        public string Content { get => content; set { content = value; NotifyPropertyChanged("Content"); } }
        public bool IsChecked { get => isChecked; set { isChecked = value; NotifyPropertyChanged("IsChecked"); } }
        public bool IsNullItem { get => isNullItem; set { isNullItem = value; NotifyPropertyChanged("IsNullItem"); } }
        public Visibility EditBtnVisible { get => editBtnVisible; set { editBtnVisible = value; NotifyPropertyChanged("EditBtnVisible"); } }
    }
}
