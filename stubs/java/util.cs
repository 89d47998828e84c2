// Stand-in for the J# runtime (package java.util): only the members that this program calls.
using System.Collections.Generic;

namespace java.util
{
    public class Vector
    {
        /// <summary>
        /// Unlike java.util.Vector, whose methods are synchronized, this stub's list has no
        /// locking.
        /// </summary>
        private readonly List<object> items = new List<object>();

        public int size()
        {
            return this.items.Count;
        }

        public object elementAt(int index)
        {
            return this.items[index];
        }

        public object firstElement()
        {
            return this.items[0];
        }

        public void addElement(object item)
        {
            this.items.Add(item);
        }

        public void setElementAt(object item, int index)
        {
            this.items[index] = item;
        }

        public void removeElementAt(int index)
        {
            this.items.RemoveAt(index);
        }

        public void removeAllElements()
        {
            this.items.Clear();
        }

        public void copyInto(object[] array)
        {
            this.items.CopyTo(array, 0);
        }
    }
}
