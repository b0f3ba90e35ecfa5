/*
 * Mutable integer cell coordinate for an agent's top-left corner. Because it is a struct it is
 * copied on assignment, so results from the manager come back to Agent through ref parameters.
 * GetDistance is the Manhattan distance: from (2, 5) to (4, 1) it is 2 + 4 = 6.
 */
using VALRORIO.Utils;
using System;

namespace VALRORIO.Path
{
    struct LeftTop
    {
        public int left;
        public int top;

        public LeftTop(int left, int top)
        {
            this.left = left;
            this.top = top;
        }

        public bool IsZero
        {
            get
            {
                return left == 0 && top == 0;
            }
        }

        public void Set(LeftTop other)
        {
            left = other.left;
            top = other.top;
        }

        public void Set(int left, int top)
        {
            this.left = left;
            this.top = top;
        }

        public int GetDistance(int left, int top)
        {
            return Math.Abs(this.left - left) + Math.Abs(this.top - top);
        }

        public bool Equals(LeftTop other)
        {
            return left == other.left && top == other.top;
        }
    }
}
