/*
 * Returns a uniformly distributed integer from min to max inclusive, using cryptographic random
 * bytes and rejection sampling.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Util
{
    public class NewRAND
    {
        public int Next(int min, int max)
        {
            // Computed in long so it cannot overflow; int.MinValue..int.MaxValue gives 2^32.
            long range = (long)max - min + 1;
            if (range < 0)
                throw new ArgumentOutOfRangeException("min");
            if (range == 0)
                return min;

            byte[] randomNumber = new byte[4];
            ulong space = 1UL << 32;
            // The largest multiple of range not above 2^32; for range 3 it is 2^32 - 1, so only
            // one draw is redone and each remainder stays equally likely.
            ulong bound = space - space % (ulong)range;
            using (RNGCryptoServiceProvider provider = new RNGCryptoServiceProvider())
            {
                while (true)
                {
                    provider.GetBytes(randomNumber);
                    ulong value = BitConverter.ToUInt32(randomNumber, 0);
                    if (value < bound)
                    {
                        return (int)(min + (long)(value % (ulong)range));
                    }
                }
            }
        }
    }
}
