using System.Collections.Generic;
using System.Linq;

namespace Util
{
    /// <summary>
    /// Static draws for the game formulas, all through NewRAND.
    /// </summary>
    public static class RAND
    {
        private static readonly NewRAND rand = new NewRAND();

        /// <summary>
        /// Draws from min to max with both included, as NewRAND.Next: Range(0, 100) gives 0..100. Range(n, n) gives n.
        /// </summary>
        public static int Range(int min, int max)
        {
            return rand.Next(min, max);
        }

        /// <summary>
        /// Returns an index of weights, drawn in proportion to its weight.
        /// </summary>
        public static int RollBall(List<int> weights)
        {
            int roll = Range(0, weights.Sum() - 1);
            int index = 0;
            while (roll >= weights[index])
            {
                roll -= weights[index];
                index++;
            }
            return index;
        }
    }
}
