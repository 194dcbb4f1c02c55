/*
 * Defines the message model Talk, the egg message parts EggMsg that it can hold, and the plain
 * snapshot type TalkOption. Talk and EggMsg derive from BaseBean. Each of their properties wraps a
 * private field, and its setter assigns the value and then calls the inherited
 * NotifyPropertyChanged with the property's own name, even when the value is unchanged. No
 * property is computed from another, so a caller must set every related field itself.
 * TalkOption.CopyFrom reads eight properties of a Talk into a new TalkOption that has no
 * notification and is detached from later changes.
 */
using System;
using ServiceApi.Bean;
using ServiceApi.Effect;
using ServiceApi.Utils;

namespace ServiceApi.Room.Bean
{
    /// <summary>
    /// 系统消息(真正的消息，插入到聊天列表里的)
    /// </summary>
    public class Talk : BaseBean
    {
        /// <summary>
        /// No setter here checks or reacts to Type; TalkOption.CopyFrom copies it over unchanged.
        /// </summary>
        private int type;

        /// <summary>
        /// 类型
        /// </summary>
        public int Type
        {
            get { return type; }
            set
            {
                type = value;
                NotifyPropertyChanged("Type");
            }
        }

        private string name;

        /// <summary>
        /// 系统发送者
        /// </summary>
        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                NotifyPropertyChanged("Name");
            }
        }

        private string giftName;

        /// <summary>
        /// 礼物名字
        /// </summary>
        public string GiftName
        {
            get { return giftName; }
            set
            {
                giftName = value;
                NotifyPropertyChanged("GiftName");
            }
        }

        private bool isFirstCharge;

        public bool IsFirstCharge
        {
            get { return isFirstCharge; }
            set
            {
                isFirstCharge = value;
                NotifyPropertyChanged("IsFirstCharge");
            }
        }

        /// <summary>
        /// FollowId, FollowType and FollowName are separate properties with separate notifications,
        /// and nothing keeps them consistent, so a caller that changes one must set the others
        /// itself.
        /// </summary>
        private long followId;

        /// <summary>
        /// 前面一个人的ID或者游戏名的ID
        /// </summary>
        public long FollowId
        {
            get { return followId; }
            set
            {
                followId = value;
                NotifyPropertyChanged("FollowId");
            }
        }

        private int followType;

        /// <summary>
        /// 前面一个人的类型
        /// </summary>
        public int FollowType
        {
            get { return followType; }
            set
            {
                followType = value;
                NotifyPropertyChanged("FollowType");
            }
        }
        /// <summary>
        /// Gold and TalkValue are both plain ints stored as given; neither is derived from GiftNum
        /// or from the other.
        /// </summary>
        private int talkValue;

        /// <summary>
        /// 赠送对方的优米值
        /// </summary>
        public int TalkValue
        {
            get { return talkValue; }
            set
            {
                talkValue = value;
                NotifyPropertyChanged("TalkValue");
            }
        }

        /// <summary>
        /// ToId and ToName, unlike the sender-side Name, are among the eight properties that
        /// TalkOption.CopyFrom carries over.
        /// </summary>
        private long toId;

        /// <summary>
        /// 送礼时收礼人的ID
        /// </summary>
        public long ToId
        {
            get { return toId; }
            set
            {
                toId = value;
                NotifyPropertyChanged("ToId");
            }
        }

        private string toName;

        /// <summary>
        /// 收礼人的名字
        /// </summary>
        public string ToName
        {
            get { return toName; }
            set
            {
                toName = value;
                NotifyPropertyChanged("ToName");
            }
        }

        private string giftImg;

        /// <summary>
        /// 送礼 礼物图片
        /// </summary>
        public string GiftImg
        {
            get { return giftImg; }
            set
            {
                giftImg = value;
                NotifyPropertyChanged("GiftImg");
            }
        }

        /// <summary>
        /// This is a signed int like TalkOption.GiftNum, so CopyFrom assigns it without a cast; a
        /// negative value is stored as is.
        /// </summary>
        private int giftNum;

        /// <summary>
        /// 送礼 礼物数量
        /// </summary>
        public int GiftNum
        {
            get { return giftNum; }
            set
            {
                giftNum = value;
                NotifyPropertyChanged("GiftNum");
            }
        }

        private string followName;

        /// <summary>
        /// 前面一个人的名称或者游戏名称
        /// </summary>
        public string FollowName
        {
            get { return followName; }
            set
            {
                followName = value;
                NotifyPropertyChanged("FollowName");
            }
        }

        private int wealthLevel;

        /// <summary>
        /// 财富等级
        /// </summary>
        public int WealthLevel
        {
            get { return wealthLevel; }
            set
            {
                wealthLevel = value;
                NotifyPropertyChanged("WealthLevel");
            }
        }

        private int charmLevel;

        /// <summary>
        /// 魅力等级
        /// </summary>
        public int CharmLevel
        {
            get { return charmLevel; }
            set
            {
                charmLevel = value;
                NotifyPropertyChanged("CharmLevel");
            }
        }

        /// <summary>
        /// CreateAt is a uint and ShowTime is a separate string. Setting CreateAt does not update
        /// ShowTime, so a caller that changes one must refresh the other itself.
        /// </summary>
        private uint createAt;

        /// <summary>
        /// 时间
        /// </summary>
        public uint CreateAt
        {
            get { return createAt; }
            set
            {
                createAt = value;
                NotifyPropertyChanged("CreateAt");
            }
        }

        private uint emojiId;

        /// <summary>
        /// 表情Id
        /// </summary>
        public uint EmojiId
        {
            get { return emojiId; }
            set
            {
                emojiId = value;
                NotifyPropertyChanged("EmojiId");
            }
        }

        /// <summary>
        /// FreeFlag is a separate int from CostFreeFlag; setting one leaves the other as it was.
        /// </summary>
        private int freeFlag;

        /// <summary>
        /// 免费标记
        /// </summary>
        public int FreeFlag
        {
            get { return freeFlag; }
            set
            {
                freeFlag = value;
                NotifyPropertyChanged("FreeFlag");
            }
        }

        /// <summary>
        /// This is an int, matching TalkOption.GiftId, whereas Rank uses long and
        /// CrackEggRankListItem uses uint for their gift ids.
        /// </summary>
        private int giftId;

        /// <summary>
        /// 礼物Id
        /// </summary>
        public int GiftId
        {
            get { return giftId; }
            set
            {
                giftId = value;
                NotifyPropertyChanged("GiftId");
            }
        }

        private long roomId;

        /// <summary>
        /// 送礼所在房间ID
        /// </summary>
        public long RoomId
        {
            get { return roomId; }
            set
            {
                roomId = value;
                NotifyPropertyChanged("RoomId");
            }
        }

        /// <summary>
        /// ReceiveId and SendId are independent of ToId and of the sender fields; nothing here
        /// fills one from another.
        /// </summary>
        private long receiveId;

        /// <summary>
        /// 点亮的ID
        /// </summary>
        public long ReceiveId
        {
            get { return receiveId; }
            set
            {
                receiveId = value;
                NotifyPropertyChanged("ReceiveId");
            }
        }

        private long sendId;

        /// <summary>
        /// 点亮的用户ID
        /// </summary>
        public long SendId
        {
            get { return sendId; }
            set
            {
                sendId = value;
                NotifyPropertyChanged("SendId");
            }
        }

        /// <summary>
        /// RoomId2 is stored and notified independently of RoomId; neither setter touches the
        /// other.
        /// </summary>
        private long roomId2;

        public long RoomId2
        {
            get { return roomId2; }
            set
            {
                roomId2 = value;
                NotifyPropertyChanged("RoomId2");
            }
        }

        private string gameGlory;

        public string GameGlory
        {
            get { return gameGlory; }
            set
            {
                gameGlory = value;
                NotifyPropertyChanged("GameGlory");
            }
        }

        /// <summary>
        /// CostFreeFlag and CostFreeFlagName are not linked. Assigning a flag value leaves
        /// CostFreeFlagName unchanged, and values outside 1 to 3 are stored without a check.
        /// </summary>
        private int costFreeFlag;

        /// <summary>
        /// 彩蛋扣费类型
        /// 为1 -> 免费赠送
        /// 为2 -> 优米
        /// 为3 -> 免费修改名称
        /// </summary>
        public int CostFreeFlag
        {
            get { return costFreeFlag; }
            set
            {
                costFreeFlag = value;
                NotifyPropertyChanged("CostFreeFlag");
            }
        }

        private int gold;

        /// <summary>
        /// 优米数量
        /// </summary>
        public int Gold
        {
            get { return gold; }
            set
            {
                gold = value;
                NotifyPropertyChanged("Gold");
            }
        }

        /// <summary>
        /// 消息
        /// </summary>
        private string msg;

        /// <summary>
        /// Msg is not copied into TalkOption, so a consumer that holds only the TalkOption does not
        /// have the text.
        /// </summary>
        public string Msg
        {
            get { return msg; }
            set
            {
                msg = value;
                NotifyPropertyChanged("Msg");
            }
        }
        /// <summary>
        /// EggLuckMsg1 to EggLuckMsg3 are plain strings on Talk itself and are separate from Msg1
        /// to Msg3 held in the EggMsg object; setting one set does not change the other.
        /// </summary>
        private string eggLuckMsg1;

        /// <summary>
        /// 砸蛋获得信息1
        /// </summary>
        public string EggLuckMsg1
        {
            get { return eggLuckMsg1; }
            set
            {
                eggLuckMsg1 = value;
                NotifyPropertyChanged("EggLuckMsg1");
            }
        }

        private string eggLuckMsg2;

        /// <summary>
        /// 砸蛋获得信息2
        /// </summary>
        public string EggLuckMsg2
        {
            get { return eggLuckMsg2; }
            set
            {
                eggLuckMsg2 = value;
                NotifyPropertyChanged("EggLuckMsg2");
            }
        }

        private string eggLuckMsg3;

        /// <summary>
        /// 砸蛋获得信息3
        /// </summary>
        public string EggLuckMsg3
        {
            get { return eggLuckMsg3; }
            set
            {
                eggLuckMsg3 = value;
                NotifyPropertyChanged("EggLuckMsg3");
            }
        }

        private string costFreeFlagName;

        public string CostFreeFlagName
        {
            get { return costFreeFlagName; }
            set
            {
                costFreeFlagName = value;
                NotifyPropertyChanged("CostFreeFlagName");
            }
        }

        /// <summary>
        /// This is stored as given, and unlike Rank.Icon no conversion is applied on read;
        /// SenderIcon and ReceiveIcon likewise return the raw assigned string.
        /// </summary>
        private string smallAnimUrl;

        /// <summary>
        /// 送礼物礼物动图
        /// </summary>
        public string SmallAnimUrl
        {
            get { return smallAnimUrl; }
            set
            {
                smallAnimUrl = value;
                NotifyPropertyChanged("SmallAnimUrl");
            }
        }

        private string senderIcon;

        /// <summary>
        /// sender头像
        /// </summary>
        public string SenderIcon
        {
            get { return senderIcon; }
            set
            {
                senderIcon = value;
                NotifyPropertyChanged("SenderIcon");
            }
        }

        private string receiveIcon;

        /// <summary>
        /// receive头像
        /// </summary>
        public string ReceiveIcon
        {
            get { return receiveIcon; }
            set
            {
                receiveIcon = value;
                NotifyPropertyChanged("ReceiveIcon");
            }
        }

        /// <summary>
        /// This starts null until assigned. The setter notifies only when the whole collection
        /// reference is replaced; adding or removing items in the existing collection does not go
        /// through this setter.
        /// </summary>
        private AsyncObservableCollection<Effect.Effect> effects;

        public AsyncObservableCollection<Effect.Effect> Effects
        {
            get { return effects; }
            set
            {
                effects = value;
                NotifyPropertyChanged("Effects");
            }
        }

        /// <summary>
        /// This starts null until assigned. The setter notifies only when the reference is
        /// replaced, so changing Msg1 or another property of the held EggMsg notifies through that
        /// object's own setters, not through Talk.
        /// </summary>
        private EggMsg eggmsg;


        public EggMsg EggMsg
        {
            get { return eggmsg; }
            set
            {
                eggmsg = value;
                NotifyPropertyChanged("EggMsg");
            }
        }

        private string showTime;

        public string ShowTime
        {
            get { return showTime; }
            set
            {
                showTime = value;
                NotifyPropertyChanged("ShowTime");
            }
        }

    }

    /// <summary>
    /// 临时的砸蛋消息，赠送砸蛋的消息
    /// </summary>
    public class EggMsg : BaseBean
    {
        /// <summary>
        /// The explicit null initializers equal the default for string fields, so every part starts
        /// null until set; no part is combined or checked here.
        /// </summary>
        private string msg1 = null;

        /// <summary>
        /// 智能限时砸蛋消息第一段
        /// </summary>
        public string Msg1
        {
            get { return msg1; }
            set
            {
                msg1 = value;
                NotifyPropertyChanged("Msg1");
            }
        }

        private string name = null;

        /// <summary>
        /// 当前这个蛋的赠送者
        /// </summary>
        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                NotifyPropertyChanged("Name");
            }
        }

        private string msg2 = null;

        /// <summary>
        ///智能限时砸蛋消息 第二段
        /// </summary>
        public string Msg2
        {
            get { return msg2; }
            set
            {
                msg2 = value;
                NotifyPropertyChanged("Msg2");
            }
        }

        private string gift2 = null;

        /// <summary>
        /// 这个蛋的礼物的名称
        /// </summary>
        public string Gift2
        {
            get { return gift2; }
            set
            {
                gift2 = value;
                NotifyPropertyChanged("Gift2");
            }
        }

        private string msg3 = null;

        /// <summary>
        /// 智能限时砸蛋消息 第三段
        /// </summary>
        public string Msg3
        {
            get { return msg3; }
            set
            {
                msg3 = value;
                NotifyPropertyChanged("Msg3");
            }
        }
    }

    /// <summary>
    /// TalkOption does not derive from BaseBean, so its auto-properties raise no change
    /// notification. It keeps only the subset of Talk that CopyFrom fills.
    /// </summary>
    public class TalkOption
    {

        /// <summary>
        /// Builds a new TalkOption from exactly eight Talk properties: Type, EmojiId, ToId, ToName,
        /// GiftNum, GameGlory, GiftId and CreateAt. Every other Talk field, including Name, Msg,
        /// Effects and EggMsg, is left out. String references are shared, which has no effect on
        /// the copy because strings are immutable. A null talk throws NullReferenceException on the
        /// first property read, and later changes to the Talk do not reach the copy.
        /// </summary>
        public static TalkOption CopyFrom(Talk talk)
        {
            return new TalkOption
            {
                Type = talk.Type,
                EmojiId = talk.EmojiId,
                ToId = talk.ToId,
                ToName = talk.ToName,
                GiftNum = talk.GiftNum,
                GameGlory = talk.GameGlory,
                GiftId = talk.GiftId,
                CreateAt = talk.CreateAt
            };
        }

        /// <summary>
        /// Each property type here matches its Talk counterpart, so the initializer in CopyFrom
        /// needs no casts.
        /// </summary>
        public int Type { get; set; }
        public uint EmojiId { get; set; }

        public long ToId { get; set; }

        public string ToName { get; set; }

        public int GiftNum { get; set; }

        public string GameGlory { get; set; }

        public int GiftId { get; set; }

        /// <summary>
        /// 直接广播消息暂时还没有时差，所以要加一个creat_at
        /// </summary>
        public uint CreateAt { get; set; }


    }
}
