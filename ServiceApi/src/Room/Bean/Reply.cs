/*
 * Holds a reply text and a focus flag for binding, and raises a notification on every assignment.
 */
using ServiceApi.Bean;

namespace ServiceApi.Room.Bean
{
    public class Reply : BaseBean
    {
        /// <summary>
        /// Starts as "", so Content stays non-null until a caller assigns null.
        /// </summary>
        string content = "";
        private bool isFocus;

        public string Content
        {
            get
            {
                return content;
            }

            set
            {
                content = value;
                NotifyPropertyChanged("Content");
            }
        }

        public bool IsFocus
        {
            get
            {
                return isFocus;
            }

            set
            {
                isFocus = value;
                NotifyPropertyChanged("IsFocus");
            }
        }
    }
}
