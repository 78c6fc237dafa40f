/*
 * Exception signalling a failed login to device data; no message.
 */
using System;

namespace TPort.BL.Contracts.Exceptions
{
    public class TPortDataLoginExceptionBL : Exception
    {
        public TPortDataLoginExceptionBL() : base()
        {
        }
    }
}
