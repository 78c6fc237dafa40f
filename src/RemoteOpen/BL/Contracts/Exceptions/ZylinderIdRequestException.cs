/*
 * Gives callers a distinct exception type to catch, holding no data beyond the base Exception.
 */
namespace RemoteOpen.BL.Contracts.Exceptions
{
    using System;

    public class ZylinderIdRequestException : Exception
    {
        public ZylinderIdRequestException() : base()
        {
        }

    }
}
