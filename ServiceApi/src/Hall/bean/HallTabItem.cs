/*
 * Bindable model for one hall tab: a name, a bar index, a list of tree items and a parallel list
 * of int indexes. The constructor creates both collections, so they are non-null until a setter
 * replaces them. Changing a property raises NotifyPropertyChanged with its name.
 */
using ServiceApi.Bean;
using Stylet;

namespace ServiceApi.Hall.bean
{
    public class HallTabItem : BaseBean
    {
        private string tabname;
        private int bar_index;
        private AsyncObservableCollection<int> treeListIndex;
        /// <summary>
        /// hall ui 用。用于存储专区usercontrol，其他模块请勿修改
        /// </summary>
        public object tabusercontrol;
        private AsyncObservableCollection<HallTreeItem> treeList;
        public HallTabItem()
        {
            treeList = new AsyncObservableCollection<HallTreeItem>();
            treeListIndex = new AsyncObservableCollection<int>();
        }
        public string TabName
        {
            get
            {
                return tabname;
            }
            set
            {
                tabname = value;
                NotifyPropertyChanged("TabName");
            }
        }

        public int Bar_index
        {
            get
            {
                return bar_index;
            }
            set
            {
                bar_index = value;
                NotifyPropertyChanged("Bar_index");
            }

        }
        public AsyncObservableCollection<int> TreeListIndex
        {
            get
            {
                return treeListIndex;
            }
            // Replacing the collection notifies bindings; adding to or removing from it relies on
            // the collection's own change events instead.
            set
            {
                treeListIndex = value;
                NotifyPropertyChanged("TreeListIndex");
            }
        }

        public AsyncObservableCollection<HallTreeItem> TreeList
        {
            get
            {
                return treeList;
            }
            set
            {
                treeList = value;
                NotifyPropertyChanged("TreeList");
            }
        }
    }
}
