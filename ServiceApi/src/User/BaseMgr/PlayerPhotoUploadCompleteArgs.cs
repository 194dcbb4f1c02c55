/*
 * Immutable event arguments for the end of a player photo upload. They carry the photo bean, the
 * local file path and a network error, all set by the constructor and exposed through get-only
 * properties.
 */
using ServiceApi.User.Bean;
using LibCore.Network;
using System;

namespace ServiceApi.User.BaseMgr
{
    public class PlayerPhotoUploadCompleteArgs : EventArgs
    {

        public PlayerPhotoUploadCompleteArgs(SolneMexPhotoBean photoBean, string photoFilePath, NetworkError neterr)
        {
            PhotoBean = photoBean;
            PhotoFilePath = photoFilePath;
            NetError = neterr;
        }

        public SolneMexPhotoBean PhotoBean { get; }

        public string PhotoFilePath { get; }

        public NetworkError NetError { get; }

    }
}
