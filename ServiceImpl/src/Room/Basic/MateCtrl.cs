/*
 * Runs the mutual-choice (mate) round in a room. Three request methods ask the server to start a
 * round, pick a player and publish the result. The push handlers apply the server's broadcasts to
 * the mate, chair and master state held in mRoomSession. The result push fills each listed chair's
 * TargetId and gold level, then resets the round's selection state. Match broadcasts become chat
 * notices and optional talk cards, and every chat entry this class builds is passed to the
 * injected talk controller's AddToLocalChat.
 */
using LibCore;
using LibCore.Network;
using Pb;
using Protocol.Api.UserStatus;
using ServiceApi.Room;
using ServiceApi.Room.BaseMgr;
using ServiceApi.Room.Bean;
using ServiceApi.Utils;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ServiceImpl.Room.Basic
{
    public class MateCtrl : BaseCtrl, IMateCtrl
    {
        /// <summary>
        /// Receives every chat entry built here. Its AddToLocalChat drops messages whose Data is
        /// null, so each builder below sets Data.
        /// </summary>
        private ITalkCtrl TalkCtrl;

        public MateCtrl(ITalkCtrl talkCtrl)
        {
            TalkCtrl = talkCtrl;
        }

        public override void onEnterRoom(EnterRoomRes response)
        {
            base.onEnterRoom(response);
        }


        public override void onLeaveRoom()
        {
            base.onLeaveRoom();
        }

        /// <summary>
        /// Sends an empty start request and returns only the network error, so callers learn
        /// whether it succeeded but get no response body.
        /// </summary>
        public async Task<NetworkError> StartMateChoice()
        {
            NetworkResult<StartMateChoiceRes> res = await new StartMateChoice(new StartMateChoiceReq()).Execute<StartMateChoiceRes>();
            return res.Error;
        }

        /// <summary>
        /// Declared async void, so callers cannot await it or observe its outcome. The local
        /// SelectedPlayerId changes only after the server accepts the pick, so a rejected pick
        /// leaves the earlier selection in place.
        /// </summary>
        public async void MateChoiceChair(long playerId)
        {
            var rq = new MateChoiceChairReq()
            {
                PlayerId = playerId
            };
            NetworkResult<MateChoiceChairRes> res = await new MateChoiceChair(rq).Execute<MateChoiceChairRes>();
            if (res.IsSuccess)
            {
                mRoomSession.GetMateInfo().SelectedPlayerId = playerId;
            }
        }

        public async void MateChoiceResult()
        {
            var rq = new MateChoiceResultReq();
            NetworkResult<MateChoiceResultRes> res = await new MateChoiceResult(rq).Execute<MateChoiceResultRes>();
            // A failed result request marks the round as no longer selecting. On success the state
            // is left for OnMateChoiceResultPush to reset.
            if (!res.IsSuccess)
            {
                mRoomSession.GetMateInfo().IsStartSelect = false;
            }
        }

        public void OnStartMateChoicePush(BroadcastStartMateChoice startMateChoice)
        {
            Log.L.info(this, "mateChoiceStart-------- ");
            // The countdown starts only for a seated player who is not the room owner.
            if (mRoomSession.GetMasterInfo().IsOnChair && !mRoomSession.GetMasterInfo().IsRoomOwner)
            {
                StartThreeSecondsCount();
            }
        }

        public void OnMateChoiceNumPush(BroadcastMateChoiceNum mateChoiceNum)
        {
            Log.L.info(this, "mateChoiceNum-------- num: {0} ", mateChoiceNum.Num);
            mRoomSession.GetMateInfo().SelectNum = mateChoiceNum.Num;
        }

        public void OnMateChoiceResultPush(BroadcastMateChoiceResult mateChoiceResult)
        {
            Log.L.info(this, " 互选   mateChoiceResult---公布结果返回-- chairs: " + mateChoiceResult.Pairs);
            // Pairs maps each player id to the partner's player id, and a value of zero or less
            // leaves TargetId at 0. Example: {101→202, 303→0} gives player 101's chair the chair
            // id of player 202, and gives player 303's chair TargetId 0.
            foreach (KeyValuePair<long, long> entry in mateChoiceResult.Pairs)
            {
                var chairId = mRoomSession.GetChairsInfo().findChairIdByPlayerId(entry.Key);
                var targetChairId = 0;
                if (entry.Value > 0)
                { //playerId 对应另一半的playerId
                    targetChairId = mRoomSession.GetChairsInfo().findChairIdByPlayerId(entry.Value);
                }
                // The chair id is used directly as an index into the chair list, so it has to
                // match that list's ordering.
                var chairBean = mRoomSession.GetChairsInfo().getChairBeans()[chairId];
                // The gold level below is cleared for every player listed in Pairs, whether or not
                // a partner was found.
                chairBean.TargetId = targetChairId;
                //如果出现配对成功,则取消金头标
                chairBean.Chair.GoldLevel = 0;
            }
            // Once the results are applied, the round state is reset: not selecting, count 0, and
            // SelectedPlayerId set back to -1.
            mRoomSession.GetMateInfo().IsStartSelect = false;
            mRoomSession.GetMateInfo().SelectNum = 0;
            mRoomSession.GetMateInfo().SelectedPlayerId = -1;
        }

        public void OnMateRoomMatchPush(BroadcastMateRoomMatch mateRoomMatch)
        {
            Log.L.info(this, "mateChoiceMatch--------  " + mateRoomMatch.Match);
            MateRoomMatch mMateRoomMatch = mateRoomMatch.Match;
            int type = mMateRoomMatch.CardType;
            // A positive CardType adds a talk card, which ShowTalkCard shows only for the current
            // room. The notice choice below runs regardless of the card.
            if (type > 0)
            {
                ShowTalkCard(mMateRoomMatch);
            }
            // The first matching case wins. A world broadcast gets the long server-wide text;
            // otherwise card type 1 or 2 gets the room text; both apply regardless of room id.
            // Failing both, a short text is added only when the match is in the current room.
            // Example: CardType 3, not world, same room adds a card and the short text; CardType 0
            // in another room adds nothing.
            if (mMateRoomMatch.IsWorldBroadcast)
            {
                Log.L.debug(" 互选   100145 全服公告--: ");
                AddDateNotice(string.Format("恭喜[{0}] [{1}]  成功交友牵手！世上每一段缘分，都是一道曲折的桥，从天光乍破，走到暮雪白头实在难能可贵，愿他们烟火一刹那，携手至天涯。[点击前往]", mMateRoomMatch.Player1Name, mMateRoomMatch.Player2Name), 2, mMateRoomMatch);
                return;
            }
            else if (type == 2 || type == 1)
            {
                Log.L.debug(" 互选   100145 房间公告--: ");
                AddDateNotice(string.Format("恭喜[{0}] [{1}] 成功交友牵手！茫茫人海，相逢不易，最好的爱情，没有天荒，也没有地老，只是想在一起，仅此而已，爪爪愿他们相知相守、天天心动。", mMateRoomMatch.Player1Name, mMateRoomMatch.Player2Name), 2, mMateRoomMatch);
                return;
            }
            if (mMateRoomMatch.RoomId == mRoomSession.GetRoomBaseInfo().RoomId)
            {
                AddDateNotice(string.Format("恭喜[{0}] [{1}]  成功交友牵手！", mMateRoomMatch.Player1Name, mMateRoomMatch.Player2Name), 2, mMateRoomMatch);
            }
        }

        public void OnMateNotMatchPush(BroadcastMateNotMatch mateNotMatch)
        {
            Log.L.info(this, "mateChoice NotMatch--------  ");
            // Posted with 0 as the message id.
            AddNotice("很遗憾，本次互选无人成功牵手。", 0);
        }

        public void OnMateChairGoldStreamPush(BroadMateChairGoldStream mateChairGoldStream)
        {
            int goldSteamLevel = mateChairGoldStream.GoldLevel;
            long playerId = mateChairGoldStream.PlayerId;
            Log.L.info(this, "mateChoiceGoldSteam-------- playerId: %d,goldLevel: %d ", playerId, goldSteamLevel);
            UpdateHeadWear(playerId, goldSteamLevel, mateChairGoldStream.Sex);
        }

        private void StartThreeSecondsCount()
        {
            Log.L.debug(this, " startThreeSecondsCount--");
        }

        private void ShowTalkCard(MateRoomMatch match)
        {
            // Cards from other rooms are ignored. The card image path is derived from CardKey with
            // a fixed second argument of 1.
            if (match.RoomId == mRoomSession.GetRoomBaseInfo().RoomId)
            {
                TalkMessage msg = new TalkMessage();
                msg.Id = match.Player1Id;
                msg.Type = (int)ConstantsUtils.ResultType.DATING_MSG;

                Talk talk = new Talk();
                talk.Name = "交友卡片 : ";
                talk.GameGlory = PathData.getDatingImage(match.CardKey, 1);
                msg.Data = talk;
                TalkCtrl.AddToLocalChat(msg);
            }
        }

        /// <summary>
        /// Builds a dating update message keyed by the match's room id, with Player1 as sender and
        /// Player2 as receiver. Every caller in this class passes freeFlag 2.
        /// </summary>
        private void AddDateNotice(string content, int freeFlag, MateRoomMatch match)
        {
            TalkMessage tm = new TalkMessage();
            tm.Id = match.RoomId;
            tm.Content = content;
            Talk talk = new Talk();
            talk.FreeFlag = freeFlag;
            talk.SendId = match.Player1Id;
            talk.ReceiveId = match.Player2Id;
            talk.Name = match.Player1Name;
            talk.ToName = match.Player2Name;
            tm.Type = (int)ConstantsUtils.ResultType.DATING_UPDATE_MSG;
            tm.Data = talk;
            TalkCtrl.AddToLocalChat(tm);
        }

        /// <summary>
        /// An empty Talk is set as Data so that AddToLocalChat accepts the notice.
        /// </summary>
        private void AddNotice(String content, long playerId)
        {
            TalkMessage tm = new TalkMessage();
            tm.Id = playerId;
            tm.Content = content;
            Talk talk = new Talk();
            tm.Data = talk;
            tm.Type = (int)ConstantsUtils.ResultType.NOTIC_MSG;

            TalkCtrl.AddToLocalChat(tm);
        }

        /// <summary>
        /// Gives the broadcast player the new gold level and clears it on seated players of the
        /// same sex and on empty chairs; opposite-sex players keep theirs. Example: male player 7
        /// at level 3 sets player 7's chair to 3, zeroes the other men and the empty chairs, and
        /// leaves the women unchanged.
        /// </summary>
        private void UpdateHeadWear(long playerId, int goldLevel, SexType sex)
        {
            foreach (ChairBean cb in mRoomSession.GetChairsInfo().getChairBeans())
            {
                ServiceApi.Room.Bean.Chair chair = cb.Chair;
                var sp = chair.Player;
                if (sp != null)
                {
                    if (sp.PlayerId == playerId)
                    {
                        chair.GoldLevel = goldLevel;
                    }
                    else if (sex == sp.Sex)
                    {
                        chair.GoldLevel = 0;
                    }
                }
                else
                {
                    chair.GoldLevel = 0;
                }
            }
        }

        /// <summary>
        /// Rebuilds mate info's chair data from the current chair list.
        /// </summary>
        private void InitMateChairs()
        {
            mRoomSession.GetMateInfo().InitMateChairs(mRoomSession.GetChairsInfo().getChairBeans());
        }
    }
}
