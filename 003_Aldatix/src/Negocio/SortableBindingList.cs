/*
 * Extends BindingList with in-place sorting by one property and reuses that sort state for ordered
 * insertion and searching. ApplySortCore stores the property and direction, sorts the underlying
 * List<T> with PropertyComparison and raises a Reset. AgregarEnOrden then uses the stored state
 * for a binary insertion, and FindCore uses it to choose between binary and linear search.
 * RemoveSortCore only clears the sort flag and property and leaves the items in their current
 * order. The public members pass through to the protected core overrides.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Aldatix.Negocio
{
    public class SortableBindingList<T> : BindingList<T>
    {
        #region Base

        #region Soporte basico
        bool mIsSorted;
        PropertyDescriptor mSortPropertyCore;
        ListSortDirection mSortDirectionCore;
        #endregion
        #region Soporte de ordenamiento
        protected override bool SupportsSortingCore { get { return true; } }
        /// <summary>
        /// Null items sort before non-null items, and property values that are null or not
        /// IComparable sort before comparable ones. For ascending values 3, null, 1 the order is
        /// null, 1, 3; for descending it is 3, 1, null.
        /// </summary>
        private int PropertyComparison(T a, T b)
        {
            int ret;
            if (a == null)
            {
                if (b == null) ret = 0;
                else ret = -1;
            }
            else if (b == null) ret = 1;
            else
            {
                //los dos!=null
                IComparable ia = SortPropertyCore.GetValue(a) as IComparable;
                object z = SortPropertyCore.GetValue(b);
                if (ia == null)
                {
                    if (z == null) ret = 0;
                    else ret = -1;
                }
                else if (z == null) ret = 1;
                else ret = ia.CompareTo(z);
            }

            // The negation is applied after the null handling, so in descending order nulls end up
            // last.
            if (SortDirectionCore == ListSortDirection.Descending) return -ret;
            else /*Ascending */ return ret;
        }
        protected override bool IsSortedCore { get { return mIsSorted; } }
        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            mSortPropertyCore = prop;
            mSortDirectionCore = direction;
            // BindingList may wrap an IList other than List<T>; in that case nothing is sorted and
            // mIsSorted stays false.
            List<T> list = Items as List<T>;
            if (list != null)
            {
                list.Sort(new Comparison<T>(PropertyComparison));
                mIsSorted = true;
                // A Reset makes bound controls reread the whole list, because any position may
                // have changed.
                OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
            }
            else mIsSorted = false;
        }
        protected override void RemoveSortCore()
        {
            // SortDirection keeps its previous value.
            mIsSorted = false;
            mSortPropertyCore = null;
        }

        protected override PropertyDescriptor SortPropertyCore { get { return mSortPropertyCore; } }
        protected override ListSortDirection SortDirectionCore { get { return mSortDirectionCore;} }
        #endregion
        #region Para ordenar en la grilla agregando un item de a poco
        /// <summary>
        /// Uses an upper-bound binary search, so an item equal to existing ones goes after them.
        /// For ascending [1,3,3,5], inserting 3 works like this: mid 2 is equal, so bottom becomes
        /// 3; mid 3 holds 5, so top becomes 3; the item is inserted at index 3.
        /// </summary>
        protected void AgregarEnOrden(T item)
        {
            if (IsSorted)
            {
                //Hay busqueda binaria manual porque necesito ir comparando por la propiedad de ordenamiento.
                int bottomIndex = 0;
                int topIndex = Count;
                while (topIndex > bottomIndex)
                {
                    int newIndex = bottomIndex + ((topIndex - bottomIndex) / 2);
                    switch (Math.Sign(PropertyComparison(item, this[newIndex])))
                    {
                        case -1: topIndex = newIndex; break;
                        case 0:
                        case 1: bottomIndex = newIndex + 1; break;
                    }
                }
                InsertItem(bottomIndex, item);
            }
            else Add(item);
        }
        #endregion

        #endregion

        #region Nuevo soporte de sorted
        public void ApplySort(string propertyName, ListSortDirection direction)
        {
            // The name lookup is case-sensitive.
            ApplySortCore(TypeDescriptor.GetProperties(typeof(T))[propertyName], direction);
        }
        public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            ApplySortCore(property, direction);
        }
        public bool IsSorted { get { return IsSortedCore; } }
        public void RemoveSort() { RemoveSortCore(); }
        public ListSortDirection SortDirection { get { return SortDirectionCore; } }
        public PropertyDescriptor SortProperty { get { return SortPropertyCore; } }
        public bool SupportsSorting { get { return SupportsSortingCore; } }
        #endregion

        #region Nuevo soporte de search

        protected override bool SupportsSearchingCore { get { return true; } }
        protected override int FindCore(PropertyDescriptor prop, object key) { return FindCore(prop, key, 0); }
        protected int FindCore(PropertyDescriptor prop, object key, int startIndex)
        {
            if (prop == null) throw new ArgumentNullException("prop");

            // Binary search applies only when searching by the current sort property with a
            // non-null key; every other case scans linearly from startIndex.
            if (IsSorted && prop.Equals(SortProperty) && key != null)
            {
                //Busqueda binaria porque la colección está ordenada.
                IComparable comparable = key as IComparable;
                if (comparable == null) throw new InvalidCastException("El parámetro key debe implementar la interfaz IComparable.");
                int bottomIndex = startIndex;
                int topIndex = Count - 1;
                while (bottomIndex <= topIndex)
                {
                    int newIndex = bottomIndex + ((topIndex - bottomIndex) / 2);
                    // The key is compared against the element and the result is flipped for
                    // descending order. For ascending [2,4,6,8] with key 6: mid 1 holds 4, so
                    // bottom becomes 2; mid 2 matches, so 2 is returned. With duplicates, any
                    // matching index may be returned, not necessarily the first.
                    int comparacion = Math.Sign(comparable.CompareTo(prop.GetValue(this[newIndex])));
                    if (SortDirection == ListSortDirection.Descending) comparacion = -comparacion;

                    switch (comparacion)
                    {
                        case 0: return newIndex;
                        case -1: topIndex = newIndex - 1; break;
                        case 1: bottomIndex = newIndex + 1; break;
                    }

                }
                return -1;
            }
            else
            {
                //Busqueda lineal
                for (int i = startIndex; i < this.Count; i++)
                {
                    object o = prop.GetValue(this[i]);
                    if (o == null)
                    {
                        //Si la key es null y el elemento es null, lo encontre!
                        if (key == null) return i;
                        //La key no es null, pero el elemento sí, entonces ya puedo seguir de largo.
                        continue;
                    }
                    // Uses Equals on the element's value, so the key must match its type; an int 5
                    // does not equal a long 5.
                    if (o.Equals(key)) return i;
                }
                return -1;
            }
        }

        public bool SupportsSearching { get { return SupportsSearchingCore; } }
        public int Find(string propertyName, object key) { return Find(propertyName, key, 0); }
        public int Find(PropertyDescriptor prop, object key) { return FindCore(prop, key); }
        public int Find(string propertyName, object key, int startIndex)
        {
            // The name is resolved against the properties of T, not those of each item's runtime
            // type.
            return Find(TypeDescriptor.GetProperties(typeof(T))[propertyName], key, startIndex);
        }
        public int Find(PropertyDescriptor prop, object key, int startIndex)
        {
            return FindCore(prop, key, startIndex);
        }
        #endregion
    }
}
