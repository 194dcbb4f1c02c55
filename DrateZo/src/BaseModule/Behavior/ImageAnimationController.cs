using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace DrateZo.Pages.BaseModule.Behavior
{
    /// <summary>
    /// Plays a frame animation on an Image's Source through one animation clock: play, pause and
    /// jump to a frame. When the animation ends, SuperImageBehavior.AnimationCompleted is raised on
    /// the image.
    /// </summary>
    public class ImageAnimationController : IDisposable
    {
        private readonly Image _image;
        private readonly ObjectAnimationUsingKeyFrames _animation;
        private readonly AnimationClock _clock;

        public ImageAnimationController(Image image, ObjectAnimationUsingKeyFrames animation, bool autoStart)
        {
            _image = image;
            _animation = animation;
            _clock = animation.CreateClock();
            _clock.Completed += OnCompleted;
            _image.ApplyAnimationClock(Image.SourceProperty, _clock);
            if (!autoStart)
            {
                _clock.Controller.Pause();
            }
        }

        /// <summary>
        /// Shows frame index (from 0) and keeps the play state.
        /// </summary>
        public void GotoFrame(int index)
        {
            if (index < 0 || index >= _animation.KeyFrames.Count)
                return;
            _clock.Controller.Seek(_animation.KeyFrames[index].KeyTime.TimeSpan, TimeSeekOrigin.BeginTime);
        }

        public void Play()
        {
            _clock.Controller.Resume();
        }

        public void Pause()
        {
            _clock.Controller.Pause();
        }

        public void Dispose()
        {
            _clock.Completed -= OnCompleted;
            _clock.Controller.Stop();
            _image.ApplyAnimationClock(Image.SourceProperty, null);
        }

        private void OnCompleted(object sender, EventArgs e)
        {
            _image.RaiseEvent(new RoutedEventArgs(SuperImageBehavior.AnimationCompletedEvent, _image));
        }
    }
}
