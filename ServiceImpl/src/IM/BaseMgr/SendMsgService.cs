/*
 * Builds outgoing IM messages (image, room invite, greeting template, text) and hands them to
 * TIMService. Each Send method first activates the conversation, then builds a typed element
 * inside a Message stamped with the client time. It wraps that in a MessageBean carrying the
 * sender's profile name and icon. It records the bean on the conversation (preview text, last
 * message, new list, record list) before calling TIM.SendMsg. The private helpers work on image
 * files: they build temp paths, make ASCII-safe file names, write reduced copies and map
 * extensions to format codes.
 */
using Log;
using LibCoreUtils.Utils;
using ServiceApi.IM;
using ServiceApi.IM.BaseMgr;
using ServiceApi.IM.bean;
using ServiceApi.IM.bean.ImElem;
using ServiceApi.IM.bean.ImElem.CustomData;
using ServiceApi.Utils;
using System;
using System.IO;
using System.Linq;
using ServiceApi.Room;
using ServiceApi.User;
using LibCore;
using LibCore.Service;

namespace ServiceImpl.IM.BaseMgr
{
    public class SendMsgService : ISendMsgService
    {
        /// <summary>
        /// Supplied by the constructor and used by every Send method to activate the conversation
        /// and transmit.
        /// </summary>
        private TIMService TIM;
        /// <summary>
        /// Path.GetTempPath ends with a separator, so this yields the system temp folder plus
        /// "MzTempImage\".
        /// </summary>
        private string TempPath = Path.GetTempPath() + "MzTempImage\\";

        public SendMsgService(TIMService tim)
        {
            TIM = tim;
        }

        #region PrivateMethod

        /// <summary>
        /// 返回处理后的图片路径【将文件拷贝到其他目录进行临时扩展名处理】
        /// </summary>
        /// <param name="ipath"></param>
        /// <returns></returns>
        private string GetCopyImageNewPath(string ipath)
        {
            // The folder is created on demand, so the first copy works on a clean machine.
            string tempDir = TempPath + "NewPic";
            if (!Directory.Exists(tempDir))
            {
                Directory.CreateDirectory(tempDir);
            }

            // The extension comes from the last dot. A path with no dot makes LastIndexOf return
            // -1, and Substring then throws.
            string ex = ipath.Substring(ipath.LastIndexOf('.'));
            string name = GetImageFileName(ipath);
            // GetImageFileName already returns the name with its extension, so "pic.png" becomes
            // "…\NewPic\pic.png.png".
            string newpath = tempDir + "\\" + name + ex;
            string path = Path.Combine(newpath);
            // File.Copy without overwrite throws if a copy with that name already exists.
            File.Copy(ipath, path);
            return newpath;
        }

        /// <summary>
        /// 将文字转为Unicode
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private string GetUnicode(string text)
        {
            string result = "";
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] > 32 && text[i] < 127)
                {
                    result += text[i];
                }
                else
                {
                    result += string.Format("\\u{0:x4}", (int)text[i]);//将字符串转成Unicode编码
                }
            }
            return result;
        }

        /// <summary>
        /// 获取图片名称
        /// </summary>
        /// <param name="imgPath"></param>
        /// <returns></returns>
        private string GetImageFileName(string imgPath)
        {
            var name = Path.GetFileName(imgPath);
            if (ImageUtils.ContainChinese(name))
            {
                // Removing the backslashes turns "中.png" into "u4e2d.png", giving an ASCII-only
                // file name.
                name = GetUnicode(name).Replace("\\", "");
            }

            return name;
        }

        /// <summary>
        /// 获取智能化缩减图的路径
        /// </summary>
        /// <param name="imgPath"></param>
        /// <returns></returns>
        private string GetTempImagePath(string imgPath)
        {
            if (!Directory.Exists(TempPath))
            {
                Directory.CreateDirectory(TempPath);
            }

            var name = GetImageFileName(imgPath);

            // An empty name, such as from a path ending in a separator, yields an empty result and
            // no file is written.
            if (string.IsNullOrEmpty(name))
            {
                return "";
            }
            string path = TempPath + name;
            // An existing file with this name is reused as is, so images with the same name from
            // different folders share the first reduced copy.
            if (File.Exists(path))
            {
                return path;
            }

            ImageUtils imageUtil = new ImageUtils(imgPath);
            // Writes the reduced image directly to the temp path computed above.
            imageUtil.GetReducedImage(0.4, path);

            return path;
        }

        /// <summary>
        /// 图片文件格式
        /// </summary>
        /// <param name="imgPath"></param>
        /// <returns></returns>
        private int GetImageFormat(string imgPath)
        {
            char[] chars = { '.', '\\' };
            // Splitting on '.' and '\' leaves the extension as the last piece. A path with no dot
            // leaves the file name there instead, which falls to the default.
            string[] list = imgPath.Split(chars);

            // The match is case-sensitive. "a.JPG" returns 0xff, while "a.jpg" and "a.jpeg" both
            // return 1.
            switch (list[list.Count() - 1])
            {
                case "jpg":
                    return 1;
                case "jpeg":
                    return 1;
                case "png":
                    return 3;
                case "gif":
                    return 2;
                case "bmp":
                    return 4;
                default:
                    return 0xff;
            }
        }
        #endregion PrivateMethod

        public void SendImageMessage(Conversation conv, string imgPath)
        {
            Log.L.info(this, "SendImageMessage imgPath = " + imgPath);

            // The conversation is activated before anything is added to it, matching the other
            // Send methods.
            TIM.ActivedConv(conv);

            // 图片信息
            ImageElem elem = new ImageElem();
            elem.image_elem_level = 0;
            elem.image_elem_format = GetImageFormat(imgPath);
            elem.image_elem_orig_path = imgPath;
            // The original path and the thumbnail both point at the local file path given by the
            // caller.
            elem.image_elem_thumb_url = imgPath;

            // 消息message
            Message msg = new Message();
            msg.message_elem_array.Add(elem);
            // The Unix epoch is converted to local time and subtracted from local now, giving
            // seconds since the epoch with the fraction dropped by the cast.
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            msg.message_client_time = (long)((DateTime.Now.ToLocalTime() - startTime).TotalSeconds);
            msg.message_server_time = 0;
            // The sender field takes the conversation's Id, not the local user's id.
            msg.message_sender = conv.Id;
            msg.message_conv_id = conv.conv_id;
            msg.message_conv_type = 1;
            msg.message_is_from_self = true;

            MessageBean msgbean = new MessageBean();
            msgbean.Id = conv.conv_id;
            msgbean.Name = SC.Get<IUserService>().getUserSession().GetMasterProfile().Name;
            msgbean.Icon = PathData.getHeadImgUrl(SC.Get<IUserService>().getUserSession().GetMasterProfile().Icon, 0);
            msgbean.Time = System.DateTime.Now.ToLongTimeString();
            msgbean.Message = msg;
            msgbean.ThumpImage = imgPath;
            // "[图片]" stands in as the text shown in message and conversation previews for images.
            msgbean.Content = "[图片]";

            conv.LastMsg = "[图片]";
            conv.LastMessage = msgbean;
            // New messages go to the end of newMsgLst but the front of RecordMsgLst, so the record
            // list reads newest first.
            conv.newMsgLst.Add(msgbean);
            conv.RecordMsgLst.Insert(0, msgbean);

            // The local lists are already updated before the send is handed off.
            TIM.SendMsg(conv, msgbean);
        }

        public void SendInviteMessage(Conversation conv)
        {
            TIM.ActivedConv(conv);

            CustomElem elem = new CustomElem();
            // The custom type is sent as the enum's integer value in string form.
            elem.custom_elem_desc = ((int)ImCustomMsgType.INVITE).ToString();
            elem.custom_elem_ext = "";
            elem.custom_elem_sound = "";

            // The invite text joins the sender's name, the room id and the room name, and the same
            // room id is stored for the receiver. The room info is fetched three times from the
            // room session.
            InviteBean bean = new InviteBean() {
                content = SC.Get<IUserService>().getUserSession().GetMasterProfile().Name + "邀请您进入ID#" + SC.Get<IRoomService>().GetRoomSession().GetRoomBaseInfo().RoomId + SC.Get<IRoomService>().GetRoomSession().GetRoomBaseInfo().RoomName + "快点来开黑房间。",
                type = 1,
                roomId = SC.Get<IRoomService>().GetRoomSession().GetRoomBaseInfo().RoomId
            };

            // The bean is sent as JSON, while bindData keeps the object for local use without
            // decoding.
            elem.custom_elem_data=JsonUtils.Encode(bean);
            elem.bindData = bean;

            Message msg = new Message();
            msg.message_elem_array.Add(elem);
            msg.message_sender = conv.Id;
            msg.message_conv_id = conv.conv_id;
            msg.message_is_from_self = true;

            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            msg.message_client_time = (long)((DateTime.Now.ToLocalTime() - startTime).TotalSeconds);

            MessageBean msgbean = new MessageBean();
            msgbean.Id = conv.conv_id;
            msgbean.Name = SC.Get<IUserService>().getUserSession().GetMasterProfile().Name;
            msgbean.Icon = PathData.getHeadImgUrl(SC.Get<IUserService>().getUserSession().GetMasterProfile().Icon, 0);
            msgbean.Content = bean.content;
            msgbean.Time = System.DateTime.Now.ToLongTimeString();
            msgbean.Message = msg;
            conv.LastMsg = bean.content;
            conv.LastMessage = msgbean;
            conv.newMsgLst.Add(msgbean);
            conv.RecordMsgLst.Insert(0, msgbean);

            TIM.SendMsg(conv, msgbean);
        }

        public void SendGreetMessage(Conversation conv, string greetContent)
        {
            TIM.ActivedConv(conv);

            var masterProfile = SC.Get<IUserService>().getUserSession().GetMasterProfile();
            // Id2 wins when positive. For example, Id2 0 and Id 12345 give 12345, which fills both
            // roomId and playId.
            var roomId = masterProfile.Id2 > 0 ? masterProfile.Id2 : masterProfile.Id;
            CustomElem elem = new CustomElem();
            elem.custom_elem_desc = ((int)ImCustomMsgType.TEMPLATE).ToString();
            elem.custom_elem_ext = "";
            elem.custom_elem_sound = "";
            // The bean's type repeats the TEMPLATE value already placed in custom_elem_desc.
            GreetBean bean = new GreetBean() {
                content = greetContent,
                type = (int)ImCustomMsgType.TEMPLATE,
                roomId = roomId,
                playId = roomId,
                playName = masterProfile.Name,
            };

            // Same pairing as the invite: JSON on the wire, and the object kept in bindData.
            elem.custom_elem_data = JsonUtils.Encode(bean);
            elem.bindData = bean;

            Message msg = new Message();
            msg.message_elem_array.Add(elem);

            msg.message_sender = conv.Id;
            msg.message_conv_id = conv.conv_id;
            msg.message_is_from_self = true;

            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            msg.message_client_time = (long)((DateTime.Now.ToLocalTime() - startTime).TotalSeconds);

            MessageBean msgbean = new MessageBean();
            msgbean.Id = conv.conv_id;
            msgbean.Name = SC.Get<IUserService>().getUserSession().GetMasterProfile().Name;
            msgbean.Icon = PathData.getHeadImgUrl(SC.Get<IUserService>().getUserSession().GetMasterProfile().Icon, 0);
            msgbean.Content = bean.content;
            msgbean.Time = System.DateTime.Now.ToLongTimeString();
            msgbean.Message = msg;
            conv.LastMsg = bean.content;
            conv.LastMessage = msgbean;
            conv.newMsgLst.Add(msgbean);
            conv.RecordMsgLst.Insert(0, msgbean);

            TIM.SendMsg(conv, msgbean);
        }

        public void SendTextMessage(Conversation conv,string content)
        {
            TIM.ActivedConv(conv);

            TextElem elem = new TextElem();
            // The raw content is sent and reused unchanged as the conversation preview below.
            elem.text_elem_content = content;

            Message msg = new Message();
            msg.message_elem_array.Add(elem);
            msg.message_sender = conv.Id;
            msg.message_conv_id = conv.conv_id;

            msg.message_is_from_self = true;

            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            // Same epoch-seconds timestamp as the other Send methods.
            msg.message_client_time = (long)((DateTime.Now.ToLocalTime() - startTime).TotalSeconds);

            MessageBean msgbean = new MessageBean();
            msgbean.Id = conv.conv_id;
            msgbean.Name = SC.Get<IUserService>().getUserSession().GetMasterProfile().Name;
            msgbean.Icon = PathData.getHeadImgUrl(SC.Get<IUserService>().getUserSession().GetMasterProfile().Icon, 0);
            msgbean.Content = content;
            msgbean.Time = System.DateTime.Now.ToLongTimeString();
            msgbean.Message = msg;
            conv.LastMsg = content;
            conv.LastMessage = msgbean;
            conv.newMsgLst.Add(msgbean);
            conv.RecordMsgLst.Insert(0, msgbean);

            TIM.SendMsg(conv, msgbean);
        }
    }
}
