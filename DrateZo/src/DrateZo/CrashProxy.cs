namespace DrateZo
{
    /// <summary>
    /// Settings of the crash reporting service (not rebuilt here: nothing is sent).
    /// </summary>
    static class CrashProxy
    {
        public static string AppId { get; set; }
    }
}
