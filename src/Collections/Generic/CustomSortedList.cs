/*
 * An abstract dictionary kept sorted by key, which passes every member of the generic and
 * non-generic dictionary and collection interfaces to one inner SortedList through explicit
 * interface casts. Most members are virtual, so a subclass can intercept adds, removals and
 * lookups while storage stays in the inner list. XML serialization writes each pair in key order
 * as an Item element holding Key and Value. Reading puts such elements back through the indexer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using MileNix.Linq;

namespace MileNix.Collections.Generic
{
    #region Class
    [Serializable]
    public abstract class CustomSortedList<TKey, TValue> : IDictionary<TKey, TValue>, IDictionary, IXmlSerializable
    {
        #region propertyEx
        /// <summary>
        /// This is the only storage; a constructor sets it once, and every member below reads or
        /// writes it.
        /// </summary>
        private SortedList<TKey, TValue> List { get; set; }
        #endregion

        #region Constructor
        protected CustomSortedList()
        {
            this.List = new SortedList<TKey, TValue>();
        }
        /// <summary>
        /// The given comparer, instead of the key type's default ordering, decides both the key
        /// order and which keys count as equal.
        /// </summary>
        protected CustomSortedList(IComparer<TKey> comparer)
        {
            this.List = new SortedList<TKey, TValue>(comparer);
        }
        #endregion

        #region IDictionary<TKey, TValue>
        /// <summary>
        /// Throws when the key is already present; use the indexer to overwrite a value.
        /// </summary>
        public virtual void Add(TKey key, TValue value)
        {
            ((IDictionary<TKey, TValue>)this.List).Add(key, value);
        }
        public virtual bool ContainsKey(TKey key)
        {
            return ((IDictionary<TKey, TValue>)this.List).ContainsKey(key);
        }
        public ICollection<TKey> Keys
        {
            get { return ((IDictionary<TKey, TValue>)this.List).Keys; }
        }
        public virtual bool Remove(TKey key)
        {
            return ((IDictionary<TKey, TValue>)this.List).Remove(key);
        }
        public virtual bool TryGetValue(TKey key, out TValue value)
        {
            return ((IDictionary<TKey, TValue>)this.List).TryGetValue(key, out value);
        }
        public ICollection<TValue> Values
        {
            get { return ((IDictionary<TKey, TValue>)this.List).Values; }
        }

        public virtual TValue this[TKey key]
        {
            get
            {
                // Throws KeyNotFoundException for a missing key; TryGetValue avoids that.
                return ((IDictionary<TKey, TValue>)this.List)[key];
            }
            set
            {
                ((IDictionary<TKey, TValue>)this.List)[key] = value;
            }
        }
        #endregion

        #region ICollection<KeyValuePair<TKey, TValue>>
        public virtual void Add(KeyValuePair<TKey, TValue> item)
        {
            ((ICollection<KeyValuePair<TKey, TValue>>)this.List).Add(item);
        }
        public virtual void Clear()
        {
            ((ICollection<KeyValuePair<TKey, TValue>>)this.List).Clear();
        }
        public virtual bool Contains(KeyValuePair<TKey, TValue> item)
        {
            return ((ICollection<KeyValuePair<TKey, TValue>>)this.List).Contains(item);
        }
        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            ((ICollection<KeyValuePair<TKey, TValue>>)this.List).CopyTo(array, arrayIndex);
        }
        public int Count
        {
            get { return ((ICollection<KeyValuePair<TKey, TValue>>)this.List).Count; }
        }
        public virtual bool IsReadOnly
        {
            get { return ((ICollection<KeyValuePair<TKey, TValue>>)this.List).IsReadOnly; }
        }
        public virtual bool Remove(KeyValuePair<TKey, TValue> item)
        {
            return ((ICollection<KeyValuePair<TKey, TValue>>)this.List).Remove(item);
        }
        #endregion

        #region IEnumerable<KeyValuePair<TKey, TValue>>
        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return ((IEnumerable<KeyValuePair<TKey, TValue>>)this.List).GetEnumerator();
        }
        #endregion

        #region IEnumerable
        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<KeyValuePair<TKey, TValue>>)this.List).GetEnumerator();
        }
        #endregion

        #region IDictionary
        /// <summary>
        /// The key and value are checked against TKey and TValue at run time, and a mismatch
        /// throws.
        /// </summary>
        public virtual void Add(Object key, Object value)
        {
            ((IDictionary)this.List).Add(key, value);
        }
        public virtual Boolean Contains(Object key)
        {
            return ((IDictionary)this.List).Contains(key);
        }
        /// <summary>
        /// Yields DictionaryEntry items in key order, unlike the KeyValuePair items of the generic
        /// enumerator.
        /// </summary>
        IDictionaryEnumerator IDictionary.GetEnumerator()
        {
            return ((IDictionary)this.List).GetEnumerator();
        }
        public virtual Boolean IsFixedSize
        {
            get { return ((IDictionary)this.List).IsFixedSize; }
        }
        ICollection IDictionary.Keys
        {
            get { return ((IDictionary)this.List).Keys; }
        }
        public virtual void Remove(Object key)
        {
            ((IDictionary)this.List).Remove(key);
        }
        ICollection IDictionary.Values
        {
            get { return ((IDictionary)this.List).Values; }
        }
        public virtual Object this[Object key]
        {
            get
            {
                // Returns null instead of throwing when the key is missing or is not a TKey.
                return ((IDictionary)this.List)[key];
            }
            set
            {
                ((IDictionary)this.List)[key] = value;
            }
        }
        #endregion

        #region ICollection
        public void CopyTo(Array array, Int32 index)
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

        #region IXmlSerializable
        public virtual XmlSchema GetSchema()
        {
            // Null is the usual return for IXmlSerializable when no schema is supplied.
            return null;
        }

        public virtual void ReadXml(XmlReader reader)
        {
            // A self-closing element has no children; the Read moves past it and the dictionary
            // stays as it was.
            if (reader.IsEmptyElement)
            {
                reader.Read();
                return;
            }
            // Moves from the wrapping start tag to the first child. Entries already present are
            // not cleared first.
            reader.Read();
            // The loop stops only at the wrapping end tag, so each pass has to consume one Item
            // element from the reader.
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                var item = XmlSerialization.FromXml<KeyCollectionItem<TKey, TValue>>(null, reader);
                if (item != null)
                    this.List[item.Key] = item.Value;
            }
            // Consumes the wrapping end tag so the caller's reader is positioned after this
            // element.
            reader.Read();
        }

        public virtual void WriteXml(XmlWriter writer)
        {
            // Writes only the Item elements, in key order; the caller writes the wrapping element,
            // as IXmlSerializable expects.
            this.List.ForEach(p =>
            {
                var item = new KeyCollectionItem<TKey, TValue> { Key = p.Key, Value = p.Value };
                XmlSerialization.ToXml(item, writer);
            });
        }
        #endregion
    }
    #endregion

    #region Class
    /// <summary>
    /// Holds one pair for XML, written as an Item element with Key and Value child elements.
    /// </summary>
    [XmlRoot("Item")]
    public class KeyCollectionItem<TKey, TValue>
    {
        #region Constructor
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the item while
        /// reading.
        /// </summary>
        public KeyCollectionItem()
        {
            this.Key = default(TKey);
            this.Value = default(TValue);
        }
        #endregion

        #region Property
        [XmlElement("Key")]
        public TKey Key { get; set; }
        [XmlElement("Value")]
        public TValue Value { get; set; }
        #endregion
    }
    #endregion
}
