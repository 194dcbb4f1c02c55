/*
 * Fills a bound ObservableCollection from a source collection in small batches, so a list view
 * holds only what it has shown or is about to show. Loaded copies the first preloadCount items.
 * Each scroll past half the content copies up to two more. Source adds that fall inside the copied
 * range are mirrored at the same position. _addedIndex ties these paths together: it is the source
 * index of the last copied item, or -1 when nothing is copied.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace DrateZo.Pages.BaseModule.Behavior
{
	public class ListViewDelayUploader<T>
	{
		private ObservableCollection<T> _collection;

		private ObservableCollection<T> _bindedCollection;

		private int _addedIndex = -1;
		private bool _loaded;
		private int _preloadCount = 5;//默认预加载5个子项
		private int _step = 2;//默认每次后台预加载最多2次，防止一次性加载太多内容

		public ListViewDelayUploader(ScrollViewer scollviewer, ObservableCollection<T> bindedCollection, ObservableCollection<T> collection, int preloadCount)
		{
			_collection = collection;
			_preloadCount = preloadCount;
			_bindedCollection = bindedCollection;

			_collection.CollectionChanged += _collection_CollectionChanged;

			if (scollviewer != null)
			{
				scollviewer.Loaded += Scollviewer_Loaded;
				scollviewer.ScrollChanged += Scollviewer_ScrollChanged;//载入滚动事件
			}
		}

		private void _collection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add://添加元素时，位于已加载范围内的同步添加
					// Seeding here reads the source, which already holds the new items, so the
					// break keeps them from being inserted twice.
					if (_loaded && -1 == _addedIndex)// The first add after a reset seeds again, as Loaded does.
					{
						Scollviewer_Loaded(null, null);
						break;
					}
					for (int i = 0; i < e.NewItems.Count; i++)
						if (e.NewStartingIndex + i <= _addedIndex)//如果是在预选集合之前添加的才这样做
						{
							// Example: with items 0..4 copied (_addedIndex 4), an add at source
							// index 2 is inserted at bound index 2 and _addedIndex becomes 5,
							// while an add at index 7 waits for scrolling.
							_bindedCollection.Insert(e.NewStartingIndex + i, (T)e.NewItems[i]);
							_addedIndex++;
						}
					break;
				case NotifyCollectionChangedAction.Reset://重置会打乱整个预加载数量
					_bindedCollection.Clear();
					_addedIndex = -1;
					break;
			}
		}

		public void Scollviewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
		{
			// Example: extent 1000, viewport 300, offset 200 gives 500 >= 500, so copying starts.
			if (e.ViewportHeight + e.VerticalOffset >= e.ExtentHeight / 2)//预加载
			{
				int _stepCounter = 0;
				// Nothing is copied before Loaded has seeded. Each scroll event adds at most _step items.
				while (_loaded && _addedIndex + 1 < _collection.Count)
				{
					_bindedCollection.Add(_collection[++_addedIndex]);

					if (++_stepCounter >= _step)
						break;
				}
			}
		}

		public void Scollviewer_Loaded(object sender, RoutedEventArgs e)
		{
			if (_bindedCollection != null && _collection != null && -1 == _addedIndex)
			{
				_loaded = true;
				for (int i = 0; i < _preloadCount && i < _collection.Count; i++)
				{
					_bindedCollection.Add(_collection[i]);
					_addedIndex++;
				}
			}
		}
	}
}
