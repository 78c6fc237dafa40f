/*
 * Contract for checking whether a given IP address can be reached.
 */
using System;
using System.Net;

namespace TPort.DA.Contracts.Interfaces
{
    public interface ITPortUtilsDA
    {
        Boolean IsTPortReachable(IPAddress ipAddress);
    }
}
