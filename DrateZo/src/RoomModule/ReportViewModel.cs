/*
 * Backs a dialog for reporting another player. Show stores the target id and opens the window.
 * LoadIcon then clears the checkboxes, the pictures and the remark, and fills the header once the
 * profile query returns. Each of the three picture slots holds either a picked file path or the
 * addPath placeholder, and the four bool flags feed GetReportTypes. Submit reads all of this
 * state, requires at least one report type and one picture, sends the report through the report
 * service, and closes the window only when a result comes back.
 */
using LibCore.Service;
using LibCoreUtils.Utils;
using DrateZo.Pages.BaseModule.Dialog;
using DrateZo.Pages.BaseModule.Widget.CustomMessageBox;
using DrateZo.Utils;
using Pb;
using ServiceApi.Report;
using ServiceApi.User;
using ServiceApi.User.Bean;
using ServiceApi.Utils;
using Stylet;

namespace DrateZo.Pages.RoomModule
{
    class ReportViewModel : Screen
    {
        /// <summary>
        /// Id of the player being reported, set by SetId and read both by the profile query and by
        /// Submit, which casts it to ulong.
        /// </summary>
        private long Id;
        public string mStringType;
        public string mRemark;

        public static ReportViewModel getInstance()
        {
            return Singleton<ReportViewModel>.getInstance();
        }


        // Properties
        #region Properties
        private string _nameAndId;
        public string NameAndId
        {
            get { return _nameAndId; }
            set
            {
                // The equality guard skips the change notification when a value equal to the
                // current one is assigned; every setter below follows the same pattern.
                if (string.Equals(_nameAndId, value)) return;
                _nameAndId = value;
                OnPropertyChanged("NameAndId");
            }
        }
        private string _pic1;
        public string pic1
        {
            get { return _pic1; }
            set {
                if (string.Equals(_pic1, value)) return;
                _pic1 = value;
                OnPropertyChanged("pic1");
            }
        }
        private string _pic2;

        public string pic2
        {
            get { return _pic2; }
            set
            {
                if (string.Equals(_pic2, value)) return;
                _pic2 = value;
                OnPropertyChanged("pic2");
            }
        }
        private string _pic3;

        public string pic3
        {
            get { return _pic3; }
            set
            {
                if (string.Equals(_pic3, value)) return;
                _pic3 = value;
                OnPropertyChanged("pic3");
            }
        }
        private bool _politicallySensitive;

        public bool Politically_Sensitive
        {
            get { return _politicallySensitive; }
            set
            {
                if (_politicallySensitive == value) return;
                _politicallySensitive = value;
                OnPropertyChanged("Politically_Sensitive");
            }
        }

        private bool _pornViolence;
        public bool Porn_Violence
        {
            get { return _pornViolence; }
            set
            {
                if (_pornViolence == value) return;
                _pornViolence = value;
                OnPropertyChanged("Porn_Violence");
            }
        }
        private bool _ads;
        public bool Ads
        {
            get { return _ads; }
            set
            {
                if (_ads == value) return;
                _ads = value;
                OnPropertyChanged("Ads");
            }
        }
        private bool _other;
        public bool Other
        {
            get { return _other; }
            set
            {
                if (_other == value) return;
                _other = value;
                OnPropertyChanged("Other");
            }
        }
        private UserBean _user;
        public UserBean User
        {
            get { return _user; }
            set
            {
                if (Equals(_user, value)) return;
                _user = value;
                OnPropertyChanged("User");
            }
        }


        public string mStringPolity = "";
        public string mStringPron = "";
        public string mStringAds = "";
        public string mStringOther = "";
        #endregion

        /// <summary>
        /// Opens the report window for the player.
        /// </summary>
        public static void Show(long playerId)
        {
            var report = getInstance();
            // SetId runs before ShowWindow, so the window opens with the cleared inputs, while the
            // header may stay empty until the profile query finishes.
            report.SetId(playerId);
            SC.Get<IFenlemexWindowManager>().ShowWindow(report, null);
        }

        public void SetId(long id)
        {
            Id = id;
            LoadIcon();
        }

        /// <summary>
        /// Placeholder image shown in an empty picture slot; Submit compares each slot against it
        /// to tell a picked file from an unfilled slot.
        /// </summary>
        private string addPath = "pack://application:,,,/Resources/RoomModule/AddReportPic.png";
        /// <summary>
        /// Every input is reset to its empty state synchronously, and the header fills in only
        /// after the profile query returns.
        /// </summary>
        public async void LoadIcon()
        {
         pic1 = addPath;
         pic2 = addPath;
         pic3 = addPath;
         Politically_Sensitive = false;
         Porn_Violence = false;
         Ads = false;
         Other = false;
         Remark = "";
            User = await SC.Get<IUserService>().getProfileManager().queryUserInfo(Id);
         // For a profile name N and id 42 the header reads "N(42)".
         NameAndId = User.Name + "(" + (Id).ToString() + ")";
        }
        //上传图片一
        public void SelectReportPic1()
        {
            // If the picker yields null or an empty string, the slot falls back to the
            // placeholder, so it never stays blank and Submit treats it as unfilled; the other two
            // pickers behave the same way.
            pic1 = FilePathUtils.selectPic();
            if (string.IsNullOrEmpty(pic1))
            {
                pic1 = addPath;  
            }
        }
        //上传图片二
        public void SelectReportPic2()
        {
            pic2 = FilePathUtils.selectPic();
            if (string.IsNullOrEmpty(pic2))
            {
                pic2 = addPath;
            }
        }
        //上传图片三
        public void SelectReportPic3()
        {
            pic3 = FilePathUtils.selectPic();
            if (string.IsNullOrEmpty(pic3))
            {
                pic3 = addPath;
            }
        }
       //描述
        public string Remark
        {
            get { return mRemark; }
            set {
                if (string.Equals(mRemark, value)) return;
                mRemark = value;
                OnPropertyChanged("Remark");
            }
        }
        //举报类型
        public string GetReportTypes()
        {
            // All four parts are cleared first, so a box unchecked since an earlier call leaves no
            // stale code.
            mStringPolity = mStringPron = mStringAds = mStringOther = "";
            if (Politically_Sensitive) mStringPolity = "0,"; 
            if (Porn_Violence) mStringPron = "1,";
            if (Ads) mStringAds = "2,";
            if (Other) mStringOther = "3";
                // Each checked box adds its code with a trailing comma, except code 3, which
                // always comes last. Example: with Politically_Sensitive and Ads checked this
                // gives "0," + "" + "2," + "" = "0,2,", and the comma is stripped below to return
                // "0,2". With Other also checked the result is "0,2,3", with nothing to strip.
                mStringType = mStringPolity + mStringPron + mStringAds + mStringOther;  //字符串相加 拼接成0,1,2,3
            if(!string.IsNullOrEmpty (mStringType) && mStringType.Length >0)
            {
                if (mStringType[mStringType.Length - 1] == ',') //移除最后一个逗号
                   return  mStringType.Remove(mStringType.Length - 1, 1);
                return mStringType;
            }
            // With no box checked the result is the empty string, which Submit treats as a missing
            // report type.
            return mStringType = "";
        }
        //描述
        public string GetRemark()
        {
            mRemark = Remark;
            // Only null gets the fixed placeholder text; an empty remark, which LoadIcon sets on
            // each opening, is returned as it is.
            if (mRemark == null)
            {
               mRemark = "用户没有评论";
                return mRemark;
            }
            return mRemark;
        }
        //提交
        public async void Submit()
        {
            var req = new ReportReq();
            // The current session token is used as the request key.
            req.Key = SC.Get<IUserService>().getUserSession().getToken();      //发送登录took
            req.TargetId = (ulong) Id;
            // An empty type string means no checkbox is set, so an error dialog asks for a type
            // and nothing is sent.
            if(GetReportTypes() == "")   //没选举报类型
            {
              ErrorDialogManager.GetInstance().ShowCommonErrorDialog("请勾选举报类型");
              return;
            }
            req.Types_ = GetReportTypes();
            req.Remark = GetRemark();
            // Slots keep their positions: with only the second picture chosen the array is [null,
            // path, null].
            string[] file = new string[3];    //获取图片 用file存起来

            if (pic1 != null && pic1 != addPath)
            {
                file[0] = pic1;
            }

            if (pic2 != null && pic2 != addPath)
            {
                file[1] = pic2;
            }

            if (pic3 != null && pic3 != addPath)
            {
                file[2] = pic3;
            }

            bool[] CheckNull = new bool[3] { file[0] == null, file[1] == null, file[2] == null }; //检验

            // The count reaches 3 only when all three slots are null, that is, no picture was
            // picked; an error dialog then asks for a picture and the request is not sent.
            int x = 0;
            foreach (var value in CheckNull) //检验
            {
                if (value)
                {
                    x++;
                }
                if (x == 3)
                {
                    ErrorDialogManager.GetInstance().ShowCommonErrorDialog("请添加举报图片");//没有添加任何图片
                    return;
                }
             }
           
                //发送网络请求
                var result = await SC.Get<IReportService>().UsersToReport(req.Key,file,req.TargetId,req.Types_,req.Remark);
                // A non-null result shows its ErrorMsg text in a message box and the dialog
                // closes; a null result leaves the dialog open with the user's input kept.
                if (result != null)
                {
                    new MzMessageBoxViewModel.Builder(result.ErrorMsg).Title("举报").build().ShowWindow();
                    RequestClose();
                }
              
        }
       
        //关闭界面
        public void Cancel()
        {
            // Closes the dialog without sending anything; only the click is logged.
            Log.L.debug(this, "click CloseWindow");
            RequestClose();
        }        
    }
}
