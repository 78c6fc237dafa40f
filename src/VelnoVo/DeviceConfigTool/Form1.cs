using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using BroadcastService;
using Crypting;
using DeviceControlLibrary1;
using DevExpress.XtraEditors;
using FormatterService;
using TcpClientService;
using TeldeDor.BL;
using TPort.BL;
using TPort.DA;
using TPort.UI;
using TPort.UI.Contracts.POCOs;
using TPort.UI.Controller;
using TPortParametersFactory.UI;
using TPortRecords.BL;
using UDS.BL;
using Utils.BL;
using Velnovo.CommunicationComponents;
using Velnovo.Devices;
using Velnovo.IniFiles;
using Velnovo.Interface;
using Velnovo.ProjectData;
using Velnovo.TAS.Logger.Contracts;
using Velnovo.TAS.Utils;
using Velnovo.Threads;
using ViewXmlTable.UI;
using XmlLibrary.BL;
using XmlLibrary.DA;

namespace VelnoVo.DeviceConfigTool
{
    /// <summary>
    /// The main window: one page each for the XPort modules, the TPort gateways and the device
    /// list, and a status strip that shows the background jobs.
    /// </summary>
    public class Form1 : XtraForm
    {
        private readonly TabControl tabControl = new TabControl { Dock = DockStyle.Fill };
        private readonly ToolStripProgressBar toolStripProgressBar = new ToolStripProgressBar { Visible = false };
        private readonly ToolStripStatusLabel toolStripStatusLabel = new ToolStripStatusLabel();
        private readonly BackgroundWorker backgroundWorker = new BackgroundWorker();
        private readonly TPortUIController tportController;

        public Form1(ILogger logger)
        {
            Text = Application.ProductName;
            ClientSize = new Size(1000, 600);
            Controls.Add(tabControl);
            StatusStrip statusStrip = new StatusStrip();
            statusStrip.Items.AddRange(new ToolStripItem[] { toolStripProgressBar, toolStripStatusLabel });
            Controls.Add(statusStrip);

            // XPort modules
            string localIpAddress = ConfigurationManager.AppSettings["LocalIpAddress"];
            Globals.IpAddress = string.IsNullOrEmpty(localIpAddress)
                ? Dns.GetHostEntry(Dns.GetHostName()).AddressList.First(a => a.AddressFamily == AddressFamily.InterNetwork)
                : IPAddress.Parse(localIpAddress);
            Globals.IpAdressAsString = Globals.IpAddress.ToString();
            ProjectData.IpAdresse = Globals.IpAdressAsString;
            // DebugMode 1: "Read Device" opens the raw view of the records (fXportCfgData) instead of "Device Data".
            ProjectData.DebugMode = byte.Parse(ConfigurationManager.AppSettings["DebugMode"]);
            // ConfigMode bit 0: "Default Values" asks for the server address of a module it does not know by name.
            ProjectData.ConfigMode = byte.Parse(ConfigurationManager.AppSettings["ConfigMode"]);
            // The XPort code (Velnovo.Devices, Velnovo.XPortConfiguration, the device grid) logs through ServiceTraceListener.
            ServiceTraceListener._Logger = logger;
            // A full path: IniFile takes a name without a backslash as one beside the exe, found
            // by a backslash in the exe path, which Mono does not have.
            IniFileContainer.setIniFile(new IniFile(Application.StartupPath + "\\XPORT.ini"));

            VelnovoThreads.ProgressBar = toolStripProgressBar;
            VelnovoThreads.ToolStripStatusLabel = toolStripStatusLabel;
            VelnovoThreads.ProgressbarWorker = backgroundWorker;
            backgroundWorker.DoWork += (s, e) => VelnovoThreads.backgroundWorker_DoWork();
            backgroundWorker.ProgressChanged += (s, e) => toolStripProgressBar.Value = e.ProgressPercentage;
            backgroundWorker.RunWorkerCompleted += VelnovoThreads.backgroundWorker_RunWorkerCompleted;

            UserControlDevice.UcDevices1 = new UserControlDevice { Dock = DockStyle.Fill };
            ToolStrip xportToolStrip = new ToolStrip();
            xportToolStrip.Items.Add("Search", null, (s, e) => VelnovoThreads.ThreadWorking(UserControlDevice.UcDevices1.GetAndPrintAllDevices, UserControlDevice.UcDevices1.UserControlDevice_Refresh));

            // Device links into the XPort grid: heartbeats of the devices behind the XPorts, and a
            // device on the serial line, asked for its ZylinderID by the button.
            DataReceivedEventhandler heartbeat = (s, e) => UserControlDevice.UcDevices1.HeartbeatData(e, e.Data.Data);
            DataReceivedEventhandler serialDevice = (s, e) =>
            {
                ProjectData.AllDevices.Add(Devices.GetConnectedDevices(e.Data.Data));
                UserControlDevice.UcDevices1.UserControlDevice_Refresh();
            };
            TT_TCP.Server.DataReceived += heartbeat;
            TT_TCP.Server.Port = int.Parse(ConfigurationManager.AppSettings["HeartbeatPort"]);
            TT_TCP.Server.Open();
            TT_COM.Channel.DataReceived += serialDevice;
            if (!TT_COM.Channel.IsOpen)
                TT_COM.Channel.PortName = ConfigurationManager.AppSettings["SerialPortName"];
            Disposed += (s, e) => { TT_TCP.Server.DataReceived -= heartbeat; TT_COM.Channel.DataReceived -= serialDevice; };
            xportToolStrip.Items.Add("Serial device", null, (s, e) =>
            {
                if (TT_COM.Channel.Open() == 0)
                    TT_COM.Channel.SendAsync(0xa6, ProtocolV4ImplementationUSB.TelegrammZylinderID(0, 0, 0, 0), 500, 1);
            });
            // The lock device on the USB port.
            xportToolStrip.Items.Add("USB device", null, (s, e) =>
            {
                using (COMConfigForm comConfigForm = new COMConfigForm(logger))
                    comConfigForm.ShowDialog(this);
            });
            AddPage("XPort", UserControlDevice.UcDevices1, xportToolStrip);

            // TPort gateways
            string xmlPath = Path.Combine(Path.GetDirectoryName(Application.UserAppDataPath), "SystemDeviceList.xml");
            XmlHandlerBL xmlHandler = new XmlHandlerBL(new XmlDeserializerDA(), new XmlSerializerDA(), logger);
            // No licence source exists in the code, so the TPort search stays locked.
            const bool license = false;
            // The broadcast service is bound to the local address before any search.
            TPortBroadcastService tportBroadcast = new TPortBroadcastService(new BroadcastServiceTT());
            tportBroadcast.StartCommunication(Globals.IpAddress);
            XUCTPortList tportList = new XUCTPortList { Dock = DockStyle.Fill };
            tportController = new TPortUIController(
                logger,
                tportList,
                xmlPath,
                new Form1NotifierUIO(),
                new TPortDeviceDataBL(new TPortTCPClientDA(), new MirivexTcpCommandsBL(new MirivexDeviceTypes()), new TPortUtilsBL(new TPortUtilsDA())),
                new XFDeviceData(),
                new XFGatewayData(),
                new XFTPortNetworkConfiguration(),
                new CommonsBL(),
                xmlHandler,
                license,
                new MirivexDeviceTypes(),
                tportBroadcast,
                new TPortUtilsBL(new TPortUtilsDA()),
                new UdsClientTCP(new TcpClientTT(), new SecurityAccessService(new EncryptionService(new AesService(), new TDesService())),
                    new ReadDataByIdentifierService(), new WriteDataByIdentifierService(), new TesterPresentService(), new ECUResetService()),
                new FormatterServiceTT(),
                new TPortRecordsBL(new TcpClientTT()),
                new TPortParametersFactoryController(logger));
            AddPage("TPort", tportList);

            // Device list
            XUCViewXmlTable deviceTable = new XUCViewXmlTable { Dock = DockStyle.Fill };
            AddPage("Device list", deviceTable);
            ViewXmlTableController deviceTableController = new ViewXmlTableController(deviceTable, xmlHandler, xmlPath);
            // The TPort search saves the list on another page: it is read again when its page is shown.
            deviceTable.VisibleChanged += (s, e) => { if (deviceTable.Visible) deviceTableController.LoadTable(); };
        }

        /// <summary>
        /// The first control fills the page; the others dock at their edges.
        /// </summary>
        private void AddPage(string text, params Control[] controls)
        {
            TabPage page = new TabPage(text);
            page.Controls.AddRange(controls);
            tabControl.TabPages.Add(page);
        }
    }
}
