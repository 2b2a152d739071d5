/*
 * Adds header sorting and property search to a BindingList for bound grids. ApplySortCore reorders
 * the backing list in place, stores the property and direction that the Core properties then
 * report, and raises a Reset so bound views redraw; RemoveSortCore only clears that state and
 * raises Reset, leaving the items in their current order.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Elements
{
    /// <summary>
    /// BindingList с сортировкой по столбцу и поиском по значению свойства (для таблиц проекта и
    /// переменных отчёта).
    /// </summary>
    public class SortSearchibleBindlist<T> : BindingList<T>
    {
        private bool isSorted;
        private PropertyDescriptor sortProperty;
        private ListSortDirection sortDirection = ListSortDirection.Ascending;

        public SortSearchibleBindlist()
        {
        }

        public SortSearchibleBindlist(IList<T> list)
            : base(list)
        {
        }

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool SupportsSearchingCore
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
            // Items is the list given to the constructor; if it is not a List<T>, such as an
            // array, the call returns without sorting, recording state or raising an event.
            List<T> items = Items as List<T>;
            if (items == null)
            {
                return;
            }
            items.Sort((a, b) =>
            {
                object va = prop.GetValue(a);
                object vb = prop.GetValue(b);
                int res;
                // Null sorts before any value, IComparable values compare themselves and others
                // compare by ToString text; ascending null, 3, 1 gives null, 1, 3.
                if (va == null)
                    res = (vb == null) ? 0 : -1;
                else if (vb == null)
                    res = 1;
                else if (va is System.IComparable)
                    res = ((System.IComparable)va).CompareTo(vb);
                else
                    res = string.Compare(va.ToString(), vb.ToString());
                // Descending negates the result, so nulls end up last.
                return direction == ListSortDirection.Ascending ? res : -res;
            });
            sortProperty = prop;
            sortDirection = direction;
            isSorted = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            isSorted = false;
            sortProperty = null;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override int FindCore(PropertyDescriptor prop, object key)
        {
            for (int i = 0; i < Count; i++)
            {
                object val = prop.GetValue(this[i]);
                // Returns the first match by Equals, so the key must have the property's own type:
                // a boxed int 1 does not equal 1.0, and null matches only null.
                if (val == null ? key == null : val.Equals(key))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
