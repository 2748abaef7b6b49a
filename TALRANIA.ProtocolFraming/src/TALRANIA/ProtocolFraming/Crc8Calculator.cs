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
            // Every element of the array is folded in, in turn.
            byte crc = lastCrc;
            foreach (byte b in newData)
            {
                crc = Iterate(crc, b);
            }
            return crc;
        }
    }
}
