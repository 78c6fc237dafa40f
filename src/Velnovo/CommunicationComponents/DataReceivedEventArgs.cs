using System;

namespace Velnovo.CommunicationComponents
{
    /// <summary>
    /// Carries a received response to the DataReceived handlers.
    /// </summary>
    public class DataReceivedEventArgs : EventArgs
    {
        public DataReceivedEventArgs(TransmitData data)
        {
            Data = data;
        }

        /// <summary> The received data and the endpoint it came from </summary>
        public TransmitData Data { get; }
    }
}
