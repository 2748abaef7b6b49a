/*
 * Holds up to 1 MiB of received bytes as a window that starts at Head and runs Length bytes, from
 * which HTTP header lines and the body are read off as UTF-8. Writers append past Head + Length
 * and then grow Length. Reads move Head forward, and space is reclaimed only by Clear or
 * ResetHead.
 */
using System;
using System.Text;

namespace TALRANIA.Net.CustomizedControl {
    public class BufferHttp {
        public const int BufferSize = 1048576;

        public byte[] Buffer = new byte[BufferSize];
        public int Head;
        public int Length;
        public int Remains {
            get {
                return Length;
            }
        }
        public void ResetHead() {
            Head = 0;
        }
        public void Clear() {
            Head = 0;
            Length = 0;
        }
        public bool HasLine() {
            if (Length == 0) return false;
            int read = Head;
            // A trailing partial line without a carriage return reports false.
            for (; read < Head + Length && read < Buffer.Length && Buffer[read] != '\r'; read++) ;
            if (read >= Head + Length) return false;
            return true;
        }
        public string ReadLine() {
            if (Length == 0) return null;
            int head = Head;
            int read = Head;
            // Trace: the window "AB\r\nCD" at Head 0, Length 6 gives "AB", Head 4 and Length 2.
            // With no '\r' in the window, the whole window becomes the line.
            for (; read < Head + Length && read < Buffer.Length && Buffer[read] != '\r'; read++) ;
            string line = Encoding.UTF8.GetString(Buffer, head, read - head);
            if (read < Head + Length) read++;
            if (read < Head + Length && read < Buffer.Length && Buffer[read] == '\n') read++;
            Head = read;
            Length -= read - head;
            return line;
        }
        public string ReadToEnd() {
            if (Length <= 0) return null;
            string ret = Encoding.UTF8.GetString(Buffer, Head, Length);
            Head += Length;
            Length = 0;
            return ret;
        }
    }
}
