/*
 * Small helpers for client and server. StateCollector keeps a row of on/off flags and hands out
 * random indices of set flags, clearing each one it returns. CombatAlgorithm uses it to spread a
 * coin total over damage cells and then split each cell's coins into one to three drops. IntList
 * wraps a list of ints. A StateCollector must be initialized before any other call, and its static
 * Random is shared with CombatAlgorithm.
 */
using System;

using System.Collections.Generic;

namespace ClientServerCommon
{
    /// <summary>
    /// 状态集合
    /// </summary>
    public class StateCollector
    {
        private bool[] validAry;
        
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="count">状态个数</param>
        public void Initialize(int count)
        {
            Initialize(count, true);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="count">状态个数</param>
        /// <param name="defaultState">默认状态</param>
        public void Initialize(int count, bool defaultState)
        {
            // The array is reallocated only when the size changes; otherwise it is reused and
            // every flag is overwritten with defaultState. The other methods read validAry, so
            // they throw if Initialize has not run.
            if (this.validAry == null || this.validAry.Length != count) this.validAry = new bool[count];
            for (int i = 0; i < count; ++i) this.validAry[i] = defaultState;
        }

        /// <summary>
        /// 获取状态
        /// </summary>
        public bool GetState(int idx)
        {
            return this.validAry[idx];
        }

        /// <summary>
        /// 设置状态
        /// </summary>
        public void SetState(int idx, bool state)
        {
            this.validAry[idx] = state;
        }

        /// <summary>
        /// 获取状态个数
        /// </summary>
        public int GetStateCount()
        {
            return this.validAry.Length;
        }

        /// <summary>
        /// 获取有效状态个数
        /// </summary>
        public int GetValidStateCount()
        {
            int validCount = 0;
            foreach (bool valid in this.validAry) if (valid) ++validCount;

            return validCount;
        }

        /// <summary>
        /// 获取第一个有效状态
        /// </summary>
        public int GetTheFirstValidState()
        {
            for (int i = 0; i < this.validAry.Length; ++i)
            {
                if (this.validAry[i]) return i;
            }

            return -1;
        }

        /// <summary>
        /// 随机出一个有效状态
        /// </summary>
        public int RandomAValidState()
        {
            // Picks a uniform random rank among the set flags and walks the array, counting only
            // set flags, until that rank is reached; it then clears that flag and returns its
            // index, or -1 when no flag is set. Example: flags T,F,T,T with random 1 counts index
            // 0 as rank 0, skips index 1 and returns 2.
            int validStateCount = GetValidStateCount();
            if (validStateCount > 0)
            {
                int random = rnd.Next(validStateCount);
                
                int idx = 0;
                int validIdx = 0;
                for (; idx < this.validAry.Length; ++idx)
                {
                    if (!this.validAry[idx]) continue;

                    if (validIdx == random)
                    {
                        this.validAry[idx] = false;
                        return idx;
                    }

                    ++validIdx;
                }
            }

            return -1;
        }

        /// <summary>
        /// 反复随机随机出一个有效状态，直到剩count个有效状态
        /// </summary>
        public void RandomAValidState(int count)
        {
            // count为-1表示不做处理
            if (count == -1) return;
            
            // Clears validCount minus count random flags, so exactly count stay set; nothing
            // changes when count is already at or above validCount.
            int validCount = GetValidStateCount();
            for (int i = count; i < validCount; ++i)
            {
                RandomAValidState();
            }
        }

        /// <summary>
        /// Shared by every StateCollector and by CombatAlgorithm's drop split.
        /// </summary>
        public static Random rnd = new Random(DateTime.Now.Millisecond);
    }

    /// <summary>
    /// 战斗的相关算法
    /// </summary>
    public class CombatAlgorithm
    {
        /// <summary>
        /// 计算战斗产出硬币的方式
        /// </summary>
        /// <param name="validDamageCount">有效的伤害格子数量</param>
        /// <param name="totalMoney">总的硬币数量</param>
        public static List<List<int>> CalcuateCombatCoins(int validDamageCount, int totalMoney)
        {
            if (validDamageCount == 0)
            {
                // Returns null rather than an empty list when there are no cells.
                return null;
            }

            List<List<int>> ret = new List<List<int>>();

            int[] moneyAry = new int[validDamageCount];
            // avgMoney first holds the total; after the even split it holds the leftover coins.
            int avgMoney = totalMoney;
            // Coins go to about 85% of the cells, at least one. When that exceeds the coin total
            // it drops to 70% of the total, again at least one. Example: 10 cells and 25 coins
            // gives 8 cells; 10 cells and 5 coins gives 8, then (int)3.5 = 3.
            int validMoneyCount = Math.Max((int)(validDamageCount * 0.85f), 1);
            validMoneyCount = Math.Max((int)(validMoneyCount > totalMoney ? totalMoney * 0.7f : validMoneyCount), 1);

            StateCollector coinStates = new StateCollector();
            coinStates.Initialize(validDamageCount);

            // Trace with 10 cells and 25 coins: eachCount is 25/8 = 3 and the leftover is 1, so
            // eight random cells get 3 each. Each pick clears its flag, so no cell is chosen
            // twice.
            int eachCount = avgMoney / validMoneyCount;
            avgMoney = totalMoney - eachCount * validMoneyCount;
            for (int i = 0; i < validMoneyCount; ++i)
            {
                int idx = coinStates.RandomAValidState();
                moneyAry[idx] = eachCount;
            }

            // 有剩余的就把剩余的按状态反选均分
            if (avgMoney != 0)
            {
                // 反选状态
                for (int i = 0; i < coinStates.GetStateCount(); ++i)
                {
                    // After the flip, the cells that already got coins are the set ones, so the
                    // leftover lands only on them, one coin per pick. The reset below refills
                    // every cell if the set ones run out.
                    coinStates.SetState(i, !coinStates.GetState(i));
                }

                for (int i = 0; i < avgMoney; ++i)
                {
                    int idx = coinStates.RandomAValidState();
                    if (idx < 0)
                    {
                        coinStates.Initialize(coinStates.GetStateCount());
                        idx = coinStates.RandomAValidState();
                    }
                    ++moneyAry[idx];
                }
            }

            // 对每一个有硬币的位置再分配硬币，分成若干次出现。
            for (int idx = 0; idx < moneyAry.Length; ++idx)
            {
                ret.Add(new List<int>());

                // Every cell gets a list in ret, empty when it has no coins, so ret indices match
                // cell indices.
                if (moneyAry[idx] == 0) continue;
                
                // Splits a cell into 1 to 3 drops. With at most count coins, each coin is its own
                // drop; otherwise the first drop takes the quotient plus the remainder. Example: 7
                // coins in 3 drops gives 3, 2, 2.
                int count = StateCollector.rnd.Next(3) + 1;

                if (moneyAry[idx] <= count)
                {
                    for (int j = 0; j < moneyAry[idx]; ++j)
                    {
                        ret[idx].Add(1);
                    }
                    continue;
                }

                ret[idx].Add(moneyAry[idx] / count + moneyAry[idx] % count);

                for (int i = 1; i < count; ++i)
                {
                    ret[idx].Add(moneyAry[idx]/count);
                }
            }

            return ret;
        }
    }

    public class IntList
    {
        private List<int> ints = new List<int>();

        public IntList()
        {

        }

        public IntList(List<int> list)
        {
            this.ints.AddRange(list);
        }

        /// <summary>
        /// Returns the inner list itself, so changes made through it show up in this IntList,
        /// whereas the list-taking constructor copies its argument's items.
        /// </summary>
        public List<int> List()
        {
            return this.ints;
        }

        public void Add(int i)
        {
            this.ints.Add(i);
        }

        public int GetByIndex(int index)
        {
            // Returns -1 for an index at or past Count, so a stored -1 looks the same as a missing
            // entry.
            if (index >= this.ints.Count)
            {
                return -1;
            }
            return this.ints[index];
        }

        public int Count()
        {
            return this.ints.Count;
        }

        public bool Contains(int i)
        {
            return this.ints.Contains(i);
        }

        public static IntList CreateIntList()
        {
            return new IntList();
        }
	}
}
