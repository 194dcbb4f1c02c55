/*
 * Backs the screen where the current user edits their order-taking profile and the dialog where
 * another user buys an order from a player. The settings model loads the user's player info from
 * IBillOrderService and maps its review status to a display, editing or under-review mode. In
 * editing mode it builds skills, pictures, signature and a recorded voice clip. The clip is
 * encoded to AAC by an external ffmpeg process and uploaded through IFileUploadService, whose
 * single completion event serves both picture and voice uploads. ApplySettings submits the edits
 * and rebuilds state from the response; the buy model derives quantity, total price and gift count
 * from the selected skill.
 */
using LibCore;
using LibCore.Network;
using LibCore.Service;
using Pb;
using ServiceApi.Bill;
using ServiceApi.Bill.bean;
using ServiceApi.FileUpload;
using ServiceApi.User;
using ServiceApi.User.Bean;
using DrateZo.Pages.BaseModule.Widget;
using CustomToast = DrateZo.Pages.BaseModule.Widget.CustomToast;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading.Tasks;
using UresPb;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using FileDownloader;
using DrateZo.Utils;
using Stylet;
using LibCoreUtils.Downloader;

namespace DrateZo.Pages.BillModule
{
    /// <summary>
    /// Stylet screen for the user's own order settings; SettingStatus chooses between showing saved
    /// values, editing them, and a read-only under-review view.
    /// </summary>
    public class BillUserSettingViewModel : Screen
    {
        /// <summary>
        /// User-settings key holding the chosen microphone's device ID; StartRecording reads it
        /// with an empty default and passes the result to the capture device.
        /// </summary>
        private static readonly string KEY_MIC_DEVICE_ID = @"Room.RoommAudioConfig.MicDevice";
        /// <summary>
        /// Upper bound on pictures: AddImage rejects a selection larger than the free slots, e.g.
        /// with 4 pictures shown only 2 more fit, so picking 3 shows a toast and uploads none.
        /// </summary>
        private const int MaxPicCount = 6;
        /// <summary>
        /// Limit in bytes of Encoding.Default, not characters; ApplySettings compares the encoded
        /// signature length against it and reports half of it, 25, in its toast.
        /// </summary>
        private const int SignatureMaxChar = 50;

        private BillOrderSettingStatus _Status;
        /// <summary>
        /// Set by InitUserBillSettings from the review status, switched to Setting by
        /// EditingSettings, back to Show by CancleSettings and to Checking by a successful
        /// ApplySettings.
        /// </summary>
        public BillOrderSettingStatus SettingStatus
        {
            get { return _Status; }
            set
            {
                if (_Status == value) return;
                _Status = value;
                OnPropertyChanged("SettingStatus");
            }
        }

        /// <summary>
        /// Built once on the first initialisation; later calls only refresh each entry's Selected
        /// flag, so bindings keep the same list instance.
        /// </summary>
        private List<BillSkillConfInfos> _AllSkillConfs;
        public List<BillSkillConfInfos> AllSkillConfs
        {
            get { return _AllSkillConfs; }
            private set
            {
                if (Object.Equals(_AllSkillConfs, value)) return;
                _AllSkillConfs = value;
                OnPropertyChanged("AllSkillConfs");
            }
        }

        private BillPlayerInfo _UserBillCfgInfo;
        public BillPlayerInfo UserBillCfgInfo
        {
            get { return _UserBillCfgInfo; }
            private set
            {
                if (Object.Equals(_UserBillCfgInfo, value)) return;
                _UserBillCfgInfo = value;
                OnPropertyChanged("UserBillCfgInfo");
            }
        }

        private int _Voice_sec = 0;
        /// <summary>
        /// The setter also raises Voice_sec_str so a text box bound to the string form refreshes
        /// when the seconds change.
        /// </summary>
        public int Voice_sec
        {
            get { return _Voice_sec; }
            private set
            {
                if (_Voice_sec == value)
                {
                    return;
                }                
                 _Voice_sec = value;
                OnPropertyChanged("Voice_sec_str");
                OnPropertyChanged("Voice_sec");
            }
        }
        /// <summary>
        /// The setter parses the text; for non-numeric input such as "abc" Voice_sec stays
        /// unchanged and the change notification makes the binding read the old number back.
        /// </summary>
        public string Voice_sec_str
        {
            get { return "" + Voice_sec; }
            set
            {
                if (String.Equals(Voice_sec_str, value, StringComparison.Ordinal)) return;
                int sec;
                if (int.TryParse(value, out sec)) Voice_sec = sec;
                OnPropertyChanged("Voice_sec_str");
            }
        }
        /// <summary>
        /// Live seconds counter shown while recording, written by RecTimerTick every half second.
        /// </summary>
        private string _VoiceRec_sec_str = "";
        public string VoiceRec_sec_str
        {
            get { return _VoiceRec_sec_str; }
            set
            {
                if (String.Equals(_VoiceRec_sec_str, value, StringComparison.Ordinal)) return;
               _VoiceRec_sec_str = value;
                OnPropertyChanged("VoiceRec_sec_str");
            }
        }        
        private string _Signature;
        /// <summary>
        /// Committed signature from the server; editing happens on SignatureEditing, which is
        /// copied from here at the end of each initialisation and is what ApplySettings sends.
        /// </summary>
        public string Signature
        {
            get { return _Signature; }
            private set
            {
                if (String.Equals(_Signature, value, StringComparison.Ordinal)) return;
                _Signature = value;
                OnPropertyChanged("Signature");
            }
        }
        

        private string _SignatureEditing;
        public string SignatureEditing
        {
            get { return _SignatureEditing; }
            set
            {
                if (String.Equals(_SignatureEditing, value, StringComparison.Ordinal)) return;
                _SignatureEditing = value;
                OnPropertyChanged("SignatureEditing");
            }
        }

        private ObservableCollection<PictureInfo> _Pics;
        public ObservableCollection<PictureInfo> Pics
        {
            get { return _Pics; }
            set
            {
                if (Object.Equals(_Pics, value)) return;
                _Pics = value;
                OnPropertyChanged("Pics");
            }
        }

        /// <summary>
        /// Path of the raw capture written by StartRecording, fixed as rec_tmp.wav in the temp
        /// voice folder.
        /// </summary>
        private string _VoiceWavLocalFilePath = null;
        /// <summary>
        /// Set after a successful encode; OnImageFileUploadCompleted compares upload paths against
        /// it to tell the voice upload apart from picture uploads.
        /// </summary>
        private string _VoiceAACLocalFilePath = null;
        /// <summary>
        /// Remote voice URL that ApplySettings submits and PlayRecode downloads; a null or empty
        /// value hides the play button.
        /// </summary>
        private string _VoiceUrl = null;
        private VoiceBtnStatus _VoiceStatu;
        public VoiceBtnStatus VoiceBtnStatu
        {
            get { return _VoiceStatu; }
            set
            {
                if (_VoiceStatu == value) return;
                _VoiceStatu = value;
                OnPropertyChanged("VoiceBtnStatu");
            }
        }

        private Visibility _poup_isopen = Visibility.Collapsed;
        /// <summary>
        /// Busy popup shown from after encoding starts until an upload completes; any completion,
        /// successful or failed, collapses it.
        /// </summary>
        public Visibility UPPopup_isOpen
        {
            get
            {
                return _poup_isopen;
            }

            set
            {
                if (_poup_isopen == value)
                    return;
                _poup_isopen = value;
                OnPropertyChanged("UPPopup_isOpen");
            }
        }

        private Visibility _Show_BtnPlayVol = Visibility.Collapsed;
        /// <summary>
        /// Play button is visible when a voice URL exists, hidden while a clip plays, and shown
        /// again when playback ends.
        /// </summary>
        public Visibility Show_BtnPlayVol
        {
            get
            {
                return _Show_BtnPlayVol;
            }

            set
            {
                if (_Show_BtnPlayVol == value)
                    return;
                _Show_BtnPlayVol = value;
                OnPropertyChanged("Show_BtnPlayVol");
            }
        }

        /// <summary>
        /// One capture instance reused for every recording; RecordedTimsCount on it supplies
        /// elapsed milliseconds to the timer and to StopRecording.
        /// </summary>
        private LibCoreUtils.Audio.AudioDeviceCapture devCapture = new LibCoreUtils.Audio.AudioDeviceCapture();

        /// <summary>
        /// Loading starts before the upload handler is attached; the MediaEnded handler is stored
        /// once so the same delegate instance can later be detached.
        /// </summary>
        public BillUserSettingViewModel()
        {
            InitUserBillSettings();

            var service = SC.Get<IFileUploadService>();
            service.FileUploadCompleteEvent += OnImageFileUploadCompleted;
            mediaElement = new RoutedEventHandler(mediaElement_MediaEnded);
        }

        /// <summary>
        /// Asynchronous loader for the signed-in user: converts CoreValue's UserID to long, fetches
        /// the player info and hands it to the synchronous overload.
        /// </summary>
        private async void InitUserBillSettings()
        {
            var orderService = SC.Get<IBillOrderService>();
            BillPlayerInfo info = await orderService.GetOrderOper(Convert.ToInt64(CoreValue.Instance.UserID));
            InitUserBillSettings(info);
        }

        /// <summary>
        /// Maps the review status to a screen mode, then fills skills, voice, signature and
        /// pictures; a null info leaves everything untouched.
        /// </summary>
        private void InitUserBillSettings(BillPlayerInfo billPlayerInfo)
        {
            if (billPlayerInfo == null) return;
            switch (billPlayerInfo.CheckInfo.Status)
            {
                case BillPlayerCheckStatus.BpcReCheckedFail:
                case BillPlayerCheckStatus.BpcCheckedSucc:
                case BillPlayerCheckStatus.BpcCheckedFail:             ///审核失败  
                case BillPlayerCheckStatus.BpcNone:
                    {
                        SettingStatus = BillOrderSettingStatus.Show;    //显示
                        // Example: a check status of BpcCheckedSucc with player status BpNone
                        // means no settings exist yet, so the editing view opens directly instead
                        // of the display view.
                        if (billPlayerInfo.Status == BillPlayerStatus.BpNone)
                        {
                            SettingStatus = BillOrderSettingStatus.Setting;    //未设置 打开设置界面
                        }
                        break;
                    }
                // While a submission is under review the screen is read-only.
                case BillPlayerCheckStatus.BpcChecking:           //审核中
                case BillPlayerCheckStatus.BpcReChecking:
                    {
                        SettingStatus = BillOrderSettingStatus.Checking;
                        break;
                    }
                default:
                    {
                        SettingStatus = BillOrderSettingStatus.Show;
                        break;
                    }
            }
            UserBillCfgInfo = billPlayerInfo;
            if (AllSkillConfs == null)
            {
                AllSkillConfs = new List<BillSkillConfInfos>();
                var cfgs = SC.Get<IBillOrderService>().GetAllSkillCfgs();
                foreach (var skillCfg in cfgs)
                {
                    AllSkillConfs.Add(new BillSkillConfInfos { SkillCfg = skillCfg, Selected = IsSkillSelected(skillCfg) });
                }
            }
            else
            {
                foreach (var skillCfg in AllSkillConfs)
                {
                    skillCfg.Selected = IsSkillSelected(skillCfg.SkillCfg);
                }
            }

            // Under review the pending values come from CheckInfo rather than the live profile,
            // and recording is disabled; pictures come from the profile's Pics in both branches.
            if (SettingStatus == BillOrderSettingStatus.Checking)
            {                
                Voice_sec = UserBillCfgInfo.CheckInfo.Voice_sec;
                Voice_sec_str = "" + Voice_sec;
                _VoiceUrl = UserBillCfgInfo.CheckInfo.Voice;
                Signature = UserBillCfgInfo.CheckInfo.Signature;
                createPics(UserBillCfgInfo.Pics);
                VoiceBtnStatu = VoiceBtnStatus.Disable;
            }
            else
            {                
                Voice_sec = UserBillCfgInfo.Voice_sec;
                Voice_sec_str = "" + Voice_sec;
                _VoiceUrl = UserBillCfgInfo.Voice;
                Signature = UserBillCfgInfo.Signature;
                createPics(UserBillCfgInfo.Pics);
                VoiceBtnStatu = VoiceBtnStatus.Show;
            }
            // Evaluated after either branch so the play button reflects whichever voice URL was
            // chosen.
            Show_BtnPlayVol = String.IsNullOrEmpty(_VoiceUrl) ? Visibility.Collapsed : Visibility.Visible;
            this.SignatureEditing = Signature;
        }

        /// <summary>
        /// Replaces the whole collection rather than clearing it; delete buttons appear only when
        /// the screen is in Setting mode at the time of the call.
        /// </summary>
        private void createPics(AsyncObservableCollection<string> picUrls)
        {
            Pics = new ObservableCollection<PictureInfo>();
            foreach (var url in picUrls)
            {
                Pics.Add(new PictureInfo { RemoteUrl = url, IsDelBtnVisible = SettingStatus == BillOrderSettingStatus.Setting });
            }
        }

        /// <summary>
        /// Linear search comparing the profile skills' ID with the configuration's Id; no profile
        /// or no skills means unselected.
        /// </summary>
        private bool IsSkillSelected(Pb.BillSkillConf skill)
        {
            if (UserBillCfgInfo == null || UserBillCfgInfo.Skills == null) return false;
            foreach (var sk in UserBillCfgInfo.Skills)
            {
                if (sk.ID == skill.Id) return true;
            }
            return false;
        }

        /// <summary>
        /// Opens a multi-picture picker and queues uploads on the thread pool; pictures appear only
        /// later, when each upload's completion event adds them in OnImageFileUploadCompleted.
        /// </summary>
        public void AddImage()
        {
            string[] files = FilePathUtils.selectMultiPic();
            if (files == null || files.Length == 0)
            {
                Log.L.info("BillUserSettingViewModel.AddImage: have not select any file.");
                return;
            }
            if (files.Length > (MaxPicCount - Pics.Count))
            {
                CustomToast.MzToastViewModel.Show($"最多只能上传{MaxPicCount}张照片，请重新选择");
                return;
            }
            Task.Run(() =>
            {
                foreach (var file in files)
                {
                    SC.Get<IFileUploadService>().UploadAsync(file, UploadType.BillPicture);
                }
            });
           
        }

        /// <summary>
        /// Click handler for a picture's delete button; the picture is taken from the button's
        /// DataContext and removed locally only, so the next ApplySettings simply omits its URL.
        /// </summary>
        public void DeleteFile(object sender, EventArgs args)
        {
            if (SettingStatus != BillOrderSettingStatus.Setting) return;

            Button btn = sender as Button;
            if (btn == null)
            {
                Log.L.error("DeleteFile: click control is not Button");
                return;
            }

            PictureInfo info = btn.DataContext as PictureInfo;
            if (info != null)
            {
                Pics.Remove(info);
            }
        }

        public void ShowImage(object sender, EventArgs args)
        {

        }

        /// <summary>
        /// Shared completion handler for picture and voice uploads; failures are only logged,
        /// leaving Pics and the voice URL unchanged.
        /// </summary>
        private void OnImageFileUploadCompleted(object sender, FileUploadCompleteEventArgs args)
        {
            UPPopup_isOpen = Visibility.Collapsed;
            if (args.Error != null)
            {
                Log.L.error("BillSettings: Upload file failed." + args.Error);
                return;
            }

            // A completion whose local path equals the encoded AAC file is the voice clip: its URL
            // replaces the current one and the play button appears.
            if (args.FileInfo.LocalPath == _VoiceAACLocalFilePath)
            {
                _VoiceUrl = args.FileInfo.RemoteUrl;
                Show_BtnPlayVol = Visibility.Visible;
                return;
            }

            // Picture completions arrive from the upload side, so the add is marshalled to the UI
            // thread where the bound collection lives.
            Execute.OnUIThreadSync(() =>
            {
                Pics.Add(new PictureInfo
                {
                    LocalPath = args.FileInfo.LocalPath,
                    RemoteUrl = args.FileInfo.RemoteUrl,
                    RemotePath = args.FileInfo.RemoteUrlPath
                });
            });
            Log.L.info("Upload Bill picture success.LocalPath=" + args.FileInfo.LocalPath + " RemoteUrl=" + args.FileInfo.RemoteUrl);
         }

        public void EnableBillOrder() { EnableBillOrder(true); }
        public void DisableBillOrder() { EnableBillOrder(false); }
        /// <summary>
        /// Opens or closes order-taking on the server; on success the status is mirrored into this
        /// profile and into the session's master profile so other views read the same value, and on
        /// failure it is only logged.
        /// </summary>
        private async void EnableBillOrder(bool enable)
        {
            var status = enable ? BillPlayerStatus.BpOpen : BillPlayerStatus.BpClose;
            var orderService = SC.Get<IBillOrderService>();
            bool result = await orderService.SetPlayerStatus(status);
            if (!result)
            {
                Log.L.error($"EnableBillOrder: try to set BillPlayerStatus to {status} failed.");
            }
            else
            {
                UserBillCfgInfo.Status = status;
                var usSession = SC.Get<IUserService>().getUserSession();
                var userInfo = usSession.GetMasterProfile() as MasterProfile;
                if (userInfo != null && userInfo.BillCfgInfo != null)
                {
                    userInfo.BillCfgInfo.Status = status;
                }
            }
        }

        /// <summary>
        /// Discards edits: pictures with a LocalPath were uploaded during this editing session and
        /// are dropped, while server-loaded ones stay; the delete flag is computed after switching
        /// to Show, so it ends up false.
        /// </summary>
        public void CancleSettings()
        {
            SettingStatus = BillOrderSettingStatus.Show;
            VoiceBtnStatu = VoiceBtnStatus.Show;
            Voice_sec = UserBillCfgInfo.Voice_sec;
            _VoiceUrl = UserBillCfgInfo.Voice;
            ObservableCollection<PictureInfo> newPics = new ObservableCollection<PictureInfo>();
            foreach (var pic in Pics)
            {
                if (String.IsNullOrEmpty(pic.LocalPath))
                {
                    pic.IsDelBtnVisible = SettingStatus == BillOrderSettingStatus.Setting;
                    newPics.Add(pic);
                }
            }
            Pics = newPics;
        }
        /// <summary>
        /// Validates the signature length and that at least one skill is selected, sends the
        /// request, then rebuilds the screen from the server's returned player and check data.
        /// </summary>
        public async void ApplySettings()
        {   
            if (System.Text.Encoding.Default.GetBytes(SignatureEditing).Length > SignatureMaxChar)
            {
                CustomToast.MzToastViewModel.Show($"接单简介不能超过{SignatureMaxChar/2}个字, 请重新修改！");
                return;
            }

            var orderSetReq = new BillOrderSetReq();

            //处理技能提交
            foreach (var item in AllSkillConfs)
            {
                if (item.Selected)
                {
                    // Only skill IDs are sent; the selection state lives on each
                    // BillSkillConfInfos entry toggled by the view.
                    orderSetReq.Skills.Add(item.SkillCfg.Id);
                }
            }

            if (orderSetReq.Skills.Count <= 0)
            {
                CustomToast.MzToastViewModel.Show("至少需要选择一种技能");
                return;
            }           
    
            orderSetReq.Signature = SignatureEditing;
            // Pictures without a RemoteUrl have no uploaded copy and are left out of the request.
            foreach (var pic in Pics)
            {
                if (!String.IsNullOrEmpty(pic.RemoteUrl))
                {
                    orderSetReq.Pics.Add(pic.RemoteUrl);
                }
            }
            orderSetReq.VoiceSec = Voice_sec;            
            orderSetReq.Voice = _VoiceUrl;

            var result = await new Protocol.Api.BillOrderSet(orderSetReq).Execute<BillOrderSetRes>();
            if (!result.IsSuccess)
            {
                Log.L.error("BillSetting: ApplySettings failed. Error=" + result.Error);
                CustomToast.MzToastViewModel.Show(result.Error.ErrorMsg);
                return;
            }
            // Switches to the under-review view as soon as the call succeeds, even if the response
            // body is missing below.
            SettingStatus = BillOrderSettingStatus.Checking;            
            VoiceBtnStatu = VoiceBtnStatus.Disable;

            if (result.Response == null)
            {
                Log.L.error("BillSetting: ApplySettings failed. Response is empty.");
                return;
            }
            Log.L.info("BillSetting: ApplySettings success.");
            // The service combines the returned player and check records into one info object,
            // which InitUserBillSettings re-maps exactly like the initial load.
            var info = SC.Get<IBillOrderService>().GetBillPlayerInfo(result.Response.Player, result.Response.Check);
            InitUserBillSettings(info);
        }
        

        public void EditingSettings()
        {            
            // Re-evaluates every picture's delete flag after the switch, so each becomes visible.
            SettingStatus = BillOrderSettingStatus.Setting;
            foreach (var pic in Pics)
            {
                pic.IsDelBtnVisible = SettingStatus == BillOrderSettingStatus.Setting;
            }            
        }
        public void ChangeRecMode()
        {            
            VoiceBtnStatu = VoiceBtnStatus.PreRecord;
        }

        /// <summary>
        /// Downloads the voice URL into the temp voice folder under the URL's file name, then plays
        /// it in the passed MediaElement on the UI thread; the element is kept in the play field so
        /// the end handler can detach itself.
        /// </summary>
        public void PlayRecode(object item)
        {
            MediaElement temp = item as MediaElement;
            if (temp == null)
            {
                return;
            }
            play = temp;
            string fileName = Path.GetFileName(_VoiceUrl);
            // With a single argument Path.Combine returns that path unchanged.
            string path = Path.Combine(CoreValue.Instance.AppTempVoicePath);
            IFileDownloader loader = DownLoadUtils.CreateDownloader(path);
            loader.DownloadFileCompleted += (object sender, DownloadFileCompletedArgs eventArgs) =>
            {
                DownloadFileCompletedArgs e = eventArgs;
                if (eventArgs.State == CompletedState.Success)
                {
                    Execute.OnUIThreadSync(() =>
                    {
                        if (temp != null)
                        {
                            temp.Source = new Uri(e.FileName);
                            temp.Volume = 1;
                            temp.Play();
                            Show_BtnPlayVol = Visibility.Collapsed;
                            // Attaching the stored delegate lets mediaElement_MediaEnded remove
                            // exactly this subscription.
                            temp.MediaEnded += mediaElement;
                        }
                    });
                }
            };
            // Errors thrown while starting the download, such as an invalid voice URL rejected by
            // the Uri constructor, are logged here; the status was already set to Playing before
            // the call.
            try
            {
                string localFile = Path.Combine(path, fileName);
                VoiceBtnStatu = VoiceBtnStatus.Playing;
                loader.DownloadFileAsync(new Uri(_VoiceUrl), localFile);
            }
            catch (Exception ex)
            {
                Log.L.error("BillOrder: PlayRecode failed.Ex=" + ex.ToString());
            }
        }

        private RoutedEventHandler mediaElement = null;
        private MediaElement play = null;
        /// <summary>
        /// Detaches itself so repeated plays on the same element don't stack handlers, then
        /// restores the play button and idle status.
        /// </summary>
        private void mediaElement_MediaEnded(object sender, RoutedEventArgs e)
        {            
            if (play != null)
            {
                play.MediaEnded -= mediaElement;
            }
            Show_BtnPlayVol = Visibility.Visible;
            VoiceBtnStatu = VoiceBtnStatus.Show;
        }

        /// <summary>
        /// Hard cap of 12 seconds; RecTimerTick stops the recording once the capture reaches it.
        /// </summary>
        private const int MaxRecTimeCountMillsec = 12000;
        private DispatcherTimer recTimer = null;
        /// <summary>
        /// Starts a half-second UI timer for the live counter and begins capturing from the
        /// configured microphone into a fixed WAV file, overwriting any earlier recording.
        /// </summary>
        public void StartRecording()
        { 
            VoiceBtnStatu = VoiceBtnStatus.Recording;

            recTimer = new DispatcherTimer();
            recTimer.Interval = TimeSpan.FromMilliseconds(500);
            recTimer.Tick += RecTimerTick;
            recTimer.Start();

            _VoiceWavLocalFilePath = Path.Combine(CoreValue.Instance.AppTempVoicePath, "rec_tmp.wav");
            string device = CoreValue.Instance.UserSettings.GetStringValue(KEY_MIC_DEVICE_ID, "");
            devCapture.StartByID(device, _VoiceWavLocalFilePath);
        }

        /// <summary>
        /// Reads the duration before stopping the capture, checks the WAV exists, encodes it to
        /// AAC, then uploads; the upload's completion handler stores the voice URL.
        /// </summary>
        public async void StopRecording()
        {
            recTimer.Stop();
            recTimer.Tick -= RecTimerTick;
            recTimer = null;
            VoiceBtnStatu = VoiceBtnStatus.Show;
            // Read before Stop so the elapsed time of the finished capture is kept.
            double voiceSecMillsec = devCapture.RecodedTimsCount;
            devCapture.Stop();

            if (!File.Exists(_VoiceWavLocalFilePath))
            {
                Log.L.error("BillOrder voice recorder failed.Stage 1. Capture Data from Device failed.");
                CustomToast.MzToastViewModel.Show("录制失败，请重试");
                return;
            }
            UPPopup_isOpen = Visibility.Visible;
            string outAACFilePahtName = Path.Combine(CoreValue.Instance.AppTempVoicePath, "rec_tmp.aac");
            if (! await EncodeWavToAAC(_VoiceWavLocalFilePath, outAACFilePahtName)) return;
            // Truncates to whole seconds, e.g. 11800 ms becomes 11, whereas the live counter
            // rounds.
            Voice_sec = (int)(voiceSecMillsec / 1000);
            _VoiceAACLocalFilePath = outAACFilePahtName;

            UploadVoicAacFile(_VoiceAACLocalFilePath);
        }

        private void RecTimerTick(object sender, EventArgs args)
        {
            // Rounds to the nearest second: 2600 ms gives 2.6 + 0.5 = 3.1, shown as 3.
            int s = (int)(devCapture.RecodedTimsCount / 1000.0 + 0.5);
            VoiceRec_sec_str = Convert.ToString(s);
            // Reaching 12000 ms calls StopRecording from inside the tick, which also stops and
            // clears the timer.
            if (devCapture.RecodedTimsCount >= MaxRecTimeCountMillsec)
                StopRecording();
        }

        /// <summary>
        /// Runs the encoder on the thread pool so the UI stays responsive; exceptions are logged
        /// and any empty result yields false.
        /// </summary>
        public async Task<bool> EncodeWavToAAC(string localWavFilePathName, string outputAACFilePathName)
        {
            string resultFilePathName = null;
            await Task.Run(() =>
            {
                try
                {
                    resultFilePathName = RunEncoder(localWavFilePathName, outputAACFilePathName);
                }
                catch (Exception e)
                {
                    Log.L.error("EncodeWavToAAC: Exception in RunEncoder. Ex=" + e.ToString());
                }
            });
            return !String.IsNullOrEmpty(resultFilePathName);
        }

        /// <summary>
        /// Launches ffmpeg.exe from the current directory with no window: -y overwrites the output,
        /// -i names the WAV input and -ab 128k sets the audio bitrate.
        /// </summary>
        private string RunEncoder(string localWavFilePathName, string outputAACFilePathName)
        {
            string encoderPathName = Environment.CurrentDirectory + @"\ffmpeg.exe";
            string args = " -y -i \"" + localWavFilePathName + "\" -ab 128k \"" + outputAACFilePathName + "\"";
            System.Diagnostics.Process process = new System.Diagnostics.Process();

            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.FileName = encoderPathName;
            process.StartInfo.Arguments = args;

            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardOutput = false;
            process.Start();
            // Waits at most 10 seconds; on timeout the process is killed and an empty string
            // signals failure.
            if (!process.WaitForExit(10000))
            {
                Log.L.error("RunEncoder Error. Cannot exit normally. Pid=" + process.Id);
                process.Kill();
                return "";
            }
            Log.L.info("RunEncoder Sub process exited. ExitCode=" + process.ExitCode);

            // The exit code is only logged; success is judged solely by the output file existing.
            if (!File.Exists(outputAACFilePathName))
            {
                return "";
            }
            return outputAACFilePathName;
        }

        public void OnAudioCaptureData(object sender, EventArgs args)
        {
        }

        /// <summary>
        /// Starts an upload tagged as a voice file; the result is handled by
        /// OnImageFileUploadCompleted.
        /// </summary>
        public void UploadVoicAacFile(string localFilePath)
        {
            var service = SC.Get<IFileUploadService>();
            service.UploadAsync(localFilePath, UploadType.BillVoice);
        }
    }

    /// <summary>
    /// Purchase dialog for ordering from a player: the quantity is held as text, and unit price,
    /// gift count and total price follow from the selected skill.
    /// </summary>
    public class BuyBillViewModel : CommonFenlemexViewModel
    {
        private BillPlayerInfo _playInfo;
        /// <summary>
        /// Quantity as a string because it is bound to a text box; it starts at "1".
        /// </summary>
        private String PicCnt = "1";
        private int _onePrice;
        /// <summary>
        /// Default ceiling on quantity, replaced by the selected skill's Max_num in onSelecItem.
        /// </summary>
        private int _MaxNum = 10;
        private int _Gift_Count = 1;

        public BillPlayerInfo PlayInfo
        {
            get { return _playInfo; }
            set
            {
                if (Object.Equals(_playInfo, value)) return;
                _playInfo = value;
                OnPropertyChanged("PlayInfo");
            }
        }

        public string PicCount {
            get { return PicCnt; }
            set
            {
                if (String.Equals(PicCnt, value, StringComparison.Ordinal)) return;
                PicCnt = value;
                OnPropertyChanged("PicCount");
            }
        }
        public int onePrice
        {
            get { return _onePrice; }
            set
            {
                if (_onePrice == value) return;
                _onePrice = value;
                OnPropertyChanged("onePrice");
            }
        }

        public int MaxNum
        {
            get { return _MaxNum; }
            set
            {
                if (_MaxNum == value) return;
                _MaxNum = value;
                OnPropertyChanged("MaxNum");
            }
        }
        public int Gift_Count
        {
            get { return _Gift_Count; }
            set
            {
                if (_Gift_Count == value) return;
                _Gift_Count = value;
                OnPropertyChanged("Gift_Count");
            }
        }

        /// <summary>
        /// Seeds the unit price from the first skill's Price and the gift count from the player's
        /// per-unit gift number.
        /// </summary>
        public void SetData(BillPlayerInfo data)
        {
            onePrice = data.Skills[0].Price;
            PlayInfo = data;
            Gift_Count = data.One_Gift_Num;
        }

        /// <summary>
        /// An empty quantity parses as 0 and counts of 1 or less return without change; otherwise
        /// e.g. "3" becomes 2 and prices are recomputed.
        /// </summary>
        public void ReducePic()
        {
            int num = 0;

            if (PicCount != "")
                num = int.Parse(PicCount);
            if (num <= 1)
            {
                num = 1;
                return;
            }
            num--;
            setPrice(num);
        }
        /// <summary>
        /// Stops at MaxNum, e.g. "10" with MaxNum 10 stays 10.
        /// </summary>
        public void AddPic()
        {
            int num = 0;

            if (PicCount != "")
                num = int.Parse(PicCount);
            if (num >= MaxNum)
                return;
            num++;
            setPrice(num);
        }

        /// <summary>
        /// Writes the quantity back and derives totals, e.g. Num 3 with onePrice 20 gives All_Price
        /// 60, and Gift_Count is 3 times One_Gift_Num.
        /// </summary>
        public void setPrice(int Num)
        {
            PicCount = Num.ToString();
            PlayInfo.All_Price = Num * onePrice;
            Gift_Count = Num * PlayInfo.One_Gift_Num;
        }

        public void MaxPic()
        {
            setPrice(MaxNum);
        }
        public void TextBoxInput()
        {
        }

        public void btnbuy(object item, EventArgs e)
        {
        }

        public void btnbuy1(object item, EventArgs e)
        {
        }

        /// <summary>
        /// Click handler for a skill tile: clears the checked styling on every skill, highlights
        /// the clicked one and recomputes totals from its gift number, price and maximum.
        /// </summary>
        public void onSelecItem(object item, EventArgs e)
        {
            Grid gr = item as Grid;

            if (gr != null)
            {
                foreach (BillSkill val in PlayInfo.Skills)
                {
                    val.Text_color = val.Text_uncheck_color;
                    val.Border_color = val.Border_uncheck_color;
                    val.ShowCKicon = false;
                }

                BillSkill sk = gr.DataContext as BillSkill;
                if (sk != null)
                {
                    sk.Text_color = sk.Text_checked_color;
                    sk.Border_color = sk.Border_checked_color;
                    sk.ShowCKicon = true;
                    PlayInfo.One_Gift_Num = sk.Gift_num;
                    onePrice = sk.Giftprice;
                    MaxNum = sk.Max_num;
                    // Example: quantity "2", Gift_num 3 and Giftprice 5 give Gift_Count 6 and
                    // All_Price 5 × 6 = 30.
                    Gift_Count = int.Parse(PicCount)* sk.Gift_num;
                    PlayInfo.All_Price = onePrice * Gift_Count;
                    skillID = sk.ID;
                    // A quantity above the new skill's maximum is clamped through MaxPic, which
                    // recomputes totals via setPrice.
                    if (int.Parse(PicCount) > sk.Max_num)
                    {
                        MaxPic();
                    }
                }                
            }
        }

        public void onBtnCancal()
        {
            RequestClose();
        }
        /// <summary>
        /// Skill chosen in onSelecItem and sent with the purchase; it stays at its default of 0
        /// until a skill is clicked.
        /// </summary>
        public int skillID;
        /// <summary>
        /// Sends the player ID, skill, parsed quantity and an empty string; a null error counts as
        /// success and closes the dialog, otherwise the error's message is shown and the dialog
        /// stays open.
        /// </summary>
        public async void onBtnBuy()
        {
            NetworkError error = await SC.Get<IBillOrderService>().BuyOrderOper(PlayInfo.Player_ID,skillID, int.Parse(PicCount), "");
            if (error != null)
            {
                CustomToast.MzToastViewModel.Show(error.ErrorMsg);
            }
            else
            {
                CustomToast.MzToastViewModel.Show("下单成功");
                RequestClose();
            }
        }
    }
}
