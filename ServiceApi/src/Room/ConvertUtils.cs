/*
 * Converts protobuf room data into Room.Bean types: chairs, scene players, their effects and rank
 * entries, and builds image locations from avatar ids and wealth or charm levels. Array converters
 * copy element by element into a new array of the same length; a null array gives null and a null
 * element gives a null slot. Chair conversion calls convertScenePlayer for the seated player,
 * which in turn calls GetEffects and the level-icon helpers, so one chair call produces the whole
 * nested structure.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ServiceApi.Room
{
    public class ConvertUtils
    {
        /// <summary>
        /// 转换麦序位置
        /// </summary>
        public static ServiceApi.Room.Bean.Chair[] GetChairs(Pb.Chair[] PbChairs)
        {
            // Stays null when the input is null; callers get null rather than an empty array.
            ServiceApi.Room.Bean.Chair[] chairArea = null;
            if (PbChairs != null)
            {
                chairArea = new ServiceApi.Room.Bean.Chair[PbChairs.Length];
                for (int i = 0; i < PbChairs.Length; i++)
                {
                    // covertChair returns null for a null element, so positions are preserved:
                    // input [chairA, null] gives [convertedA, null].
                    chairArea[i] = covertChair(PbChairs[i]);
                }
            }
            return chairArea;
        }

        /// <summary>
        /// 转换单个麦序位置
        /// </summary>
        public static ServiceApi.Room.Bean.Chair covertChair(Pb.Chair PbChair)
        {
            ServiceApi.Room.Bean.Chair chair = null;
            if (PbChair != null)
            {
                chair = new ServiceApi.Room.Bean.Chair();
                chair.ChairId = PbChair.Id;
                chair.Status = PbChair.Status;
                chair.OperatorId = PbChair.Operator;
                chair.GoldLevel = PbChair.GoldLevel;
                // A null Player converts to null rather than to an empty object.
                chair.Player = convertScenePlayer(PbChair.Player);
            }
            return chair;
        }

        /// <summary>
        /// 转换场景玩家
        /// </summary>
        public static ServiceApi.Room.Bean.ScenePlayer[] getScenePlayers(Pb.ScenePlayer[] PbScenePlayers)
        {
            ServiceApi.Room.Bean.ScenePlayer[] scenePlayers = null;
            if (PbScenePlayers != null)
            {
                scenePlayers = new ServiceApi.Room.Bean.ScenePlayer[PbScenePlayers.Length];
                for (int i = 0; i < PbScenePlayers.Length; i++)
                {
                    scenePlayers[i] = convertScenePlayer(PbScenePlayers[i]);
                }
            }
            return scenePlayers;
        }

        /// <summary>
        /// 转换单个场景玩家
        /// </summary>
        public static ServiceApi.Room.Bean.ScenePlayer convertScenePlayer(Pb.ScenePlayer scenePlayer)
        {
            ServiceApi.Room.Bean.ScenePlayer convertScenePlayer = null;
            if (scenePlayer != null)
            {
                convertScenePlayer = new ServiceApi.Room.Bean.ScenePlayer();
                convertScenePlayer.PlayerId = scenePlayer.Id;
                convertScenePlayer.PlayerName = scenePlayer.Name;
                convertScenePlayer.Icon = scenePlayer.Icon;
                convertScenePlayer.WealthLevel = scenePlayer.WealthLevel;
                // The icon path is built from the level alone, for example level 5 gives the
                // Wealth5.png resource under Common/Grade/Wealth; CharmIcon works the same way
                // from CharmLevel.
                convertScenePlayer.WealthIcon = getWealthIcon(scenePlayer.WealthLevel);
                convertScenePlayer.CharmLevel = scenePlayer.CharmLevel;
                convertScenePlayer.CharmIcon = getCharmIcon(scenePlayer.CharmLevel);
                convertScenePlayer.PlayerId2 = scenePlayer.Id2;
                // Id2 takes priority when nonzero: Id 1001 with Id2 0 shows 1001, with Id2 8888
                // shows 8888.
                convertScenePlayer.ShowId = (scenePlayer.Id2 == 0L ? scenePlayer.Id : scenePlayer.Id2);
                convertScenePlayer.OnlineState = scenePlayer.OnlineState;
                convertScenePlayer.AdminType = scenePlayer.AdminType;
                convertScenePlayer.CreateAt = scenePlayer.CreateAt;
                convertScenePlayer.Flags = scenePlayer.Flags;
                convertScenePlayer.Flags2 = scenePlayer.Flags2;
                convertScenePlayer.IsCharge = scenePlayer.IsCharge;
                convertScenePlayer.ForbidSpeakTime = scenePlayer.ForbidSpeakTime;
                convertScenePlayer.ChairBanSpeak = scenePlayer.ChairBanSpeak;
                convertScenePlayer.ChairSpeakOnoff = scenePlayer.ChairSpeakOnoff;
                convertScenePlayer.AccompanyOnoff = scenePlayer.AccompanyOnoff;
                convertScenePlayer.SoundOnoff = scenePlayer.SoundOnoff;
                convertScenePlayer.Sex = scenePlayer.Sex;
                // GetEffects returns null for an empty list, so a player with no effects has a
                // null Effects collection, not an empty one.
                convertScenePlayer.Effects = GetEffects(scenePlayer.Effect.ToList());
            }
            return convertScenePlayer;
        }

        public static AsyncObservableCollection<Effect.Effect> GetEffects(List<Pb.Effect> effects)
        {
            // Null and empty both give null, so callers must check for null before binding or
            // iterating.
            if (effects == null || effects.Count == 0)
            {
                return null;
            }
            AsyncObservableCollection<Effect.Effect> avoEffect = new AsyncObservableCollection<Effect.Effect>();
            Effect.Effect newEffect;
            // Effects are copied in source order, one new Effect per item, taking only Id, Flag
            // and Str.
            foreach (Pb.Effect effect in effects)
            {
                newEffect = new Effect.Effect();
                newEffect.Id = effect.Id;
                newEffect.Flag = effect.Flag;
                newEffect.Str = effect.Str;
                avoEffect.Add(newEffect);
            }
            return avoEffect;
        }

        /// <summary>
        /// 转换排行榜
        /// </summary>
        public static ServiceApi.Room.Bean.Rank[] getRanks(Pb.Rank[] rankArray, bool isWealthRank)
        {
            ServiceApi.Room.Bean.Rank[] rankBeans = null;
            if (rankArray != null)
            {
                rankBeans = new ServiceApi.Room.Bean.Rank[rankArray.Length];
                for (int i = 0; i < rankArray.Length; i++)
                {
                    rankBeans[i] = converRank(rankArray[i], isWealthRank);
                }
            }
            return rankBeans;
        }

        /// <summary>
        /// 转换单个排行榜
        /// </summary>
        public static ServiceApi.Room.Bean.Rank converRank(Pb.Rank PbRank, bool isWealthRank)
        {
            ServiceApi.Room.Bean.Rank rankBean = null;
            if (PbRank != null)
            {
                rankBean = new ServiceApi.Room.Bean.Rank();
                rankBean.Name = PbRank.Name;
                rankBean.Icon = PbRank.Icon;
                rankBean.Sex = PbRank.Sex;
                rankBean.Id = PbRank.Id;
                // Same display-id rule as convertScenePlayer: a nonzero Id2 wins, otherwise Id.
                if (PbRank.Id2 != 0L)
                {
                    rankBean.ShowId = PbRank.Id2;
                }
                else
                {
                    rankBean.ShowId = PbRank.Id;
                }
                rankBean.Level = PbRank.Level;
                rankBean.RankValue = PbRank.Value;
                rankBean.GapVal = PbRank.GapVal;
                rankBean.ResTime = PbRank.ResTime;
                rankBean.GiftId = PbRank.GiftId;
                rankBean.GiftNum = PbRank.GiftNum;
                rankBean.Ranking = PbRank.Ranking;
                // The caller's flag alone picks the icon family for the same Level: level 3 gives
                // Wealth3.png when true and Charm3.png when false.
                if (isWealthRank)
                {
                    rankBean.RankIcon = getWealthIcon(PbRank.Level);
                }
                else
                {
                    rankBean.RankIcon = getCharmIcon(PbRank.Level);
                }
            }
            return rankBean;
        }

        /// <summary>
        /// 根据头像Id转换获取头像Url
        /// </summary>
        public static string getHeadImgUrl(string iconId, int index)
        {
            // Null or empty ids get the bundled default photo from the application's resources.
            if (string.IsNullOrEmpty(iconId))
            {
                return "pack://application:,,,/Resources/RoomModule/Photo.jpeg";
            }
            // The path nests the id under folders named by its first two and first four
            // characters, plus an index suffix: id "abcdef12" with index 1 gives
            // .../upload/icon/ab/abcd/abcdef12_1.jpg. An id shorter than four characters makes
            // Substring throw ArgumentOutOfRangeException.
            return "http://alpha.avatarhost.example/upload/icon/" + iconId.Substring(0, 2) + "/" + iconId.Substring(0, 4)
                    + "/" + iconId + "_" + index + ".jpg";
        }

        /// <summary>
        /// 根据财富等级转换财富等级图标
        /// </summary>
        private static string getWealthIcon(int wealthLevel)
        {
            // Any integer is accepted with no range check, so each level maps to its own file name
            // and whether that file exists is not checked here.
            return "pack://application:,,,/Resources/Common/Grade/Wealth/Wealth" + wealthLevel + ".png";
        }

        /// <summary>
        /// 根据魅力等级转换魅力等级图标
        /// </summary>
        private static string getCharmIcon(int charmLevel)
        {
            return "pack://application:,,,/Resources/Common/Grade/Charm/Charm" + charmLevel + ".png";
        }
    }
}
