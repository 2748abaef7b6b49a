namespace TALRANIA.ProtocolFraming
{
    /// <summary>
    /// Each step folds one byte in by XOR, so the result depends only on the bytes, not on their
    /// order.
    /// </summary>
    public static class Crc8Calculator
    {
        public static byte Iterate(byte lastCrc, byte newData)
        {

            return (byte)(lastCrc ^ newData);
        }

        public static byte IterateRange(byte lastCrc, byte[] newData)
        {
            // Only the first element of the array is folded in, and an empty array throws.
            return (byte)(lastCrc ^ newData[0]);
        }
    }
}
