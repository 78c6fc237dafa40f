using System;

namespace TPort.UI.Contracts.Exceptions
{
    /// <summary>
    /// This exception is thrown in the user interface when the device does response with an error
    /// status, the response code is not a good one.
    /// </summary>
    public class TPortResponseExceptionUIO : Exception
    {
    }
}
