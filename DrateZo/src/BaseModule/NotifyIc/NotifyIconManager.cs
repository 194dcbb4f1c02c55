using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using DrateZo.Pages.BaseModule.UIEvent;
using LibCore;
using ServiceApi.App.Bean;
using Stylet;

namespace DrateZo.Pages.BaseModule.NotifyIc
{
    /// <summary>
    /// The tray icon. TagWindow is the window it brings back (the login window, later the main
    /// panel). Pending notices (NotifyIconBean, one per Key) make the icon blink; a left click runs
    /// the oldest notice, or brings TagWindow back when there is none; a right click opens the
    /// tray menu of TagWindow.
    /// </summary>
    public class NotifyIconManager
    {
        private static readonly NotifyIconManager instance = new NotifyIconManager();

        public static NotifyIconManager Instance { get { return instance; } }

        public static Window TagWindow { get; set; }

        public static NotifyIcon notifyIcon;

        private readonly List<NotifyIconBean> _notices = new List<NotifyIconBean>();
        private readonly Timer _blinkTimer = new Timer { Interval = 500 };
        private Icon _icon;
        private IcoContexMenuView _menu;

        private NotifyIconManager()
        {
            _blinkTimer.Tick += (s, e) =>
            {
                if (notifyIcon != null)
                {
                    notifyIcon.Icon = notifyIcon.Icon == null ? _icon : null;
                }
            };
        }

        public void Init()
        {
            _icon = _icon ?? Icon.ExtractAssociatedIcon(Environment.ProcessPath);
            notifyIcon = new NotifyIcon
            {
                Icon = _icon,
                Text = CoreValue.Instance.ProductName,
                Visible = true
            };
            notifyIcon.MouseClick += OnMouseClick;
        }

        /// <summary>
        /// Builds the tray menu for the current TagWindow.
        /// </summary>
        public void InitMenu()
        {
            _menu = new IcoContexMenuView();
        }

        private void OnMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ShowMenu();
            }
            else if (e.Button == MouseButtons.Left)
            {
                NotifyIconBean notice = _notices.FirstOrDefault();
                if (notice != null)
                {
                    InvokeEvent(notice);
                }
                else
                {
                    ShowTagWindow();
                }
            }
        }

        /// <summary>
        /// A window with its own tray menu (a public ShowMenu) opens it; others get the common one.
        /// </summary>
        private void ShowMenu()
        {
            var showMenu = TagWindow?.GetType().GetMethod("ShowMenu", Type.EmptyTypes);
            if (showMenu != null)
            {
                TagWindow.Activate();
                showMenu.Invoke(TagWindow, null);
                return;
            }
            if (_menu == null)
            {
                InitMenu();
            }
            _menu.IsOpen = true;
        }

        public void ShowTagWindow()
        {
            if (TagWindow == null)
                return;
            TagWindow.Show();
            if (TagWindow.WindowState == WindowState.Minimized)
            {
                TagWindow.WindowState = WindowState.Normal;
            }
            TagWindow.Activate();
            EventBus.Publish(new NotifyIconEvent.ShowMainPanelEvent());
        }

        /// <summary>
        /// Adds a notice for the owner (e.g. a conversation); a notice with the same Key replaces
        /// the earlier one.
        /// </summary>
        public void AddMouseEventHandler(object ownerId, NotifyIconBean bean)
        {
            Execute.OnUIThread(() =>
            {
                _notices.RemoveAll(n => n.Key == bean.Key);
                _notices.Add(bean);
                if (notifyIcon != null)
                {
                    notifyIcon.Text = string.IsNullOrEmpty(bean.Text) ? CoreValue.Instance.ProductName : Shorten(bean.Text);
                }
                _blinkTimer.Start();
            });
        }

        public void RemoveEventHandler(string key)
        {
            Execute.OnUIThread(() =>
            {
                _notices.RemoveAll(n => n.Key == key);
                StopBlinkIfEmpty();
            });
        }

        /// <summary>
        /// Runs every pending notice, oldest first.
        /// </summary>
        public void InvokeAllEvent()
        {
            foreach (NotifyIconBean notice in _notices.ToList())
            {
                InvokeEvent(notice);
            }
        }

        private void InvokeEvent(NotifyIconBean notice)
        {
            _notices.Remove(notice);
            StopBlinkIfEmpty();
            notice.Method?.Invoke(notice.Param);
        }

        private void StopBlinkIfEmpty()
        {
            if (_notices.Count > 0)
                return;
            _blinkTimer.Stop();
            if (notifyIcon != null)
            {
                notifyIcon.Icon = _icon;
                notifyIcon.Text = CoreValue.Instance.ProductName;
            }
        }

        // The tray tip holds at most 63 characters.
        private static string Shorten(string text)
        {
            return text.Length > 63 ? text.Substring(0, 63) : text;
        }
    }
}
