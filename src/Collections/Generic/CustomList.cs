/*
 * Keeps the items in a private List<T> and implements both the generic and the non-generic list
 * interfaces over it, casting the inner list to the matching interface in each member. Most
 * members are virtual and pass straight through to the inner list. The non-generic indexer alone
 * routes through the typed indexer, so an override of this[int] also governs IList access. Count,
 * GetEnumerator and the explicit IList Add, Contains and Remove are not virtual and bypass any
 * override.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace MileNix.Collections.Generic
{
    #region Class
    /// <summary>
    /// List that forwards every member to an inner List. Derived classes override the index
    /// members to number their items from an origin of their own.
    /// </summary>
    [Serializable]
    public abstract class CustomList<T> : IList<T>, IList
    {
        #region propertyEx
        /// <summary>
        /// Private, so derived classes reach the items only through the members below.
        /// </summary>
        private List<T> List { get; set; }
        #endregion

        #region Constructor
        protected CustomList()
        {
            this.List = new List<T>();
        }
        #endregion

        #region IList<T>
        /// <summary>
        /// Returns the inner list's zero-based position, or -1 when the item is absent.
        /// </summary>
        public virtual int IndexOf(T item)
        {
            return ((IList<T>)this.List).IndexOf(item);
        }
        public virtual void Insert(int index, T item)
        {
            ((IList<T>)this.List).Insert(index, item);
        }
        public virtual void RemoveAt(int index)
        {
            ((IList<T>)this.List).RemoveAt(index);
        }
        public virtual T this[int index]
        {
            get
            {
                return ((IList<T>)this.List)[index];
            }
            set
            {
                ((IList<T>)this.List)[index] = value;
            }
        }
        #endregion

        #region ICollection<T>
        public virtual void Add(T item)
        {
            ((ICollection<T>)this.List).Add(item);
        }
        public virtual void Clear()
        {
            ((ICollection<T>)this.List).Clear();
        }
        public virtual bool Contains(T item)
        {
            return ((ICollection<T>)this.List).Contains(item);
        }
        public virtual void CopyTo(T[] array, int arrayIndex)
        {
            ((ICollection<T>)this.List).CopyTo(array, arrayIndex);
        }
        /// <summary>
        /// Not virtual, so it is always the inner list's count, whatever numbering a derived class
        /// uses.
        /// </summary>
        public int Count
        {
            get { return ((ICollection<T>)this.List).Count; }
        }
        /// <summary>
        /// List&lt;T&gt; reports false here, so the list is writable.
        /// </summary>
        public virtual bool IsReadOnly
        {
            get { return ((ICollection<T>)this.List).IsReadOnly; }
        }
        public virtual bool Remove(T item)
        {
            return ((ICollection<T>)this.List).Remove(item);
        }
        #endregion

        #region IEnumerable<T>
        /// <summary>
        /// Walks the inner list in stored order and does not go through the indexer.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            return ((IEnumerable<T>)this.List).GetEnumerator();
        }
        #endregion

        #region IEnumerable
        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<T>)this.List).GetEnumerator();
        }
        #endregion

        #region IList
        /// <summary>
        /// Returns the inner list's zero-based position; List&lt;T&gt; throws ArgumentException
        /// when the value is not a T.
        /// </summary>
        int IList.Add(Object value)
        {
            return ((IList)this.List).Add(value);
        }
        bool IList.Contains(Object value)
        {
            return ((IList)this.List).Contains(value);
        }
        public virtual int IndexOf(Object value)
        {
            return ((IList)this.List).IndexOf(value);
        }
        public virtual void Insert(int index, Object value)
        {
            ((IList)this.List).Insert(index, value);
        }
        public virtual Boolean IsFixedSize
        {
            get { return ((IList)this.List).IsFixedSize; }
        }
        void IList.Remove(Object value)
        {
            ((IList)this.List).Remove(value);
        }
        /// <summary>
        /// Routes through the virtual typed indexer; on set, a value that is not a T throws
        /// InvalidCastException.
        /// </summary>
        Object IList.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                this[index] = (T)value;
            }
        }
        #endregion

        #region ICollection
        /// <summary>
        /// Copies in stored order into a non-generic array, starting at index.
        /// </summary>
        public virtual void CopyTo(Array array, Int32 index)
        {
            ((ICollection)this.List).CopyTo(array, index);
        }
        public virtual Boolean IsSynchronized
        {
            get { return ((ICollection)this.List).IsSynchronized; }
        }
        public virtual object SyncRoot
        {
            get { return ((ICollection)this.List).SyncRoot; }
        }
        #endregion
    }
    #endregion
}
