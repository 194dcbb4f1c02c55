using ServiceApi.Hall.bean;
using Stylet;

namespace DrateZo.Pages.MainPanelModule.item
{
    /// <summary>
    /// The room row of the hall lists: the room it shows.
    /// </summary>
    public class MainRoomItemViewModel : PropertyChangedBase
    {
        private HallRoomItem m_Item;

        public HallRoomItem item
        {
            get { return m_Item; }
            set
            {
                if (Equals(m_Item, value))
                {
                    return;
                }
                m_Item = value;
                OnPropertyChanged(nameof(item));
            }
        }
    }
}
