namespace Log
{
  /// <summary>
  /// WARN is declared after ERROR, so numeric comparisons rank WARN highest.
  /// </summary>
  public enum LogLevel
  {
    VERBOSE,
    DEBUG,
    INFO,
    ERROR,
    WARN
  };

  public delegate void SyncFlushLog();
  public delegate void WriteLog(LogLevel level, string msg);
}
