/*
 * Keeps a collection view's sorting and grouping current when a property of an item changes, not
 * only when items are added or removed. When the source is swapped, handlers come off the old
 * source and its items and go onto the new ones. Collection change events then attach or detach
 * the per-item property handler as items arrive or leave. A property change refreshes the whole
 * view only when that property is a sort key or a property-group key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Data;
using System.Collections.Specialized;
using System.Collections;

namespace CommonControls.CollectionHelpers
{
    public class AutoRefreshCollectionViewSource : CollectionViewSource
    {

        protected override void OnSourceChanged(object oldSource, object newSource)
        {
            // Unsubscribing from the old source first means a replaced collection no longer
            // refreshes this view.
            if (oldSource != null)
                AddHandler(oldSource, true);
            if (newSource != null)
                AddHandler(newSource, false);
            base.OnSourceChanged(oldSource, newSource);
        }
        /// <summary>
        /// Refreshes only on relevant properties. For example, with a sort on "Name", a change to
        /// "Name" calls Refresh, while a change to "Age" does nothing.
        /// </summary>
        private void ObservableObject_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            bool refresh = false;
            foreach (SortDescription sort in this.SortDescriptions)
            {
                if (sort.PropertyName == e.PropertyName)
                {
                    refresh = true;
                    break;
                }
            }
            if (!refresh)
            {
                foreach (GroupDescription group in this.GroupDescriptions)
                {
                    // Only PropertyGroupDescription exposes a property name, so other group
                    // description types never trigger a refresh.
                    PropertyGroupDescription groupDesc = group as PropertyGroupDescription;
                    if (groupDesc != null && groupDesc.PropertyName == e.PropertyName)
                    {
                        refresh = true;
                        break;
                    }
                }
            }
            if (refresh)
                View.Refresh();
        }

        private void Notify_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add, Remove and Replace change item subscriptions; other actions leave them as
            // they are.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                AddHandler(e.NewItems, false);
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                AddHandler(e.OldItems, true);
            }
            else if (e.Action == NotifyCollectionChangedAction.Replace)
            {
                // Detaching before attaching means an item found in both lists ends up subscribed
                // exactly once.
                AddHandler(e.OldItems, true);
                AddHandler(e.NewItems, false);
            }
        }

        private void AddItemHandler(object item, bool remove)
        {
            INotifyPropertyChanged notify = item as INotifyPropertyChanged;
            // Items that raise no property notifications are skipped, so they never cause a
            // refresh.
            if (notify == null)
                return;
            if (remove)
            {
                notify.PropertyChanged -= ObservableObject_PropertyChanged;
            }
            else
            {
                notify.PropertyChanged += ObservableObject_PropertyChanged;
            }
        }
        private void AddHandler(IEnumerable e, bool remove)
        {
            if (e != null)
            {
                foreach (object obj in e)
                {
                    AddItemHandler(obj, remove);
                }
            }
        }

        private void AddHandler(object source, bool remove)
        {
            INotifyCollectionChanged notifyCollectionChanged = source as INotifyCollectionChanged;
            if (notifyCollectionChanged != null)
            {
                if (remove)
                    notifyCollectionChanged.CollectionChanged -= Notify_CollectionChanged;
                else
                    notifyCollectionChanged.CollectionChanged += Notify_CollectionChanged;
            }
            // The cast selects the IEnumerable overload, so the items of any enumerable source are
            // subscribed even if the source raises no collection events.
            AddHandler(source as IEnumerable, remove);
        }
    }
}
