/*
 * Checks whether a host answers a ping within one second, and reports any failure or exception as
 * unreachable.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using TPort.DA.Contracts.Interfaces;

namespace TPort.DA
{
    public class TPortUtilsDA : ITPortUtilsDA
    {
        /// <summary>
        /// Ping timeout in milliseconds.
        /// </summary>
        private const int PING_WAIT_TIME = 1000;

        public bool IsTPortReachable(IPAddress ipAddress)
        {
            try
            {
                using (Ping ping = new Ping())
                if (ping.Send(ipAddress, PING_WAIT_TIME).Status == System.Net.NetworkInformation.IPStatus.Success)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                // Covers exceptions from Ping.Send, such as a null address, so callers get false
                // instead of an exception.
                return false;
            }
        }
    }
}
