/*
 * Exception tied to a wake request; carries no message or data.
 */
using System;

namespace TPort.BL.Contracts.Exceptions
{
    public class WakeRequestException : Exception { 
        public WakeRequestException() : base()
        {
        }
    }
}
