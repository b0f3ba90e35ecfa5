/*
 * Keeps class references in order in an array that doubles when full, with a count separate from
 * the array's length. Callers can index Items directly up to Count; slots at or past Count are not
 * live items. Remove closes its gap at once by shifting, while SetNull leaves a hole that only a
 * later Compact closes.
 */
using System;
using System.Collections.Generic;

namespace VALRORIO.Utils
{
    /// <summary>
    /// A growable array whose Items expose the backing store for index loops up to Count. SetNull
    /// blanks a slot during a scan without moving the others; Compact then closes the gaps,
    /// keeping the order.
    /// </summary>
    public class CompactArray<T> where T : class
    {
        /// <summary>
        /// Starts with room for eight; Add doubles it on demand, so the length is always a power of
        /// two times eight.
        /// </summary>
        private T[] items = new T[8];
        private int count;

        public T[] Items
        {
            get { return items; }
        }

        public int Count
        {
            get { return count; }
        }

        public bool IsEmpty
        {
            get { return count == 0; }
        }

        public T First
        {
            // Gives null on an empty array rather than throwing, although a slot blanked by
            // SetNull also reads as null.
            get { return count > 0 ? items[0] : null; }
        }

        /// <summary>
        /// No check against Count: an index below the array length but at or past Count returns a
        /// dead slot.
        /// </summary>
        public T this[int index]
        {
            get { return items[index]; }
        }

        public T Get(int index)
        {
            return items[index];
        }

        /// <summary>
        /// Pads with null items until the index is live, so Set(5, x) on an empty array adds six
        /// nulls, making Count 6, then stores x in slot 5.
        /// </summary>
        public void Set(int index, T item)
        {
            while (count <= index)
            {
                Add(null);
            }
            items[index] = item;
        }

        /// <summary>
        /// Copies only the other array's live items into this one, after emptying it; items are
        /// shared, not cloned.
        /// </summary>
        public void Set(CompactArray<T> other)
        {
            Clear();
            for (int i = 0; i < other.count; i++)
            {
                Add(other.items[i]);
            }
        }

        public void Add(T item)
        {
            // Growth happens only when every slot is used: 8 items fill the first array, the ninth
            // Add resizes to 16 and keeps the old order.
            if (count == items.Length)
            {
                Array.Resize(ref items, items.Length * 2);
            }
            items[count++] = item;
        }

        public void AddRange(IEnumerable<T> range)
        {
            if (range == null) return;
            foreach (T item in range)
            {
                Add(item);
            }
        }

        public bool Contains(T item)
        {
            // Searching stops at Count, so stale slots beyond it never match.
            return Array.IndexOf(items, item, 0, count) >= 0;
        }

        public bool Remove(T item)
        {
            int index = Array.IndexOf(items, item, 0, count);
            if (index < 0) return false;
            // Shifts everything after the first match one place left, keeping order; removing
            // index 1 of 4 copies the two items at indexes 2 and 3.
            Array.Copy(items, index + 1, items, index, count - index - 1);
            // The freed last slot is nulled so the array no longer refers to the removed item.
            items[--count] = null;
            return true;
        }

        public void SetNull(int index)
        {
            // Count stays the same, so index loops keep working during a scan; the null stays in
            // the live range until Compact.
            items[index] = null;
        }

        /// <summary>
        /// Tells whether any slot was closed.
        /// </summary>
        public bool Compact()
        {
            // Walks the live slots with a write index behind the read index: [a, null, b] moves b
            // to slot 1, leaves kept at 2, clears slot 2 and returns true.
            int kept = 0;
            for (int i = 0; i < count; i++)
            {
                if (items[i] != null)
                {
                    items[kept++] = items[i];
                }
            }
            Array.Clear(items, kept, count - kept);
            bool compacted = kept != count;
            count = kept;
            return compacted;
        }

        public void Clear()
        {
            // Only the live slots are cleared; the array keeps its grown length for reuse.
            Array.Clear(items, 0, count);
            count = 0;
        }

        public void Sort(IComparer<T> comparer)
        {
            // Only the live range is sorted; the comparer sees any nulls left by SetNull.
            Array.Sort(items, 0, count, comparer);
        }

        public T[] ToArray()
        {
            // The result is a new array sized to Count, so later changes to this one don't touch
            // it.
            T[] result = new T[count];
            Array.Copy(items, result, count);
            return result;
        }

        /// <summary>
        /// Every live slot is passed, nulls from SetNull included.
        /// </summary>
        public void Foreach(Action<T> action)
        {
            for (int i = 0; i < count; i++)
            {
                action(items[i]);
            }
        }

        public void Foreach(Action<T, int> action)
        {
            for (int i = 0; i < count; i++)
            {
                action(items[i], i);
            }
        }

        /// <summary>
        /// Stops at the first item for which the function answers true.
        /// </summary>
        public void ForeachBreak(Func<T, int, bool> function)
        {
            // An action returning true ends the walk; later items are not visited.
            for (int i = 0; i < count; i++)
            {
                if (function(items[i], i)) return;
            }
        }
    }
}
