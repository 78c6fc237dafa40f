using System;

namespace TPort.UI.Contracts.Exceptions
{
    /// <summary>
    /// This exception is thrown in the user interface when the device does not respond after a
    /// block of telegrams.
    /// </summary>
    public class TPortNoResponseExceptionUIO : Exception
    {
    }
}
