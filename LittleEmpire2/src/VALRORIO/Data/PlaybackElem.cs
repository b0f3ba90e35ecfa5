/*
 * Serves as the base for anything stored in a playback as rows of ints. GetData writes rows, and
 * SetData reads them back from a shared index and advances it past the rows it used. The static
 * helpers flatten, split and join such row arrays.
 */
using System.Collections.Generic;
using System;

namespace VALRORIO.Data
{
    public abstract class PlaybackElem
    {
        public abstract int[][] GetData();

        public abstract void SetData(int[][] data, ref int startIndex, int version);

        /// <summary>
        /// Flattens the rows, putting each row's length before it: {{7, 8}, {}, {9}} becomes {2, 7,
        /// 8, 0, 1, 9}.
        /// </summary>
        public static int[] ToInts(int[][] intintData)
        {
            int len = 0;
            foreach (int[] data in intintData)
            {
                len += data.Length + 1;
            }
            int[] intData = new int[len];
            int index = 0;
            foreach (int[] data in intintData)
            {
                intData[index++] = data.Length;
                Array.Copy(data, 0, intData, index, data.Length);
                index += data.Length;
            }
            return intData;
        }

        /// <summary>
        /// Reverses ToInts by reading a length prefix and then that many values, repeating until
        /// the data runs out.
        /// </summary>
        public static int[][] ToIntsInts(int[] data)
        {
            List<int[]> rst = new List<int[]>();
            int index = 0;
            while (index < data.Length)
            {
                int len = data[index++];
                int[] iData = new int[len];
                Array.Copy(data, index, iData, 0, len);
                rst.Add(iData);
                index += len;
            }
            return rst.ToArray();
        }

        /// <summary>
        /// Joins several row lists into one and keeps their order; the inner rows are shared, not
        /// copied.
        /// </summary>
        public static int[][] CompactToIntsInts(int[][][] data)
        {
            int len = 0;
            foreach (int[][] d in data)
            {
                len += d.Length;
            }
            int[][] extraData = new int[len][];
            int index = 0;
            foreach (int[][] d in data)
            {
                Array.Copy(d, 0, extraData, index, d.Length);
                index += d.Length;
            }
            return extraData;
        }

        /// <summary>
        /// Returns the rows from startIndex to the end, or null when startIndex is out of range,
        /// which includes every call on an empty array.
        /// </summary>
        protected static int[][] SliceArray(int[][] data, int startIndex)
        {
            if (startIndex >= 0 && startIndex < data.Length)
            {
                int len = data.Length - startIndex;
                int[][] rst = new int[len][];
                Array.Copy(data, startIndex, rst, 0, len);
                return rst;
            }
            return null;
        }

        /// <summary>
        /// Both overloads return a new outer array but reuse the inner row arrays.
        /// </summary>
        protected static int[][] AppendArray(int[][] data, int[][] data2)
        {
            int[][] res = new int[data.Length + data2.Length][];
            Array.Copy(data, 0, res, 0, data.Length);
            Array.Copy(data2, 0, res, data.Length, data2.Length);
            return res;
        }

        protected static int[][] AppendArray(int[][] data, int[] data2)
        {
            int[][] res = new int[data.Length + 1][];
            Array.Copy(data, 0, res, 0, data.Length);
            res[data.Length] = data2;
            return res;
        }
    }
}
