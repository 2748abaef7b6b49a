using TALRANIA.SecureMultiSocket;
using System.Diagnostics;

namespace TALRANIA.Net
{
    /// <summary>
    /// Used to redirect .NET Trace messages to our debugger utility.
    /// </summary>
    public class MyTrace : TraceListener
    {
        private UdpDebugSender dbg = new UdpDebugSender(12123);

        public override void Write(string message)
        {
            dbg.SendDebug(message);
        }

        /// <summary>
        /// Write and WriteLine forward the message unchanged, and WriteLine adds no line break.
        /// </summary>
        public override void WriteLine(string message)
        {
            dbg.SendDebug(message);
        }
    }
}
