using LibCore;
using Stylet;
using System;

namespace DrateZo.Pages.UserModule.Windows
{
    /// <summary>
    /// Server environment window of a test build (opened from the login window only when
    /// CoreValue.IsTestEnv). The chosen environment is stored in the core settings and is used
    /// from the next start, when ConfigProvider.InitEnv reads it.
    /// </summary>
    public class RunEvnViewModel : Screen
    {
        public RunEnv[] Envs { get; } = (RunEnv[])Enum.GetValues(typeof(RunEnv));

        private RunEnv selectedEnv = CoreValue.Instance.RunEnv;
        public RunEnv SelectedEnv
        {
            get { return selectedEnv; }
            set
            {
                if (selectedEnv == value) return;
                selectedEnv = value;
                OnPropertyChanged(nameof(SelectedEnv));
            }
        }

        public void Save()
        {
            CoreValue.Instance.RunEnv = SelectedEnv;
            RequestClose();
        }

        public void Cancel()
        {
            RequestClose();
        }
    }
}
