/*
 * Extends ObservableCollection so that a single ItemPropertyChanged event relays the
 * PropertyChanged of every held item that implements INotifyPropertyChanged. Each insert, replace,
 * remove and clear subscribes or unsubscribes the affected items, so removed items stop reaching
 * listeners.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace WelroNor.Revit.WPFStyles.ObservableCollections
{
    /// <summary>Observable collection that also passes on the PropertyChanged of the items it holds.</summary>
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
        public event PropertyChangedEventHandler ItemPropertyChanged;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Subscribe(item);
        }

        protected override void SetItem(int index, T item)
        {
            // this[index] is read before base.SetItem overwrites it; unsubscribing afterwards
            // would detach the new item instead of the old one.
            Unsubscribe(this[index]);
            base.SetItem(index, item);
            Subscribe(item);
        }

        protected override void RemoveItem(int index)
        {
            Unsubscribe(this[index]);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            // Runs before base.ClearItems, while the items are still there to detach.
            foreach (var item in this)
                Unsubscribe(item);
            base.ClearItems();
        }

        /// <summary>
        /// An item held twice is subscribed twice, so each of its changes is relayed twice.
        /// </summary>
        private void Subscribe(T item)
        {
            if (item is INotifyPropertyChanged npc)
                npc.PropertyChanged += OnItemPropertyChanged;
        }

        private void Unsubscribe(T item)
        {
            if (item is INotifyPropertyChanged npc)
                npc.PropertyChanged -= OnItemPropertyChanged;
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ItemPropertyChanged?.Invoke(sender, e);
        }
    }
}
