/*
 * Mutable pair of integers that Agent uses for per-axis gaps; IsZero tells Agent that no further
 * approach is needed. Equals takes an Int2 directly and does not override object.Equals.
 */
using VALRORIO.Utils;

namespace VALRORIO.Path
{
    struct Int2
    {
        public int x;
        public int y;

        public Int2(int x, int y)
        {
            this.x = x;
            this.y = y;
        }

        public bool IsZero
        {
            get
            {
                return x == 0 && y == 0;
            }
        }

        public void Set(Int2 other)
        {
            x = other.x;
            y = other.y;
        }

        public bool Equals(Int2 other)
        {
            return x == other.x && y == other.y;
        }
    }
}
