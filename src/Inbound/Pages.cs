/*
 * Page collection that forwards every member to a private List<Page>. Its IList<T> shape and
 * default constructor let the data contract serializer fill it through Add. Lookups use reference
 * equality, because Page does not override Equals.
 */
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NORVORA.eFaxDeveloper.Inbound
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class Pages : IList<Page>
    {
        /// <summary>
        /// Starts empty with each instance, so a deserialized list is never left with a null inner
        /// list.
        /// </summary>
        private List<Page> _list = new List<Page>();

        #region Implementation of IList

        public int IndexOf(Page item)
        {
            return _list.IndexOf(item);
        }

        public void Insert(int index, Page item)
        {
            _list.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            _list.RemoveAt(index);
        }

        /// <summary>
        /// Reads and writes by position; a bad index throws from the inner list.
        /// </summary>
        public Page this[int index]
        {
            get { return _list[index]; }
            set { _list[index] = value; }
        }

        #endregion

        #region Implementation of ICollection

        public void Add(Page item)
        {
            _list.Add(item);
        }

        public void Clear()
        {
            _list.Clear();
        }

        public bool Contains(Page item)
        {
            return _list.Contains(item);
        }

        public void CopyTo(Page[] array, int arrayIndex)
        {
            _list.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return _list.Count; }
        }

        /// <summary>
        /// Reports writable, and Add, Insert and Remove all change the inner list directly.
        /// </summary>
        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(Page item)
        {
            return _list.Remove(item);
        }

        #endregion

        #region Implementation of IEnumerable<T>

        /// <summary>
        /// Hidden from COM because generic interfaces cannot be marshalled; the non-generic
        /// enumerator below remains available.
        /// </summary>
        [ComVisible(false)]
        public IEnumerator<Page> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        #endregion

        #region Implementation of IEnumerable

        /// <summary>
        /// Explicit non-generic form, returning the same enumerator.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        #endregion
    }
}
