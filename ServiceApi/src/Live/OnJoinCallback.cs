/*
 * Receives a channel join's result: success, or failure with an int code.
 */
namespace ServiceApi.Live
{
    public interface OnJoinCallback
    {
        void onJoinSuccess();
        void onJoinFail(int code);
    }
}
