namespace LibCore.Service
{
    /// <summary>
    /// The service key is a System.Type. The lifecycle callbacks cover start, stop, foreground,
    /// background and login changes.
    /// </summary>
    public interface IXService
    {
        // The key of Service.
        void setKey(System.Type name);
        System.Type getKey();

        // Is the service started.
        void setStarted(bool started);
        bool isStarted();

        // Manage the service life cycle.
        void onStart();
        void onStop();
        void onForeground();
        void onBackground();
        void onLogin();
        void onReLogin();
        void onLogout();
        void retain();
        void release();
        int getDependCount();
    }
}
