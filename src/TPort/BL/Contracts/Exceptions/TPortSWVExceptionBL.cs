/*
 * Exception tied to a device software version; carries no message.
 */
using System;

namespace TPort.BL.Contracts.Exceptions
{
    public class TPortSWVExceptionBL : Exception
    {
        public TPortSWVExceptionBL() : base()
        {
        }
    }
}
