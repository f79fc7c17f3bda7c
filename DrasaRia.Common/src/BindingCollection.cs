/*
 * Sorting happens in ApplySortCore, which a DataGridView calls when a header is clicked. It sorts
 * a copy of the rows by the clicked property, breaks ties by DefaultSortItem, writes the rows back
 * and raises Reset so the grid redraws. The three fields record the current sort, which the base
 * class reports back to the grid.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace DrasaRia.Common
{
    /// <summary>
    /// Grid data source over a list that a DataGridView can sort by clicking a column header.
    /// </summary>
    public class BindingCollection<T> : BindingList<T>
    {
        private bool isSorted;
        private PropertyDescriptor sortProperty;
        private ListSortDirection sortDirection;

        /// <summary>
        /// Property that orders rows (ascending) whose sort column values are equal.
        /// </summary>
        public string DefaultSortItem { get; set; }

        public BindingCollection()
        {
        }

        public BindingCollection(IList<T> list) : base(list)
        {
        }

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return isSorted; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return sortProperty; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return sortDirection; }
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            // The property name is matched without regard to case. An unset or unknown name leaves
            // defaultProp null, and then tied rows keep no defined order, because List.Sort is not
            // stable.
            PropertyDescriptor defaultProp = string.IsNullOrEmpty(DefaultSortItem) ? null : TypeDescriptor.GetProperties(typeof(T)).Find(DefaultSortItem, true);
            List<T> items = new List<T>(Items);
            items.Sort((a, b) =>
            {
                int result = Comparer.Default.Compare(prop.GetValue(a), prop.GetValue(b));
                if (direction == ListSortDirection.Descending)
                {
                    result = -result;
                }
                // The tie-break stays ascending even for a descending sort. For example, rows
                // sorted by price descending that both cost 5 are still ordered by DefaultSortItem
                // ascending.
                if (result == 0 && defaultProp != null)
                {
                    result = Comparer.Default.Compare(defaultProp.GetValue(a), defaultProp.GetValue(b));
                }
                return result;
            });
            // Items may be the caller's list, so it is refilled in place.
            for (int i = 0; i < items.Count; i++)
            {
                Items[i] = items[i];
            }
            sortProperty = prop;
            sortDirection = direction;
            isSorted = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            // The rows stay in their sorted order, because clearing the sort does not restore the
            // earlier order.
            isSorted = false;
            sortProperty = null;
        }
    }
}
