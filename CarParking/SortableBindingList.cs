/*
 * A BindingList the grid can sort: a click on a sortable column header sorts the bound items by
 * that column's property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace CarParking
{
    /// <summary>
    /// Sorting reorders the stored items themselves, so the grid's row order changes with them.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool isSorted;
        private PropertyDescriptor sortProperty;
        private ListSortDirection sortDirection;

        protected override bool SupportsSortingCore { get { return true; } }
        protected override bool IsSortedCore { get { return isSorted; } }
        protected override PropertyDescriptor SortPropertyCore { get { return sortProperty; } }
        protected override ListSortDirection SortDirectionCore { get { return sortDirection; } }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            // The cast needs Items to be a List<T>, which holds for a list built empty.
            List<T> items = (List<T>)Items;
            items.Sort(delegate (T a, T b)
            {
                // Values are compared through their IComparable, and null sorts first. A property
                // whose values are not comparable makes the sort throw. Descending order negates
                // each result.
                int c = Comparer<object>.Default.Compare(prop.GetValue(a), prop.GetValue(b));
                return direction == ListSortDirection.Ascending ? c : -c;
            });
            sortProperty = prop;
            sortDirection = direction;
            isSorted = true;
            // Reset makes the grid redraw every row in the new order.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            // Only the flag is cleared; the items keep their sorted order.
            isSorted = false;
        }
    }
}
