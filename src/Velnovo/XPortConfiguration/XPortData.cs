/*
 * Keeps one device's setup as fixed-layout byte records and writes them to the device over TCP. It
 * also runs the Windows route, arp and telnet commands and converts subnet masks between dotted
 * and bit-count form. Every record struct marshals with Pack=1 to an exact byte image.
 * SetXPortConfig sends records 4, 1, 2, 3 and 0 in that order, and moves to the next only after a
 * 4-byte reply whose last byte matches the record just sent. After record 0 it sends a reset
 * message and points XportIPAdr at the newly written address. Each public command helper screens
 * its arguments with IsSafeArgument and reports only whether the process started.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Threading;

namespace Velnovo.XPortConfiguration
{
    /// <summary>
    /// An instance carries the five setup records, the firmware reply and strings derived from it
    /// for one device. The static helpers need no instance, except SetXPortConfig, which reads and
    /// updates the instance passed to it.
    /// </summary>
    public class XPortData
    {
        /// <summary>
        /// Pack=1 removes padding, so the marshaled size is the plain sum of the fields:
        /// 4+4+1+1+1+1+4+4, two 48-byte channel blocks and 8 more bytes, 124 bytes in all.
        /// SetXPortConfig gives this record its own send buffer, sized with Marshal.SizeOf.
        /// </summary>
        [StructLayout(LayoutKind.Sequential,Pack=1)]
        public struct XPortSetupRecord_0
        {
            /// <summary>
            /// SetXPortConfig overwrites these four bytes before sending, and byte 3 becomes 0xfd
            /// for this record.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Header;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] XPortIPAddress;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] Reserved;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] FlagByte;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] NumberOfHostsBits;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] TCPKeepAlive;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] TelnetConfigurationPassword;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] GatewayIPAddress;
            /// <summary>
            /// The channel blocks are embedded inline, so each one's 48 bytes sit directly after
            /// the previous field in the marshaled image.
            /// </summary>
            public Channel_Setup_Parameters SetupChannel1;
            public Channel_Setup_Parameters SetupChannel2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] EthernetHardware;
         }

        /// <summary>
        /// Totals 4+1+16+17+14+1+1+16+14+1+34+11 = 130 bytes, the same as records 2, 3 and 4. That
        /// is why SetXPortConfig can marshal all four through the one buffer it sizes for record 4.
        /// </summary>
        [StructLayout(LayoutKind.Sequential,Pack=1)]
        public struct XPortSetupRecord_1
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Header;  
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] SecurityFlag;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] Key;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
            public byte[] EnhancedPWD;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
            public byte[] SNMPCommunication;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] AdditionalSecurityFlag;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] KeyLength;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] SecondPartAESKey;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
            public byte[] Reserved;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] PartiallyReserved;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 34)]
            public byte[] Reserved2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
            public byte[] Reserved3;
        }

        /// <summary>
        /// Totals 4+6+18+3 plus three 33-byte strings = 130 bytes, matching the shared send buffer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct XPortSetupRecord_2
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Header;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] reserved;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            public byte[] IAPCoBox;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] unused;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
            public byte[] StringSerPort1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
            public byte[] StringSerPort2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
            public byte[] StringDevice;
        }

        /// <summary>
        /// Totals 1+1+1+1+2+2+4+1+1+1+1+2+1+1+12+16 = 48 bytes, laid out with no padding.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Channel_Setup_Parameters
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] LineInterfaceMode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] LineSpeed;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] FlowControl;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] Reserved;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] XPortTCPPort;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] RemoteTCPPort;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] RemoteIPAddress;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] ConnectConfiguration;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] DisconnectConfiguration;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] DisconnectInactivityTimeoutMin;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] DisconnectInactivityTimeoutSec;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] TriggerCharacters;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] FlushMode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] PackControlByte;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] ReservedForCustomizedUDP;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] TerminalNameORSocketPassword;
        }

        /// <summary>
        /// Totals 4+1+2, then the 72-byte host list, then 1+1+23+2+8+2+2+2+2+8, giving 130 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct XPortSetupRecord_3
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Header;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] HostlistRetryCounter;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] HostlistRetryTimeout;
            public HostList XPortHostList;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] StartCharSerialChannel1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] StartCharSerialChannel2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 23)]
            public byte[] Reserved;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] ARPCacheTimeout;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] DHCPName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] HTTPPortNumber;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] SMTPPortNumber;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Reserved2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] AdditionalFlags;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] NotUsed;
        }

        /// <summary>
        /// Twelve entries, each a 4-byte IP followed by a 2-byte port, stored inline: 12 × 6 = 72
        /// bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct HostList
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] HostlistEntryIP1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] HostlistEntryPort1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] HostlistEntryIP2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] HostlistEntryPort2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] HostlistEntryIP3;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] HostlistEntryPort3;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] HostlistEntryIP4;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] HostlistEntryPort4;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] HostlistEntryIP5;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] HostlistEntryPort5;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] HostlistEntryIP6;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] HostlistEntryPort6;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] HostlistEntryIP7;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] HostlistEntryPort7;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] HostlistEntryIP8;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] HostlistEntryPort8;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] HostlistEntryIP9;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] HostlistEntryPort9;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] HostlistEntryIP10;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] HostlistEntryPort10;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] HostlistEntryIP11;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] HostlistEntryPort11;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] HostlistEntryIP12;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] HostlistEntryPort12;
        }

        /// <summary>
        /// Totals 4+4+6, one byte for CountryCode, 21, one byte for LengthCfgPara and three 31-byte
        /// strings: 130 bytes. SetXPortConfig sizes its shared buffer from this record.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct XPortSetupRecord_4
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Header;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] OEMID;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] OEMMacIdr;
            /// <summary>
            /// Plain byte fields marshal as one byte each and, unlike the byte[] fields, need no
            /// array assigned before marshaling.
            /// </summary>
            public byte CountryCode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
            public byte[] Reserved;
            public byte LengthCfgPara;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
            public byte[] OEMString1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
            public byte[] OEMString2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
            public byte[] OEMString3;
        }
        /// <summary>
        /// Totals 3+1+2+2+12+4+6 = 30 bytes. The constructor turns macadr and SwVersion into
        /// strings, and SetXPortConfig copies macadr[4] and macadr[5] into the reset message, so
        /// macadr needs six bytes there.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct XportFirmware
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] nullbyte;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] command;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] image0;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] SwVersion;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] image;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] serinfo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] macadr;//Mac-Adr
        }
        /// <summary>
        /// Hex text of the firmware MAC with the bytes joined by '-'. Only the two-argument
        /// constructor sets it.
        /// </summary>
        private string macadresse;

        public string Macadresse
        {
            get { return macadresse; }
            set { macadresse = value; }
        }
        /// <summary>
        /// Version text built from the two SwVersion bytes, joined with '.'.
        /// </summary>
        private string swv;

        public string Swv
        {
            get { return swv; }
            set { swv = value; }
        }
        private String xportDeviceName1;

        public String XportDeviceName1
        {
            get { return xportDeviceName1; }
            set { xportDeviceName1 = value; }
        }
        private String xportDeviceName2;

        public String XportDeviceName2
        {
            get { return xportDeviceName2; }
            set { xportDeviceName2 = value; }
        }
        private String xportDeviceName3;

        public String XportDeviceName3
        {
            get { return xportDeviceName3; }
            set { xportDeviceName3 = value; }
        }
        /// <summary>
        /// The address used to reach the device. SetXPortConfig connects to it on port 30718 and
        /// may replace it with the address it has just written.
        /// </summary>
        [Category("IPAdr"),
        Description("Adresse des XPorts")]
        private IPAddress xportIPAdr;

        public IPAddress XportIPAdr
        {
            get { return xportIPAdr; }
            set { xportIPAdr = value; }
        }
        /// <summary>
        /// The property getters return copies of the struct, but the byte[] fields in a copy still
        /// refer to the same arrays. Writing data.XportRecord0.Header[i] therefore changes the
        /// stored record.
        /// </summary>
        private XPortSetupRecord_0 xportRecord0;

        public XPortSetupRecord_0 XportRecord0
        {
            get { return xportRecord0; }
            set { xportRecord0 = value; }
        }
        private XPortSetupRecord_2 xportRecord2;

        public XPortSetupRecord_2 XportRecord2
        {
            get { return xportRecord2; }
            set { xportRecord2 = value; }
        }
        private XPortSetupRecord_3 xportRecord3;

        public XPortSetupRecord_3 XportRecord3
        {
            get { return xportRecord3; }
            set { xportRecord3 = value; }
        }
        private XPortSetupRecord_4 xportRecord4;

        public XPortSetupRecord_4 XportRecord4
        {
            get { return xportRecord4; }
            set { xportRecord4 = value; }
        }
        /// <summary>
        /// SetXPortConfig replaces this record with zero-filled arrays each time it runs, so values
        /// set here beforehand are not sent.
        /// </summary>
        private XPortSetupRecord_1 xportRecord1;

        public XPortSetupRecord_1 XportRecord1
        {
            get { return xportRecord1; }
            set { xportRecord1 = value; }
        }
        /// <summary>
        /// The firmware reply this instance was built from. Its macadr bytes feed the reset message
        /// in SetXPortConfig.
        /// </summary>
        private XportFirmware mXport;

        public XportFirmware MXport
        {
            get { return mXport; }
            set { mXport = value; }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public XPortData(XportFirmware firmware, IPAddress IP)
        {
            // The '-' separator is one of the characters IsSafeArgument accepts, so this string
            // can be handed to ARP_ADD as the MAC.
            Macadresse = Toolbox.Tools.ByteArrayToHexString(firmware.macadr, '-');
            Swv = Toolbox.Tools.ByteArrayToHexString(firmware.SwVersion, '.', true);
            MXport = firmware;
            XportIPAdr = IP;
        }

        /// <summary>
        /// simpler Konstruktor
        /// </summary>
        public XPortData()
        {
        }

        /// <summary>
        /// prüft, ob ein Argument für einen Systembefehl nur erlaubte Zeichen enthält
        /// </summary>
        /// <param name="argument">Argument</param>
        /// <returns>Argument ist zulässig</returns>
        private static bool IsSafeArgument(string argument)
        {
            return argument != null && Regex.IsMatch(argument, @"^[0-9A-Za-z.:\-]+$");
        }

        /// <summary>
        /// routet die Station XPort zum dedizierten Server
        /// </summary>
        /// <param name="deviceIPAdr">IP Adresse des Ports</param>
        /// <param name="ownIpAdr">IP Adresse THT</param>
        /// <returns>Erfolg</returns>
        public static bool RouteIPAdr(string deviceIPAdr, string ownIpAdr)
        {
            // Returns false without running anything when either argument fails the character
            // check.
            bool ret = false;
            if (!IsSafeArgument(deviceIPAdr) || !IsSafeArgument(ownIpAdr))
                return ret;
            try
            {
                TAS.Utils.ServiceTraceListener.doLog("route ADD " + deviceIPAdr + " MASK 255.255.255.255 " + ownIpAdr, TraceLevel.Info);
                ret = Dosbefehl("route", " ADD " + deviceIPAdr + " MASK 255.255.255.255 " + ownIpAdr);
                if (ret)
                {
                    // CHANGE runs only when the ADD process started, and ret then reflects whether
                    // the CHANGE process started. Dosbefehl waits for neither, so true means both
                    // were launched, not that the routing table changed.
                    ret = Dosbefehl("route", " CHANGE " + deviceIPAdr + " MASK 255.255.255.255 " + ownIpAdr);
                }
                else
                {
                    TAS.Utils.ServiceTraceListener.doLog("Route failed!", TraceLevel.Error);
                }
            }
            catch (Exception e)
            {
                // An exception is logged, and the method returns whatever ret held at that point.
                TAS.Utils.ServiceTraceListener.doLog(e, TraceLevel.Error);
            }
            return ret;
        }

        /// <summary>
        /// entrooutet die Route XPort zum dedizierten Server
        /// </summary>
        /// <param name="deviceIPAdr">IP Adresse des Ports</param>
        /// <returns>Erfolg</returns>
        public static bool UnRouteIPAdr(string deviceIPAdr)
        {
            bool ret = false;
            if (!IsSafeArgument(deviceIPAdr))
                return ret;
            try
            {
                TAS.Utils.ServiceTraceListener.doLog("route DELETE " + deviceIPAdr, TraceLevel.Info);
                // True means the route process started; its exit status is never checked.
                ret = Dosbefehl("route", " DELETE " + deviceIPAdr);
            }
            catch (Exception e)
            {
                TAS.Utils.ServiceTraceListener.doLog(e, TraceLevel.Error);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// führt einen Dosenbefehl aus
        /// </summary>
        /// <param name="filename">Befehl</param>
        /// <param name="argumente">Argumente</param>
        /// <returns>Prozess wurde gestartet</returns>
        private static bool Dosbefehl(string filename, string argumente)
        {
            // Start reports whether a new process was launched. The method neither waits for the
            // process to exit nor reads its output.
            bool ret = false;
            using System.Diagnostics.Process mprocess = new System.Diagnostics.Process();
            mprocess.EnableRaisingEvents = false;
            mprocess.StartInfo.FileName = filename;
            mprocess.StartInfo.Arguments = argumente;
            // With UseShellExecute false, FileName runs directly as an executable and Arguments
            // reaches it without a shell interpreting it.
            mprocess.StartInfo.UseShellExecute = false;
            mprocess.StartInfo.CreateNoWindow = true;
            mprocess.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            try
            {
                ret = mprocess.Start();
            }
            catch (Exception e)
            {
                // A failure to start, such as a command that cannot be found, is logged and
                // returned as false.
                TAS.Utils.ServiceTraceListener.doLog("Error in Dosbefehl: " + e.Message, TraceLevel.Error );
            }
            return ret;
        }

        /// <summary>
        /// Ping auf angegebene IP Adr.
        /// </summary>
        /// <param name="pingxportipadr">IP Adresse des XPorts</param>
        /// <returns>ist XPort anwesend?</returns>
        public static bool PingIPAdr(IPAddress pingxportipadr)
        {
            using Ping pingSender = new Ping();
            PingOptions options = new PingOptions();
            options.DontFragment = true;
            // The text is filler; its 32 ASCII bytes set the size of the echo payload.
            string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
            byte[] buffer = Encoding.ASCII.GetBytes(data);
            int timeout = 120;
            // Sends one echo, waits at most 120 ms and forbids fragmentation. Any status other
            // than Success, TimedOut included, gives false, and exceptions from Send reach the
            // caller.
            PingReply reply = pingSender.Send(pingxportipadr, timeout, buffer, options);
            if (reply.Status == IPStatus.Success)
            {
                // Reply details go only to the console, not to the trace log.
                Console.WriteLine("Address: {0} RoundTrip time: {1} Time to live: {2} Don't fragment: {3} Buffer size: {4}",
                    reply.Address.ToString(),
                    reply.RoundtripTime,
                    reply.Options.Ttl,
                    reply.Options.DontFragment,
                    reply.Buffer.Length);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Fügt einen ARP Eintrag in den Arp Cache Speicher des Windows Rechners ein.
        /// Man kann nun mittels telnet eine Verbindung auf die IP-Adresse herstellen so
        /// als ob diese im Netzwerk vorhanden ist.
        /// </summary>
        /// <param name="newIpAdr">Neue IP Adresse des XPorts</param>
        /// <param name="XportMacAdr">Die MAC-Adresse des XPorts (String)</param>
        /// <returns>Befehl wurde gestartet</returns>
        public static bool ARP_ADD(string newIpAdr, string XportMacAdr)
        {
            // Both strings must pass the character check before arp -s runs. True means the
            // process started, not that the cache entry exists.
            if (IsSafeArgument(newIpAdr) && IsSafeArgument(XportMacAdr) && Dosbefehl("arp ", " -s " + newIpAdr + " " + XportMacAdr))
                return true;
            else
                return false;
        }
        public static bool ARP_Delete(string newIpAdr)
        {
            // Returns false when the address fails the check or arp -d cannot be started.
            if (IsSafeArgument(newIpAdr) && Dosbefehl("arp ", " -d " + newIpAdr))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Startet eine Telnet Verbindung auf Port 1 der angegebenen IP Adr.
        /// </summary>
        /// <param name="newIpAdr">IP Adresse des XPorts</param>
        /// <returns>Befehl wurde gestartet</returns>
        public static bool connect_telnet(string newIpAdr)
        {
            // The address and the port number 1 become telnet's two arguments; true means the
            // telnet process started.
            if (IsSafeArgument(newIpAdr) && Dosbefehl("telnet ", newIpAdr + " 1"))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Setzen der XPort Struktur.
        /// </summary>
        /// <param name="data">Daten des XPorts</param>
        /// <returns>Erfolg</returns>
        public static bool SetXPortConfig(XPortData data)
        {
            // ret becomes true only after record 0 is acknowledged, and every earlier failure
            // leaves it false. error records only whether the TCP connect failed.
            bool ret = false;
            bool error = false;
            // Binding to TAS.Utils.Globals.IpAddress with port 0 fixes the local interface and
            // lets the system pick the port.
            IPEndPoint _localEndPoint = new IPEndPoint(TAS.Utils.Globals.IpAddress, 0);
            Socket _tcpSock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            // Each ReceiveFrom waits at most 3000 ms. A timeout throws, is logged, and then fails
            // the reply check.
            _tcpSock.ReceiveTimeout = 3000;
            // senddata holds the 124-byte image of record 0. senddata4 and buffer4 hold 130 bytes
            // and are reused for records 4, 1, 2 and 3, which all marshal to that size.
            byte[] senddata = new byte[Marshal.SizeOf(typeof(XPortSetupRecord_0))];
            // Memory from AllocHGlobal is not collected, so the finally block frees both buffers
            // on every path.
            IntPtr buffer = Marshal.AllocHGlobal(senddata.Length);
            byte[] senddata4 = new byte[Marshal.SizeOf(typeof(XPortSetupRecord_4))];
            IntPtr buffer4 = Marshal.AllocHGlobal(senddata4.Length);
            try
            {
                _tcpSock.Bind(_localEndPoint);
                string deviceIpAdresse = data.XportIPAdr.ToString();
                IPEndPoint device = new IPEndPoint(IPAddress.Parse(deviceIpAdresse), 30718);
                // remote names the same address and port as device. It is a separate variable
                // because ReceiveFrom takes it by ref and may overwrite it.
                EndPoint remote = new IPEndPoint(IPAddress.Parse(deviceIpAdresse), 30718);
                try
                {
                    Thread.Sleep(25);
                    TAS.Utils.ServiceTraceListener.doLog("Establishing 1. socket connection ...", TraceLevel.Verbose);
                    _tcpSock.Connect(device);
                }
                catch
                {
                    TAS.Utils.ServiceTraceListener.doLog("1. socket connection failed!", TraceLevel.Error);
                    // A failed connect skips the whole exchange, so the method returns false after
                    // cleanup.
                    error = true;
                };
                if (!error)
                {
                    // The Header arrays of records 4, 2, 3 and 0 must already exist with four
                    // bytes each. These writes pass through the property copy into the shared
                    // arrays. Byte 3 carries the record's command code, 0xc4 here.
                    data.XportRecord4.Header[0] = 0;
                    data.XportRecord4.Header[1] = 1;
                    data.XportRecord4.Header[2] = 0;
                    data.XportRecord4.Header[3] = 0xc4;
                    // StructureToPtr lays the record out in buffer4, and Copy moves exactly the
                    // record size into senddata4, so the full 130-byte image is sent.
                    Marshal.StructureToPtr(data.xportRecord4, buffer4, true);
                    Marshal.Copy(buffer4, senddata4, 0, Marshal.SizeOf(typeof(XPortSetupRecord_4)));
                    TAS.Utils.ServiceTraceListener.doLog("Writing XportRecord4 ...!", TraceLevel.Verbose);
                    Thread.Sleep(25);
                    _tcpSock.SendTo(senddata4, device);
                    byte[] receivedata;
                    int Result = 0;
                    // Marshal.SizeOf(4) measures a boxed int, so the reply buffer is 4 bytes.
                    receivedata = new byte[Marshal.SizeOf(4)];
                    try { Result = _tcpSock.ReceiveFrom(receivedata, ref remote); }
                    catch (Exception e) { TAS.Utils.ServiceTraceListener.doLog(e, TraceLevel.Error); }
                    // A reply counts as an acknowledgement only if it is 4 bytes long and byte 3
                    // is the sent code with its high nibble changed from 0xc to 0xb: 0xc4 sent,
                    // 0xb4 expected. Anything else ends the exchange with ret false.
                    if ((Result == (4)) && ((receivedata[3] == 0xb4)))
                    {
                        TAS.Utils.ServiceTraceListener.doLog("Writing of XportRecord4 successfully executed!", TraceLevel.Verbose);
                        // Record 1 is rebuilt from scratch, with header code 0xc1 and zero-filled
                        // arrays, so its previous contents are discarded.
                        data.xportRecord1 = new XPortData.XPortSetupRecord_1();
                        data.xportRecord1.Header = new byte[4];
                        data.XportRecord1.Header[0] = 0;
                        data.XportRecord1.Header[1] = 0x01;
                        data.XportRecord1.Header[2] = 0;
                        data.XportRecord1.Header[3] = 0xc1;
                        data.xportRecord1.SecurityFlag = new byte[8];
                        data.xportRecord1.AdditionalSecurityFlag = new byte[1];
                        data.xportRecord1.EnhancedPWD = new byte[17];
                        data.xportRecord1.Key = new byte[16];
                        data.xportRecord1.KeyLength = new byte[1];
                        data.xportRecord1.PartiallyReserved = new byte[1];
                        data.xportRecord1.Reserved = new byte[14];
                        data.xportRecord1.Reserved2 = new byte[34];
                        data.xportRecord1.Reserved3 = new byte[11];
                        data.xportRecord1.SecondPartAESKey = new byte[16];
                        data.xportRecord1.SNMPCommunication = new byte[14];

                        // Record 1 marshals to the same 130 bytes as record 4, so it fits buffer4
                        // and senddata4 exactly.
                        Marshal.StructureToPtr(data.xportRecord1, buffer4, true);
                        Marshal.Copy(buffer4, senddata4, 0, Marshal.SizeOf(typeof(XPortSetupRecord_1)));
                        TAS.Utils.ServiceTraceListener.doLog("Writing XportRecord1 ...!", TraceLevel.Verbose);
                        Thread.Sleep(25);
                        _tcpSock.SendTo(senddata4, device);

                        // Marshal.SizeOf(120) also measures a boxed int, which gives a 4-byte
                        // buffer like the other replies.
                        receivedata = new byte[Marshal.SizeOf(120)];
                        try { Result = _tcpSock.ReceiveFrom(receivedata, ref remote); }
                        catch (Exception e) 
                        {
                                TAS.Utils.ServiceTraceListener.doLog(e, TraceLevel.Error); 
                            if (e.InnerException != null)
                            { 
                                TAS.Utils.ServiceTraceListener.doLog(e.InnerException.ToString(), TraceLevel.Error);
                            }
                        }
                        // 0xb1 acknowledges record 1. The reply buffer is newly allocated, so a
                        // failed receive leaves zeros that cannot match, even though Result still
                        // holds 4 from the previous reply.
                        if ((Result == (4)) && ((receivedata[3] == 0xb1)))
                        {
                            TAS.Utils.ServiceTraceListener.doLog("Writing of XportRecord1 successfully executed!", TraceLevel.Verbose);

                            // Record 2 is sent as it stands on the instance, with only its header
                            // replaced by code 0xc2.
                            data.XportRecord2.Header[0] = 0;
                            data.XportRecord2.Header[1] = 0x01;
                            data.XportRecord2.Header[2] = 0;
                            data.XportRecord2.Header[3] = 0xc2;
                            Marshal.StructureToPtr(data.xportRecord2, buffer4, true);
                            Marshal.Copy(buffer4, senddata4, 0, Marshal.SizeOf(typeof(XPortSetupRecord_2)));
                            TAS.Utils.ServiceTraceListener.doLog("Writing XportRecord2 ...!", TraceLevel.Verbose);
                            Thread.Sleep(25);
                            _tcpSock.SendTo(senddata4, device);
                            receivedata = new byte[Marshal.SizeOf(4)];
                            try { Result = _tcpSock.ReceiveFrom(receivedata, ref remote); }
                            catch (Exception e) { TAS.Utils.ServiceTraceListener.doLog(e, TraceLevel.Error); }
                            // 0xb2 acknowledges record 2.
                            if ((Result == (4)) && ((receivedata[3] == 0xb2)))
                            {
                                TAS.Utils.ServiceTraceListener.doLog("Writing of XportRecord2 successfully executed!", TraceLevel.Verbose);

                                // Record 3 gets header code 0xc3, and the pause before sending it
                                // is 100 ms rather than 25.
                                data.XportRecord3.Header[0] = 0;
                                data.XportRecord3.Header[1] = 0x01;
                                data.XportRecord3.Header[2] = 0;
                                data.XportRecord3.Header[3] = 0xc3;
                                Marshal.StructureToPtr(data.xportRecord3, buffer4, true);
                                Marshal.Copy(buffer4, senddata4, 0, Marshal.SizeOf(typeof(XPortSetupRecord_3)));
                                TAS.Utils.ServiceTraceListener.doLog("Writing XportRecord3 ...!", TraceLevel.Verbose);
                                Thread.Sleep(100);
                                _tcpSock.SendTo(senddata4, device);
                                receivedata = new byte[Marshal.SizeOf(4)];
                                try { Result = _tcpSock.ReceiveFrom(receivedata, ref remote); }
                                catch (Exception e) { TAS.Utils.ServiceTraceListener.doLog(e, TraceLevel.Error); }
                                // 0xb3 acknowledges record 3.
                                if ((Result == (4)) && ((receivedata[3] == 0xb3)))
                                {
                                    TAS.Utils.ServiceTraceListener.doLog("Writing of XportRecord3 successfully executed!", TraceLevel.Verbose);
                                    // Headers Ready - make data packet config 
                                    data.XportRecord0.Header[0] = 0;
                                    // Record 0 uses code 0xfd and its own 124-byte buffer; the
                                    // reply must carry 0xfb.
                                    data.XportRecord0.Header[1] = 0x01;
                                    data.XportRecord0.Header[2] = 0;
                                    data.XportRecord0.Header[3] = 0xfd;
                                    Marshal.StructureToPtr(data.xportRecord0, buffer, true);
                                    Marshal.Copy(buffer, senddata, 0, Marshal.SizeOf(typeof(XPortSetupRecord_0)));
                                    // Any exception from here on, including a failed address
                                    // parse, turns into ret false and is not logged.
                                    try
                                    {
                                        TAS.Utils.ServiceTraceListener.doLog("Writing XportRecord0 ...!", TraceLevel.Verbose);
                                        Thread.Sleep(25);
                                        _tcpSock.SendTo(senddata, device);
                                        receivedata = new byte[Marshal.SizeOf(4)];
                                        try { Result = _tcpSock.ReceiveFrom(receivedata, ref remote); }
                                        catch (Exception e) { TAS.Utils.ServiceTraceListener.doLog(e, TraceLevel.Error); }
                                        // 0xfb acknowledges record 0, and only after it is the
                                        // reset message sent and ret set.
                                        if ((Result == (4)) && ((receivedata[3] == 0xfb)))
                                        {
                                            TAS.Utils.ServiceTraceListener.doLog("Writing of XportRecord0 successfully executed!", TraceLevel.Verbose);

                                            // The reset message is 20 bytes: header 0,0,0,0xfc,
                                            // eight fixed bytes, two zeros, the last two MAC bytes
                                            // of the firmware record, then the four bytes of the
                                            // new device address taken from record 0.
                                            byte[] reconnect_data = new byte[] { 0, 0, 0, 0xfc, 0x49, 0x50, 0x2D, 0x53, 0x45, 0x54, 0x55, 0x50, 0x0, 0x0, 
                                        data.MXport.macadr[4],data.MXport.macadr[5], 
                                        data.XportRecord0.XPortIPAddress[0], 
                                        data.XportRecord0.XPortIPAddress[1], 
                                        data.XportRecord0.XPortIPAddress[2], 
                                        data.XportRecord0.XPortIPAddress[3]};
                                            TAS.Utils.ServiceTraceListener.doLog("Writing xport reset message ...!", TraceLevel.Verbose);
                                            Thread.Sleep(100);
                                            // No reply is read for the reset message; the method
                                            // waits six seconds before it continues.
                                            _tcpSock.SendTo(reconnect_data, device);
                                            Thread.Sleep(6000);
                                            // Only bytes 0, 1 and 3 are tested. If any of them is
                                            // non-zero, XportIPAdr is replaced by the address just
                                            // written, so later calls reach the device at its new
                                            // address.
                                            if ((data.XportRecord0.XPortIPAddress[0] != 0) || (data.XportRecord0.XPortIPAddress[1] != 0) || (data.XportRecord0.XPortIPAddress[3] != 0))
                                            {
                                                data.XportIPAdr = IPAddress.Parse(Toolbox.Tools.ByteArrayToIPStringShort(data.XportRecord0.XPortIPAddress));
                                            }
                                                // Set once record 0 is acknowledged, whether or not
                                                // XportIPAdr was replaced.
                                                ret = true;
                                        }
                                    }
                                    catch (Exception)  { ret = false; }
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // Runs after every path, including an early connect failure, and the socket is
                // closed last.
                Marshal.FreeHGlobal(buffer);
                Marshal.FreeHGlobal(buffer4);
                if (_tcpSock != null) _tcpSock.Close();
            }
            return ret;
        }

        /// <summary>
        /// Number of host bits to subnet mask convertion.
        /// </summary>
        /// <param name="NetmaskBits">number of host Bits in Subnetmask</param>
        /// <returns>Bytearray with number format of Subnetmask</returns>
        public static byte[] NetMaskBitsToNetMaskFormat(byte NetmaskBits)
        {
            byte[] ret = new byte[] { 255, 255, 255, 0 };
            byte[] retbytes = new byte[] { 255, 255, 255, 255 };
            if (NetmaskBits != 0)
            {
                // BitArray index 0 is the lowest bit of retbytes[0], so clearing indexes 0 to n-1
                // clears the n lowest bits of the little-endian 32-bit value. Values above 32 make
                // Set throw ArgumentOutOfRangeException.
                System.Collections.BitArray ba = new System.Collections.BitArray(retbytes);
                for (int i = 0; i < NetmaskBits; i++)
                {
                    ba.Set(i, false);
                }
                ba.CopyTo(retbytes, 0);
                // The bytes are reversed into dotted order. For n=10, retbytes becomes {0, 252,
                // 255, 255} and the result is 255.255.252.0.
                ret[3] = retbytes[0];
                ret[2] = retbytes[1];
                ret[1] = retbytes[2];
                ret[0] = retbytes[3];
            }
            return ret;
        }

        /// <summary>
        /// Gibt die Anzahl der Hostbits der angegebenen Netzwerkmaske zurück
        /// </summary>
        /// <param name="NetMask">Netzwerkmaske im Format nnn.nnn.nnn.nnn </param>
        /// <param name="NetmaskBits">Anzahl der Hostbits </param>
        /// <returns>Netzwerkmaske ist gültig</returns>
        public static bool NetMaskFormatToNetMaskBits(string NetMask, out byte NetmaskBits)
        {
            NetmaskBits = 32;
            bool prefixstart = true;
            byte converter = 0;
            bool ret = true;
            // Only Toolbox.Tools.IsIPAdresse decides whether the string is split at all.
            if (Toolbox.Tools.IsIPAdresse(NetMask))
            {
                string[] farray = NetMask.Split('.');
                if (farray.Length == 4)
                {
                    foreach (string octet in farray)
                    {
                        try
                        {
                            // If an octet does not convert, ret becomes false but the bit loop
                            // still runs on the previous octet's value. The count is reset to 0 at
                            // the end anyway.
                            converter = Convert.ToByte(octet);
                        }
                        catch 
                        { ret = false; }
                        //Stellenberechnung
                        for (byte curr = 0x80; curr != 0; curr >>= 1)
                        {
                            if ((converter & curr) == curr)
                            {
                                if (prefixstart)
                                    NetmaskBits--;
                                else
                                    ret = false;
                            }
                            else
                                prefixstart = false;
                        }
                    }
                }
                else ret = false;
            }
            else ret = false;
            // Every invalid mask reports 0 host bits together with false.
            if (!ret)
                NetmaskBits = 0;
            return ret;
        }
    }
}
