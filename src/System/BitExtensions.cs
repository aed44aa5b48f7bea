namespace System
{
    public static class BitExtensions
    {
        /// <summary>
        /// Positions outside 0..31 give an empty mask, so every helper below treats them as no-ops:
        /// IsBitSet returns false, SetBit and UnsetBit return source unchanged.
        /// </summary>
        public static int GetBitMask(int zeroBasedBitNumber)
        {
            if (zeroBasedBitNumber > 31 || zeroBasedBitNumber < 0)
                return 0;
            else
                return 1 << zeroBasedBitNumber;
        }
        public static bool IsBitSet(this int source, int zeroBasedBitNumber)
        {
            return (source & GetBitMask(zeroBasedBitNumber)) != 0;
        }
        public static int UnsetBit(this int source, int zeroBasedBitNumber)
        {
            return source & ~GetBitMask(zeroBasedBitNumber);
        }

        /// <summary>
        /// Set or unset a bit by its position. Position 0 is the rightmost bit.
        /// Default value is true, so the bit is set if no value is given.
        /// </summary>
        public static int SetBit(this int source, int zeroBasedBitNumber, bool value = true)
        {
            // Example: 5.SetBit(1) gives 7, 7.SetBit(0, false) gives 6.
            return value ? source | GetBitMask(zeroBasedBitNumber) : source & ~GetBitMask(zeroBasedBitNumber);
        }
    }
}
