/*
 * Exception signalling a failed read of device data; no message.
 */
using System;

namespace TPort.BL.Contracts.Exceptions
{
    public class TPortDataReadExceptionBL : Exception
    {
        public TPortDataReadExceptionBL() : base()
        {
        }
    }
}
