/*
 * Holds the display state of a quick-word view: a title, the visibility of two buttons and a
 * QuickWordType. Each setter stores its value and then passes the property's name to
 * NotifyPropertyChanged, so bound controls can refresh. No setter compares the old and new values,
 * so the call happens even when nothing changed.
 */
using System.Windows;
using ServiceApi.Bean;
using Stylet;

namespace ServiceApi.IM.BaseMgr
{
    public class SayHelloCommonViewControlData : BaseBean
    {
        private string title;

        private Visibility sys_btn_visible;

        private Visibility edit_btn_visible;

        private QuickWordType type;

        public string Title
        {
            get => title;
            set
            {
                title = value;
                NotifyPropertyChanged("Title");
            }
        }

        public Visibility SysBtnVisible
        {
            get => sys_btn_visible;
            set
            {
                sys_btn_visible = value;
                NotifyPropertyChanged("SysBtnVisible");
            }
        }

        public Visibility EditBtnVisible
        {
            get => edit_btn_visible;
            set
            {
                edit_btn_visible = value;
                NotifyPropertyChanged("EditBtnVisible");
            }
        }

        /// <summary>
        /// The string passed to NotifyPropertyChanged must match this property's name exactly, so
        /// renaming the property means renaming the string too.
        /// </summary>
        public QuickWordType Tye
        {
            get => type;
            set
            {
                type = value;
                NotifyPropertyChanged("Tye");
            }
        }
    }
}
