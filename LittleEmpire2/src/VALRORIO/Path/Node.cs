/*
 * Per-cell record for a best-first grid search. G is the cost so far, H the estimate to the goal
 * and F their sum, and Initiate and Change keep F in step with the other two. Change replaces the
 * parent and G but keeps H. State marks a node as untouched, open or closed, and Clear resets
 * every field to zero and Normal so the record can be reused. ToString prints the parent and the
 * three costs on separate lines.
 */
using VALRORIO.Utils;
using System.Text;

namespace VALRORIO.Path
{
    struct Node
    {
        public State state;
        public int parentIndex;
        public int F;
        public int H;
        public int G;

        public void Initiate(int parentIndex, int h, int g)
        {
            this.parentIndex = parentIndex;
            this.H = h;
            this.G = g;
            this.F = H + G;
        }

        public void Change(int parentIndex, int g)
        {
            this.parentIndex = parentIndex;
            this.G = g;
            this.F = H + G;
        }

        public void Clear()
        {
            this.state = State.Normal;
            parentIndex = 0;
            F = H = G = 0;
        }

        public string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("Parent:");
            builder.Append(parentIndex);
            builder.AppendLine();
            builder.Append("F");
            builder.Append(F);
            builder.AppendLine();
            builder.Append("G");
            builder.Append(G);
            builder.AppendLine();
            builder.Append("H");
            builder.Append(H);
            builder.AppendLine();
            return builder.ToString();
        }

        public enum State
        {
            Normal = 0,
            Close = 1,
            Open = 2
        };
    }
}
