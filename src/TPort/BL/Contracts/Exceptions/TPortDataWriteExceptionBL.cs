/*
 * Exception signalling a failed write of device data; no message.
 */
using System;

namespace TPort.BL.Contracts.Exceptions
{
    public class TPortDataWriteExceptionBL : Exception
    {
        public TPortDataWriteExceptionBL() : base()
        {
        }
    }
}
