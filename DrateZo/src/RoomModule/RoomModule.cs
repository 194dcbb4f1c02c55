/*
 * Sets up the room feature when the module starts. It registers a RoomMod object with
 * BindObjManager, starts the room-related services and loads the emoji and egg configuration. It
 * also attaches class handlers to the WPF Window type, and these turn mouse-button and key presses
 * and releases in any window into speak and stop-speaking actions published on the EventBus.
 */
using System.Windows;
using System.Windows.Input;
using LibCore;
using LibCore.Service;
using DrateZo.Pages.BaseModule.Browser;
using DrateZo.Pages.EggModule;
using DrateZo.Pages.RoomModule.Action;
using DrateZo.Pages.RoomModule.Emoji;
using DrateZo.Pages.RoomModule.WebBinder;
using ServiceApi.Room;

namespace DrateZo.Pages.RoomModule
{
    public class RoomModule : IBaseModule
    {
        public void OnStart()
        {
            BindObjManager.Instance.RegisterObj(new RoomMod());

            StartServices();
            EmojiData.Instance.LoadConfig();
            EggData.Instance.LoadConfig();

            // RegisterClassHandler covers every Window instance, including windows opened later.
            // Preview events tunnel from the window downward, so each press reaches these handlers
            // before any control inside the window. The handlers never set Handled, so the
            // controls still receive the event.
            EventManager.RegisterClassHandler(typeof(Window), UIElement.PreviewMouseLeftButtonDownEvent, new MouseButtonEventHandler(OnPreviewMouseLeftButtonDown));
            EventManager.RegisterClassHandler(typeof(Window), UIElement.PreviewMouseLeftButtonUpEvent, new MouseButtonEventHandler(OnPreviewMouseLeftButtonUp));
            EventManager.RegisterClassHandler(typeof(Window), UIElement.PreviewMouseRightButtonDownEvent, new MouseButtonEventHandler(OnPreviewMouseRightButtonDown));
            EventManager.RegisterClassHandler(typeof(Window), UIElement.PreviewMouseRightButtonUpEvent, new MouseButtonEventHandler(OnPreviewMouseRightButtonUp));
            EventManager.RegisterClassHandler(typeof(Window), UIElement.PreviewKeyDownEvent, new KeyEventHandler(OnPreviewKeyDown));
            EventManager.RegisterClassHandler(typeof(Window), UIElement.PreviewKeyUpEvent, new KeyEventHandler(OnPreviewKeyUp));
        }

        public void OnStop()
        {
        }

        /// <summary>
        /// The services the room window and its side panel rest on, started with the module so
        /// that their room-join handlers and pushes run from the first room on.
        /// </summary>
        public static void StartServices()
        {
            SC.Start(typeof (IRoomModuleService));
            SC.Start(typeof(ServiceApi.Egg.IEggModuleService));
            SC.Start(typeof(ServiceApi.Gift.IGiftService));
            SC.Start(typeof(ServiceApi.Store.IStoreService));
            SC.Start(typeof(ServiceApi.Egg.IEggService));
            SC.Start(typeof(ServiceApi.Effect.IEffectService));
        }
        // 按下鼠标左键 说话
        internal static void OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Published for every left press in any window, with no filtering here by the clicked
            // element or by room state.
            EventBus.Publish(new RoomAction.LeftDownSpeakAction());
        }
        //松开鼠标左键停止说话
        internal static void OnPreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            EventBus.Publish(new RoomAction.LeftUpNoSpeakAction());
        }
        // 按下鼠标右键说话
        internal static void OnPreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            EventBus.Publish(new RoomAction.RightDownSpeakAction());
        }
        //松开鼠标右键停止说话
        internal static void OnPreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            EventBus.Publish(new RoomAction.RightUpNoSpeakAction());
        }
        // 按下按键说话
        internal static void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // The key is sent by its enum name, for example "Space" for the space bar. Every key
            // publishes an action, not only a single talk key.
            EventBus.Publish(new RoomAction.KeyDownSpeakAction(e.Key.ToString()));
        }
        //松开按键停止说话
        internal static void OnPreviewKeyUp(object sender, KeyEventArgs e)
        {
            EventBus.Publish(new RoomAction.KeyUpNoSpeakAction(e.Key.ToString()));
        }
    }
}
