/*
 * Holds bindable playback state for an emoji animation: an auto-hide flag, an animation path and
 * an untyped custom resource. Each setter stores the value and then raises a change notification
 * named after the property. Clear puts all three back to their starting values.
 */
using LibCore.Service;
using ServiceApi.Bean;
using ServiceApi.Room;
using System.Windows;

namespace ServiceApi.Emoji
{
    /// <summary>
    /// UI轮播控制类
    /// </summary>
    public class EmojiUIControlObj : BaseBean
    {
        private bool autoHidden = true;
        public string animPath = "";
        public object dragonRes = null;

        /// <summary>
        /// 控制自动隐藏显示
        /// </summary>
        public bool AutoHidden
        {
            get { return this.autoHidden; }
            set
            {
                this.autoHidden = value;
                this.NotifyPropertyChanged("AutoHidden");
            }
        }

        /// <summary>
        /// ChairStandUpEmoji 动画路径
        /// </summary>
        public string AnimPath
        {
            get { return this.animPath; }
            set
            {
                this.animPath = value;
                this.NotifyPropertyChanged("AnimPath");
            }
        }

        /// <summary>
        /// 自定义emoji
        /// </summary>
        public object DragonRes
        {
            get { return this.dragonRes; }
            set
            {
                dragonRes = value;
                NotifyPropertyChanged("DragonRes");
            }
        }

        /// <summary>
        /// 清空缓存动画资源
        /// </summary>
        public void Clear()
        {
            // The master's dragon status is reset only when a custom resource is present. This
            // check must run before DragonRes is set to null below, or the reset would never
            // happen. After it, the three setters restore true, an empty string and null, and each
            // one fires its own notification.
            if (this.DragonRes != null)
            {
                SC.Get<IRoomService>().GetRoomSession().GetMasterInfo().ReSetDragonStatus();//清空动画的层次,防止第二次播放没动画
            }
            this.AutoHidden = true;
            this.AnimPath = "";
            this.DragonRes = null;
        }
    }
}
