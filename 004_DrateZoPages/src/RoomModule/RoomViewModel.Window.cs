using System.Linq;
using System.Threading.Tasks;
using DrateZo.Pages.RoomModule.Emoji;
using ServiceApi.Room.Bean;
using Stylet;
using static ServiceApi.Room.Emoji.EmojiEvent;

namespace DrateZo.Pages.RoomModule
{
    /// <summary>
    /// The room window's mic queue, rankings (shown by RankingView), emojis on the chairs and the
    /// report of the room's owner.
    /// </summary>
    partial class RoomViewModel : IHandle<EmojiShowEvent>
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
        public async void Handle(EmojiShowEvent message)
        {
            var emoji = EmojiData.Instance.Emojis.FirstOrDefault(e => e.emojiId == message.EmojiId);
            var chair = Chairs.FirstOrDefault(c => c.Chair?.Player?.PlayerId == message.PlayerId);
            if (emoji == null || chair == null)
            {
                return;
            }
            chair.Emoji = emoji;
            await Task.Delay(emoji.len * emoji.speed);
            if (chair.Emoji == emoji)
            {
                chair.Emoji = null;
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
