/*
 * Turns an object's PropertyChanged event into a Reactive Extensions observable sequence of event
 * patterns, so changes can be filtered and composed with Rx operators.
 */
using System;
using System.ComponentModel;
using System.Reactive;
using System.Reactive.Linq;

namespace Renbevio.Common.Extensions
{
    /// <summary>
    /// プロパティ変更 を実装した利用者入力欄に関する機能を拡張します。拡張メソッドです。
    /// </summary>
    public static class INotifyPropertyChangedExtensions
    {
        /// <summary>
        /// プロパティ変更を通報する PropertyChanged イベントを監視可能なシーケンスに変換します。
        /// </summary>
        /// <param name="notifyPropertyChanged">プロパティ変更 を実装した利用者入力欄。</param>
        /// <returns>PropertyChanged イベントのシーケンス。</returns>
        public static IObservable<EventPattern<PropertyChangedEventArgs>> ObservePropertyChanged(this INotifyPropertyChanged notifyPropertyChanged)
        {
            // The handler is attached for each subscription and detached when that subscription is
            // disposed, so the event stays unhooked until someone subscribes.
            return Observable.FromEventPattern<PropertyChangedEventHandler, PropertyChangedEventArgs>(
                ev => notifyPropertyChanged.PropertyChanged += ev,
                ev => notifyPropertyChanged.PropertyChanged -= ev);
        }
    }
}
