using System.Collections.Generic;
using System.Windows.Controls.Primitives;
using LibCore.Service;
using DrateZo.Pages.BaseModule.Widget.CustomToast;
using ServiceApi.Room;
using ServiceApi.Room.Bean;
using ServiceApi.Utils;
using Stylet;

namespace DrateZo.Pages.RoomModule.Emoji
{
    /// <summary>
    /// 表情面板: lists the emojis and sends the one clicked to the room.
    /// </summary>
    public class EmojiViewModel : Screen
    {
        private Popup emojiPopup;

        public List<EmojiBean> Emojis => EmojiData.Instance.Emojis;

        public void SetEmojiPopup(Popup popup)
        {
            emojiPopup = popup;
        }

        /// <summary>
        /// An emoji goes out as a chat whose option type marks it as an emoji; the room plays it
        /// when the chat comes back. The dice is thrown and the dragon ball called (its first
        /// stage, then its second while it shows) through their own requests.
        /// </summary>
        public async void SendEmoji(EmojiBean emoji)
        {
            if (emojiPopup != null)
            {
                emojiPopup.IsOpen = false;
            }
            if (emoji == null)
            {
                return;
            }
            var talkCtrl = SC.Get<IRoomService>().GetRoomBaseMgr().getTalkCtrl();
            if (emoji.EmojiId == (int)ConstantsUtils.EmojiResId.PLAY_DICE_ID)
            {
                talkCtrl.PlayDice();
                return;
            }
            if (emoji.EmojiId == (int)ConstantsUtils.EmojiResId.SPACE_DRAGONBALL_RES)
            {
                var master = SC.Get<IRoomService>().GetRoomSession().GetMasterInfo();
                if (!master.IsSecondSend)
                {
                    talkCtrl.ShowDragonBoll(master.IsDragonShowing ? 1 : 0);
                }
                return;
            }
            var talk = new ServiceApi.Room.Bean.Talk { Type = (int)ConstantsUtils.ResultType.CHAT_EMOJI, EmojiId = (uint)emoji.EmojiId };
            var error = await talkCtrl.SendChat(new TalkMessage { Content = "", Data = talk });
            if (error != null)
            {
                MzToastViewModel.Show(error.ErrorMsg);
            }
        }
    }
}
