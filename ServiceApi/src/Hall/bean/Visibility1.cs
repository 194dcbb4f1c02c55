/*
 * Mirrors the three values of a UI visibility enum in a byte-sized enum: Visible is 0, Hidden 1,
 * Collapsed 2, by order of declaration.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

namespace ServiceApi.Hall.bean {

    /// <summary>
    /// Visibility的枚举值模拟
    /// </summary>
    public enum Visibility1 : byte {

        /// <summary>
        /// 正常显示
        /// </summary>
        Visible,
        /// <summary>
        /// 隐藏，不显示
        /// </summary>
        Hidden,
        /// <summary>
        /// 不显示，让出空间
        /// </summary>
        Collapsed
    }
}

/// <summary>
/// Sits in the global namespace. It joins list access with property and collection change
/// notification and adds bulk add and remove.
/// </summary>
public interface IObservableCollection<T> : IList<T>, INotifyPropertyChanged, INotifyCollectionChanged {
    void AddRange(IEnumerable<T> items);
    void RemoveRange(IEnumerable<T> items);
}
