using System;

namespace TALRANIA.SocketScreen
{
    /// <summary>
    /// Builds the mask ("screen") of a connection from its id. The same id gives the same mask on
    /// both ends: 16 bytes, the length of the IDN authentication field, drawn from a xorshift64*
    /// sequence seeded with the id. AppSocket.PutMasker XORs it over a buffer.
    /// </summary>
    public static class SocketScreenBuilder
    {
        public const int MaskLength = 16;

        public static byte[] Build(long connectionId)
        {
            ulong state = (ulong)connectionId ^ 0x9E3779B97F4A7C15UL;
            if (state == 0) state = 0x9E3779B97F4A7C15UL;

            byte[] mask = new byte[MaskLength];
            for (int i = 0; i < MaskLength; i += 8)
            {
                state ^= state >> 12;
                state ^= state << 25;
                state ^= state >> 27;
                ulong word = state * 0x2545F4914F6CDD1DUL;
                for (int b = 0; b < 8; b++)
                {
                    mask[i + b] = (byte)(word >> (8 * b));
                }
            }
            return mask;
        }
    }
}
