/*
 * Exception signalling that a device could not be reached; no message.
 */
using System;

namespace TPort.BL.Contracts.Exceptions
{
    public class TPortReachableExceptionBL: Exception
    {
        public TPortReachableExceptionBL() : base()
        {
        }
    }
}
