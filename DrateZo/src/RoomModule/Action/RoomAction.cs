namespace DrateZo.Pages.RoomModule.Action
{
    /// <summary>
    /// Actions the room's views publish on the event bus for the room's view models.
    /// </summary>
    public class RoomAction
    {
        /// <summary>
        /// 按下鼠标左键
        /// </summary>
        public class LeftDownSpeakAction
        {
        }

        /// <summary>
        /// 松开鼠标左键
        /// </summary>
        public class LeftUpNoSpeakAction
        {
        }

        /// <summary>
        /// 按下鼠标右键
        /// </summary>
        public class RightDownSpeakAction
        {
        }

        /// <summary>
        /// 松开鼠标右键
        /// </summary>
        public class RightUpNoSpeakAction
        {
        }

        /// <summary>
        /// 按下按键: the key's name, as the sound console stores the speak key
        /// </summary>
        public class KeyDownSpeakAction
        {
            public string Key { get; private set; }

            public KeyDownSpeakAction(string key)
            {
                Key = key;
            }
        }

        /// <summary>
        /// 松开按键
        /// </summary>
        public class KeyUpNoSpeakAction
        {
            public string Key { get; private set; }

            public KeyUpNoSpeakAction(string key)
            {
                Key = key;
            }
        }

        /// <summary>
        /// 礼物面板打开
        /// </summary>
        public class OpenGiftBoardAction
        {
        }

        /// <summary>
        /// 礼物面板关闭
        /// </summary>
        public class CloseGiftBoardAction
        {
        }

        /// <summary>
        /// 送免费鲜花
        /// </summary>
        public class SendFlowerAction
        {
            public bool IsRoomOwner { get; private set; }

            public SendFlowerAction(bool isRoomOwner)
            {
                IsRoomOwner = isRoomOwner;
            }
        }

        /// <summary>
        /// 打赏某人: opens the gift board with this player chosen as receiver.
        /// </summary>
        public class RewordAction
        {
            public long Id { get; private set; }
            public string Name { get; private set; }
            public string Icon { get; private set; }

            public RewordAction(long id, string name, string icon)
            {
                Id = id;
                Name = name;
                Icon = icon;
            }
        }
    }
}
