/*
 * Sorts a Vector of data by matching keys with an in-place quick sort that partitions around the
 * middle element. Both public overloads copy the keys into an object array. They sort that array
 * while swapping the data entries at the same positions, then put the new order back into the
 * keys: long keys by copying the array back, Vector keys by mirroring each swap. The sort is not
 * stable, so equal keys may change order.
 */
namespace SimpliFileLibrary
{
    /// <summary>
    /// Quick sort of data in ascending order of its keys; each key moves with its entry. Keys and
    /// data may be the same Vector.
    /// </summary>
    public class Sort
    {
        public static void quickSort(java.util.Vector keys, java.util.Vector data)
        {
            object[] values = new object[keys.size()];
            keys.copyInto(values);
            // When keys and data are the same Vector, the data swap already moves the keys, so
            // null skips the extra writes. data needs an entry at every key index. An empty Vector
            // gives high = -1, so the sort returns at once.
            quickSort(values, data, keys != data ? keys : null, 0, values.Length - 1);
        }

        public static void quickSort(long[] keys, java.util.Vector data)
        {
            object[] values = new object[keys.Length];
            keys.CopyTo(values, 0);
            quickSort(values, data, null, 0, values.Length - 1);
            for (int i = 0; i < values.Length; i++)
            {
                keys[i] = (long) values[i];
            }
        }

        private static void quickSort(object[] keys, java.util.Vector data, java.util.Vector keyList, int low, int high)
        {
            if (low >= high)
            {
                return;
            }
            // Example: keys 3,1,2 pick the pivot 1. i stops at 0 and j moves to 1. The swap gives
            // 1,3,2 with i = 1 and j = 0. The calls on 0..0 and 1..2 then finish the sort.
            object pivot = keys[(low + high) / 2];
            int i = low;
            int j = high;
            while (i <= j)
            {
                while (compare(keys[i], pivot) < 0)
                {
                    i++;
                }
                while (compare(keys[j], pivot) > 0)
                {
                    j--;
                }
                if (i <= j)
                {
                    swap(keys, data, keyList, i++, j--);
                }
            }
            quickSort(keys, data, keyList, low, j);
            quickSort(keys, data, keyList, i, high);
        }

        private static int compare(object a, object b)
        {
            // long keys compare by number and anything else by ordinal ToString, so "10" sorts
            // before "9" and "B" before "a". Comparing a long with a non-long throws
            // InvalidCastException.
            return (a is long) ? ((long) a).CompareTo((long) b) : string.CompareOrdinal(a.ToString(), b.ToString());
        }

        private static void swap(object[] keys, java.util.Vector data, java.util.Vector keyList, int i, int j)
        {
            object key = keys[i];
            keys[i] = keys[j];
            keys[j] = key;
            object item = data.elementAt(i);
            data.setElementAt(data.elementAt(j), i);
            data.setElementAt(item, j);
            if (keyList != null)
            {
                keyList.setElementAt(keys[i], i);
                keyList.setElementAt(keys[j], j);
            }
        }
    }
}
