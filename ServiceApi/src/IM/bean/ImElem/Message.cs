using System.Collections.Generic;

namespace ServiceApi.IM.bean.ImElem
{
    /// <summary>
    /// An IM message as the IM SDK's JSON carries it: its elements and where it belongs.
    /// </summary>
    public class Message
    {
        public List<Elem> message_elem_array { get; set; } = new List<Elem>();
        public string message_conv_id { get; set; }
        public int message_conv_type { get; set; }
        public string message_sender { get; set; }
        /// <summary>Seconds since 1970.</summary>
        public long message_client_time { get; set; }
        public long message_server_time { get; set; }
        public bool message_is_from_self { get; set; }
    }

    /// <summary>
    /// One element of a message; elem_type holds an ElemType value.
    /// </summary>
    public class Elem
    {
        public enum ElemType
        {
            Text,
            Image,
            Custom,
        }

        public int elem_type { get; set; }
    }

    public class TextElem : Elem
    {
        public TextElem()
        {
            elem_type = (int)ElemType.Text;
        }

        public string text_elem_content { get; set; }
    }

    public class ImageElem : Elem
    {
        public ImageElem()
        {
            elem_type = (int)ElemType.Image;
        }

        /// <summary>A LibIMSDK.ImageLevel value.</summary>
        public int image_elem_level { get; set; }
        /// <summary>A LibIMSDK.TIMImageFormat value.</summary>
        public int image_elem_format { get; set; }
        public string image_elem_orig_path { get; set; }
        public string image_elem_orig_url { get; set; }
        public string image_elem_thumb_url { get; set; }
    }

    /// <summary>
    /// A message of the program's own kind: custom_elem_desc holds the kind's number as text and
    /// custom_elem_data its JSON; bindData keeps the object for local display.
    /// </summary>
    public class CustomElem : Elem
    {
        /// <summary>The CustomElemType kinds under the names the chat view uses.</summary>
        public enum customMsgType
        {
            SystermTip = CustomElemType.SYSTERM_TIP,
            InviteFriendEnterRoom = CustomElemType.ENTER_ROOM_INVITE,
            SayHello = CustomElemType.ENTER_ROOM_GREET,
        }

        public CustomElem()
        {
            elem_type = (int)ElemType.Custom;
        }

        public string custom_elem_data { get; set; }
        public string custom_elem_desc { get; set; }
        public string custom_elem_ext { get; set; }
        public string custom_elem_sound { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public object bindData { get; set; }
    }
}
