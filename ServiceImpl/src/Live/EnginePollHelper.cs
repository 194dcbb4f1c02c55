/*
 * Runs a single shared System.Timers timer that calls GMEContext.Poll on the UI thread about every
 * 66 ms. The static create and destroy methods start and stop that instance. Pause and resume only
 * flip a shared flag that each tick checks, so the timer keeps firing while paused.
 */
using LibGMESDK;
using Stylet;
using System;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace ServiceImpl.Live
{
    public class EnginePollHelper
    {
        /// <summary>
        /// 1000 / 66 gives roughly 15 polls per second.
        /// </summary>
        private static int INTERVAL_MS = 66;
        private static EnginePollHelper s_enginePollHelper = null;
        private static Boolean s_pollEnabled = true;

        private System.Timers.Timer aTimer;

        /// <summary>
        /// 创建定时器，定时调用Poll
        /// </summary>
        public static void createEnginePollHelper()
        {
            // A repeat create call while an instance exists does nothing, so it never starts a
            // second timer.
            if (s_enginePollHelper == null)
            {
                
                s_enginePollHelper = new EnginePollHelper();
                s_enginePollHelper.startTimer();
            }
        }

        /// <summary>
        /// 销毁定时器
        /// </summary>
        public static void destroyEnginePollHelper()
        {
            if (s_enginePollHelper != null)
            {
                s_enginePollHelper.stopTimer();
                // Clearing the field lets a later create call start a fresh timer.
                s_enginePollHelper = null;
            }
        }

        public static void pauseEnginePollHelper()
        {
          s_pollEnabled = false;
        }

        public static void resumeEnginePollHelper()
        {
            s_pollEnabled = true;
        }


        private EnginePollHelper()
        {

        }

        private void startTimer()
        {
            aTimer = new System.Timers.Timer(EnginePollHelper.INTERVAL_MS);
            // Hook up the Elapsed event for the timer. 
            aTimer.Elapsed += OnTimedEvent;

            //通知retrigger timer :true: an event everey interval，false：an event after first interval
            aTimer.AutoReset = true;
            aTimer.Enabled = true;
        }
        


        // Specify what you want to happen when the Elapsed event is raised.
        private void OnTimedEvent(System.Object source, ElapsedEventArgs e)
        {

            // Elapsed fires on a thread-pool thread, so the poll is handed to the UI thread.
            Execute.OnUIThread(() =>
            {
            try {
                // The flag is read inside the UI callback, so a pause also skips ticks that were
                // already queued.
                if (s_pollEnabled)
                {
                    GMEContext.Poll();
                }
            }
            catch (Exception) { }
          });
          
        }

        private void stopTimer() {
            aTimer.Stop();
            aTimer.Dispose();
        }
    }
}
