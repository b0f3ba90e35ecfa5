/*
 * Keeps a column-major grid of occupancy weights that agents paint into and out of, and answers
 * movement queries against it: whether a box fits, the nearest free column, the nearest free slot
 * near a target, a one-cell straight step, and an A* path. Each query made for an agent runs
 * between agent.Paint(false) and agent.Paint(true), and restores the painted state before every
 * return. A cell holds the sum of the marks on it, but a box is judged by its highest cell.
 * GetPath reuses the shared nodes array and openList, so two searches must not run at once.
 */
using System;
using System.Collections.Generic;
using VALRORIO.Utils;

namespace VALRORIO.Path
{
    //路径管理器
    //实现基于A*的路径查找
    //并以格子为单位，重写部分行为
    class PathManager
    {
        public const int marginRow = 1;  //为避免战士卡边草，格子在初始化的时候将有1行（或列）的空位（不包含战士，只在查找路径，随机挪动位置等的时候参与计算）
        public const int penaltyWeight = 0;      //躲避扩散，指一个战士占据均匀大一圈范围，这个范围内的格子所附加的权值
        /// <summary>
        /// Because a box weighs as much as its highest cell, 10000 or more blocks every query, 5000
        /// or more blocks only GetAvailableSlot, and lower values just add cost to GetPath.
        /// </summary>
        public const int occupyWeight = 10000;  //表示完全占用的权值
        public const int bookWeight = 5000;    //表示预订该格子的权值
        /// <summary>
        /// Indexed column-major through GetIndex; a cell covered by two occupying boxes holds 20000
        /// and returns to zero only after both marks are removed.
        /// </summary>
        private readonly int[] weightMap;    //占据情况地图，里面的值表示占据值（注意，不是惩罚权值，实际的惩罚权值=占据值+避让扩散的加成权值）
        private readonly Node[] nodes;      //A—*计算用的node数组
        /// <summary>
        /// Recomputed by Update as the band [minColumn, maxColumn), clamped to the grid.
        /// </summary>
        private int minColumn, maxColumn;   //战士已占据的格子中，最大和最小的列号（已扩展marginRow列）
        /// <summary>
        /// Open node indices, kept sorted by ascending F by Process, so GetPath always expands the
        /// head.
        /// </summary>
        private readonly List<int> openList = new List<int>();

        public readonly int Rows;
        public readonly int Columns;
        private readonly CompactArray<Agent> agents = new CompactArray<Agent>();

        /// <summary>
        /// Both arrays start zeroed, so every cell is free and every node unvisited.
        /// </summary>
        public PathManager(int row, int column)
        {
            Rows = row;
            Columns = column;
            weightMap = new int[row * column];
            nodes = new Node[row * column];
        }

        /// <summary>
        /// The agent gets this manager in Initiate and joins the list that Update walks.
        /// </summary>
        public Agent AddAgent(int left, int top, int width, int height, int penaltySize, int affectX, int affectY)
        {
            Agent agent = new Agent();
            agent.Initiate(left, top, width, height, penaltySize, affectX, affectY, this);
            agents.Add(agent);
            return agent;
        }

        public bool RemoveAgent(Agent agent)
        {
            return agents.Remove(agent);
        }

        /// <summary>
        /// 更新，需要每次战士状态更新后被调用
        /// </summary>
        public void Update()
        {
            // Only each agent's left column is read, not its width. Example: agents at left 3 and
            // 7 give 3 and 8, which widen by 2 to 1 and 10 and are then clamped to [0, Columns];
            // with no agents the band is [0, 1).
            minColumn = maxColumn = -1;
            int count = agents.Count;
            for (int i = 0; i < count; i++)
            {
                LeftTop leftTop = agents[i].LeftTop;
                if (minColumn == -1 || leftTop.left < minColumn)
                {
                    minColumn = leftTop.left;
                }
                if (maxColumn == -1 || leftTop.left >= maxColumn)
                {
                    maxColumn = leftTop.left + 1;
                }
            }
            minColumn -= marginRow * 2;
            maxColumn += marginRow * 2;
            if (minColumn < 0)
            {
                minColumn = 0;
            }
            if (maxColumn > Columns)
            {
                maxColumn = Columns;
            }
            // The band is settled before any agent updates, and the agents then update in list
            // order.
            for (int i = 0; i < count; i++)
            {
                agents[i].Update();
            }
        }

        /// <summary>
        /// 是否可通过
        /// </summary>
        /// <param name="agent"></param>
        /// <param name="point"></param>
        /// <returns></returns>
        public bool CanPass(Agent agent, LeftTop point)
        {
            return CanPass(agent, GetIndex(point));
        }

        /// <summary>
        /// Only the occupied threshold counts: a box booked once (5000) passes, while a cell booked
        /// twice (10000) or a box partly off the grid fails.
        /// </summary>
        public bool CanPass(Agent agent, int nodeIndex)
        {
            agent.Paint(false);
            int weight = GetWeight(nodeIndex, agent.width, agent.height);
            agent.Paint(true);
            return weight < occupyWeight;
        }

        /// <summary>
        /// 将agent往左或右，preferMoveLeft为true则往左，否则往右
        /// 搜索20个单位距离，最终计算结果如果没有发现空位，则不移动
        /// </summary>
        /// <param name="agent"></param>
        /// <param name="preferMoveLeft"></param>
        /// <returns></returns>
        public bool MoveToNormalPosition(Agent agent, bool preferMoveLeft)
        {
            // Scans at most 20 columns, starting with the current one, with top fixed; the first
            // box below occupyWeight wins. Example: at left 5 moving left, with 5 and 4 blocked,
            // the agent moves to left 3.
            agent.Paint(false);
            int width = agent.width;
            int height = agent.height;
            int left = agent.LeftTop.left;
            int top = agent.LeftTop.top;
            for (int i = 0; i < 20; i++)
            {
                // Leaving the grid ends the scan; GetWeight would also read boxes off the grid as
                // occupied.
                if (left < 0 || left >= Columns)
                {
                    break;
                }

                if (top < 0 || top >= Rows)
                {
                    break;
                }

                int weight = GetWeight(left, top, width, height);
                if (weight < occupyWeight)
                {
                    agent.Paint(true);
                    agent.TranslateToLeftTop(left, top, true);
                    return true;
                }

                if (preferMoveLeft)
                {
                    --left;
                }
                else
                {
                    ++left;
                }
            }
            agent.Paint(true);
            return false;
        }

        /// <summary>
        /// 获取离攻击者目标最近的空位置
        /// 如果找不到则返回false
        /// </summary>
        /// <param name="agent"></param>
        /// <param name="target"></param>
        /// <param name="leftTop"></param>
        /// <returns></returns>
        public bool GetAvailableSlot(Agent agent, Agent target, ref LeftTop leftTop)
        {
            // Candidates lie around the target's slot, widened by the agent's size plus its affect
            // range, with the upper bounds exclusive. Example: SlotLeft 10, SlotRight 12, width 2
            // and affectX 1 give lefts 7 to 12.
            agent.Paint(false);
            int minLeft = target.SlotLeft - (agent.affectX + agent.width);
            int minTop = target.SlotTop - (agent.affectY + agent.height);
            int maxLeft = target.SlotRight + (agent.affectX);
            int maxTop = target.SlotBottom + (agent.affectY);
            int minDistance = -1;
            LeftTop myLeftTop = agent.LeftTop;
            for (int left = minLeft; left < maxLeft; left++)
            {
                if (left < 0 || left + agent.width > Columns)
                {
                    continue;
                }

                for (int top = minTop; top < maxTop; top++)
                {
                    if (top < 0 || top + agent.height > Rows)
                    {
                        continue;
                    }

                    int distance = myLeftTop.GetDistance(left, top);
                    // Distance 0 is the agent's own spot and is never chosen. Distance is compared
                    // first, so a box is weighed only when it would be closer.
                    if (distance > 0)
                    {
                        if (minDistance < 0 || distance < minDistance)
                        {
                            int weight = GetWeight(left, top, agent.width, agent.height);
                            // Below bookWeight means neither occupied nor booked. Ties keep the
                            // first box found, scanning column by column and row by row within
                            // each.
                            if (weight < bookWeight)
                            {
                                leftTop.Set(left, top);
                                minDistance = distance;
                            }
                        }
                    }
                }
            }
            agent.Paint(true);
            // leftTop is written only for accepted boxes, so it keeps the caller's value when this
            // returns false.
            return minDistance > 0;
        }

        /// <summary>
        /// 穿透前进
        /// </summary>
        /// <param name="agent"></param>
        /// <param name="distance"></param>
        /// <param name="nextLeftTop"></param>
        /// <returns></returns>
        public bool MoveStraightTo(Agent agent, Int2 distance, ref LeftTop nextLeftTop)
        {
            // Steps one cell, checking x before y and using only the sign of distance. Only the
            // strip the step newly covers is weighed. Example: left 4, width 2 and distance.x 3
            // give left 5, and column 6 is weighed over the box's rows.
            agent.Paint(false);
            int left = agent.LeftTop.left;
            int top = agent.LeftTop.top;
            int width = agent.width;
            int height = agent.height;
            int weight;
            if (distance.x > 0)
            {
                ++left;
                weight = GetWeight(left + width - 1, top, 1, height);
            }
            else if (distance.x < 0)
            {
                --left;
                weight = GetWeight(left, top, 1, height);
            }
            else if (distance.y > 0)
            {
                ++top;
                weight = GetWeight(left, top + height - 1, width, 1);
            }
            else if (distance.y < 0)
            {
                --top;
                weight = GetWeight(left, top, width, 1);
            }
            else
            {
                // A zero distance means no step.
                agent.Paint(true);
                return false;
            }
            agent.Paint(true);
            // The agent itself is not moved; nextLeftTop is set only on success.
            if (weight < occupyWeight)
            {
                nextLeftTop.left = left;
                nextLeftTop.top = top;
                return true;
            }
            return false;
        }

        /// <summary>
        /// A*寻路，没有考虑避让扩散的权值
        /// </summary>
        /// <param name="agent"></param>
        /// <param name="targetLeftTop"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool GetPath(Agent agent, LeftTop targetLeftTop, ref List<int> path)
        {
            // Nodes are agent top-left cells. A step is allowed only where the whole box fits and
            // weighs below occupyWeight, and the box weight is added to the step cost, so a booked
            // box costs 5000 extra.
            path.Clear();
            agent.Paint(false);
            int width = agent.width;
            int height = agent.height;
            openList.Clear();
            LeftTop leftTop = agent.LeftTop;
            int firstNodeIndex = GetIndex(leftTop);
            int nodeIndex = firstNodeIndex;
            // The start node is never marked open, but its G is 0 from the cleared array and it is
            // closed on the first pass.
            openList.Add(nodeIndex);
            int targetIndex = GetIndex(targetLeftTop);
            while (openList.Count > 0)
            {
                // Breaking at the target leaves it in openList, and that is how success is told
                // apart from an exhausted search below.
                nodeIndex = openList[0];
                if (nodeIndex == targetIndex)
                {
                    break;
                }
                nodes[nodeIndex].state = Node.State.Close;
                openList.RemoveAt(0);
                // Neighbour offsets assume column-major storage: ±Rows changes the column and ±1
                // changes the row. Straight steps cost 10 and diagonal steps cost 14 (about
                // 10·√2). A ±1 step at the top or bottom edge would land on the next or previous
                // column; Process rejects such steps.
                Process(nodeIndex - Rows - 1, width, height, 14, nodeIndex, targetLeftTop);  //左上
                Process(nodeIndex - 1, width, height, 10, nodeIndex, targetLeftTop);  //左
                Process(nodeIndex + Rows - 1, width, height, 14, nodeIndex, targetLeftTop);  //左下
                Process(nodeIndex + Rows, width, height, 10, nodeIndex, targetLeftTop);  //下
                Process(nodeIndex + Rows + 1, width, height, 14, nodeIndex, targetLeftTop);  //右下
                Process(nodeIndex + 1, width, height, 10, nodeIndex, targetLeftTop);  //右
                Process(nodeIndex - Rows + 1, width, height, 14, nodeIndex, targetLeftTop);  //右上
                Process(nodeIndex - Rows, width, height, 10, nodeIndex, targetLeftTop);  //上
            }
            // The path is rebuilt backwards through parentIndex and leaves out the start, so a
            // start equal to the target yields an empty path and false.
            if (openList.Count > 0)
            {
                int index = targetIndex;
                while (index != firstNodeIndex)
                {
                    path.Insert(0, index);
                    index = nodes[index].parentIndex;
                }
            }
            agent.Paint(true);
            // All nodes are reset, since a search may explore cells outside the agents' column band.
            Array.Clear(nodes, 0, nodes.Length);
            return path.Count > 0;
        }

        /// <summary>
        /// Relaxes one neighbour of centerNodeIndex. It drops indices outside the array, steps
        /// whose row changes by more than 1, closed nodes, and boxes that would cross the bottom or
        /// right edge.
        /// </summary>
        private void Process(int nodeIndex, int width, int height, int littleG, int centerNodeIndex, LeftTop targetLeftTop)
        {
            if (nodeIndex < 0 || nodeIndex >= nodes.Length)
            {
                return;
            }
            if (Math.Abs(GetTop(nodeIndex) - GetTop(centerNodeIndex)) > 1)
            {
                return;
            }
            Node centerNode = nodes[centerNodeIndex];
            if (nodes[nodeIndex].state != Node.State.Close)
            {
                int top = GetTop(nodeIndex);
                int left = GetLeft(nodeIndex);
                // left and top come from a non-negative index, so only the far edges need
                // checking.
                if (top + height > Rows || left + width > Columns)
                {
                    return;
                }
                int weight = GetWeight(left, top, width, height);
                if (weight >= occupyWeight)
                {
                    return;
                }
                // Example: a parent with G 20, a diagonal step of 14 and a box weighing 0 give g
                // 34.
                int g = centerNode.G + weight + littleG;
                Node node = nodes[nodeIndex];
                bool needInsert = false;
                // An open node is re-parented only for a strictly lower g, and is reinserted so
                // openList stays sorted.
                if (node.state == Node.State.Open)
                {
                    if (node.G > g)
                    {
                        node.Change(centerNodeIndex, g);
                        openList.Remove(nodeIndex);
                        needInsert = true;
                    }
                }
                else
                {
                    // h counts 100 per cell of Manhattan distance, ten times a straight step, so
                    // the search strongly favours nodes near the target.
                    int h = 100 * (Math.Abs(top - targetLeftTop.top) + Math.Abs(left - targetLeftTop.left));
                    node.Initiate(centerNodeIndex, h, g);
                    needInsert = true;
                }
                if (needInsert)
                {
                    node.state = Node.State.Open;
                    // Node is a value type, since fields of never-assigned array elements are read
                    // above, so the edited copy must be written back.
                    nodes[nodeIndex] = node;
                    int count = openList.Count;
                    for (int i = 0; i < count; i++)
                    {
                        // A node is inserted before the first entry whose F is not lower, which
                        // puts it ahead of equal-F entries; if no such entry exists it goes last.
                        if (nodes[openList[i]].F >= node.F)
                        {
                            openList.Insert(i, nodeIndex);
                            needInsert = false;
                            break;
                        }
                    }
                    if (needInsert)
                    {
                        openList.Add(nodeIndex);
                    }
                }
            }
        }

        /// <summary>
        /// No agent is unpainted here, so every current mark counts.
        /// </summary>
        public bool CanOccupy(int left, int top, int width, int height)
        {
            return GetWeight(left, top, width, height) < occupyWeight;
        }

        private int GetWeight(int index, int width, int height)
        {
            int top = GetTop(index);
            int left = GetLeft(index);
            return GetWeight(left, top, width, height);
        }
        /// <summary>
        /// 获取一块区域的占据程度，占据值越大，表明是越容易碰撞的区域
        /// </summary>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        private int GetWeight(int left, int top, int width, int height)
        {
            // Returns the highest cell in the box, not a sum; an empty box weighs 0. A row off the
            // grid makes the box occupied, and so does a column off the grid: column -1 gives a
            // negative index and column Columns an index past the end.
            int weight = 0;
            for (int dy = 0; dy < height; dy++)
            {
                int y = top + dy;
                if (y < 0 || y >= Rows)
                {
                    return occupyWeight;
                }
                for (int dx = 0; dx < width; dx++)
                {
                    int x = left + dx;
                    int index = GetIndex(y, x);
                    if (index < 0 || index >= weightMap.Length)
                    {
                        return occupyWeight;
                    }
                    int newWeight = weightMap[index];
                    if (newWeight > weight)
                    {
                        weight = newWeight;
                    }
                }
            }
            return weight;
        }

        /// <summary>
        /// add true adds the mark and false subtracts the same amount, so a removal must repeat the
        /// position, size, penaltySize and book flag. Cells off the grid are skipped. Example:
        /// width 2, height 1 and penaltySize 1 touch 12 cells, 2 of them core.
        /// </summary>
        internal void Paint(LeftTop leftTop, int width, int height, int penaltySize, bool add, bool book = false)
        {
            for (int dy = -penaltySize; dy < height + penaltySize; dy++)
            {
                int y = dy + leftTop.top;
                if (y < 0 || y >= Rows)
                {
                    continue;
                }
                for (int dx = -penaltySize; dx < width + penaltySize; dx++)
                {
                    int x = dx + leftTop.left;
                    if (x < 0 || x >= Columns)
                    {
                        continue;
                    }

                    bool isMarign = (dy < 0 || dy >= height || dx < 0 || dx >= width);
                    int weight = isMarign ? penaltyWeight : book ? bookWeight : occupyWeight;
                    if (!add)
                    {
                        weight = -weight;
                    }

                    weightMap[GetIndex(y, x)] += weight;
                }
            }
        }

        //一维数组化二维数组
        //按列然后按行来规划（非一般二维数据的按行按列）
        //假如[y,x]等就是[第y行,第x列]的位置
        //如 "◆"占用[3,1] [5,11]位置，那么计算一维数组index的时候，调用GetIndex(3, 1) GetIndex(5, 11);

        public int GetLeft(int index)
        {
            // Example with Rows 8: index 27 gives left 3 and top 3, and GetIndex(3, 3) gives 3*8 +
            // 3 = 27.
            return index / Rows;
        }
        public int GetTop(int index)
        {
            return index % Rows;
        }

        private int GetIndex(LeftTop position)
        {
            return GetIndex(position.top, position.left);
        }
        private int GetIndex(int row, int column)
        {
            return column * Rows + row;
        }
    }
}
