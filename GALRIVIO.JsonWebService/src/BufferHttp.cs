using System;
using System.Text;

namespace GALRIVIO.JsonWebService
{
    /// <summary>
    /// Class to improve speed in read input output
    /// </summary>
    public class BufferHttp
    {
        /// <summary>
        /// Const of Buffer
        /// </summary>
        public const int BufferSize = 2 * 30 * 1024;
        /// <summary>
        /// Working area of Buffer
        /// </summary>
        public byte[] Buffer = new byte[BufferSize];
        /// <summary>
        /// Last read or write position
        /// </summary>
        public int Head = 0;
        /// <summary>
        /// Last inserted bync read or write
        /// </summary>
        public int Length = 0;
        /// <summary>
        /// Remaining read to the Head
        /// </summary>
        public int Remains { get { return Length - Head; } }

        /// <summary>
        /// Reset head to index 0
        /// </summary>
        public void ResetHead()
        {
            Head = 0;
        }
        /// <summary>
        /// Clear buffer and clear datas
        /// </summary>
        public void Clear()
        {
            Head = 0;
            Length = 0;
        }
        /// <summary>
        /// Read one line and advance head
        /// </summary>
        /// <returns>Return a string from the position of head or null if at end of buffer</returns>
        public string ReadLine()
        {
            if (Head == Length) return null;
            int snlength = Head;
            while (Head < Length && Buffer[Head] != 13)
            {
                Head++;
            }
            string result = ASCIIEncoding.UTF8.GetString(Buffer, snlength, Head - snlength);
            if (Head < Length) Head++;
            if (Head < Length && Buffer[Head] == 10) Head++;
            return result;
        }
        /// <summary>
        /// Read until end of buffer and advance head
        /// </summary>
        /// <returns>Return a string from the position of head or null if at end of buffer</returns>
        public string ReadToEnd()
        {
            if (Head == Length) return null;
            string result = ASCIIEncoding.UTF8.GetString(Buffer, Head, Length - Head);
            Head = Length;
            return result;
        }
    }
}
