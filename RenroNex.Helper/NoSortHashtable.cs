using System.Collections;
using System.Collections.Generic;

namespace RenroNex.Helper
{
    public class NoSortHashtable : Hashtable
    {
        /// <summary>
        /// Records insertion order for the Keys property only. The enumerator and Values still
        /// follow hash order.
        /// </summary>
        private ArrayList keys = new ArrayList();

        public override void Add(object key, object value)
        {
            // A duplicate key throws before the order list is touched, so Add never puts
            // duplicates in the list.
            base.Add(key, value);
            keys.Add(key);
        }

        public override object this[object key]
        {
            get
            {
                return base[key];
            }
            set
            {
                // Only a new key is recorded, so setting an existing one keeps its place.
                if (!ContainsKey(key)) keys.Add(key);
                base[key] = value;
            }
        }

        public override ICollection Keys
        {
            get
            {
                return keys;
            }
        }

        public override void Clear()
        {
            base.Clear();
            keys.Clear();
        }

        public override void Remove(object key)
        {
            base.Remove(key);
            keys.Remove(key);
        }

        public override IDictionaryEnumerator GetEnumerator()
        {
            return base.GetEnumerator();
        }
    }
}
