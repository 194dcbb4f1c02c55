/*
 * Bindable model for one category node in the hall tree: a name, an index, expand state, an expand
 * weight, a name-visibility flag and the rooms under it. Each setter raises NotifyPropertyChanged
 * with the property's name. The room list is created in the constructor, so it is never null until
 * replaced.
 */
using ServiceApi.Bean;
using Stylet;

namespace ServiceApi.Hall.bean
{
    /// <summary>
    /// 大厅树的具体分类实体
    /// </summary>
    public class HallTreeItem : BaseBean
    {
        /// <summary>
        /// The constructor goes through the property setter, so a change notification is raised
        /// during construction.
        /// </summary>
        public HallTreeItem()
        {
            HallRoomItemList = new AsyncObservableCollection<HallRoomItem>();
        }
        private string treeitemname;
        public string TreeItemName
        {
            get
            {
                return treeitemname;
            }
            set
            {
                treeitemname = value;
                NotifyPropertyChanged("TreeItemName");
            }
        }

        private int treeIndex;
        /// <summary>
        /// Stored as given; no check ties it to the item's position in any list.
        /// </summary>
        public int TreeIndex
        {
            get
            {
                return treeIndex;
            }
            set
            {
                treeIndex = value;
                NotifyPropertyChanged("TreeIndex");
            }
        }
        private bool expand;
        /// <summary>
        /// Expand and ExpandWeight are separate fields; a bool for expanded state and an int, set
        /// independently.
        /// </summary>
        public bool Expand
        {
            get
            {
                return expand;
            }
            set
            {
                expand = value;
                NotifyPropertyChanged("Expand");
            }
        }
        private int expandWeight;
        /// <summary>
        /// Starts at 0 and is never read by Expand.
        /// </summary>
        public int ExpandWeight
        {
            get
            {
                return expandWeight;
            }
            set
            {
                expandWeight = value;
                NotifyPropertyChanged("ExpandWeight");
            }
        }

        private bool name_is_visible;
        /// <summary>
        /// 名字是否显示
        /// </summary>
        public bool Name_is_visible
        {
            get
            {
                return name_is_visible;
            }
            set
            {
                name_is_visible = value;
                NotifyPropertyChanged("Name_is_visible");
            }
        }

        private AsyncObservableCollection<HallRoomItem> hallroomitemlist;
        public AsyncObservableCollection<HallRoomItem> HallRoomItemList
        {
            get
            {
                return hallroomitemlist;
            }
            // Replacing the list notifies bindings, while changes inside it come through the
            // collection's own events.
            set
            {
                hallroomitemlist = value;
                NotifyPropertyChanged("HallRoomItemList");
            }
        }
    }
}
