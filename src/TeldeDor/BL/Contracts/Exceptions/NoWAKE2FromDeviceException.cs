/*
 * Exception subclass whose only member forwards a message to Exception.
 */
using System;

namespace TeldeDor.BL.Contracts.Exceptions
{
    public class NoWAKE2FromDeviceException : Exception
    {
        public NoWAKE2FromDeviceException(string message) : base(message)
        {

        }
    }
}
