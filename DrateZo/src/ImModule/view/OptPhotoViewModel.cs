using System;
using System.IO;
using System.Net.Http;
using DrateZo.Pages.BaseModule.Widget.CustomToast;
using Microsoft.Win32;
using Stylet;

namespace DrateZo.Pages.ImModule.view
{
    /// <summary>
    /// The bar under a big picture: saves the picture shown (a local file or a URL) where the user
    /// chooses. Delete and save are switched on per window.
    /// </summary>
    public class OptPhotoViewModel : Screen
    {
        private bool _IsEnableDelete;
        public bool IsEnableDelete
        {
            get { return _IsEnableDelete; }
            set
            {
                if (_IsEnableDelete == value) return;
                _IsEnableDelete = value;
                OnPropertyChanged(nameof(IsEnableDelete));
            }
        }

        private bool _IsEnableSave;
        public bool IsEnableSave
        {
            get { return _IsEnableSave; }
            set
            {
                if (_IsEnableSave == value) return;
                _IsEnableSave = value;
                OnPropertyChanged(nameof(IsEnableSave));
            }
        }

        /// <summary>
        /// The picture shown: a local path for one's own messages, the original URL otherwise.
        /// </summary>
        public string Localfilepath { get; set; }

        public async void SavePhoto()
        {
            if (!IsEnableSave || String.IsNullOrEmpty(Localfilepath)) return;

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.FileName = Path.GetFileName(Localfilepath.Split('?')[0]);
            dialog.Filter = "图片|*.jpg;*.jpeg;*.png;*.gif;*.bmp|所有文件|*.*";
            if (dialog.ShowDialog() != true) return;
            try
            {
                if (File.Exists(Localfilepath))
                {
                    File.Copy(Localfilepath, dialog.FileName, true);
                }
                else
                {
                    using (HttpClient client = new HttpClient())
                    {
                        File.WriteAllBytes(dialog.FileName, await client.GetByteArrayAsync(Localfilepath));
                    }
                }
                MzToastViewModel.Show("保存成功");
            }
            catch (Exception e)
            {
                Log.L.error("OptPhoto: save " + Localfilepath + " failed. " + e.Message);
                MzToastViewModel.Show("保存失败");
            }
        }
    }
}
