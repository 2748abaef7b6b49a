using System;

namespace TALRANIA.SecureMultiSocket
{
    /// <summary>
    /// One part of a frame that AppSocket has taken off the stream (a whole body, or the header
    /// or data of an AppData frame). It holds its own copy of the bytes.
    /// </summary>
    internal class BinaryFrame
    {
        private byte[] _bytes;

        public BinaryFrame(byte[] source, int offset, int count)
        {
            _bytes = new byte[count];
            Array.Copy(source, offset, _bytes, 0, count);
        }

        public int Count
        {
            get { return _bytes.Length; }
        }

        public byte[] GetByteStream()
        {
            return GetByteStream(0, _bytes.Length);
        }

        public byte[] GetByteStream(int offset, int count)
        {
            byte[] part = new byte[count];
            Array.Copy(_bytes, offset, part, 0, count);
            return part;
        }
    }
}
