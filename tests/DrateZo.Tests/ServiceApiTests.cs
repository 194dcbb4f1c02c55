/*
 * Checks the room session's data holders and converters directly, with no backend or service
 * center: the user list's ordering and removal, the chair list's replacement and lookups, the rank
 * queue, the rank lists' in-place updates, and how ConvertUtils maps server messages to beans.
 * Each test builds its own objects, so no state is shared between tests.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Pb;
using ServiceApi.Live;
using ServiceApi.Room;
using ServiceApi.Room.Session;
using Xunit;
using Chair = ServiceApi.Room.Bean.Chair;
using ScenePlayer = ServiceApi.Room.Bean.ScenePlayer;

namespace DrateZo.Tests
{
    public class ServiceApiTests
    {
        /// <summary>
        /// Builds a list entry with only the fields the user list sorts and searches on.
        /// </summary>
        static ScenePlayer Player(long id, RoomAdminType admin, int wealth = 0, int charm = 0)
        {
            return new ScenePlayer { PlayerId = id, AdminType = admin, WealthLevel = wealth, CharmLevel = charm };
        }

        static long[] Ids(IEnumerable<ScenePlayer> players) => players.Select(p => p.PlayerId).ToArray();

        [Fact]
        public void UserList_SortsByRoleThenWealthThenCharm_AndResortsOnAdminChange()
        {
            var users = new UserListInfo();
            // Expected order 2, 4, 3, 1: the admin comes before every normal player whatever their
            // levels; then wealth 7 beats 5; then, between the two at wealth 5, charm 9 beats 1.
            // The trailing null is dropped, so the list holds four entries.
            users.setPlayerList(new[] {
                Player(1, RoomAdminType.RatNormal, 5, 1), Player(2, RoomAdminType.RatAdmin, 1, 1),
                Player(3, RoomAdminType.RatNormal, 5, 9), Player(4, RoomAdminType.RatNormal, 7, 0), null });
            Assert.Equal(new long[] { 2, 4, 3, 1 }, Ids(users.getPlayerList()));
            Assert.True(users.isAdmin(2));

            // Making player 1 owner sorts the list again, and owner ranks above admin: 1, 2, 4, 3.
            users.updateAdminInfo(1, RoomAdminType.RatOwner);
            Assert.Equal(new long[] { 1, 2, 4, 3 }, Ids(users.getPlayerList()));
            users.deleteInPlayerList(2);
            Assert.Null(users.findScenePlayer(2));
            Assert.Equal(new long[] { 1, 4, 3 }, Ids(users.getPlayerList()));
        }

        [Fact]
        public void Chairs_TakeServerSeatsOfSameCount_WithPlayersIntimacyAndFreeSeat()
        {
            var chairs = new ChairsInfo();
            // Bean list taken before the seats are set; the later equality shows the same beans
            // stay and only the chairs they hold change.
            var beans = chairs.getChairBeans().ToList();
            var seats = Enumerable.Range(0, 9).Select(i => new Chair { ChairId = i, Status = ChairStatus.CsOpen }).ToArray();
            seats[0].Player = Player(10, RoomAdminType.RatOwner);
            seats[1].Status = ChairStatus.CsClose;
            seats[2].Player = Player(20, RoomAdminType.RatNormal);
            // Only player 20 has an intimacy entry, so only chair 2 gets a type (3) and the
            // owner's chair 0 keeps -1.
            chairs.setChairBeans(seats, new[] { new IntimateChair { PlayerId = 20, Type = 3 } });

            Assert.Equal(beans, chairs.getChairBeans().ToList());
            Assert.Same(seats[2], chairs.getChairBeans()[2].Chair);
            Assert.Equal(3, chairs.getChairBeans()[2].IntimateType);
            Assert.Equal(-1, chairs.getChairBeans()[0].IntimateType);
            // With nine seats, one of them closed, the count reads 8.
            Assert.Equal(8, chairs.GetPlayersCount());
            // The owner on chair 0 is not among getPlayers, so only player 20 comes back.
            Assert.Equal(new long[] { 20 }, chairs.getPlayers().Where(p => p != null).Select(p => p.PlayerId));
            // Chair 0 holds the owner, chair 1 is closed and chair 2 holds player 20, so the first
            // free chair is 3.
            Assert.Equal(3, chairs.findEmptyChairPosition());
            // A closed chair counts as occupied even with nobody on it, while an open empty chair
            // does not.
            Assert.True(chairs.checkIsOcupied(seats[1]));
            Assert.False(chairs.checkIsOcupied(seats[3]));

            // A server list of three chairs, not nine, does not replace the seats, as the next
            // line shows, yet the player count then reads 0.
            chairs.setChairBeans(new Chair[3], new IntimateChair[0]);
            Assert.Same(seats[2], chairs.getChairBeans()[2].Chair);
            Assert.Equal(0, chairs.GetPlayersCount());
        }

        [Fact]
        public void Chairs_EffectsAndAdminChangeOnlyTheSeatedPlayer()
        {
            var chairs = new ChairsInfo();
            var seats = Enumerable.Range(0, 9).Select(i => new Chair { ChairId = i }).ToArray();
            seats[4].Player = Player(7, RoomAdminType.RatNormal);
            chairs.setChairBeans(seats, new IntimateChair[0]);

            // Effects and admin changes are matched by player id; id 8 sits on no chair, so its
            // effect goes nowhere and seat 4 keeps one effect.
            chairs.updateEffects(7, new List<Effect> { new Effect { Id = 5, Flag = 1, Str = "x" } });
            chairs.UpdateAdmin(7, RoomAdminType.RatAdmin);
            chairs.updateEffects(8, new List<Effect> { new Effect { Id = 6 } });
            var effect = Assert.Single(seats[4].Player.Effects);
            Assert.Equal((5, 1, "x"), (effect.Id, effect.Flag, effect.Str));
            Assert.Equal(RoomAdminType.RatAdmin, seats[4].Player.AdminType);

            // An empty effect list leaves Effects null, not an empty list.
            chairs.updateEffects(7, new List<Effect>());
            Assert.Null(seats[4].Player.Effects);
        }

        [Fact]
        public void Chairs_RankQueuePositionIsTheWaitingPlace()
        {
            var chairs = new ChairsInfo();
            chairs.setRankChairsQueue(new[] { Player(3, RoomAdminType.RatNormal), Player(9, RoomAdminType.RatNormal) });
            // Position is the index in the waiting queue: player 9 is second, so 1; an absent
            // player gives -1.
            Assert.Equal(1, chairs.findPlayerRankPosition(9));
            Assert.Equal(-1, chairs.findPlayerRankPosition(4));
            chairs.clearRankChair();
            Assert.Equal(-1, chairs.findPlayerRankPosition(9));
        }

        [Fact]
        public void RankList_ReplacesContentsInPlace_AndRenamesFirstMatchOnly()
        {
            var ranks = new RankListInfo();
            var day = ranks.getDayWealthList();
            var converted = ConvertUtils.getRanks(new[] { new Rank { Id = 1, Name = "a" }, new Rank { Id = 1, Name = "b" } }, true);
            // Setting the same two ranks twice leaves two entries, not four, in the collection
            // first returned: the contents are replaced in place, so views bound to it see the
            // change.
            ranks.SetDayWealthList(converted);
            ranks.SetDayWealthList(converted);
            Assert.Same(day, ranks.getDayWealthList());
            Assert.Equal(2, day.Count);

            // Both entries have id 1, but only the first is renamed, giving "c", "b".
            ranks.UpdatePlayerName(new BroadcastUpdatePlayerName { Id = 1, Name = "c" });
            Assert.Equal(new[] { "c", "b" }, day.Select(r => r.Name));
        }

        [Fact]
        public void ConvertUtils_MapsServerRoomDataToBeans()
        {
            // The false flag picks charm icons. ShowId takes Id2 when it is set (66) and falls
            // back to Id otherwise (5).
            var ranks = ConvertUtils.getRanks(new[] { new Rank { Id = 5, Level = 3 }, new Rank { Id = 6, Id2 = 66, Level = 3 } }, false);
            Assert.Equal(new long[] { 5, 66 }, ranks.Select(r => r.ShowId));
            Assert.EndsWith("/Charm/Charm3.png", ranks[0].RankIcon);
            Assert.EndsWith("/Wealth/Wealth3.png", ConvertUtils.converRank(new Rank { Level = 3 }, true).RankIcon);

            // A null server chair maps to a null entry, and a null array maps to null rather than
            // to an empty list.
            var chairs = ConvertUtils.GetChairs(new[] { new Pb.Chair { Id = 2, Status = ChairStatus.CsClose }, null });
            Assert.Equal((2, ChairStatus.CsClose), (chairs[0].ChairId, chairs[0].Status));
            Assert.Null(chairs[0].Player);
            Assert.Null(chairs[1]);
            Assert.Null(ConvertUtils.GetChairs(null));

            // With no Id2, ShowId is 1001; the wealth icon follows WealthLevel 2.
            var player = ConvertUtils.convertScenePlayer(new Pb.ScenePlayer { Id = 1001, WealthLevel = 2, Effect = { new Effect { Id = 4 } } });
            Assert.Equal(1001, player.ShowId);
            Assert.EndsWith("/Wealth/Wealth2.png", player.WealthIcon);
            Assert.Equal(4, Assert.Single(player.Effects).Id);
            // An empty effect list converts to null, matching what updateEffects stores.
            Assert.Null(ConvertUtils.GetEffects(new List<Effect>()));
        }

        [Fact]
        public void ConvertUtils_HeadImageUrlIsFoldedByIdPrefix_OrTheDefaultPhoto()
        {
            // The path folds by the id's prefixes: "ab", then "abcd", then the id with "_1" for
            // the size argument 1; an empty id gives the default photo resource.
            Assert.EndsWith("/ab/abcd/abcdef12_1.jpg", ConvertUtils.getHeadImgUrl("abcdef12", 1));
            Assert.Equal("pack://application:,,,/Resources/RoomModule/Photo.jpeg", ConvertUtils.getHeadImgUrl("", 4));
        }
    }
}
