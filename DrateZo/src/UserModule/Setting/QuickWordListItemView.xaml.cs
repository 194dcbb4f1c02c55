/*
 * Code-behind for one quick-greeting list item: a button toggles between a read-only text block
 * and an edit box, and editing or picking an item publishes an event-bus message carrying the
 * item's integer index from a control's CommandParameter.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using LibCore;
using static ServiceApi.IM.Event.SayHelloEvent;

namespace DrateZo.Pages.UserModule.Setting
{
    /// <summary>
    /// QuickWordListItemView.xaml 的交互逻辑
    /// </summary>
    public partial class QuickWordListItemView : UserControl
    {
        public QuickWordListItemView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// A Collapsed EditBox, its initial state in the XAML, is opened here; closing collapses it
        /// again, so the item can be edited as often as wanted.
        /// </summary>
        private void EditContent(object sender, RoutedEventArgs e)
        {
            if (EditBox.Visibility == Visibility.Collapsed)
            {
                EditBox.Visibility = Visibility.Visible;
                TBlock.Visibility = Visibility.Hidden;
                EditBox.Focus();
                // The placeholder text 无 is cleared so typing starts in an empty box; the caret
                // then goes to the end of any real text.
                if (EditBox.Text.Equals("无"))
                {
                    this.EditBox.Text = "";
                }
                EditBox.CaretIndex = EditBox.Text.Length;
            }
            else if (EditBox.Visibility == Visibility.Visible)
            {
                EditBox.Visibility = Visibility.Collapsed;
                TBlock.Visibility = Visibility.Visible;
            }
        }
        private void EditBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Losing focus always leaves edit mode and publishes the edit event, so a change is
            // reported without Enter; the cast throws if CommandParameter is not a boxed int.
            this.EditBox.Visibility = Visibility.Collapsed;
            TBlock.Visibility = Visibility.Visible;
            EventBus.Publish(new EditGreetContentEvent((int)this.BtnEdit.CommandParameter));
        }
        private void RadioButton_Click(object sender, RoutedEventArgs e)
        {
            // Selection uses the radio button's own CommandParameter index, separate from the edit
            // button's.
            EventBus.Publish(new SelectGreetContentEvent((int)this.RadioBtn.CommandParameter));
        }

        private void EditBox_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.IsDown)
            {
                // Enter publishes the edit event but keeps the box open; when focus later leaves,
                // EditBox_LostFocus publishes it again.
                if (e.Key == System.Windows.Input.Key.Return)//回车
                {
                    EventBus.Publish(new EditGreetContentEvent((int)this.BtnEdit.CommandParameter));
                }
            }
        }
    }
}
