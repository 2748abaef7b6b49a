/*
 * Folds bytes into a 16-bit running value by XOR. Iterate combines one byte, and IterateRange
 * applies it to each array byte in order and returns the final value.
 */
using System;

namespace TALRANIA.ProtocolFraming
{
    public static class Crc16Calculator
    {
        public static Int16 Iterate(Int16 lastCrc, byte newData)
        {
            return (short)(lastCrc ^ newData);
        }

        public static Int16 IterateRange(Int16 lastCrc, byte[] newData)
        {
            // Each element is folded in turn.
            foreach (byte b in newData)
            {
                lastCrc = Iterate(lastCrc, b);
            }
            return lastCrc;
        }
    }
}
