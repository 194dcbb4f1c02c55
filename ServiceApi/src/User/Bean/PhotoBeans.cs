using ServiceApi.Bean;

namespace ServiceApi.User.Bean
{
    /// <summary>
    /// A photo on a player's page (queryPlayerPhoto). Its callers read no member of it yet.
    /// </summary>
    public class MeWoPhotoBean : BaseBean
    {
    }

    /// <summary>
    /// A photo just uploaded to the player's page (PlayerPhotoUploadCompleteArgs). Its callers read
    /// no member of it yet.
    /// </summary>
    public class SolneMexPhotoBean : BaseBean
    {
    }

    /// <summary>
    /// A medal on a player's page (queryPlayerMedalList). Its callers read no member of it yet.
    /// </summary>
    public class MedalBean : BaseBean
    {
    }
}
