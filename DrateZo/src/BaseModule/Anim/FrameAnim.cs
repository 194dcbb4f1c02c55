using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Controls;

namespace DrateZo.Pages.BaseModule.Anim
{
	/// <summary>
	/// 帧动画类
	/// </summary>
	public class FrameAnim
	{
		private static readonly FrameAnim instance = new FrameAnim();
		public static FrameAnim Instance { get { return instance; } }
		/// <summary>
		/// 帧动画
		/// </summary>
		private Storyboard sb;
		public FrameAnim()
		{
			sb = new Storyboard();
		}

		/// <summary>
		/// 实现2D帧动画
		/// </summary>
		/// <param name="RectDis">画图对象</param>
		/// <param name="imgsUrl">图片url路径</param>
		/// <param name="keyTime">每帧间隔时间</param>
		/// <param name="targetProperty">目标性质(默认为Fill)</param>
		/// <param name="repeatTime">重复次数</param>
		public void PicFrameAnim(DependencyObject RectDis, List<string> imgsUrl, int keyTime, string targetProperty, int repeatTime)
		{
			if (null == sb)
				sb = new Storyboard();
			// 动态类型为ImageBrush
			var frameObjectAnim = new ObjectAnimationUsingKeyFrames();
			// Frame i starts at i * keyTime ms, e.g. keyTime 100 gives 0, 100 and 200 ms.
			for (var i = 0; i < imgsUrl.Count; i++)
			{
				var imagesBrush = new ImageBrush();
				var bitmapImage = new BitmapImage(new Uri(imgsUrl[i]));
				imagesBrush.ImageSource = bitmapImage;
				var key = new DiscreteObjectKeyFrame();
				key.KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(i * keyTime));
				key.Value = imagesBrush;
				frameObjectAnim.KeyFrames.Add(key);
			}
			// Each cycle lasts Count * keyTime ms so the last frame is shown for a full interval.
			frameObjectAnim.Duration = new Duration(TimeSpan.FromMilliseconds(imgsUrl.Count * keyTime));
			// repeatTime is an iteration count. RepeatBehavior throws ArgumentOutOfRangeException
			// for a negative value.
			frameObjectAnim.RepeatBehavior = new RepeatBehavior(repeatTime);
			Storyboard.SetTargetProperty(frameObjectAnim, new PropertyPath(targetProperty));
			Storyboard.SetTarget(frameObjectAnim, RectDis);
			sb.Children.Add(frameObjectAnim);
			sb.Begin();
			// Clocks are created at Begin, so clearing Children afterwards leaves this animation
			// running and keeps the shared storyboard from replaying it on the next call.
			sb.Children.Clear();
		}
	}
}
