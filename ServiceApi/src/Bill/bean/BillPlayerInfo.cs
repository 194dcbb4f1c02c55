/*
 * Defines a bindable model of a companion player, an empty FlyScreen bean, and the event args for
 * a finished file upload. Each BillPlayerInfo setter stores its value and then raises
 * NotifyPropertyChanged with the property's name. setData copies a protobuf BillPlayer into these
 * properties, builds fresh Pics and Skills collections, and resolves each skill id through the
 * IBillOrderService found with SC.Get. FileUploadCompleteEventArgs has one constructor for success
 * and one for failure.
 */
using LibCore.Service;
using Pb;
using ServiceApi.Bean;
using System;
using System.Linq;
using System.Windows;

namespace ServiceApi.Bill.bean
{
    /// <summary>
    /// Bound properties fire a change notification on every set, even when the new value equals the
    /// old one.
    /// </summary>
    public class BillPlayerInfo : BaseBean
    {
        private long player_ID;
        public long Player_ID { get => player_ID; set { player_ID = value; NotifyPropertyChanged("Player_ID"); } }

        private String name;
        public String Name { get => name; set { name = value; NotifyPropertyChanged("Name"); } }

        private int sex;
        public int Sex { get => sex; set { sex = value; NotifyPropertyChanged("Sex"); } }

        private int billLevel;
        public int BillLevel { get => billLevel; set { billLevel = value; NotifyPropertyChanged("BillLevel"); } }

        private int order_num;
        public int Order_num { get => order_num; set { order_num = value; NotifyPropertyChanged("Order_num"); } }

        /// <summary>
        /// This backing member is a private auto-property, not a field. setData never assigns
        /// One_Gift_Num or All_Price, so they keep whatever was last set on them.
        /// </summary>
        private int one_Gift_Num { get; set; }
        public int One_Gift_Num { get => one_Gift_Num; set { one_Gift_Num = value; NotifyPropertyChanged("One_Gift_Num"); } }

        private int all_Price { get; set; }
        public int All_Price { get => all_Price; set { all_Price = value; NotifyPropertyChanged("All_Price"); } }

        private String voice;
        public String Voice { get => voice; set { voice = value; NotifyPropertyChanged("Voice"); } }

        private AsyncObservableCollection<BillSkill> skills;
        public AsyncObservableCollection<BillSkill> Skills { get=>skills; set { skills = value;NotifyPropertyChanged("Skills"); }}

        private AsyncObservableCollection<String> pics;
        public AsyncObservableCollection<String> Pics { get=>pics; set { pics = value; NotifyPropertyChanged("Pics"); }}

        private long room_ID;
        public long Room_ID { get => room_ID; set { room_ID = value; NotifyPropertyChanged("Room_ID"); } }

        private String signature;
        public String Signature { get => signature; set { signature = value; NotifyPropertyChanged("Signature"); } }

        private BillPlayerStatus status;
        public BillPlayerStatus Status { get => status; set { status = value; NotifyPropertyChanged("Status"); }}

        private String icon;
        public String Icon { get => icon; set { icon = value; NotifyPropertyChanged("Icon"); } }

        private long clan_ID;

        public long Clan_ID { get => clan_ID; set { clan_ID = value; NotifyPropertyChanged("Clan_ID"); } }
        private String clan_Icon_Word;

        public String Clan_Icon_Word { get => clan_Icon_Word; set { clan_Icon_Word = value; NotifyPropertyChanged("Clan_Icon_Word"); } }
        private String clan_Level_Name;

        public String Clan_Level_Name { get=> clan_Level_Name; set { clan_Level_Name = value; NotifyPropertyChanged("Clan_Level_Name"); } }
        private String clan_Name;

        public String Clan_Name { get => clan_Name; set { clan_Name = value; NotifyPropertyChanged("Clan_Name"); } }
        private long clan_Level;

        public long Clan_Level { get => clan_Level; set { clan_Level = value; NotifyPropertyChanged("Clan_Level"); } }
        private bool is_online;

        public bool Is_online { get => is_online; set { is_online = value; NotifyPropertyChanged("Is_online"); } }
        private int voice_sec;

        public int Voice_sec { get => voice_sec; set { voice_sec = value; NotifyPropertyChanged("Voice_sec"); } }

        /// <summary>
        /// setData never assigns CheckInfo, Clan_Level_Name or the two price counts, so a reused
        /// instance keeps their old values.
        /// </summary>
        private BillPlayerCheckInfo _CheckInfo;

        public BillPlayerCheckInfo CheckInfo { get => _CheckInfo; set { _CheckInfo = value; NotifyPropertyChanged("CheckInfo"); } }

        /// <summary>
        /// Copies one server player record into the bound properties, raising a change notification
        /// for each.
        /// </summary>
        public void setData(BillPlayer data)
        {
            // With null input only Status is reset, to the enum's zero value. Every other property
            // keeps its previous value.
            if (data == null)
            {
                Status = default(BillPlayerStatus);
                return;
            }

            Player_ID = data.PlayerId;
            Name = data.Name;
            Sex = data.Sex;
            BillLevel = data.Level;
            Order_num = data.OrderNum;
            Status = data.Status;
            Signature = data.Signature;
            // A new collection replaces the old one instead of clearing it, so a binding sees a
            // Pics change rather than item removals.
            Pics = new AsyncObservableCollection<String>();
            foreach (var item in data.Pics)
            {
                Pics.Add(item);
            }
            Skills = new AsyncObservableCollection<BillSkill>();
            // Each skill id is looked up in the skill config and wrapped in a new BillSkill. The
            // results stay in the same order as data.Skills.
            for (int i = 0; i < data.Skills.Count(); i++)
            {
                BillSkillConf skillConf = SC.Get<IBillOrderService>().FindSkillCfg(data.Skills[i]);
                BillSkill skill = new BillSkill();
                skill.setData(skillConf);
                // Only the first skill gets Collapsed. For skill ids [3, 7, 9], IsOne becomes
                // Collapsed, Visible, Visible.
                if(i == 0) {
                    skill.IsOne = Visibility.Collapsed;
                } else {
                    skill.IsOne = Visibility.Visible;
                }
                Skills.Add(skill);
            }
            Room_ID = data.RoomId; ;
            Voice = data.Voice;
            Voice_sec = data.VoiceSec;
            // The stored icon is the URL that PathData.getHeadImgUrl builds from the raw icon with
            // argument 4, not the raw value.
            Icon = ServiceApi.Utils.PathData.getHeadImgUrl(data.Icon, 4);
            Clan_Icon_Word = data.ClanIconWord;
            Clan_ID = data.ClanId;
            Clan_Level = data.ClanLevel;
            Clan_Name = data.ClanName;
            Is_online = data.IsOnline;
        }
    }
}

namespace ServiceApi.Bean
{
    /// <summary>
    /// Adds no members to BaseBean.
    /// </summary>
    public class FlyScreen : BaseBean {
        
    }
}

namespace ServiceApi.FileUpload
{
    /// <summary>
    /// A receiver tells the outcome by which fields are set: FileInfo on success, or Error and
    /// InnerException on failure.
    /// </summary>
    public class FileUploadCompleteEventArgs : EventArgs
    {
        public FileAddress FileInfo { get; private set; }
        public string Error { get; private set; }
        public Exception InnerException { get; private set; }

        /// <summary>
        /// Success case. Error and InnerException stay null.
        /// </summary>
        public FileUploadCompleteEventArgs(FileAddress filePath)
        {
            this.FileInfo = filePath;
        }
        /// <summary>
        /// Failure case. FileInfo stays null.
        /// </summary>
        public FileUploadCompleteEventArgs(string error, Exception innerException)
        {
            this.Error = error;
            this.InnerException = innerException;
        }

    }
}
