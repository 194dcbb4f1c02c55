/*
 * Picks the WPF DataTemplate for a chat message from the type of the last element in its message
 * element array, and looks the template up by key in the application resources. Text and image
 * elements map straight to a template. Custom elements go through CustomTemplate, which chooses by
 * the element's description string. Any other item or element type yields null.
 */
using DrateZo.Pages.BaseModule;
using ServiceApi.IM;
using ServiceApi.IM.bean;
using ServiceApi.IM.bean.ImElem;
using System.Windows;
using System.Windows.Controls;

namespace DrateZo.Pages.ImModule
{
    public class IMMessageDataTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item != null && item is MessageBean)
            {
                Application app = Application.Current;
                // Only the last element decides the template, and the array must hold at least one
                // element for this index to be valid.
                switch (((Elem)((MessageBean)item).Message.message_elem_array[((MessageBean)item).Message.message_elem_array.Count - 1]).elem_type)
                {
                    case (int)Elem.ElemType.Text:
                        return app.FindResource("IMChatTextView") as DataTemplate;
                    case (int)Elem.ElemType.Image:
                        return app.FindResource("IMChatImageView") as DataTemplate;
                    case (int)Elem.ElemType.Custom:
                        // Custom messages pass the last element, whose type was checked above.
                        return CustomTemplate(app, ((MessageBean)item).Message.message_elem_array[((MessageBean)item).Message.message_elem_array.Count - 1] as CustomElem);
                }
            }
            return null;
        }

        private DataTemplate CustomTemplate(Application window, CustomElem customElem)
        {
            // custom_elem_desc holds the enum's integer as text, so each case compares it against
            // the enum value converted with ToString; a description that matches none returns
            // null.
            if (customElem.custom_elem_desc == ((int)CustomElem.customMsgType.InviteFriendEnterRoom).ToString())
            {
                return window.FindResource("IMChatInviteEnterRoomView") as DataTemplate;
            }
            else if (customElem.custom_elem_desc == ((int)CustomElem.customMsgType.SayHello).ToString())
            {
                return window.FindResource("IMChatSayHelloView") as DataTemplate;
            }
            else if (customElem.custom_elem_desc == ((int)CustomElem.customMsgType.SystermTip).ToString())
            {
                return window.FindResource("IMSystermTipView") as DataTemplate;
            }
            return null;
        }

    }
}
