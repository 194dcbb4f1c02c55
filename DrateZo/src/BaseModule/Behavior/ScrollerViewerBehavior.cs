/*
 * Keeps a ListView scrolled to its last item, except while the user scrolls fast away from the
 * bottom. A fast scroll there starts or restarts a timer, and until the timer fires the automatic
 * scroll is held back. Reaching the bottom cancels the timer.
 */
using System;
using System.Windows.Controls;
using System.Windows.Threading;

namespace DrateZo.Pages.BaseModule.Behavior
{
	class ScrollerViewerBehavior
	{
		private DispatcherTimer _timer;
		private readonly int DelayTimeSpanToScollToEnd;
		private bool _TimerStarted;

		public ScrollerViewerBehavior(int delayTime = 10)
		{
			DelayTimeSpanToScollToEnd = delayTime;
		}

		~ScrollerViewerBehavior()
		{
			if (_timer != null)
			{
				_timer.Stop();
				_timer = null;
			}
		}


		public void Scollviewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
		{
			ListView lv = sender as ListView;
			if (Math.Abs(e.VerticalChange) >= 10)//快速滑动时
			{
				if (e.ExtentHeight - (e.VerticalOffset + e.ViewportHeight) < 10)//位于底部
				{
					if (_timer != null) _timer.Stop();
					_TimerStarted = false;
				}
				else
				{
					if (_timer == null)
					{
						_timer = new DispatcherTimer();
						// The handler is attached only once, so it keeps the ListView from the
						// call that created the timer.
						_timer.Tick += (obj, args) =>
						{
							if (lv.Items.Count > 0) // if there is item, scroll to the item.
								lv.ScrollIntoView(lv.Items[lv.Items.Count - 1]);
							_timer.Stop();
							_TimerStarted = false;
						};

					}
					else
					{
						_timer.Stop();
					}
					// The delay is in whole seconds, so the default 10 waits ten seconds after the
					// last fast scroll.
					_timer.Interval = new TimeSpan(0, 0, DelayTimeSpanToScollToEnd);
					_timer.Start();
					_TimerStarted = true;
					return;
				}
			}

			if (!_TimerStarted && lv.Items.Count > 0) // if there is item, scroll to the item.
				lv.ScrollIntoView(lv.Items[lv.Items.Count - 1]);
		}
	}
}
