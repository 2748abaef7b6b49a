using System;
using System.Collections.ObjectModel;

namespace TALRANIA.ProtocolFraming
{
    /// <summary>
    /// A frame record of any channel (RT, MI, IQP).
    /// </summary>
    public interface IFramingData
    {
    }

    /// <summary>
    /// A framing: a state machine that parses a character stream into frames, and a frame builder.
    /// </summary>
    public interface IFraming
    {
        IFramingData FramingData { get; set; }

        event EventHandler<NewFrameEventArgs> OnNewFrame;

        void InitStateMachine();

        void ResetStateMachine();

        bool ProcessStream(Char dataByte);

        string CreateFrame(IFramingData frameData);

        Collection<IFraming> ChildFramings { get; }
    }
}
