using System;
using System.Diagnostics;

namespace Velnovo.CommunicationComponents
{
    /// <summary>
    /// Static helper that writes sent or received bytes to the trace log as one timestamped line of
    /// two-digit hex values.
    /// </summary>
    public class Utilities
    {
        /// <summary>
        /// Write the buffer to the Trace.
        /// Trace listeners must be set in app.config file. 
        /// </summary>
        public static void TraceBuffer(string direction, byte[] data, int length)
        {
            Trace.Write(DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + " " + direction);

            // Only the first length bytes are written, so length must not exceed data.Length; a
            // length of 0 writes just the timestamp and direction.
            for (int counter = 0; counter < length; counter++)
            {
                Trace.Write(String.Format(" {0:X2}", data[counter]));
            }

            Trace.WriteLine("");
        }
    }
}
