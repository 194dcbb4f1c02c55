/*
 * Process-wide singleton that stores images by URL string in an LRUCache created with CACHE_SIZE
 * 200. SuperImageBehavior reads it when a download fails.
 */
using System.Windows.Media;

namespace DrateZo.Pages.BaseModule.Behavior
{
	public class NetworkImageCache
	{
		private static int CACHE_SIZE = 200;
		private static readonly NetworkImageCache instance = new NetworkImageCache();
		public static NetworkImageCache Instance { get { return instance; } }
		private readonly LRUCache<string, ImageSource> imageCache;

		private NetworkImageCache()
		{
			imageCache = new LRUCache<string, ImageSource>(CACHE_SIZE);
		}

		public void AddCache(string url, ImageSource imageSource)
		{
			imageCache.Put(url, imageSource);
		}

		public ImageSource GetCache(string url)
		{
			return imageCache.Get(url);
		}
	}
}
