/*
 * Wraps an inner Dictionary and exposes it through both the generic and the non-generic dictionary
 * interfaces, so one object can serve as a grid DataMap and as a typed dictionary. The inner store
 * comes from the virtual CreateDictionary, which the base constructor calls. An optional creator
 * function can be set; the indexers and TryGetValue then return its result for keys that are
 * missing, without storing it. GetKeyType is what the Column and Row SetDataMapWith extensions use
 * to set the cell DataType before they assign the map.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MileNix.C1Grid
{
    public abstract class DataMapBase<TKey, TValue> :
        IDictionary<TKey, TValue>, IDictionary
    {
        /// <summary>
        /// Holds all entries. Apart from IsReadOnly, the dictionary and collection members delegate
        /// to this instance.
        /// </summary>
        private Dictionary<TKey, TValue> Dic { get; set; }
        /// <summary>
        /// Fallback for missing keys. Null means there is no fallback. Its result is returned to
        /// the caller but never added to the dictionary.
        /// </summary>
        private Func<TKey, TValue> Creator { get; set; }

        protected DataMapBase()
        {
            // CreateDictionary is virtual and runs inside the base constructor, so an override
            // runs before the derived constructor body and cannot rely on fields that the body
            // assigns.
            this.Dic = this.CreateDictionary();
            this.Creator = null;
        }

        /// <summary>
        /// Used by the Column and Row SetDataMapWith extensions so that the cell DataType matches
        /// the key type of the map.
        /// </summary>
        public Type GetKeyType()
        {
            return typeof (TKey);
        }

        public Type GetValueType()
        {
            return typeof (TValue);
        }

        /// <summary>
        /// Override point for supplying a different inner dictionary, for example one built with a
        /// key comparer.
        /// </summary>
        protected virtual Dictionary<TKey, TValue> CreateDictionary()
        {
            return new Dictionary<TKey, TValue>();
        }

        /// <summary>
        /// Replaces any earlier creator, and passing null turns the fallback off. The function
        /// receives the key as given, after the lookup with the dictionary's own comparer has
        /// failed.
        /// </summary>
        public void SetIgnoreCaseValueCreator(Func<TKey, TValue> func)
        {
            this.Creator = func;
        }

        #region Implementation of IDictionary<TKey,TValue>

        public void Add(TKey key, TValue value)
        {
            this.Dic.Add(key, value);
        }

        public bool ContainsKey(TKey key)
        {
            return this.Dic.ContainsKey(key);
        }

        public ICollection<TKey> Keys
        {
            get { return this.Dic.Keys; }
        }

        public bool Remove(TKey key)
        {
            return this.Dic.Remove(key);
        }

        /// <summary>
        /// On a miss with a creator set, the out value holds the created value but the method still
        /// returns false. For a missing key "x", value becomes Creator("x") and flag stays false,
        /// so callers can tell a real entry from a created one.
        /// </summary>
        public bool TryGetValue(TKey key, out TValue value)
        {
            bool flag = this.Dic.TryGetValue(key, out value);
            if (!flag && this.Creator != null)
            {
                value = this.Creator(key);
            }
            return flag;
        }

        public ICollection<TValue> Values
        {
            get { return this.Dic.Values; }
        }

        public TValue this[TKey key]
        {
            get
            {
                // A missing key with a creator set returns the created value without adding it. A
                // missing key without a creator falls through to Dictionary's indexer, which
                // throws KeyNotFoundException.
                if (!this.Dic.ContainsKey(key) && this.Creator != null)
                {
                    return this.Creator(key);
                }
                return this.Dic[key];
            }
            set
            {
                // Adds the key, or overwrites an existing one, without consulting the creator.
                this.Dic[key] = value;
            }
        }

        #endregion

        #region Implementation of ICollection<KeyValuePair<TKey,TValue>>

        public void Add(KeyValuePair<TKey, TValue> item)
        {
            this.Dic.Add(item.Key, item.Value);
        }

        public void Clear()
        {
            this.Dic.Clear();
        }

        public bool Contains(KeyValuePair<TKey, TValue> item)
        {
            // Matches only when the key exists and the stored value equals item.Value under the
            // default equality comparer for TValue.
            return ((ICollection<KeyValuePair<TKey, TValue>>) this.Dic).Contains(item);
        }

        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            ((ICollection<KeyValuePair<TKey, TValue>>) this.Dic).CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return this.Dic.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(KeyValuePair<TKey, TValue> item)
        {
            return ((ICollection<KeyValuePair<TKey, TValue>>) this.Dic).Remove(item);
        }

        #endregion

        #region Implementation of IEnumerable<KeyValuePair<TKey,TValue>>

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return this.Dic.GetEnumerator();
        }

        #endregion

        #region Implementation of IEnumerable

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable) this.Dic).GetEnumerator();
        }

        #endregion

        #region Implementation of IDictionary

        /// <summary>
        /// Dictionary's non-generic Add throws ArgumentException when key or value is not of type
        /// TKey or TValue.
        /// </summary>
        public void Add(object key, object value)
        {
            ((IDictionary) this.Dic).Add(key, value);
        }

        public bool Contains(object key)
        {
            return ((IDictionary) this.Dic).Contains(key);
        }

        IDictionaryEnumerator IDictionary.GetEnumerator()
        {
            return ((IDictionary) this.Dic).GetEnumerator();
        }

        public bool IsFixedSize
        {
            get { return ((IDictionary) this.Dic).IsFixedSize; }
        }

        ICollection IDictionary.Keys
        {
            // Routed through the CreateKeys hook, unlike IDictionary.Values, so a subclass can
            // change only the non-generic key view.
            get { return this.CreateKeys(); }
        }

        public void Remove(object key)
        {
            ((IDictionary) this.Dic).Remove(key);
        }

        ICollection IDictionary.Values
        {
            get { return ((IDictionary) this.Dic).Values; }
        }

        public virtual object this[object key]
        {
            get
            {
                // A non-TKey key fails Contains, and with a creator set the (TKey) cast then
                // throws InvalidCastException. With no creator, Dictionary's non-generic indexer
                // returns null for a missing key rather than throwing.
                if (!((IDictionary)this.Dic).Contains(key) && this.Creator != null)
                {
                    return this.Creator((TKey) key);
                }
                return ((IDictionary) this.Dic)[key];
            }
            set
            {
                ((IDictionary) this.Dic)[key] = value;
            }
        }

        protected virtual ICollection CreateKeys()
        {
            return ((IDictionary) this.Dic).Keys;
        }

        #endregion

        #region Implementation of ICollection

        public void CopyTo(Array array, int index)
        {
            ((ICollection) this.Dic).CopyTo(array, index);
        }

        public bool IsSynchronized
        {
            get { return ((ICollection) this.Dic).IsSynchronized; }
        }

        public object SyncRoot
        {
            get { return ((ICollection) this.Dic).SyncRoot; }
        }
        #endregion
    }
}
