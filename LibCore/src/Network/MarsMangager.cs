/*
 * Dispatches server pushes from Mars to registered observers by command id. RegisterMessageDecoder
 * maps a command id to a protobuf message type, and AddObserver and DelObserver maintain
 * per-command observer lists. OnPush queues work on one named push thread. There the payload is
 * read as a ServerPush, its body is decoded into a fresh instance of the registered type, and
 * every non-null observer for that command gets the message and the push's options. The decoder
 * map has its own lock, the outer observer map another, and each list is locked on its own while
 * it is changed or walked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LibCoreUtils.Thread;
using System.Diagnostics;

namespace LibCore.Network
{
    /// <summary>
    /// Carries the name of an operation and the time it took; ToString formats both into one
    /// message.
    /// </summary>
    public class OperationSpendLongTimeException : Exception
    {
        public string Operation { get; private set; }
        public long TotalTime { get; private set; }

        public OperationSpendLongTimeException(string operation, long totalTime)
        {
            this.Operation = operation;
            this.TotalTime = totalTime;
        }

        public override String ToString()
        {
            return String.Format("Deal with Mars pushed msg spend too much time.Operation={0} TotalTime={1}", Operation, TotalTime);
        }
    }
    public class MarsPushMgr
    {
        private static Object sDecoderLocker = new Object();
        private static Object sLocker = new Object();

        private static IDictionary<int, Type> sMessageDecoder = new Dictionary<int, Type>();
        private static IDictionary<int, List<IMarsPushObserver>> sObserverList = new Dictionary<int, List<IMarsPushObserver>>();
        private static SingleThreadPool sPushThread = new SingleThreadPool("MarsPushThread");
        private static Stopwatch _watch = new Stopwatch();

        public static void RegisterMessageDecoder(int cmdID, Type type)
        {
            lock (sDecoderLocker)
            {
                // The first type registered for a command id wins; later registrations for the
                // same id are ignored.
                if(sMessageDecoder.ContainsKey(cmdID))
                {
                    return;
                }
                sMessageDecoder[cmdID] = type;
            }
        }
        public static void AddObserver(int cmdID, IMarsPushObserver obc)
        {
            List<IMarsPushObserver> obcList = null;
            // The outer lock only finds or creates the list; the add itself runs under the list's
            // own lock, so pushes for other commands are not held up.
            lock (sLocker)
            {
                if (sObserverList.ContainsKey(cmdID))
                {
                    obcList = sObserverList[cmdID];
                }
                else
                {
                    obcList = new List<IMarsPushObserver>();
                    sObserverList[cmdID] = obcList;
                }
            }
            if (obcList == null)
            {
                Log.L.error("Push", string.Format("Add observer faile.Can not find observers list.cmdID={0}", cmdID));
                return;
            }
            lock (obcList)
            {
                // Adding the same observer twice for one command leaves a single entry, so it is
                // notified once.
                if (!obcList.Contains(obc))
                {
                    obcList.Add(obc);
                }
            }
        }

        public static void DelObserver(int cmdID, IMarsPushObserver obc)
        {
            List<IMarsPushObserver> obcList = findObserverList(cmdID);
            if (obcList != null)
            {
                lock (obcList)
                {
                    obcList.Remove(obc);
                }
            }
        }

        private static List<IMarsPushObserver> findObserverList(int cmdID)
        {
            lock (sLocker)
            {
                if (sObserverList.ContainsKey(cmdID))
                {
                    return sObserverList[cmdID];
                }
                return null;
            }
        }


        public static void OnPush(int cmdID, byte[] msgpayload)
        {
            sPushThread.Post(new LibCoreUtils.Thread.Runnar(() =>
            {
                // Lookups below use the command id inside the decoded ServerPush, not the cmdID
                // argument, which is only logged.
                Pb.ServerPush push = Pb.ServerPush.Parser.ParseFrom(msgpayload);

                Log.L.debug("Push", "OnPush {0}:{1}", cmdID, push.CmdId);

                Google.Protobuf.IMessage msg;
                lock (sDecoderLocker)
                {
                    // Pushes for a command with no registered decoder are dropped before any
                    // observer lookup.
                    if (!sMessageDecoder.ContainsKey(push.CmdId))
                    {
                        return;
                    }
                    msg = (Google.Protobuf.IMessage)Activator.CreateInstance(sMessageDecoder[push.CmdId]);
                    Google.Protobuf.MessageExtensions.MergeFrom(msg, push.Body);
                }

                List<IMarsPushObserver> obcList = findObserverList(push.CmdId);
                if (obcList == null)
                {
                    Log.L.info("Push", string.Format("Can not find observers for cmd:{0}", push.CmdId));
                    return;
                }

                _watch.Start();
                lock (obcList)
                {
                    // Observers run one after another on the push thread while the list is locked,
                    // so AddObserver or DelObserver for this command on another thread waits until
                    // every observer has returned.
                    foreach (IMarsPushObserver obc in obcList)
                    {
                        if (obc != null)
                        {
                            obc.OnPush(push.CmdId, msg, push.Opt);
                        }
                    }
                }
                _watch.Stop();

                if (_watch.ElapsedMilliseconds > 200)
                {
                    Log.L.warn(string.Format("When Mars push, this operation spend long time.CmdID={0} TotalTime={1}", push.CmdId, _watch.ElapsedMilliseconds));
                }
            }));
        }
    }
}
