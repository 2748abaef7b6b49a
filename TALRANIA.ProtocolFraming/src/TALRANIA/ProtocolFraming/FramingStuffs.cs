/*
 * Holds a framing's name plus delimiter, carriage-return and line-feed characters. Because the
 * constants are protected, only derived framings can use them. The name is a plain read-write
 * string with no checks.
 */
using System;

namespace TALRANIA.ProtocolFraming
{
    /// <summary>
    /// Protocol Framing Data Field Enumerator (Delimitter, Return, Linefeed)
    /// </summary>
    public class FramingStuffs
    {
        protected const Char ConstExtDelimiter = '|';
        protected const Char ConstIntDelimiter = ';';
        protected const Char ConstReturn = '\r';
        protected const Char ConstLinefeed = '\n';
        private String _FramingName;
        public String FramingName
        {
            get { return _FramingName; }
            set { _FramingName = value; }
        }
    }
}
