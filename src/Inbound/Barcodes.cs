/*
 * Barcode collection that forwards every member to a private List<Barcode>, so it behaves exactly
 * like that list. Because it implements IList<T> and has a default constructor, the data contract
 * serializer treats it as a collection and fills it through Add. The list is writable after
 * deserialization.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NORVORA.eFaxDeveloper.Inbound
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class Barcodes : IList<Barcode>
    {
        /// <summary>
        /// Created with the object, so a new instance starts empty rather than null.
        /// </summary>
        private List<Barcode> _list = new List<Barcode>();

        #region Implementation of IList

        public int IndexOf(Barcode item)
        {
            return _list.IndexOf(item);
        }

        public void Insert(int index, Barcode item)
        {
            _list.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            _list.RemoveAt(index);
        }

        /// <summary>
        /// Out-of-range indexes throw ArgumentOutOfRangeException from the inner list.
        /// </summary>
        public Barcode this[int index]
        {
            get { return _list[index]; }
            set { _list[index] = value; }
        }

        #endregion

        #region Implementation of ICollection

        public void Add(Barcode item)
        {
            _list.Add(item);
        }

        public void Clear()
        {
            _list.Clear();
        }

        /// <summary>
        /// Barcode does not override equality, so Contains, IndexOf and Remove match the same
        /// instance only, not an equal key.
        /// </summary>
        public bool Contains(Barcode item)
        {
            return _list.Contains(item);
        }

        public void CopyTo(Barcode[] array, int arrayIndex)
        {
            _list.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return _list.Count; }
        }

        /// <summary>
        /// Always false, so callers may add, replace or remove entries after reading a fax.
        /// </summary>
        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(Barcode item)
        {
            return _list.Remove(item);
        }

        #endregion

        #region Implementation of IEnumerable<T>

        /// <summary>
        /// Generic interfaces cannot be exposed to COM, so this enumerator is hidden and COM
        /// clients enumerate through the non-generic one below.
        /// </summary>
        [ComVisible(false)]
        public IEnumerator<Barcode> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        #endregion

        #region Implementation of IEnumerable

        /// <summary>
        /// Returns the same inner-list enumerator as the generic version.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        #endregion
    }
}
