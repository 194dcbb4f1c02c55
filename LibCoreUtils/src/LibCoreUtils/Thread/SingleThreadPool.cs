using System.Collections.Concurrent;

namespace LibCoreUtils.Thread
{
  /// <summary>
  /// One named background thread that runs posted work in the order it was posted, one item at a
  /// time. Default is the shared pool (the log writes go through it).
  /// </summary>
  public class SingleThreadPool
  {
    private static SingleThreadPool sDefault;
    private static readonly object sLock = new object();

    private readonly BlockingCollection<Runnar> mQueue = new BlockingCollection<Runnar>();

    public SingleThreadPool(string name)
    {
      var thread = new System.Threading.Thread(Loop);
      thread.Name = name;
      thread.IsBackground = true;
      thread.Start();
    }

    public static SingleThreadPool Default
    {
      get
      {
        lock (sLock)
        {
          return sDefault ?? (sDefault = new SingleThreadPool("DefaultSingleThread"));
        }
      }
    }

    /// <summary>
    /// Queues the work and returns at once.
    /// </summary>
    public void Post(Runnar runnar)
    {
      mQueue.Add(runnar);
    }

    private void Loop()
    {
      foreach (Runnar runnar in mQueue.GetConsumingEnumerable())
      {
        try
        {
          runnar();
        }
        catch (System.Exception e)
        {
          // A failing item must not stop the thread: the items queued after it still run.
          System.Diagnostics.Trace.WriteLine("SingleThreadPool: " + e);
        }
      }
    }
  }
}
