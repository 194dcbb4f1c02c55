/*
 * Holds the chat input text as a view-model property and raises a change notification only when
 * the new value differs ordinally.
 */
using System;

namespace DrateZo.Pages.ImModule.view
{
    public class Chat2ViewModel : Stylet.Screen
    {
        private string _Text;
        public string Text
        {
            get { return _Text; }
            set
            {
                if (string.Equals(_Text, value, StringComparison.Ordinal))
                    return;
                _Text = value;
                this.OnPropertyChanged("Text");
            }
        }
    }
}
