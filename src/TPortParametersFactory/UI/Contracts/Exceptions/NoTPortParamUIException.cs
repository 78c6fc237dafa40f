/*
 * Defines a parameterless exception type that sets no message of its own.
 */
using System;

namespace TPortParametersFactory.UI.Contracts.Exceptions
{
    public class NoTPortParamUIException : Exception
    {

        public NoTPortParamUIException()
        { }
    }
}
