/*
 * Defines two change-notifying beans for room seats. Chair holds one seat's id, status, owner id,
 * level and the ScenePlayer currently on it. ChairBean wraps a Chair for a selectable
 * recommendation box and adds its own type, target id and selection flag. Every setter assigns its
 * field and then raises a notification named after the property, with no equality check or
 * validation.
 */
using Pb;
using ServiceApi.Bean;

namespace ServiceApi.Room.Bean
{
    /// <summary>
    /// 麦位
    /// </summary>
    public class Chair : BaseBean
    {
        private int chairId;
        private ChairStatus status;
        private long operatorId;	//	这个是位子的主人
        private int goldLevel;//等级
        /// <summary>
        /// Null until assigned. Edits inside the ScenePlayer raise notifications on that object
        /// only; a "Player" change is raised here only when the whole reference is replaced.
        /// </summary>
        private ScenePlayer player;

        public int ChairId
        {
            get
            {
                return chairId;
            }

            set
            {
                this.chairId = value;
                NotifyPropertyChanged("ChairId");
            }
        }
        public ChairStatus Status
        {
            get
            {
                return status;
            }

            set
            {
                this.status = value;
                NotifyPropertyChanged("Status");
            }
        }
        public long OperatorId
        {
            get
            {
                return operatorId;
            }

            set
            {
                this.operatorId = value;
                NotifyPropertyChanged("OperatorId");
            }
        }
        public int GoldLevel
        {
            get
            {
                return goldLevel;
            }
            set
            {
                goldLevel = value;
                NotifyPropertyChanged("GoldLevel");
            }
        }

        public ScenePlayer Player
        {
            get
            {
                return player;
            }

            set
            {
                this.player = value;
                NotifyPropertyChanged("Player");
            }
        }
    }

/// <summary>
    /// 亲密榜位的具体推荐对象框
    /// </summary>
    public class ChairBean : BaseBean
    {
        private int intimateType;
        private int targetId;
        private bool isSelected;
        /// <summary>
        /// Only a reference is held, so changes made through the Chair show up wherever that same
        /// Chair object is bound.
        /// </summary>
        private Chair chair;

        public int IntimateType
        {
            get
            {
                return intimateType;
            }

            set
            {
                this.intimateType = value;
                NotifyPropertyChanged("IntimateType");
            }
        }

        public int TargetId
        {
            get
            {
                return targetId;
            }

            set
            {
                this.targetId = value;
                NotifyPropertyChanged("TargetId");
            }
        }

        /// <summary>
        /// Each instance keeps its own flag; nothing here clears IsSelected on other ChairBean
        /// instances, so if only one may be selected, the caller must enforce that.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return isSelected;
            }

            set
            {
                this.isSelected = value;
                NotifyPropertyChanged("IsSelected");
            }
        }

        public Chair Chair
        {
            get
            {
                return chair;
            }

            set
            {
                this.chair = value;
                NotifyPropertyChanged("Chair");
            }
        }
    }
}
