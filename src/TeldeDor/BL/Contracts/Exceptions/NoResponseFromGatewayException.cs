/*
 * Plain Exception subclass whose only member forwards its message to the base class.
 */
using System;

namespace TeldeDor.BL.Contracts.Exceptions
{
    public class NoResponseFromGatewayException : Exception
    {
        public NoResponseFromGatewayException(string message) : base(message)
        {

        }

    }
}
