/*
 * Carries an ISocket to new-connection event handlers; the constructor stores it, and Client can
 * be replaced afterwards.
 */
using System;

namespace TALRANIA.SecureMultiSocket
{
    public class NewClientEventArgs : EventArgs
    {
        private ISocket _Client;

        public ISocket Client
        {
            get { return _Client; }
            set { _Client = value; }
        }
        public NewClientEventArgs(ISocket socket)
        {
            this.Client = socket;
        }
    }
}
