/*
 * Attached properties that extend a WPF Image in two ways. Source is copied into Image.Source once
 * the control is loaded and the bitmap has finished downloading. If the download fails, a cached
 * copy from NetworkImageCache is used, or else a LoadFailSource placeholder is shown while LoadImg
 * downloads and decodes WebP, .xyp, JPEG or PNG data itself. AnimatePath builds a frame animation
 * from an XML resource and stores an ImageAnimationController in a read-only attached property.
 * Visibility, Unloaded, Loaded and RepeatBehavior changes then pause, play, dispose or rebuild
 * that controller.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Resources;
using System.Xml;
using Imazen.WebP;
using LibCoreUtils.Utils;
using DrateZo.Pages.BaseModule.Behavior;
using Image = System.Windows.Controls.Image;

namespace DrateZo.Pages.BaseModule.Behavior
{
	public static class SuperImageBehavior
	{
		/// <summary>
		/// Source changes go through SourceChanged. LoadFailSource is the placeholder shown when a
		/// download fails and no cached copy exists.
		/// </summary>
		public static readonly DependencyProperty SourceProperty = DependencyProperty.RegisterAttached("Source", typeof(ImageSource), typeof(SuperImageBehavior), new UIPropertyMetadata(null, SourceChanged));
		public static readonly DependencyProperty LoadFailSourceProperty = DependencyProperty.RegisterAttached("LoadFailSource", typeof(ImageSource), typeof(SuperImageBehavior), new UIPropertyMetadata(null, LoadFailSourceChanged));

		/// <summary>
		/// Passed to FileUtils.ReadFullStream when reading .xyp responses.
		/// </summary>
		private const int TYPE_XYP_OFFSET = 14;

		[AttachedPropertyBrowsableForType(typeof(Image))]
		public static ImageSource GetSource(Image obj)
		{
			return (ImageSource)obj.GetValue(SourceProperty);
		}

		public static void SetSource(Image obj, ImageSource value)
		{
			obj.SetValue(SourceProperty, value);
		}

		[AttachedPropertyBrowsableForType(typeof(Image))]
		public static ImageSource GetLoadFailSource(Image obj)
		{
			return (ImageSource)obj.GetValue(LoadFailSourceProperty);
		}

		public static void SetLoadFailSource(Image obj, ImageSource value)
		{
			obj.SetValue(LoadFailSourceProperty, value);
		}

		/// <summary>
		/// Setting AnimatePath to the URI of an XML frame list turns the Image into a frame
		/// animation.
		/// </summary>
		public static readonly DependencyProperty AnimatePathProperty = DependencyProperty.RegisterAttached("AnimatePath", typeof(string), typeof(SuperImageBehavior), new UIPropertyMetadata(null, AnimatePathChanged));

		[AttachedPropertyBrowsableForType(typeof(Image))]
		public static string GetAnimatePath(Image obj)
		{
			return (string)obj.GetValue(AnimatePathProperty);
		}

		public static void SetAnimatePath(Image obj, string value)
		{
			obj.SetValue(AnimatePathProperty, value);
		}

		private static void LoadFailSourceChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
		}

		private static void AnimatePathChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			var imageControl = o as Image;
			if (imageControl == null)
			{
				return;
			}

			var oldValue = e.OldValue as string;
			var newValue = e.NewValue as string;

			// Equal paths return early so the handlers are not subscribed twice.
			if (oldValue == newValue)
			{
				return;
			}

			// Removing or replacing a path unhooks the handlers and disposes the current
			// controller. With AutoHidden set, the Image is made visible again first.
			if (oldValue != null)
			{
				imageControl.Loaded -= AnimationImageLoaded;
				imageControl.Unloaded -= ImageControlUnloaded;
				imageControl.IsVisibleChanged -= VisibilityChanged;

				var animationController = GetAnimationController(imageControl);
				if (animationController != null)
				{
					if (GetAutoHidden(imageControl))
					{
						if (!imageControl.Visibility.Equals(Visibility.Visible))
						{
							imageControl.Visibility = Visibility.Visible;
						}
					}

					animationController.Dispose();
				}
			}

			if (!string.IsNullOrEmpty(newValue))
			{
				imageControl.Loaded += AnimationImageLoaded;
				imageControl.Unloaded += ImageControlUnloaded;
				imageControl.IsVisibleChanged += VisibilityChanged;
				InitAnimation(imageControl, newValue);
			}
		}

		private static void InitAnimation(Image imageControl, string animationPath)
		{
			// The URI must name a resource that Application.GetResourceStream can find. Only the
			// first animation-list element is read, and each child needs Source and Duration
			// attributes, with Duration in milliseconds.
			StreamResourceInfo info = Application.GetResourceStream(new Uri(animationPath));
			XmlDocument doc = new XmlDocument();
			doc.Load(info.Stream);
			XmlNode animations = doc.GetElementsByTagName("animation-list")[0];
			// An empty list creates no controller and raises no AnimationLoaded event.
			if (animations.HasChildNodes)
			{
				ObjectAnimationUsingKeyFrames animation = new ObjectAnimationUsingKeyFrames();
				TimeSpan beginTime = TimeSpan.Zero;
				for (int i = 0; i < animations.ChildNodes.Count; ++i)
				{
					XmlNode node = animations.ChildNodes[i];
					string path = node.Attributes["Source"].Value;
					string duration = node.Attributes["Duration"].Value;

					DiscreteObjectKeyFrame frame = new DiscreteObjectKeyFrame(new BitmapImage(new Uri(path)), beginTime);
					animation.KeyFrames.Add(frame);
					// Each frame starts where the previous one's duration ends. Example: durations
					// 100, 150 and 50 give key times 0, 100 and 250 ms and a total Duration of 300
					// ms.
					beginTime += TimeSpan.FromMilliseconds(double.Parse(duration));
				}

				animation.Duration = beginTime;
				animation.RepeatBehavior = GetActualRepeatBehavior(imageControl);
				// The controller receives the AutoStart value. VisibilityChanged,
				// ImageControlUnloaded and RepeatBehaviorChanged later look it up from the
				// read-only property.
				var animationController = new ImageAnimationController(imageControl, animation, GetAutoStart(imageControl));
				SetAnimationController(imageControl, animationController);

				imageControl.RaiseEvent(new RoutedEventArgs(AnimationLoadedEvent, imageControl));
			}
		}

		/// <summary>
		/// An unset RepeatBehavior property returns default(RepeatBehavior), which maps to Forever.
		/// Any other value is used as given.
		/// </summary>
		private static RepeatBehavior GetActualRepeatBehavior(Image imageControl)
		{
			var repeatBehavior = GetRepeatBehavior(imageControl);
			if (repeatBehavior != default(RepeatBehavior))
			{
				return repeatBehavior;
			}
			return RepeatBehavior.Forever;
		}

		/// <summary>
		/// AutoStart defaults to true and AutoHidden to false.
		/// </summary>
		public static readonly DependencyProperty AutoStartProperty = DependencyProperty.RegisterAttached("AutoStart", typeof(bool), typeof(SuperImageBehavior), new PropertyMetadata(true));
		public static readonly DependencyProperty AutoHiddenProperty = DependencyProperty.RegisterAttached("AutoHidden", typeof(bool), typeof(SuperImageBehavior), new PropertyMetadata(false));

		/// <summary>
		/// Only this class can set the value, through the key, while GetAnimationController is
		/// public.
		/// </summary>
		private static readonly DependencyPropertyKey AnimationControllerPropertyKey =
	 DependencyProperty.RegisterAttachedReadOnly("AnimationController",
		  typeof(ImageAnimationController), typeof(SuperImageBehavior), new PropertyMetadata(null));


		[AttachedPropertyBrowsableForType(typeof(Image))]
		public static bool GetAutoStart(Image obj)
		{
			return (bool)obj.GetValue(AutoStartProperty);
		}

		public static void SetAutoStart(Image obj, bool value)
		{
			obj.SetValue(AutoStartProperty, value);
		}

		[AttachedPropertyBrowsableForType(typeof(Image))]
		public static bool GetAutoHidden(Image obj)
		{
			return (bool)obj.GetValue(AutoHiddenProperty);
		}

		public static void SetAutoHidden(Image obj, bool value)
		{
			obj.SetValue(AutoHiddenProperty, value);
		}

		public static ImageAnimationController GetAnimationController(Image imageControl)
		{
			return (ImageAnimationController)imageControl.GetValue(AnimationControllerPropertyKey.DependencyProperty);
		}

		private static void SetAnimationController(DependencyObject obj, ImageAnimationController value)
		{
			obj.SetValue(AnimationControllerPropertyKey, value);
		}

		public static readonly RoutedEvent AnimationCompletedEvent = EventManager.RegisterRoutedEvent("AnimationCompleted", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SuperImageBehavior));

		/// <summary>
		/// Unlike the AnimationLoaded helpers, these return silently on a null element instead of
		/// throwing.
		/// </summary>
		public static void AddAnimationCompletedHandler(Image d, RoutedEventHandler handler)
		{
			UIElement element = d;
			if (element == null) return;
			element.AddHandler(AnimationCompletedEvent, handler);
		}
		public static void RemoveAnimationCompletedHandler(Image d, RoutedEventHandler handler)
		{
			UIElement element = d;
			if (element == null) return;
			element.RemoveHandler(AnimationCompletedEvent, handler);
		}

		public static readonly DependencyProperty RepeatBehaviorProperty =
	DependencyProperty.RegisterAttached("RepeatBehavior",
		typeof(RepeatBehavior), typeof(SuperImageBehavior), new UIPropertyMetadata(default(RepeatBehavior), RepeatBehaviorChanged));

		[AttachedPropertyBrowsableForType(typeof(Image))]
		public static RepeatBehavior GetRepeatBehavior(Image obj)
		{
			return (RepeatBehavior)obj.GetValue(RepeatBehaviorProperty);
		}

		public static void SetRepeatBehavior(Image obj, RepeatBehavior value)
		{
			obj.SetValue(RepeatBehaviorProperty, value);
		}


		public static readonly RoutedEvent AnimationLoadedEvent = EventManager.RegisterRoutedEvent("AnimationLoaded", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SuperImageBehavior));

		public static void AddAnimationLoadedHandler(Image image, RoutedEventHandler handler)
		{
			if (image == null)
			{
				throw new ArgumentNullException("image");
			}
			if (handler == null)
			{
				throw new ArgumentNullException("handler");
			}

			image.AddHandler(AnimationLoadedEvent, handler);
		}

		public static void RemoveAnimationLoadedHandler(Image image, RoutedEventHandler handler)
		{
			if (image == null)
			{
				throw new ArgumentNullException("image");
			}
			if (handler == null)
			{
				throw new ArgumentNullException("handler");
			}

			image.RemoveHandler(AnimationLoadedEvent, handler);
		}
		private static void SourceChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			var imageControl = o as Image;
			if (imageControl == null)
			{
				return;
			}

			var oldValue = e.OldValue as ImageSource;
			var newValue = e.NewValue as ImageSource;

			// Equal sources return early. Otherwise the old handlers are removed before new ones
			// are added, so an Image holds one subscription per event.
			if (oldValue == newValue)
			{
				return;
			}

			if (oldValue != null)
			{
				imageControl.Loaded -= ImageControlLoaded;
				imageControl.Unloaded -= ImageControlUnloaded;
				imageControl.IsVisibleChanged -= VisibilityChanged;
				// With Source cleared, an Image that is not yet loaded shows nothing until Loaded
				// runs InitImage.
				imageControl.Source = null;
			}

			if (newValue != null)
			{

				imageControl.Loaded += ImageControlLoaded;
				imageControl.Unloaded += ImageControlUnloaded;
				imageControl.IsVisibleChanged += VisibilityChanged;

				// An Image that is already loaded is set now; otherwise ImageControlLoaded does
				// it.
				if (imageControl.IsLoaded)
				{
					InitImage(imageControl);
				}
			}
		}

		private static void VisibilityChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			var imageControl = sender as Image;
			if (imageControl == null)
			{
				return;
			}

			var animationController = GetAnimationController(imageControl);
			if (animationController != null)
			{
				// Becoming visible calls GotoFrame(0) then Play, and becoming hidden calls Pause.
				if ((bool)e.NewValue)
				{
					animationController.GotoFrame(0);
					animationController.Play();
				}
				else
				{
					animationController.Pause();
				}
			}
		}

		private static void ImageControlLoaded(object sender, RoutedEventArgs e)
		{
			var imageControl = sender as Image;

			if (imageControl == null)
			{
				return;
			}

			InitImage(imageControl);
		}

		private static void ImageControlUnloaded(object sender, RoutedEventArgs e)
		{
			var imageControl = sender as Image;

			if (imageControl == null)
			{
				return;
			}

			var animationController = GetAnimationController(imageControl);
			if (animationController != null)
			{
				animationController.Dispose();
				// Clearing the property after Dispose lets AnimationImageLoaded rebuild the
				// animation when the Image is loaded again.
				SetAnimationController(imageControl, null);
			}
		}

		private static void AnimationImageLoaded(object sender, RoutedEventArgs e)
		{
			var imageControl = sender as Image;
			if (imageControl == null)
			{
				return;
			}

			var animatePath = GetAnimatePath(imageControl);
			if (GetAnimationController(imageControl) == null && !string.IsNullOrEmpty(animatePath))
			{
				InitAnimation(imageControl, animatePath);
			}
		}

		private static void InitImage(Image imageControl)
		{
			// Only BitmapSource values pass the cast. Any other ImageSource leaves source null,
			// and the else branch then assigns null.
			var source = GetSource(imageControl) as BitmapSource;

			var loaded = IsLoadingDeferred(source, imageControl);

			// A deferred BitmapImage (see IsLoadingDeferred) or one that is not downloading is
			// assigned directly. One still downloading waits for its outcome.
			if (source != null && !loaded && source.IsDownloading)
			{
				EventHandler completedHandler = null;
				EventHandler<ExceptionEventArgs> failedHandler = null;
				// Each handler removes both handlers first, so only the first outcome acts.
				// Completion reruns InitImage, which then takes the direct branch.
				completedHandler = (sender, args) =>
				{
					source.DownloadCompleted -= completedHandler;
					source.DownloadFailed -= failedHandler;
					InitImage(imageControl);
				};

				failedHandler = async (sender, args) =>
				{
					source.DownloadCompleted -= completedHandler;
					source.DownloadFailed -= failedHandler;

					// The URL string is looked up in NetworkImageCache. On a miss, the
					// LoadFailSource placeholder is shown if it is a BitmapSource, and LoadImg
					// tries its own download. The result replaces the placeholder only when it is
					// non-null.
					var cache = NetworkImageCache.Instance.GetCache(source.ToString());
					if (cache == null)
					{
						var loadFailImage = GetLoadFailSource(imageControl) as BitmapSource;
						if (loadFailImage != null)
						{
							imageControl.Source = loadFailImage;
						}

						cache = await LoadImg(source.ToString());
					}

					if (cache != null)
					{
						imageControl.Source = cache;
					}
				};

				source.DownloadCompleted += completedHandler;
				source.DownloadFailed += failedHandler;
			}
			else
			{
				imageControl.Source = source;
			}
		}

		private static void RepeatBehaviorChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			var image = o as Image;
			if (image == null)
			{
				return;
			}

			// A rebuild happens only when a controller exists. The old controller is disposed, and
			// InitAnimation reads AnimatePath and the new RepeatBehavior again.
			if (object.Equals(e.OldValue, e.NewValue))
			{
				return;
			}

			var animationController = GetAnimationController(image);
			if (animationController != null)
			{
				animationController.Dispose();
				InitAnimation(image, GetAnimatePath(image));
			}
		}

		private static object GetAnimation(Image imageControl, BitmapSource source)
		{
			return null;
		}

		private static async Task<ImageSource> LoadImg(string path)
		{
			Bitmap bitmap = null;
			// The request runs on a thread-pool task. Any exception inside it is caught and leaves
			// bitmap null, so the caller gets either a decoded image or null.
			var getTask = Task.Run<Bitmap>(() =>
			{
				try
				{
					var webRequest = HttpWebRequest.Create(path);
					// Timeout is in milliseconds, so the limit is 5 seconds.
					webRequest.Timeout = 5 * 1000;
					using (var webResponse = (HttpWebResponse)webRequest.GetResponse())
					{
						// The extension check is exact, case included. The data is first tried as
						// WebP with the Imazen decoder, then as any format System.Drawing.Bitmap
						// reads.
						if (Path.GetExtension(path).Equals(".xyp"))
						{
							using (Stream stream = webResponse.GetResponseStream())
							{
								using (MemoryStream ms = new MemoryStream())
								{
									FileUtils.ReadFullStream(stream, TYPE_XYP_OFFSET, ms);
									byte[] data = ms.GetBuffer();
									try
									{
										bitmap = new SimpleDecoder().DecodeFromBytes(data, data.Length);
									}
									catch (Exception e)
									{
										try//  有些xyp是jpeg
										{
											bitmap = new Bitmap(new MemoryStream(data));
										}
										catch (Exception e1)
										{
											//无法解这个格式
										}
									}
								}
							}
						}
						else
						{
							// Other URLs are decoded only when the lowercased Content-Type ends in
							// webp, jpeg or png. Any other type yields null.
							var ctLower = webResponse.ContentType.ToLower();
							if (ctLower.EndsWith("webp") || ctLower.EndsWith("jpeg") || ctLower.EndsWith("png"))
							{
								using (var stream = webResponse.GetResponseStream())
								{
									var ms = new System.IO.MemoryStream();
									FileUtils.ReadFullStream(stream, 0, ms);
									if (ctLower.EndsWith("webp"))
									{
										bitmap = new SimpleDecoder().DecodeFromBytes(ms.GetBuffer(), webResponse.ContentLength);
									}
									else
									{
										// Bitmap reads from the current position, so the stream is
										// rewound first.
										ms.Seek(0, SeekOrigin.Begin);
										bitmap = new Bitmap(ms);
									}
								}
							}
						}
					}

				}
				catch (Exception ee)
				{

				}
				return bitmap;
			});


			await getTask;
			bitmap = getTask.Result;

			if (bitmap != null)
			{
				// The GDI+ bitmap is converted to a WPF BitmapImage and then disposed, so only the
				// copy leaves this method.
				var clone = Convert(bitmap);
				bitmap.Dispose();

				return clone;
			}

			return null;
		}

		private static BitmapImage Convert(Bitmap src)
		{
			MemoryStream ms = new MemoryStream();
			src.Save(ms, ImageFormat.Png);
			BitmapImage image = new BitmapImage();
			image.BeginInit();
			// Save leaves the position at the end, so the stream is rewound before BitmapImage
			// reads it as StreamSource.
			ms.Seek(0, SeekOrigin.Begin);
			image.StreamSource = ms;
			image.EndInit();
			return image;
		}

		/// <summary>
		/// Returns true only for a BitmapImage that has a relative UriSource and no BaseUri of its
		/// own, when the Image's IUriContext BaseUri is also null. Every other case, including
		/// sources that are not a BitmapImage, returns false, so a true result makes InitImage
		/// assign the source without waiting for a download.
		/// </summary>
		private static bool IsLoadingDeferred(BitmapSource source, Image imageControl)
		{
			var bitmapImage = source as BitmapImage;
			if (bitmapImage == null)
			{
				return false;
			}
			if (bitmapImage.UriSource != null && !bitmapImage.UriSource.IsAbsoluteUri)
			{
				if (bitmapImage.BaseUri == null)
				{
					return (((IUriContext)imageControl)?.BaseUri) == null;
				}
				return false;
			}

			return false;
		}
	}
}
