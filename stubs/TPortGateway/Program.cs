// Stand-in for TPort gateways on the LAN and the devices behind them, on loopback addresses
// (127.0.0.x) instead of a network. The files:
// - Gateway.cs: one gateway (address, MAC, firmware, what was set) and its listeners.
// - Broadcast.cs: UDP 7777, the search and the get/set IP configuration (TPortBroadcastService).
// - ConfigServer.cs: TCP 6000, records for firmware below 3 (TPortRecordsBL), raw UDS for
//   firmware 3 and above (UdsClientTCP); UDS services are looked up in Gateway.UdsServices.
// - DeviceServer.cs: TCP 10001, the device telegrams (MirivexTcpCommandsBL); looked up in
//   Gateway.DeviceTelegrams and answered by the Device behind the gateway.
// - Diagnose.cs: the UDS services and identifiers of the sample diagnose template (firmware 3 and above).
// - DeviceSettings.cs: the device settings telegrams, and two devices on the RS485 bus of the type
//   0x51 gateway.
// Start: mono TPortGateway.exe [broadcast address] (default 127.255.255.255, what the program's
//        TPortBroadcastAddress setting names); gateways 127.0.0.31 (firmware 2.07, a reader
//        behind it), 127.0.0.32 (firmware 3.05, a type 0x51 gateway behind it) and 127.0.0.34
//        (firmware 2.07, a reader behind it; factory-new: TCP 6000/10001 only once Pre-Config
//        has set an address). It runs until it is stopped.
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;

namespace TPortGateway
{
    public static class Program
    {
        /// <summary>
        /// Starts the three gateways; tests start them in-process this way.
        /// </summary>
        public static List<Gateway> StartGateways(IPAddress broadcastAddress)
        {
            var gateways = new List<Gateway>
            {
                new Gateway(IPAddress.Parse("127.0.0.31"), "40D855000031", "0207", false, IPAddress.Parse("127.0.0.41"), 4001,
                    new Device { Uid = 1001, SerialNumber = 310001, DeviceIdentifier = 0x84, Firmware = new byte[] { 0x04, 0x10 } }),
                new Gateway(IPAddress.Parse("127.0.0.32"), "40D855000032", "0305", true, IPAddress.Parse("127.0.0.42"), 4002,
                    new Device { Uid = 1002, SerialNumber = 320001, DeviceIdentifier = 0x51, Firmware = new byte[] { 0x04, 0x49 } }),
                new Gateway(IPAddress.Parse("127.0.0.34"), "40D855000034", "0207", false, IPAddress.Parse("127.0.0.44"), 4004,
                    new Device { Uid = 1004, SerialNumber = 340001, DeviceIdentifier = 0x84, Firmware = new byte[] { 0x04, 0x10 } }) { FactoryNew = true }
            };
            Gateway.StartBroadcastListener(broadcastAddress, gateways);
            gateways.ForEach(g => g.Start());
            return gateways;
        }

        public static void Stop(List<Gateway> gateways)
        {
            Gateway.StopBroadcastListener();
            gateways.ForEach(g => g.Stop());
        }

        public static void Main(string[] args)
        {
            IPAddress broadcastAddress = IPAddress.Parse(args.Length > 0 ? args[0] : "127.255.255.255");
            foreach (Gateway g in StartGateways(broadcastAddress))
            {
                Console.WriteLine("TPort {0} firmware {1} at {2}, device type 0x{3:X2} UID {4}", g.Mac, g.Firmware, g.Ip, g.Device.DeviceIdentifier, g.Device.Uid);
            }
            Console.WriteLine("Listening for broadcasts to {0}:7777", broadcastAddress);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
