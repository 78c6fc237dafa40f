/*
 * Finds Xport network devices by UDP request, either broadcast to a configured address or sent to
 * one given address. It then reads each device's setup records over TCP and wraps each device in a
 * Devices object that holds its XPortData plus device fields. Discovery builds one Devices per
 * distinct replying address, each starting from zero-filled default records. GetAllConnectedXports
 * then calls ReadXPortConfig on each entry. ReadXPortConfig routes to the device and calls
 * GetXPortConfig, which fills records 0, 2, 3 and 4 in that order and takes the device name from
 * record 4. GetConnectedDevices builds a Devices entry from a serial reply buffer instead, and the
 * static ChoosedDevice slot and device-type table are shared by all callers.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TeldeDor.BL;
using TeldeDor.BL.Contracts.Interfaces;
using Velnovo.ProjectData;
using Velnovo.TAS.Language;
using Velnovo.Toolbox;
using Velnovo.TAS.Utils;
using Velnovo.XPortConfiguration;
using Tools = Velnovo.Toolbox.Tools;

namespace Velnovo.Devices
{
    public class Devices
    {
        /// <summary>
        /// Shared by all instances and created once, before the class is first used; only
        /// GetDeviceCode reads it.
        /// </summary>
        private static IMirivexDeviceTypes _mirivexDeviceTypes = new MirivexDeviceTypes();
        private byte freigabeFuerOnlineModus;
        private byte mlu_magnetBestueckt;
        private byte mlu_magnetType;
        private byte relaisFunc;
        private byte ledStandbyFunc;
        private byte masterCardBehavior;
        private bool isInOnlineModus;
        private int deviceType;
        private int devicenumber;
        private byte deviceinterface;
        private string devicename;
        private string deviceSWV;
        private string handleSWV;
        private string devicezylid;
        private string manufacturer;
        private int heartbeat;
        private string serielNumber;
        private string secretKey;
        private string aesKey;
        private bool reachable;
        private XPortData xportdevice;
        /// <summary>
        /// A single static slot shared by every caller in the process. It is read and written
        /// without locking and holds null until something sets it.
        /// </summary>
        private static Devices choosedDevice;
        public byte FreigabeFuerOnlineModus
        {
            get { return freigabeFuerOnlineModus; }
            set { freigabeFuerOnlineModus = value; }
        }
        public byte Mlu_magnetBestueckt
        {
            get { return mlu_magnetBestueckt; }
            set { mlu_magnetBestueckt = value; }
        }
        public byte Mlu_magnetType
        {
            get { return mlu_magnetType; }
            set { mlu_magnetType = value; }
        }
        public byte RelaisFunc
        {
            get { return relaisFunc; }
            set { relaisFunc = value; }
        }
        public byte LEDStandbyFunc
        {
            get { return ledStandbyFunc; }
            set { ledStandbyFunc = value; }
        }
        public byte MasterCardBehavior
        {
            get { return masterCardBehavior; }
            set { masterCardBehavior = value; }
        }
        public bool IsInOnlineModus
        {
            get { return isInOnlineModus; }
            set { isInOnlineModus = value; }
        }
        public int DeviceType
        {
            get { return deviceType; }
            set { deviceType = value; }
        }
        public int Devicenumber
        {
            get { return devicenumber; }
            set { devicenumber = value; }
        }
        public byte Deviceinterface
        {
            get { return deviceinterface; }
            set { deviceinterface = value; }
        }
        public string Devicename
        {
            get { return devicename; }
            set { devicename = value; }
        }
        public string DeviceSWV
        {
            get { return deviceSWV; }
            set { deviceSWV = value; }
        }
        public string HandleSWV
        {
            get { return handleSWV; }
            set { handleSWV = value; }
        }
        public string Devicezylid
        {
            get { return devicezylid; }
            set { devicezylid = value; }
        }
        public string Manufacturer
        {
            get { return manufacturer; }
            set { manufacturer = value; }
        }
        public int Heartbeat
        {
            get { return heartbeat; }
            set { heartbeat = value; }
        }
        public string SerielNumber
        {
            get { return serielNumber; }
            set { serielNumber = value; }
        }
        public string SecretKey
        {
            get { return secretKey; }
            set { secretKey = value; }
        }
        public string AesKey
        {
            get { return aesKey; }
            set { aesKey = value; }
        }
        public bool Reachable
        {
            get { return reachable; }
            set { reachable = value; }
        }
        /// <summary>
        /// These read-only pass-throughs read from xportdevice on every access, so they need it to
        /// be set. The parameterless constructor creates an empty XPortData, and the data
        /// constructor stores the one it is given.
        /// </summary>
        public string MacAdresse
        {
            get { return xportdevice.Macadresse; }
        }

        public string XportSoftwareVersion
        {
            get { return xportdevice.Swv; }
        }

        public string XportDeviceName1
        {
            get { return xportdevice.XportDeviceName1; }
        }

        public string XportDeviceName2
        {
            get { return xportdevice.XportDeviceName2; }
        }

        public string XportDeviceName3
        {
            get { return xportdevice.XportDeviceName3; }
        }

        public XPortData.XPortSetupRecord_0 Xport_Record0
        {
            get { return xportdevice.XportRecord0; }
        }
        public XPortData.XPortSetupRecord_2 Xport_Record2
        {
            get { return xportdevice.XportRecord2; }
        }
        public XPortData.XPortSetupRecord_3 Xport_Record3
        {
            get { return xportdevice.XportRecord3; }
        }
        public XPortData.XPortSetupRecord_4 Xport_Record4
        {
            get { return xportdevice.XportRecord4; }
        }

        public XPortData Xportdevice
        {
            get { return xportdevice; }
            set { xportdevice = value; }
        }


        /// <summary>
        /// Starts with an empty XPortData so the pass-through properties have an object to read;
        /// the device fields keep their defaults (0, false, null).
        /// </summary>
        public Devices()
        {
            xportdevice=new XPortData();
        }

        /// <summary>
        /// Builds a device from a raw data block. Bytes 7 and 8 become DeviceSWV as hex text joined
        /// by '.', byte 2 picks the manufacturer text through SetManufactorText (e.g. 2 gives the
        /// third name, 9 gives "unknown"), bytes 3 to 6 become SerielNumber through Tools.UL, and
        /// Devicezylid comes from Tools.UI01 over the block. DeviceDaten must hold at least 9 bytes
        /// or BlockCopy throws. Devicename is the adapter's first name at this moment, so later
        /// changes to XportDeviceName1 do not reach it.
        /// </summary>
        public Devices(int devicenumber, byte Deviceinterface, byte[] DeviceDaten, XPortData xport, bool pingresult)
        {

            Devicenumber = devicenumber;
            this.Deviceinterface = Deviceinterface;
            byte[] dummy = new byte[2];
            System.Buffer.BlockCopy(DeviceDaten, 7, dummy, 0, 2);
            DeviceSWV = Tools.ByteArrayToHexString(dummy, '.', true);
            Devicezylid = Tools.UI01(DeviceDaten).ToString();
            Manufacturer = SetManufactorText(DeviceDaten[2]);
            byte[] dummy1 = new byte[4];
            System.Buffer.BlockCopy(DeviceDaten, 3, dummy1, 0, 4);
            SerielNumber = Tools.UL(dummy1).ToString();
            Devicename = xport.XportDeviceName1;
            xportdevice = xport;
            reachable = pingresult;
        }


        static public Devices ChoosedDevice
        {
            get { return choosedDevice; }
            set { choosedDevice = value; }
        }

        public byte BacklightBehavior { get; set; }

        public bool AesKeyWrong { get; set; }

        /// <summary>
        /// Diese Methode liefert eine ArrayList mit den Daten aller im Netz angeschlossenen Xports zurück.
        /// Alle gefundenen Geraete werden mittels Direktzugriff auf TCP-Port 30718 vollstaendig eingelesen.
        /// </summary>
        /// <param name="marqueeText">Aktuelle Info zum Suchstadium</param>
        /// <returns>ArrayList</returns>
        public static ArrayList GetAllConnectedXports(ref string marqueeText)
        {
            // The culture is set first so the localized marquee texts built during the search use
            // the current language.
            Velnovo.TAS.Language.Resources.SetCulture();
            ArrayList xPorts = GetConnectedXport(ref marqueeText);
            ServiceTraceListener.doLog("Number of found xPorts: " + xPorts.Count, TraceLevel.Info);
            // The objects in the array are the same Devices instances that sit in xPorts, so the
            // config reads below fill the entries that are finally returned.
            Devices[] geladeneXports = new Devices[xPorts.Count];
            xPorts.CopyTo(geladeneXports);
            // The address of the selected adapter is compared with each device's address so a
            // device using the same IP is not read.
            string localIpAdr = Globals.IpAdressAsString;
            foreach (Devices entry in geladeneXports)
            {
                // Each device is read on its own, and a failure is only logged before the loop
                // moves on. An entry whose read threw keeps the name "???" from discovery, one
                // whose record chain broke off gets "unknown", and one that shares the local
                // address keeps "???" after the error box.
                try
                {
                    ReadXPortConfig(entry, localIpAdr);
                }
                catch (Exception ex)
                {
                    ServiceTraceListener.doLog(ex, TraceLevel.Error);
                }
            }
            // The list is returned whether or not each read succeeded, since the result of
            // ReadXPortConfig is not kept.
            return xPorts;
        }


        /// <summary>
        /// Diese Methode sucht die Xport Geraete im Netz.
        /// Hierfür wird ein Broadcast an die 255.255.255.255 (Einstellung XPortBroadcastAddress) mit dem erforderlichen Echo
        /// gesendet.<P>
        /// Nachdem der Sendevorgang abgeschlossen ist, werden alle gefunden Xports in der
        /// ArrayList mit den Geraetedaten-Objekten zurueckgegeben.  <P>
        /// Doppelt gemeldete Geraete temaer IP-Adressen werden au-der ArrayList ausgesiebt.
        /// </summary>
        /// <returns></returns>
        public static ArrayList GetConnectedXport(ref string marqueeText)
        {
            // Binding to the selected adapter's address with port 0 makes replies come back to
            // that address on a port the system picks. The 10 ms timeout set here is replaced by
            // 300 ms before every receive.
            IPEndPoint ipep = new IPEndPoint(Globals.IpAddress, 0);
            Socket socket_Bind = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket_Bind.EnableBroadcast = true;
            socket_Bind.ReceiveTimeout = 10;

            ArrayList deviceList = new ArrayList();
            ArrayList ipAdrList = new ArrayList();
            try
            {
                socket_Bind.Bind(ipep);
                Resources.SetCulture();
                // Three rounds, numbered 1 to 3 for the marquee and the log. A device that answers
                // in several rounds is kept only once because of the address check below.
                for (int i = 1; i < 4; i++)
                {
                    marqueeText = Resources.GetString("S00264", "Sende Broadcast Nr.") + " " + i + " " +
                                  Resources.GetString("S00265", "von") + " 3";
                    ServiceTraceListener.doLog($"Sending broadcast no. {i} of 3 ...", TraceLevel.Info);

                    bool boSendOk = true;
                    // Same four-byte request that GetConnectedXportByIP sends; only the last byte
                    // differs from the TCP commands in GetXPortConfig.
                    byte[] data = new byte[4] { 0, 1, 0, 0xf6 };

                    // The target is read from the XPortBroadcastAddress app setting and parsed in
                    // every round. A missing or malformed setting makes IPAddress.Parse throw an
                    // exception that is not a SocketException, so it leaves the method after the
                    // socket is closed.
                    IPEndPoint testVerbindungseinrichtung = new IPEndPoint(IPAddress.Parse(ConfigurationManager.AppSettings["XPortBroadcastAddress"]), 30718);
                    IPEndPoint empfangsKopie = new IPEndPoint(IPAddress.Any, 0);
                    EndPoint tmpRemote = new IPEndPoint(IPAddress.Any, 0);

                    // A failed send only skips this round's receive loop; the next round sends
                    // again.
                    try
                    {
                        socket_Bind.SendTo(data, testVerbindungseinrichtung);
                    }
                    catch (Exception ex)
                    {
                        boSendOk = false;
                        Console.WriteLine("Broadcast Error to Xport Search ");
                    }
                    if (boSendOk)
                    {
                        XPortData.XportFirmware tmpResult;
                        int length;
                        // Sized to the firmware structure so each reply can be marshalled straight
                        // into it; the same buffer is reused for every reply in the round.
                        byte[] ImageByteArray = new byte[Marshal.SizeOf(typeof(XPortData.XportFirmware))];
                        // Receives replies until one receive yields nothing. A timeout leaves
                        // length at 0 and ends the loop, so a round lasts until 300 ms pass
                        // without a reply.
                        do
                        {
                            length = 0;
                            socket_Bind.ReceiveTimeout = 300;	// timeout for receive	
                            try
                            {
                                length = socket_Bind.ReceiveFrom(ImageByteArray, ref tmpRemote);
                            }
                            catch (SocketException ex)
                            {
                                // The two listed error codes are not printed, and any other socket
                                // error is printed. Either way length stays 0 and the round ends.
                                if (ex.ErrorCode != 10060 && ex.ErrorCode != 10065)
                                {
                                    Console.WriteLine(ex.Message);
                                }
                            }

                            if (length != 0)
                            {
                                // The reply bytes are copied to unmanaged memory so PtrToStructure
                                // can lay them out as the firmware structure; the memory is freed
                                // right after.
                                IntPtr p = Marshal.AllocHGlobal(ImageByteArray.Length);
                                Marshal.Copy(ImageByteArray, 0, p, ImageByteArray.Length);
                                tmpResult = (XPortData.XportFirmware)Marshal.PtrToStructure(p, typeof(XPortData.XportFirmware));
                                Marshal.FreeHGlobal(p);

                                empfangsKopie = (IPEndPoint)tmpRemote;

                                // Only replies whose sender address passes Tools.IsIPAdresse
                                // become devices.
                                if (Tools.IsIPAdresse(empfangsKopie.Address.ToString()))
                                {
                                    byte[] dummy = new byte[10];

                                    XPortData xDirekt = new XPortData(tmpResult, empfangsKopie.Address);
                                    // SetDefaultXPortData replaces all four records with
                                    // zero-filled ones and sets the first name from the type byte.
                                    // The name "???" and the IP bytes are therefore written after
                                    // it, or they would be lost.
                                    SetDefaultXPortData(xDirekt);
                                    xDirekt.XportDeviceName1 = "???";
                                    // The four bytes from Tools.IpToByteArray go into record 0's
                                    // address field in the same order, so the record carries the
                                    // address the reply came from.
                                    byte[] ip4byte = Tools.IpToByteArray(empfangsKopie.Address.ToString());
                                    xDirekt.XportRecord0.XPortIPAddress[0] = ip4byte[0];
                                    xDirekt.XportRecord0.XPortIPAddress[1] = ip4byte[1];
                                    xDirekt.XportRecord0.XPortIPAddress[2] = ip4byte[2];
                                    xDirekt.XportRecord0.XPortIPAddress[3] = ip4byte[3];
                                    // Every accepted reply is pinged, including repeats that the
                                    // next check drops.
                                    bool pingResult = XPortData.PingIPAdr(empfangsKopie.Address);
                                    // ArrayList.Contains uses Equals, and IPAddress compares by
                                    // value, so a second reply from the same address is ignored
                                    // even in a later round. The new device's number is the
                                    // current list count, giving 0, 1, 2 in order of first reply.
                                    if (!ipAdrList.Contains(empfangsKopie.Address))
                                    {
                                        ipAdrList.Add(empfangsKopie.Address);
                                        // Interface value 1 is used for devices found on the
                                        // network; GetConnectedDevices passes 0.
                                        deviceList.Add(new Devices(deviceList.Count, 1, dummy, xDirekt, pingResult));
                                    }
                                }
                            }
                        }
                        while (length != 0);
                    }
                }
            }
            catch (SocketException ex)
            {
                // A socket error outside the receive loops, such as a failed Bind, is rethrown
                // unless it carries one of the two listed codes. With those codes the devices
                // found so far are returned.
                if (ex.ErrorCode != 10060 && ex.ErrorCode != 10065)
                {
                    Console.WriteLine("{0} {1}", ex.ErrorCode, ex.Message);
                    throw;
                }
            }
            finally
            {
                // The socket is closed on every path, including rethrown errors.
                if (socket_Bind != null)
                    socket_Bind.Close();
            }
            return deviceList;
        }


        /// <summary>
        /// Diese Methode sucht ein spezielles Xport Geraet im Netz.
        /// Hierfür wird ein Broadcast an die übergebene IP-Adresse mit dem erforderlichen Echo gesendet.<P>
        /// Nachdem ein Kommunikationspartner gefunden wurde, wird die ArrayList mit den Geraetedaten-Objekten zurueckgegeben.<P>
        /// </summary>
        /// <param name="ipOfXport">IP-Adresse, die an den Xport gesendet wird</param>
        /// <returns></returns>
        public static ArrayList GetConnectedXportByIP(string ipOfXport)
        {
            // Works like GetConnectedXport, but it sends two requests straight to ipOfXport, sets
            // no marquee text and does not set the culture. An address string that IPAddress.Parse
            // rejects throws out of the method after the socket is closed.
            IPEndPoint ipep = new IPEndPoint(Globals.IpAddress, 0);
            Socket socket_Bind = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket_Bind.EnableBroadcast = true;
            socket_Bind.ReceiveTimeout = 10;

            ArrayList deviceList = new ArrayList();
            ArrayList ipAdrList = new ArrayList();
            try
            {
                socket_Bind.Bind(ipep);
                // The rounds are numbered 0 and 1 here and logged as 1 and 2.
                for (int i = 0; i < 2; i++)
                {
                    ServiceTraceListener.doLog("Sending broadcast no. " + (i + 1) + " of 2 to IP: " + ipOfXport, TraceLevel.Info);

                    bool boSendOk = true;
                    byte[] data = new byte[4] { 0, 1, 0, 0xf6 };

                    IPEndPoint testVerbindungseinrichtung = new IPEndPoint(IPAddress.Parse(ipOfXport), 30718);
                    IPEndPoint empfangsKopie = new IPEndPoint(IPAddress.Any, 0);
                    EndPoint tmpRemote = new IPEndPoint(IPAddress.Any, 0);

                    try
                    {
                        socket_Bind.SendTo(data, testVerbindungseinrichtung);
                    }
                    catch (Exception ex)
                    {
                        boSendOk = false;
                        Console.WriteLine("Broadcast Error to Xport Search ");
                    }
                    if (boSendOk)
                    {
                        XPortData.XportFirmware tmpResult;
                        int length;
                        byte[] ImageByteArray = new byte[Marshal.SizeOf(typeof(XPortData.XportFirmware))];
                        // Same receive loop as in GetConnectedXport: it ends after 300 ms without
                        // a reply, and the listed error codes are not printed.
                        do
                        {
                            length = 0;
                            socket_Bind.ReceiveTimeout = 300;	// timeout for receive	
                            try
                            {
                                length = socket_Bind.ReceiveFrom(ImageByteArray, ref tmpRemote);
                            }
                            catch (SocketException ex)
                            {
                                if (ex.ErrorCode != 10060 && ex.ErrorCode != 10065)
                                {
                                    Console.WriteLine(ex.Message);
                                }
                            }

                            if (length != 0)
                            {
                                IntPtr p = Marshal.AllocHGlobal(ImageByteArray.Length);
                                Marshal.Copy(ImageByteArray, 0, p, ImageByteArray.Length);
                                tmpResult = (XPortData.XportFirmware)Marshal.PtrToStructure(p, typeof(XPortData.XportFirmware));
                                Marshal.FreeHGlobal(p);

                                empfangsKopie = (IPEndPoint)tmpRemote;

                                if (Tools.IsIPAdresse(empfangsKopie.Address.ToString()))
                                {
                                    byte[] dummy = new byte[10];

                                    XPortData xDirekt = new XPortData(tmpResult, empfangsKopie.Address);
                                    SetDefaultXPortData(xDirekt);
                                    xDirekt.XportDeviceName1 = "???";
                                    byte[] ip4byte = Tools.IpToByteArray(empfangsKopie.Address.ToString());
                                    xDirekt.XportRecord0.XPortIPAddress[0] = ip4byte[0];
                                    xDirekt.XportRecord0.XPortIPAddress[1] = ip4byte[1];
                                    xDirekt.XportRecord0.XPortIPAddress[2] = ip4byte[2];
                                    xDirekt.XportRecord0.XPortIPAddress[3] = ip4byte[3];

                                    bool pingResult = XPortData.PingIPAdr(empfangsKopie.Address);
                                    // Repeat replies from the same address across the two rounds
                                    // are dropped, and numbering starts at 0.
                                    if (!ipAdrList.Contains(empfangsKopie.Address))
                                    {
                                        ipAdrList.Add(empfangsKopie.Address);
                                        deviceList.Add(new Devices(deviceList.Count, 1, dummy, xDirekt, pingResult));
                                    }
                                }
                            }
                        }
                        while (length != 0);
                    }
                }
            }
            catch (SocketException ex)
            {
                if (ex.ErrorCode != 10060 && ex.ErrorCode != 10065)
                {
                    Console.WriteLine("{0} {1}", ex.ErrorCode, ex.Message);
                    throw;
                }
            }
            finally
            {
                if (socket_Bind != null)
                    socket_Bind.Close();
            }
            return deviceList;
        }

        /// <summary>
        /// Diese Methode liest die Konfigurationsdaten eines spezifischen Xport Geraetes ein.
        /// </summary>
        /// <param name="entry"> Objekt, das alle Daten des Geraetes aufnimmt</param>
        /// <param name="IpAdresse">IP-Adresse des eigenen Rechners</param>
        /// <returns>true, wenn die Konfiguration vollstaendig gelesen wurde</returns>

        public static bool ReadXPortConfig(Devices entry, string IpAdresse)
        {
            bool success = false;
            // Starts false because GetXPortConfig only ever sets it true after a complete read. On
            // a broken chain or a swallowed socket error it stays false or is set false.
            bool readSuccess = false;
            // The device address is taken from the XportIPAdr field of the found adapter, so it must
            // already be filled in by discovery before this is called.
            string deviceIpAdr = entry.xportdevice.XportIPAdr.ToString();  //Geräte-IP
            if (deviceIpAdr.Equals(IpAdresse))
            {
                MessageBox.Show("Das Gerät und der aktuelle Netzwerkadapter haben die gleiche IP Adresse!",
                    "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                success = false;
            }
            else
            { 
                // The temporary route to the device is set up before the TCP read and removed
                // right after, also when the read throws, so both calls must stay around
                // GetXPortConfig in this order.
                XPortData.RouteIPAdr(deviceIpAdr, Globals.IpAdressAsString);
                try
                {
                    // Devicename becomes the first name from record 4 on success, or "unknown"
                    // when the chain stopped early or a listed socket error was swallowed. Any
                    // other exception propagates after the route is removed.
                    entry.Devicename = GetXPortConfig(entry, ref readSuccess);
                    success = readSuccess;
                }
                finally
                {
                    XPortData.UnRouteIPAdr(deviceIpAdr);
                }
            }
            return success;
        }

        /// <summary>
        /// Reads one adapter's setup records over TCP in the fixed order 0, 2, 3, 4. Each request
        /// is the four-byte command with its last byte set to the record's code, and the next
        /// record is requested only if header byte 3 of the reply has the expected value and the
        /// reply filled the whole buffer. Each record is stored in data.Xportdevice as soon as it
        /// is read, so an early stop leaves the earlier records updated and the later ones
        /// unchanged. success is only ever set true, so callers must pass it in as false.
        /// </summary>
        public static string GetXPortConfig(Devices data, ref bool success)
        {
            string result = "unknown";
            IPEndPoint ipep = new IPEndPoint(Globals.IpAddress, 0);
            Socket socket_Bind = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // This 100 ms limit applies to each ReceiveFrom below; running out throws a
            // SocketException that the catch handles.
            socket_Bind.ReceiveTimeout = 100;
            // The unmanaged buffers are allocated once and freed in finally. Records 3 and 4 reuse
            // the record-2 buffer, so their length checks compare against the record-2 size.
            byte[] dummy = new byte[Marshal.SizeOf(typeof(XPortData.XPortSetupRecord_0))];
            IntPtr p = Marshal.AllocHGlobal(dummy.Length);
            byte[] dummy1 = new byte[Marshal.SizeOf(typeof(XPortData.XPortSetupRecord_2))];
            IntPtr p1 = Marshal.AllocHGlobal(dummy1.Length);
            try
            {
                // Binds to the selected adapter's address. ReadXPortConfig has already added a
                // route to the device through that same address.
                socket_Bind.Bind(ipep);
                int len;
                byte[] command = new byte[] { 0, 1, 0, 0xe0 };
                 //Get XPort Configuration 0
                string configIp = data.Xportdevice.XportIPAdr.ToString();
                IPEndPoint sender = new IPEndPoint(IPAddress.Parse(configIp), 30718);
                EndPoint tmpRemote = new IPEndPoint(IPAddress.Parse(configIp), 30718);
                Thread.Sleep(150);
                socket_Bind.Connect(sender);
                command[3] = 0xe0;
                socket_Bind.SendTo(command, sender);
                Thread.Sleep(10);
                // On a stream socket a receive returns whatever has arrived, which can be less
                // than a whole record. The len check below then stops the chain.
                len = socket_Bind.ReceiveFrom(dummy, ref tmpRemote);
                Marshal.Copy(dummy, 0, p, dummy.Length);
                data.Xportdevice.XportRecord0 = (XPortData.XPortSetupRecord_0)Marshal.PtrToStructure(p, typeof(XPortData.XPortSetupRecord_0));
                ServiceTraceListener.doLog("Check XPORTTCPPort (byte0 and byte1): " + data.Xportdevice.XportRecord0.SetupChannel1.XPortTCPPort[0] + " / " + data.Xportdevice.XportRecord0.SetupChannel1.XPortTCPPort[1], TraceLevel.Info);

                // Both tests must pass: byte 3 of the header must match the reply code for this
                // request, and len must equal the record size. A reply shorter than the record
                // stops the read here with success still false.
                if (data.Xportdevice.XportRecord0.Header[3] == 0xd0 && len == dummy.Length)
                {
                    command[3] = 0xe2;
                    socket_Bind.SendTo(command, sender);
                    Thread.Sleep(10);
                    len = socket_Bind.ReceiveFrom(dummy1, ref tmpRemote);
                    Marshal.Copy(dummy1, 0, p1, dummy1.Length);
                    data.Xportdevice.XportRecord2 = (XPortData.XPortSetupRecord_2)Marshal.PtrToStructure(p1, typeof(XPortData.XPortSetupRecord_2));

                    if (data.Xportdevice.XportRecord2.Header[3] == 0xd2 && len == dummy1.Length)
                    {
                        command[3] = 0xe3;
                        socket_Bind.SendTo(command, sender);
                        Thread.Sleep(10);

                        len = socket_Bind.ReceiveFrom(dummy1, ref tmpRemote);
                        Marshal.Copy(dummy1, 0, p1, dummy1.Length);
                        data.Xportdevice.XportRecord3 = (XPortData.XPortSetupRecord_3)Marshal.PtrToStructure(p1, typeof(XPortData.XPortSetupRecord_3));
                        if (data.Xportdevice.XportRecord3.Header[3] == 0xd3 && len == dummy1.Length)
                        {
                            command[3] = 0xe4;
                            socket_Bind.SendTo(command, sender);
                            Thread.Sleep(10);
                            len = socket_Bind.ReceiveFrom(dummy1, ref tmpRemote);
                            Marshal.Copy(dummy1, 0, p1, dummy1.Length);
                            data.Xportdevice.XportRecord4 = (XPortData.XPortSetupRecord_4)Marshal.PtrToStructure(p1, typeof(XPortData.XPortSetupRecord_4));
                            if (data.Xportdevice.XportRecord4.Header[3] == 0xd4 && len == dummy1.Length)
                            {
                                // The three OEM byte fields become the three names. Only the first
                                // is returned, and ReadXPortConfig also writes it into the Devices
                                // name.
                                data.Xportdevice.XportDeviceName1 = Tools.AsciiByteToString(data.Xportdevice.XportRecord4.OEMString1);
                                result = data.Xportdevice.XportDeviceName1;
                                data.Xportdevice.XportDeviceName2 = Tools.AsciiByteToString(data.Xportdevice.XportRecord4.OEMString2);
                                data.Xportdevice.XportDeviceName3 = Tools.AsciiByteToString(data.Xportdevice.XportRecord4.OEMString3);
                                success = true;
                            }

                        }
                    }
                }
            }
            catch (SocketException ex)
            {
                // The two listed codes end the read quietly with success false and result still
                // "unknown", since result is only set just before success becomes true. Other
                // socket errors are printed and rethrown, and non-socket exceptions pass through.
                success = false;
                if (ex.ErrorCode != 10060 && ex.ErrorCode != 10065)
                {
                    Console.WriteLine("{0} {1}", ex.ErrorCode, ex.Message);
                    throw;
                }
            }
            finally
            {
                // Both unmanaged buffers and the socket are released on every path.
                Marshal.FreeHGlobal(p);
                Marshal.FreeHGlobal(p1);
                socket_Bind.Close();
            }
            return result; 
        }
        /// <summary>
        /// Daten von einem Xport interpretieren.
        /// </summary>
        /// <param name="data">Buffer</param>
        /// <returns>Device</returns>
        public static Devices GetConnectedDevices(byte[] data)
        {
            // Turns a serial reply buffer into a Devices entry. data is marshalled as the
            // ZylinderID structure, and a zero-filled firmware image takes only its first byte
            // from that structure's Device field. Bytes 1 to 10 of data go to the constructor,
            // which shifts its offsets by one: manufacturer from data[3], serial from data[4] to
            // data[7], and software version from data[8] and data[9]. data needs at least 11 bytes
            // or the BlockCopy throws.
            IntPtr p = Marshal.AllocHGlobal(data.Length);
            byte[] tmpArray = new byte[Marshal.SizeOf(typeof(XPortData.XportFirmware))];
            IntPtr p1 = Marshal.AllocHGlobal(tmpArray.Length);
            try
            {

                Velnovo.XPortConfiguration.DeviceDaten.DeviceData tmpData = new Velnovo.XPortConfiguration.DeviceDaten.DeviceData();
                Marshal.Copy(data, 0, p, data.Length);
                tmpData.ZylAntwort = (Velnovo.XPortConfiguration.DeviceDaten.ZylinderID)Marshal.PtrToStructure(p, typeof(Velnovo.XPortConfiguration.DeviceDaten.ZylinderID));

                Marshal.Copy(tmpArray, 0, p1, tmpArray.Length);
                // tmpArray is all zeros, so the marshalled image has only one set byte, image[0],
                // copied in the next line. That is the same position SetDefaultXPortData reads
                // from MXport.image as the type code.
                XPortData.XportFirmware tmpImage = (XPortData.XportFirmware)Marshal.PtrToStructure(p1, typeof(XPortData.XportFirmware));
                System.Buffer.BlockCopy(tmpData.ZylAntwort.Device, 0, tmpImage.image, 0, 1);
                byte[] dummy = new byte[10];
                System.Buffer.BlockCopy(data, 1, dummy, 0, 10);
                XPortData xDirekt = new XPortData(tmpImage, IPAddress.Any);
                xDirekt.XportDeviceName1 = "Serielles Device";
                // SetDefaultXPortData runs after the name is assigned and sets XportDeviceName1
                // from the type code, so the new Devices takes its name from the type description.
                SetDefaultXPortData(xDirekt);
                // Interface 0 and reachable true mark a serially read device. Its number is the
                // current count of ProjectData.AllDevices, which is not changed here.
                return new Devices(ProjectData.ProjectData.AllDevices.Count, 0, dummy, xDirekt, true);
            }
            finally
            {
                // The unmanaged buffers are freed on every path, including after the return above.
                Marshal.FreeHGlobal(p);
                Marshal.FreeHGlobal(p1);
            }
        }

        /// <summary>
        /// Mit den übergebenen Daten des Geräts wird ein XPortData Objekt mit Standardwerten befüllt.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool SetDefaultXPortData(XPortData data)
        {
            // Resets an adapter's data to defaults. Zero-filled arrays are copied to unmanaged
            // memory and marshalled, so each of the four records is replaced by a structure built
            // from zeros, with records 3 and 4 built from the record-2-sized buffer. The first
            // name then comes from the type byte in MXport.image[0] through GetDeviceCode and is
            // also written into record 4's OEMString1 from offset 0, while names 2 and 3 are
            // cleared. It returns true on every path that returns.
            byte[] dummy = new byte[Marshal.SizeOf(typeof(XPortData.XPortSetupRecord_0))];
            IntPtr p = Marshal.AllocHGlobal(dummy.Length);
            byte[] dummy1 = new byte[Marshal.SizeOf(typeof(XPortData.XPortSetupRecord_2))];
            IntPtr p1 = Marshal.AllocHGlobal(dummy1.Length);
            Marshal.Copy(dummy, 0, p, dummy.Length);
            data.XportRecord0 = (XPortData.XPortSetupRecord_0)Marshal.PtrToStructure(p, typeof(XPortData.XPortSetupRecord_0));
            Marshal.Copy(dummy1, 0, p1, dummy1.Length);
            data.XportRecord2 = (XPortData.XPortSetupRecord_2)Marshal.PtrToStructure(p1, typeof(XPortData.XPortSetupRecord_2));
            Marshal.Copy(dummy1, 0, p1, dummy1.Length);
            data.XportRecord3 = (XPortData.XPortSetupRecord_3)Marshal.PtrToStructure(p1, typeof(XPortData.XPortSetupRecord_3));
            Marshal.Copy(dummy1, 0, p1, dummy1.Length);
            data.XportRecord4 = (XPortData.XPortSetupRecord_4)Marshal.PtrToStructure(p1, typeof(XPortData.XPortSetupRecord_4));
            data.XportDeviceName1 = GetDeviceCode(data.MXport.image[0]);                                                  //Zylindertytp abfragen und in XpoartDevicename schreiben
            Tools.StringToAsciiByte(data.XportDeviceName1, data.XportRecord4.OEMString1, 0);
            data.XportDeviceName2 = "";
            data.XportDeviceName3 = "";
            Marshal.FreeHGlobal(p);
            Marshal.FreeHGlobal(p1);
            return true;
        }
        /// <summary>
        /// Setzt den String für im X Geräte für die GerätDatenListe
        /// </summary>
        /// <param name="manufactor"></param>
        /// <returns></returns>
        public static string SetManufactorText(byte manufactor)
        {
            // Maps the manufacturer byte from the device data to a fixed display text. Values 0, 1
            // and 2 each have their own name, and any other value, e.g. 3 or 255, gives "unknown".
            switch (manufactor)
            {
                case 0:
                    return "CES";
                case 1:
                    return "VelnoVo";
                case 2:
                    return "Mirivex";
                default:
                    return "unknown";
            }
        }

        /// <summary>
        /// Reverse of SetManufactorText for its three names, using exact, case-sensitive
        /// comparison. Any other text, including "unknown" and null, returns 0, so byte 7 maps to
        /// "unknown" and then back to 0.
        /// </summary>
        public static byte GetManufactorIndex(string manufactor)
        {

            if (manufactor == "CES")
                return 0;
            else if (manufactor == "VelnoVo")
                return 1;
            else if (manufactor == "Mirivex")
                return 2;
            else return 0;
        }

        /// <summary>
        /// Looks up the type description for a device-type byte in the shared table. If the lookup
        /// throws for any reason, "unknown type: " plus the number is returned instead, e.g. 200
        /// gives "unknown type: 200", so this method does not pass the exception on.
        /// </summary>
        public static string GetDeviceCode(byte devicetyp)
        {
            var devicename = "";
            try
            {
                devicename = _mirivexDeviceTypes.GetDeviceAttributes((MirivexDeviceType)devicetyp).Description;
            }
            catch
            {
                devicename = String.Format("unknown type: {0}", devicetyp);
            }
            return devicename;

        }

    }
}
