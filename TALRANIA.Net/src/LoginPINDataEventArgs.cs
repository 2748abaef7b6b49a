/*
 * Event data holding one boolean Status, given to the constructor and settable later.
 */
using System;

namespace TALRANIA.Net
{
    public class LoginPINDataEventArgs : EventArgs
    {
        public LoginPINDataEventArgs(bool status)
        {
            this.Status = status;
        }

        public bool Status { get; set; }
    }
}
