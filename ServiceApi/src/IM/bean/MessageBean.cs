/*
 * Holds the fields of one chat message as the view shows them: sender name, icon address, text,
 * thumbnail path, id, time and a send-failed flag. It also carries the whole Message object. Each
 * setter stores its value and then passes the property's name to NotifyPropertyChanged. None of
 * the properties is derived from another, so the caller fills each one.
 */
using System.Windows;
using ServiceApi.Bean;
using ServiceApi.IM.bean.ImElem;
using Stylet;

namespace ServiceApi.IM.bean
{
    public class MessageBean : BaseBean
    {
        private string name;
        private string icon;
        private string content;
        /// <summary>
        /// This field backs ThumpImage even though the two names differ.
        /// </summary>
        private string img;
        /// <summary>
        /// The id is text here, while FriendItem.Id is a long, so matching the two needs a
        /// conversion.
        /// </summary>
        private string id;
        /// <summary>
        /// The time is stored as text and never parsed here, so it must be formatted before it is
        /// set.
        /// </summary>
        private string time;
        private bool is_SendFailed;

        /// <summary>
        /// Setting Message does not update Name, Content or the other display properties, and
        /// setting those does not change Message. Callers must keep both sides consistent
        /// themselves.
        /// </summary>
        private Message message;

        /*用户名称*/
        public string Name
        {
            get => name;
            set
            {
                name = value;
                NotifyPropertyChanged("Name");
            }
        }

        /*用户头像地址*/
        public string Icon
        {
            get => icon;
            set
            {
                icon = value;
                NotifyPropertyChanged("Icon");
            }
        }

        /*消息内容*/
        public string Content
        {
            get => content;
            set
            {
                content = value;
                NotifyPropertyChanged("Content");
            }
        }

        /*缩略图路径*/
        public string ThumpImage
        {
            get => img;
            set
            {
                img = value;
                NotifyPropertyChanged("ThumpImage");
            }
        }

        /*用户ID*/
        public string Id
        {
            get => id;
            set
            {
                id = value;
                NotifyPropertyChanged("Id");
            }
        }

        /*消息时间*/
        public string Time
        {
            get => time;
            set
            {
                time = value;
                NotifyPropertyChanged("Time");
            }
        }

        /*消息发送是否失败*/
        public bool Is_SendFailed
        {
            get => is_SendFailed;
            set
            {
                // The flag only changes when a caller sets it; nothing in this class resets it
                // after a resend.
                is_SendFailed = value;
                NotifyPropertyChanged("Is_SendFailed");
            }
        }

        /*整个Message内容*/
        public Message Message
        {
            get => message;
            set
            {
                message = value;
                NotifyPropertyChanged("Message");
            }
        }
    }
}
