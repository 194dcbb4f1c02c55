using System.Linq;
using System.Threading.Tasks;
using DrateZo.Pages.RoomModule.Emoji;
using ServiceApi.Emoji;
using ServiceApi.Room;
using ServiceApi.Room.Bean;
using Stylet;
using static ServiceApi.Room.Emoji.EmojiEvent;

namespace DrateZo.Pages.RoomModule
{
    /// <summary>
    /// The room window's mic queue, rankings (shown by RankingView), emojis on the chairs and the
    /// report of the room's owner.
    /// </summary>
    partial class RoomViewModel : IHandle<EmojiShowEvent>, IHandle<PlayDicRes>, IHandle<DragonBallRes>
    {
        public AsyncObservableCollection<ScenePlayer> RankChairsQueue => Session.GetChairsInfo().getRankChairsQueue();

        public AsyncObservableCollection<Rank> DayWealths => RankListInfo.getDayWealthList();

        public AsyncObservableCollection<Rank> DayCharms => RankListInfo.getDayCharmList();

        public AsyncObservableCollection<Rank> WeekWealths => RankListInfo.getWeekWealthList();

        public AsyncObservableCollection<Rank> WeekCharms => RankListInfo.getWeekCharmList();

        public AsyncObservableCollection<Rank> TotalWealths => RankListInfo.getTotalWealthList();

        public AsyncObservableCollection<Rank> TotalCharms => RankListInfo.getTotalCharmList();

        /// <summary>
        /// The sender's chair shows the emoji's animation for its len × speed milliseconds.
        /// </summary>
        public void Handle(EmojiShowEvent message)
        {
            ShowOnChair(message.PlayerId, message.EmojiId, (ui, emoji) => ui.AnimPath = emoji.path);
        }

        /// <summary>
        /// The dice's point, after its animation, on the thrower's chair.
        /// </summary>
        public void Handle(PlayDicRes message)
        {
            ShowOnChair(message.PlayerId, message.EmojiId, (ui, emoji) => ui.DragonRes = message.Num);
        }

        /// <summary>
        /// The dragon balls on the caller's chair. The user's own first stage stays until the
        /// second is sent; going, the balls end the dragon-ball state (EmojiUIControlObj.Clear).
        /// </summary>
        public void Handle(DragonBallRes message)
        {
            ShowOnChair(message.PlayerId, (int)ConstantsUtils.EmojiResId.SPACE_DRAGONBALL_RES, (ui, emoji) =>
            {
                ui.DragonRes = message.Num_1 + "、" + message.Num_2 + "、" + message.Num_3;
                ui.AutoHidden = !MasterInfo.IsMe(message.PlayerId) || MasterInfo.IsSecondSend;
            });
        }

        /// <summary>
        /// Sets the player's chair emoji; it goes after the emoji's len × speed milliseconds unless
        /// it was kept (AutoHidden off) or replaced meanwhile.
        /// </summary>
        private async void ShowOnChair(long playerId, int emojiId, System.Action<EmojiUIControlObj, EmojiBean> show)
        {
            var emoji = EmojiData.Instance.Emojis.FirstOrDefault(e => e.emojiId == emojiId);
            var ui = Chairs.FirstOrDefault(c => c.Chair?.Player?.PlayerId == playerId)?.Chair.Player.EmojiUI;
            if (emoji == null || ui == null)
            {
                return;
            }
            ui.AutoHidden = true;
            show(ui, emoji);
            var shown = (ui.AnimPath, ui.DragonRes);
            await Task.Delay(emoji.len * emoji.speed);
            if (ui.AutoHidden && (ui.AnimPath, ui.DragonRes).Equals(shown))
            {
                ui.Clear();
            }
        }

        /// <summary>
        /// 举报: reports the room's owner.
        /// </summary>
        public void ReportRoom()
        {
            ReportViewModel.Show(Session.GetRoomOwnerInfo().Id);
        }
    }
}
