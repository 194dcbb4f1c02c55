/*
 * Models the room emoji list in the same way as the egg configuration. EmojiConfigBean holds a
 * list of EmojiBean items, and each EmojiBean keeps public fields plus lowercase properties that
 * set them and raise a notification named after the property. Its icon and path getters return the
 * stored name behind the RoomModule/Emoji pack resource base.
 */
using ServiceApi.Bean;
using System.Collections.Generic;

namespace ServiceApi.Room.Bean
{
    /// <summary>
    /// 表情
    /// </summary>
    public class EmojiConfigBean : BaseBean
    {
        private List<EmojiBean> emojis;
        /// <summary>
        /// The notification fires only when the list reference is replaced, not when items inside
        /// the list change.
        /// </summary>
        public List<EmojiBean> emoji
        {
            get
            {
                return emojis;
            }

            set
            {
                emojis = value;
                NotifyPropertyChanged("emoji");
            }
        }

    }

    public class EmojiBean : BaseBean
    {
        //图片地址
        private const string _BasePath = "pack://application:,,,/Resources/RoomModule/Emoji/";
        public int EmojiId;
        public int Len;
        public int Speed;
        public string Icon;
        public string Path;
        /// <summary>
        /// Unlike the other fields, Name is private, so the name property is the only way to read
        /// or set it from outside.
        /// </summary>
        private string Name;

        public int emojiId
        {
            get
            {
                return EmojiId;
            }

            set
            {
                EmojiId = value;
                NotifyPropertyChanged("emojiId");
            }
        }
        public int len
        {
            get
            {
                return Len;
            }

            set
            {
                Len = value;
                NotifyPropertyChanged("len");
            }
        }
        public int speed
        {
            get
            {
                return Speed;
            }

            set
            {
                Speed = value;
                NotifyPropertyChanged("speed");
            }
        }

        public string icon
        {
            get
            {
                return _BasePath + Icon;
            }

            set
            {
                this.Icon = value;
                NotifyPropertyChanged("icon");
            }
        }
        public string path
        {
            get
            {
                return _BasePath + this.Path;
            }

            set
            {
                this.Path = value;
                NotifyPropertyChanged("path");
            }
        }


        public string name
        {
            get
            {
                return this.Name;
            }

            set
            {
                this.Name = value;
                NotifyPropertyChanged("name");
            }
        }
    }
}
