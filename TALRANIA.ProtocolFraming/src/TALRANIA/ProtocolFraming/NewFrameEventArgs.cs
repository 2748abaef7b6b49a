/*
 * Carries one completed frame to OnNewFrame handlers. RemoteTradingFraming passes a fresh RTData
 * copy, and handlers can replace Data through its setter.
 */
using System;

namespace TALRANIA.ProtocolFraming
{

    #region delegate_eventargs
    public class NewFrameEventArgs : EventArgs
    {
        private IFramingData _Data;
        public NewFrameEventArgs(IFramingData data)
        {
            this._Data = data;
        }

        public IFramingData Data
        {
            get { return this._Data; }
            set { this._Data = value; }
        }
    }

    #endregion

}
