// Stand-in for the product's business objects (BrariVan.Core.BOM): the bindable, sortable collections that
// business objects and their summaries come in, and the id list that the add-in passes around.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace BrariVan.Core.BOM
{
    public interface IBOMCollection
    {
        /// <summary>The item that stands for "no value" in a lookup bound to this collection.</summary>
        object GetNullRepresentation(object value);
    }

    public interface IClonableCollection
    {
        object Clone(bool deep);
    }

    /// <summary>A BindingList that can be sorted by a property name and copied.</summary>
    public class BindingCollection<T> : BindingList<T>
    {
        private bool _isSorted;
        private PropertyDescriptor _sortProperty;
        private ListSortDirection _sortDirection;

        public BindingCollection()
        {
        }

        public BindingCollection(IEnumerable<T> items)
        {
            foreach (T item in items)
            {
                Add(item);
            }
        }

        public bool SupportsSorting
        {
            get { return true; }
        }

        /// <summary>When set, items added later are kept in the order of the last sort.</summary>
        public bool IsSorted
        {
            get { return _isSorted; }
            set { _isSorted = value; }
        }

        public void ApplySort(string propertyName, ListSortDirection direction)
        {
            PropertyDescriptor property = TypeDescriptor.GetProperties(typeof(T)).Find(propertyName, true);
            ApplySortCore(property, direction);
        }

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return _isSorted; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return _sortProperty; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return _sortDirection; }
        }

        protected override void ApplySortCore(PropertyDescriptor property, ListSortDirection direction)
        {
            _sortProperty = property;
            _sortDirection = direction;
            List<T> items = this.ToList();
            Comparison<T> comparison = (a, b) => CompareItems(a, b, property);
            MergeSort(items, direction == ListSortDirection.Ascending ? comparison : (a, b) => comparison(b, a));
            bool raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            try
            {
                base.ClearItems();
                foreach (T item in items)
                {
                    base.InsertItem(Count, item);
                }
            }
            finally
            {
                RaiseListChangedEvents = raise;
            }
            _isSorted = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            _isSorted = false;
            _sortProperty = null;
        }

        protected override void InsertItem(int index, T item)
        {
            if (_isSorted && _sortProperty != null && index == Count)
            {
                index = 0;
                while (index < Count && SortedCompare(this[index], item) <= 0)
                {
                    index++;
                }
            }
            base.InsertItem(index, item);
        }

        private int SortedCompare(T a, T b)
        {
            int result = CompareItems(a, b, _sortProperty);
            return _sortDirection == ListSortDirection.Ascending ? result : -result;
        }

        private static int CompareItems(T a, T b, PropertyDescriptor property)
        {
            object x = a == null ? null : (property != null ? property.GetValue(a) : (object)a);
            object y = b == null ? null : (property != null ? property.GetValue(b) : (object)b);
            if (x == null || y == null)
            {
                return x == null ? (y == null ? 0 : -1) : 1;
            }
            if (x is string || y is string)
            {
                return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCultureIgnoreCase);
            }
            IComparable comparable = x as IComparable;
            return comparable != null ? comparable.CompareTo(y) : string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
        }

        // A stable sort, so that items that compare equal keep their order.
        private static void MergeSort(List<T> items, Comparison<T> comparison)
        {
            if (items.Count < 2)
            {
                return;
            }
            List<T> left = items.Take(items.Count / 2).ToList();
            List<T> right = items.Skip(items.Count / 2).ToList();
            MergeSort(left, comparison);
            MergeSort(right, comparison);
            int i = 0, j = 0, k = 0;
            while (i < left.Count && j < right.Count)
            {
                items[k++] = comparison(left[i], right[j]) <= 0 ? left[i++] : right[j++];
            }
            while (i < left.Count)
            {
                items[k++] = left[i++];
            }
            while (j < right.Count)
            {
                items[k++] = right[j++];
            }
        }
    }

    /// <summary>
    /// The collection type of business objects and their summaries. The child list of a business object
    /// (a topic's sub-topics, a work order's notes, ...) keeps the children's link to their owner.
    /// </summary>
    public class BusinessObjectCollection<T> : BindingCollection<T>, IBOMCollection, IClonableCollection
    {
        private Action<T> _attach;
        private Action<T> _detach;

        public BusinessObjectCollection()
        {
        }

        public BusinessObjectCollection(IEnumerable<T> items)
            : base(items)
        {
        }

        /// <summary>Makes this the child list of an owner: attach links an added item, detach unlinks a removed one.</summary>
        internal void SetOwner(Action<T> attach, Action<T> detach)
        {
            _attach = attach;
            _detach = detach;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (_attach != null && item != null)
            {
                _attach(item);
            }
        }

        protected override void SetItem(int index, T item)
        {
            T old = this[index];
            base.SetItem(index, item);
            if (_detach != null && old != null && !ReferenceEquals(old, item) && !Contains(old))
            {
                _detach(old);
            }
            if (_attach != null && item != null)
            {
                _attach(item);
            }
        }

        protected override void RemoveItem(int index)
        {
            T old = this[index];
            base.RemoveItem(index);
            if (_detach != null && old != null)
            {
                _detach(old);
            }
        }

        protected override void ClearItems()
        {
            List<T> old = this.ToList();
            base.ClearItems();
            if (_detach != null)
            {
                foreach (T item in old)
                {
                    if (item != null)
                    {
                        _detach(item);
                    }
                }
            }
        }

        /// <summary>An empty item (no id, no name), which a lookup shows as "no value".</summary>
        public virtual object GetNullRepresentation(object value)
        {
            foreach (T item in this)
            {
                BusinessObject bo = item as BusinessObject;
                if (bo != null && bo.Id == 0 && IsEmptyItem(item))
                {
                    return item;
                }
            }
            try
            {
                return Activator.CreateInstance(typeof(T));
            }
            catch (MissingMethodException)
            {
                return value;
            }
        }

        private static bool IsEmptyItem(T item)
        {
            PropertyDescriptor name = TypeDescriptor.GetProperties(typeof(T)).Find("Name", false);
            return name == null || string.IsNullOrEmpty(name.GetValue(item) as string);
        }

        /// <summary>A new collection of the same type; deep also copies the business objects themselves.</summary>
        public object Clone(bool deep)
        {
            BusinessObjectCollection<T> copy = (BusinessObjectCollection<T>)Activator.CreateInstance(GetType());
            foreach (T item in this)
            {
                ICloneable cloneable = item as ICloneable;
                copy.Add(deep && cloneable != null ? (T)cloneable.Clone() : item);
            }
            return copy;
        }
    }

    /// <summary>A list of stored record ids.</summary>
    public class IdCollection : List<int>
    {
        public IdCollection()
        {
        }

        public IdCollection(IEnumerable<int> ids)
            : base(ids)
        {
        }
    }
}
