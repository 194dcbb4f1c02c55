/*
 * A Builder fills one box, sets its button texts and roles, and returns it; ShowWindow or
 * ShowDialog then opens it. Each button ends in Confirm, Negative or a plain close. Confirm and
 * Negative close the window with true or false and then run the matching action given to the
 * Builder.
 */
using System;
using System.Windows;
using DrateZo.Utils;
using LibCore.Service;
using ServiceApi.Utils;

namespace DrateZo.Pages.BaseModule.Widget.CustomMessageBox
{
    /// <summary>
    /// The program's message box, made by its Builder. ButtomType picks the buttons: OK shows the
    /// right button alone, which confirms; two-button types show the left button (confirm) and the
    /// right one (negative); YesNoCancel adds the centre button (negative) and the right one only
    /// closes. isOK tells whether the box was confirmed.
    /// </summary>
    public class MzMessageBoxViewModel : CommonFenlemexViewModel
    {
        /// <summary>
        /// These are optional callbacks set by the Builder; a plain close from the title button or
        /// from YesNoCancel's right button runs neither.
        /// </summary>
        private Action _confirmAction;
        private Action _negativeAction;

        public string Title { get; private set; }
        public string Content { get; private set; }
        public MessageBoxImage ImageType { get; private set; }
        public bool ShowInTaskbar { get; private set; } = true;
        public Visibility CloseBtnVisibility { get; private set; } = Visibility.Collapsed;
        public bool isOK { get; private set; }

        private string _btnLeftTxt;
        public string BtnLeftTxt { get { return _btnLeftTxt; } set { _btnLeftTxt = value; OnPropertyChanged(nameof(BtnLeftTxt)); } }

        private string _btnCenterTxt;
        public string BtnCenterTxt { get { return _btnCenterTxt; } set { _btnCenterTxt = value; OnPropertyChanged(nameof(BtnCenterTxt)); } }

        private string _btnRightTxt;
        public string BtnRightTxt { get { return _btnRightTxt; } set { _btnRightTxt = value; OnPropertyChanged(nameof(BtnRightTxt)); } }

        private Visibility _btnLeftVisibility = Visibility.Collapsed;
        public Visibility BtnLeftVisibility { get { return _btnLeftVisibility; } set { _btnLeftVisibility = value; OnPropertyChanged(nameof(BtnLeftVisibility)); } }

        private Visibility _btnCenterVisibility = Visibility.Collapsed;
        public Visibility BtnCenterVisibility { get { return _btnCenterVisibility; } set { _btnCenterVisibility = value; OnPropertyChanged(nameof(BtnCenterVisibility)); } }

        private Visibility _btnRightVisibility = Visibility.Visible;
        public Visibility BtnRightVisibility { get { return _btnRightVisibility; } set { _btnRightVisibility = value; OnPropertyChanged(nameof(BtnRightVisibility)); } }

        /// <summary>
        /// This is true only for OK boxes; build clears it for every other button type, so the
        /// right button no longer confirms.
        /// </summary>
        private bool _rightConfirms = true;

        /// <summary>
        /// A box built with a window symbol goes through SC.Get&lt;IFenlemexWindowManager&gt;()
        /// with that symbol; otherwise BaseMgr's window manager opens it.
        /// </summary>
        public void ShowWindow()
        {
            if (WindowSymbol != null)
            {
                SC.Get<IFenlemexWindowManager>().ShowWindow(this, WindowSymbol);
            }
            else
            {
                BaseMgr.WindowManager.ShowWindow(this);
            }
        }

        /// <summary>
        /// The modal path ignores WindowSymbol and returns the window manager's dialog result.
        /// </summary>
        public bool? ShowDialog()
        {
            return BaseMgr.WindowManager.ShowDialog(this);
        }

        public void BtnLeft()
        {
            Confirm();
        }

        public void BtnCenter()
        {
            Negative();
        }

        /// <summary>
        /// In a YesNo box the centre button is hidden, so right runs Negative and its action. In
        /// YesNoCancel, right closes with false and runs no action.
        /// </summary>
        public void BtnRight()
        {
            if (_rightConfirms)
                Confirm();
            else if (BtnCenterVisibility == Visibility.Visible)
                RequestClose(false);
            else
                Negative();
        }

        public void BtnClose()
        {
            RequestClose(false);
        }

        /// <summary>
        /// isOK is set before the close request, so anything reacting to the close already sees it;
        /// the action runs after the close request.
        /// </summary>
        private void Confirm()
        {
            isOK = true;
            RequestClose(true);
            _confirmAction?.Invoke();
        }

        private void Negative()
        {
            RequestClose(false);
            _negativeAction?.Invoke();
        }

        public class Builder
        {
            private readonly MzMessageBoxViewModel _box = new MzMessageBoxViewModel();
            private MessageBoxButton _button = MessageBoxButton.OK;
            private string _okText;
            private string _cancelText;

            public Builder(string content)
            {
                _box.Content = content;
            }

            public Builder Title(string title) { _box.Title = title; return this; }
            public Builder ButtomType(MessageBoxButton button) { _button = button; return this; }
            public Builder ImageType(MessageBoxImage image) { _box.ImageType = image; return this; }
            public Builder ShowCloseButton(bool show) { _box.CloseBtnVisibility = show ? Visibility.Visible : Visibility.Collapsed; return this; }
            public Builder ShowInTaskbar(bool show) { _box.ShowInTaskbar = show; return this; }
            /// <summary>
            /// Confirm and OKText set the same text, and whichever is called last wins.
            /// </summary>
            public Builder Confirm(string text) { _okText = text; return this; }
            public Builder OKText(string text) { _okText = text; return this; }
            public Builder CancelText(string text) { _cancelText = text; return this; }
            public Builder ConfirmAction(Action action) { _box._confirmAction = action; return this; }
            public Builder NegativeAction(Action action) { _box._negativeAction = action; return this; }

            /// <summary>
            /// Each call reuses the single box made with the Builder and sets its fields again, so
            /// calling build twice returns the same instance.
            /// </summary>
            public MzMessageBoxViewModel build(string windowSymbol = null)
            {
                bool yesNo = _button == MessageBoxButton.YesNo || _button == MessageBoxButton.YesNoCancel;
                // Unset texts fall back to yes/no labels for YesNo and YesNoCancel, and to
                // OK/cancel labels otherwise.
                string ok = _okText ?? (yesNo ? "是" : "确定");
                string cancel = _cancelText ?? (yesNo ? "否" : "取消");
                _box.WindowSymbol = windowSymbol;
                if (_button == MessageBoxButton.OK)
                {
                    // OK shows only the right button, which confirms; the left and centre buttons
                    // stay collapsed by default.
                    _box.BtnRightTxt = ok;
                }
                else
                {
                    _box._rightConfirms = false;
                    _box.BtnLeftTxt = ok;
                    _box.BtnLeftVisibility = Visibility.Visible;
                    if (_button == MessageBoxButton.YesNoCancel)
                    {
                        _box.BtnCenterTxt = cancel;
                        _box.BtnCenterVisibility = Visibility.Visible;
                        // With YesNoCancel and no texts set, left is yes (confirm), centre is no
                        // (negative), and right has a fixed cancel label and only closes.
                        // CancelText changes the centre button, not this one.
                        _box.BtnRightTxt = "取消";
                    }
                    else
                    {
                        _box.BtnRightTxt = cancel;
                    }
                }
                return _box;
            }
        }
    }
}
