/*
 * Ties the TPort list, network configuration, device data and gateway dialogs to the business
 * services, and keeps one in-memory list of found TPorts in _listGDI. Each search merges the
 * broadcast replies into that list by MAC address, then reads network configuration, remote server
 * settings and UID and description for each TPort in turn, and saves the list to the XML device
 * directory. Opening a device reads its parameters into _deviceParamsBLO and records its type in
 * _curDeviceType. The dialog edits a mapped copy; saving maps it back, compares it with that
 * cached baseline and writes only when something differs. Devices behind a gateway are scanned and
 * edited through the gateway dialog, which reads the device again after a save and updates its
 * directory entry. Most handlers catch exceptions, log them and show a notification in the dialog
 * that raised the event.
 */
namespace TPort.UI.Controller
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    using Velnovo.TAS.Language;
    using Velnovo.TAS.Logger.Contracts;

    using TPort.BL.Contracts.Exceptions;
    using TPort.BL.Contracts.Interfaces;
    using TPort.BL.Contracts.POCOs;
    using TPort.UI.Contracts.Interfaces;
    using TPort.UI.Contracts.POCOs;

    using TPortParametersFactory.UI.Contracts.Exceptions;
    using TPortParametersFactory.UI.Contracts.Interfaces;

    using FormatterService.Contracts.Interfaces;
    using Utils.BL.Contracts;
    using XmlLibrary.BL.Contracts.Interfaces;
    using UDS.BL.Contracts.Interfaces;
    using TPortRecords.BL.Contracts.Interfaces;
    using XmlLibrary.BL.Contracts.POCOs;
    using TPortRecords.BL.Contracts.POCOs;

    using TeldeDor.BL.Contracts.Interfaces;

    /// <summary>
    /// Apart from the constructor and the internal static getRelayFunctionDescription, every member
    /// is private; the work happens in handlers that the constructor attaches to the four views'
    /// events.
    /// </summary>
    public class TPortUIController
    {
        private const int TPORT_SERVER_PORT = 10001;

        /// <summary>
        /// Milliseconds per countdown step in WaitForDeviceData, so each step matches the
        /// one-second unit of the countdown text.
        /// </summary>
        private const int WAIT_RESPONSE_DELAY = 1000;

        private const int WAIT_RESPONSE_RETRY_COUNT = 15;

        /// <summary>
        /// Milliseconds per energization step. The dialog shows milliseconds while the device
        /// parameters hold step counts, and the energization handler and both mappeDeviceParams
        /// overloads use this one value, so a snapped value converts back and forth without change.
        /// </summary>
        private const int ENERGIZATION_TIME_STEP_WIDTH = 500;

        /// <summary>
        /// List view: raises the search, selection and button events handled below and receives
        /// _listGDI to display.
        /// </summary>
        private readonly ITPortListUI _uiTPortList = null;

        private readonly IDeviceDataUI _uiDeviceData = null;

        private readonly IGatewayDataUI _uiGatewayData = null;

        private readonly ITPortNetworkConfigUI _uiTPortNetConfig = null;

        /// <summary>
        /// Device-side service. It reads and writes device parameters, deletes cards, reads UID and
        /// description, and scans behind gateways; its exceptions decide which warning the handlers
        /// show.
        /// </summary>
        private readonly ITPortDeviceDataBL _blTPortDeviceData = null;

        private readonly ICommonsBL _blCommons = null;

        private readonly IXmlHandlerBL _blXmlHandler = null;

        private readonly ILogger _logger = null;

        /// <summary>
        /// Directory path passed to every SaveDevices and DoesUidExistWithAnotherSerialNumber call
        /// in this controller.
        /// </summary>
        private readonly string _xmlPath = string.Empty;

        /// <summary>
        /// Checked only by searchTPortClick; without it a search does nothing at all.
        /// </summary>
        private readonly bool _license = false;

        private readonly IMirivexDeviceTypes _mirivexDeviceTypes = null;

        /// <summary>
        /// Sends the broadcast search and the IP configuration requests, addressed by MAC, that the
        /// network dialog uses.
        /// </summary>
        private readonly ITPortBroadcastService _tpBroadcastService = null;

        private readonly ITPortUtilsBL _tpUtils = null;

        /// <summary>
        /// One session object, shared by every read. readTPortParameters starts a session before
        /// its reads and stops it afterwards, one TPort at a time within the search loop.
        /// </summary>
        private readonly IUdsClient _udsClientTcp = null;

        private readonly IFormatterServiceTT _formatterService = null;

        private readonly ITPortRecordsBL _tpRecords = null;

        /// <summary>
        /// Opens the separate TPort parameter UI for a given address, port, IPv6 flag and software
        /// version.
        /// </summary>
        private readonly ITPortParametersFactoryController _ctrlTPortParmFact = null;

        /// <summary>
        /// TPorts found so far, matched by MacAddress. loadEvent hands this same instance to the
        /// list view, so it is cleared and changed in place and never replaced.
        /// </summary>
        private List<TPortInfoUIO> _listGDI;

        /// <summary>
        /// Progress indicator for the search only: started before the broadcast, given a message
        /// per step, and stopped in the finally block.
        /// </summary>
        private Form1NotifierUIO _form1Notifier;

        /// <summary>
        /// Parameters of the device read last, set by loadDeviceData and
        /// LoadDeviceDataBehindGateway. compareDeviceParameters and deviceModeChangeEvent use it as
        /// the baseline. It is null until the first device is loaded.
        /// </summary>
        private DeviceParametersBLO _deviceParamsBLO;

        /// <summary>
        /// True only while searchTPortClick runs; it is set inside the try and cleared in the
        /// finally block.
        /// </summary>
        private bool _searchFlag = false;

        /// <summary>
        /// Set to true by deviceDataClick and to false by changeDeviceSettings, so the closing
        /// handler knows which dialog opened the device view.
        /// </summary>
        private bool _deviceDataSaveExecutedFromList = true;

        private int _curDeviceType;

        /// <summary>
        /// Every dependency is stored before any handler is attached. A null view makes its
        /// subscription method throw NullReferenceException here, while a null service only fails
        /// when a handler first uses it.
        /// </summary>
        public TPortUIController(
            ILogger logger, 
            ITPortListUI uiTPortList, 
            string xmlPath, 
            Form1NotifierUIO form1Notifier, 
            ITPortDeviceDataBL blTPortDeviceData, 
            IDeviceDataUI uiDeviceData, 
            IGatewayDataUI uiGatewayData, 
            ITPortNetworkConfigUI uiTPortNetConfig, 
            ICommonsBL blCommons, 
            IXmlHandlerBL blXmlHandler, 
            bool license, 
            IMirivexDeviceTypes mirivexDeviceTypes,
            ITPortBroadcastService tpBroadcastService,
            ITPortUtilsBL tpUtils,
            IUdsClient udsClientTcp,
            IFormatterServiceTT formatterService,
            ITPortRecordsBL tpRecords,
            ITPortParametersFactoryController ctrlTPortParmFact)
        {
            this._logger = logger;
            this._uiTPortList = uiTPortList;
            this._uiDeviceData = uiDeviceData;
            this._uiGatewayData = uiGatewayData;
            this._uiTPortNetConfig = uiTPortNetConfig;
            // Starts empty; the first search fills it.
            this._listGDI = new List<TPortInfoUIO>();

            this._form1Notifier = form1Notifier;

            this._blTPortDeviceData = blTPortDeviceData;
            this._blCommons = blCommons;
            this._blXmlHandler = blXmlHandler;
            this._xmlPath = xmlPath;
            this._license = license;
            this._mirivexDeviceTypes = mirivexDeviceTypes;
            this._tpBroadcastService = tpBroadcastService;
            this._tpUtils = tpUtils;
            this._udsClientTcp = udsClientTcp;
            this._formatterService = formatterService;
            this._tpRecords = tpRecords;
            this._ctrlTPortParmFact = ctrlTPortParmFact;

            // Each call attaches its handlers once. A second controller built over the same views
            // would attach a second set, and every event would then run twice.
            this.initializeTPortListEvents();
            this.initializeDeviceDataEvents();
            this.initializeGatewayDataEvents();
            this.initializeTPortNetConfigEvents();
        }

        #region TPortListEvents
        /// <summary>
        /// The list view's load event starts the first search and binds _listGDI. The other events
        /// open the TPort, device or network dialogs for the selected row.
        /// </summary>
        private void initializeTPortListEvents()
        {
            this._uiTPortList.LoadEvent += new EventHandler(this.loadEvent);
            this._uiTPortList.SearchTPortClick += new EventHandler(this.searchTPortClick);
            this._uiTPortList.TPortDataClick += new EventHandler(this.tportDataClick);
            this._uiTPortList.DeviceDataClick += new EventHandler(this.deviceDataClick);
            this._uiTPortList.TPortNetworkConfigClick += new EventHandler(this.tportNetworkConfigClick);
            this._uiTPortList.FocusedRowChangeEvent += new EventHandler<TPortInfoUIO>(this.focusedRowChangeEvent);
            this._uiTPortList.ClearListEvent += new EventHandler(this.clearListEvent);
        }

        /// <summary>
        /// Works through the found TPorts one after another: refreshes the shared list, reads
        /// network config for software 3 and above, then remote server settings, then UID and
        /// description, and finally writes the whole list to the XML directory. Does nothing
        /// without a license.
        /// </summary>
        private async void searchTPortClick(object sender, EventArgs e)
        {
            // Set by any TPort whose device read reports DeviceNotResponding. It is checked once
            // after the loop, so one warning covers every silent device.
            bool readError = false;
            List<TPortBroadcastBLO> listOfBcData = new List<TPortBroadcastBLO>();

            // Without a license the whole try, including the finally block, is skipped, so the
            // buttons and notifier are left as they were.
            if (this._license)
            {
                try
                {
                    // While _searchFlag is set, focusedRowChangeEvent leaves the buttons alone so
                    // the search keeps them disabled.
                    this._searchFlag = true;
                    this._form1Notifier.Start();
                    this._form1Notifier.Message = Resources.GetString("S00375", "Suche nach TPorts");
                    // Disabled for the whole search; the finally block enables them again, even
                    // after an error.
                    this._uiTPortList.EnableAllButtons(false);

                    // The argument 3 is passed to the broadcast search as is.
                    listOfBcData = await this._tpBroadcastService.SearchTPorts(3);

                    // Merges the replies into _listGDI before any further read, so every refresh
                    // helper below can find its entry by MAC.
                    this.refreshGDIList(listOfBcData);

                    // The first update shows new and refreshed entries before the slower per-TPort
                    // reads begin.
                    this._uiTPortList.UpdateTPortList();

                    // Each iteration awaits its reads, so the TPorts are read one after another
                    // and never in parallel.
                    for (int i = 0; i < listOfBcData.Count; i++)
                    {
                        TPortBroadcastBLO broadcastData = listOfBcData[i];
                        // Versions are parsed with the invariant culture so "3.1" reads the same
                        // on systems that use a comma as decimal separator; a non-numeric version
                        // throws and ends the whole search through the catch below.
                        double swVersion = double.Parse(broadcastData.SWVersion, CultureInfo.InvariantCulture);

                        // Software 3 and above answers IP configuration requests; older versions
                        // keep the subnet and gateway from the broadcast.
                        if (swVersion >= 3)
                        {
                            this._form1Notifier.Message = string.Format(Resources.GetString("S00376", "Lese Netzwerkkonfiguration (TPort: {0})"), broadcastData.MacAddress);
                            // broadcastData is replaced by the reply; when the reply is null the
                            // remaining reads for this TPort are skipped.
                            broadcastData = await this._tpBroadcastService.GetIPConfiguration(broadcastData);

                            if (broadcastData != null)
                            {
                                // Only subnet mask and gateway are copied from the reply; the IP
                                // address in the list stays as the broadcast reported it.
                                this.refreshNetworkConfig(broadcastData, broadcastData.MacAddress);
                            }
                        }

                        // For software below 3 this still holds the original broadcast entry, so
                        // those TPorts always reach the reads below.
                        if (broadcastData != null)
                        {
                            this._form1Notifier.Message = string.Format(Resources.GetString("S00377", "Lese TPort-Einstellungen (TPort: {0})"), broadcastData.MacAddress);

                            // Port 6000 over IPv4; a null result means unreachable or a failed
                            // read and marks the TPort NOTREACHABLE.
                            TPortInfoUIO tpParams = await this.readTPortParameters(broadcastData.IPv4Address, 6000, false, swVersion);

                            if (tpParams != null)
                            {
                                // Copies only RemoteIPAddress and RemotePort into the entry and
                                // leaves its status untouched.
                                this.refreshTPortParams(tpParams, broadcastData.MacAddress);
                            }
                            else
                            {
                                // This status later limits the focused row to the preview button.
                                this.refreshTPortStatus(broadcastData.MacAddress, UI.Contracts.Interfaces.TPortStatus.NOTREACHABLE);
                            }

                            this._form1Notifier.Message = string.Format(Resources.GetString("S00378", "Lese Geräte-Einstellungen (TPort: {0})"), broadcastData.MacAddress);

                            // Starting values. If the read leaves them unchanged, the entry shows
                            // UID "0", empty texts and type 0.
                            int uid = 0;
                            string description = string.Empty;
                            string softwareVersion = string.Empty;
                            int deviceType = 0;
                            int serialNumber = 0;

                            // Only DeviceNotResponding raises the summary warning after the loop;
                            // the UID and description fields are written back whatever the result.
                            if (this._blTPortDeviceData.GetUIDAndDescription(broadcastData.IPv4Address, swVersion, ref uid, ref description, ref deviceType, ref softwareVersion, ref serialNumber) == ReadErrors.DeviceNotResponding)
                            {
                                readError = true;
                            }

                            this.refreshUIDAndDescription(uid, description, broadcastData.MacAddress, softwareVersion, deviceType, serialNumber);
                       }
                    }

                   // The second update shows the remote settings, UIDs and descriptions read in
                   // the loop.
                   this._uiTPortList.UpdateTPortList();

                    this._form1Notifier.Message = Resources.GetString("S00434", "Save data to XML");

                    // The full in-memory list is saved with false as the last argument, while
                    // devices behind a gateway are saved with true.
                    this._blXmlHandler.SaveDevices(this._xmlPath, this._listGDI.Select<TPortInfoUIO, SystemDeviceList>(x => this.mappeDevice(x)).ToList(), false);

                    if (readError)
                    {
                        // Shown after the list is saved, so the directory still receives every
                        // TPort, including the silent ones.
                        this._uiTPortList.Notify(Resources.GetString("S00442", "For one or more devices it is not possible to read their data. Please ensure that the Administration Suite Device Port is switched off"), Application.ProductName, Notify.Contracts.NotifyLevel.Warning);
                    }
                }
                catch (PingException ex)
                {
                    this._logger.Error(ex);
                    // Shows the inner exception text, so this handler expects a PingException that
                    // wraps one.
                    this._uiTPortList.Notify(ex.InnerException.Message, Application.ProductName, Notify.Contracts.NotifyLevel.Error);
                }
                catch (Exception ex)
                {
                    // Any other failure, including a version parse error, ends the search for all
                    // remaining TPorts; the entries updated so far stay in the list.
                    this._logger.Error(ex);
                    this._uiTPortList.Notify(ex.Message, Application.ProductName, Notify.Contracts.NotifyLevel.Error);
                }
                finally
                {
                    // Runs on success and on error, so the progress indicator does not stay on
                    // after a failed search.
                    this._form1Notifier.Stop();
                    this._uiTPortList.EnableAllButtons(true);
                    this._searchFlag = false;
                    // Fired last so the buttons match the focused row again once _searchFlag is
                    // cleared.
                    this._uiTPortList.TriggerFocusedRowChangeEvent();
                }
            }
        }
        #endregion

        #region TPortEvents
        /// <summary>
        /// Opens the parameter UI for the selected row on port 6000 without IPv6 and passes the
        /// row's TPort software version. It does nothing when no row is selected.
        /// </summary>
        private void tportDataClick(object sender, EventArgs e)
        {
            try
            {
                // May return null when no row is focused, which the check below turns into a
                // no-op.
                TPortInfoUIO gdi = this._uiTPortList.GetSelectedTPortNetworkConfiguration();

                if (gdi != null)
                {
                    // Opens the TPort parameter UI, then searches again so the list shows any
                    // change made there.
                    this._ctrlTPortParmFact.LoadTPortParametersUI(gdi.IPAddress, 6000, false, double.Parse(gdi.TPortSoftwareVersion, CultureInfo.InvariantCulture));
                    this._uiTPortList.SearchTPorts();
                }
            }
            catch (NoTPortParamUIException)
            {
                // Reported when the parameter UI factory has no view for this TPort software
                // version; it is shown without being logged.
                this._uiTPortList.Notify(Resources.GetString("S00554", "Konfigurationsoberfläche ist für diese TPort-Version nicht implementiert."), Application.ProductName, Notify.Contracts.NotifyLevel.Error);
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
                this._uiTPortList.Notify(ex.Message, Application.ProductName, Notify.Contracts.NotifyLevel.Error);
            }
        }
        #endregion

        #region DeviceEvents
        /// <summary>
        /// Reads the selected device and opens either the device dialog or the gateway dialog. The
        /// typed exceptions below come from that read and are turned into specific warnings.
        /// </summary>
        private void deviceDataClick(object sender, EventArgs e)
        {
            try
            {
                TPortInfoUIO gdi = this._uiTPortList.GetSelectedTPortNetworkConfiguration();

                if (gdi != null)
                {
                    // Marks the dialog as opened from the list, so closing it after a save runs a
                    // new search.
                    this._deviceDataSaveExecutedFromList = true;
                    // Reads from the TPort and replaces the cached baseline in _deviceParamsBLO
                    // before the dialog sees the values.
                    DeviceParametersBLO dParams = this.loadDeviceData(gdi);
                    
                    // Device identification 81 is handled as a gateway and opens the gateway view
                    // instead of the device view.
                    if (gdi.DeviceIdentification != (int)MirivexDeviceType.GATEWAY_MLR4000)
                    {
                        // "00.00" as the handle firmware means the handle could not be reached;
                        // the data is still shown.
                        if (dParams.HandleFirmwareVersion.Equals("00.00"))
                        {
                            this._uiTPortList.Notify(Resources.GetString("S00363", "Die Softwareversion des Griffes kann nicht gelesen werden, da eine Kommunikation zum Griff nicht möglich ist."), Application.ProductName, Notify.Contracts.NotifyLevel.Warning);
                        }

                        // false marks a device that is not behind a gateway: heartbeat stays
                        // editable and no re-read follows the dialog.
                        this.showDeviceData(gdi, dParams, false);
                    }
                    else
                    {
                        // The gateway view starts without a device list; its refresh button runs
                        // the scan behind the gateway.
                        this.showGatewayData(gdi, dParams);
                    }
                }
            }
            catch (TPortReachableExceptionBL)
            {
                // Raised by the read when the TPort does not answer at its current address.
                this._uiTPortList.Notify(Resources.GetString("S00381", "TPort is not reachable!"), Application.ProductName, Notify.Contracts.NotifyLevel.Warning);
            }
            catch (TPortSWVExceptionBL)
            {
                this._uiTPortList.Notify(Resources.GetString("S00382", "Die TPort-Softwareversion ist zu niedrig! Die Softwareversion sollte größer gleich 1.8 sein."), Application.ProductName, Notify.Contracts.NotifyLevel.Warning);
            }
            catch (WakeRequestException)
            {
                // Shown as an error rather than a warning, and without logging.
                this._uiTPortList.Notify(Resources.GetString("S00591", "Das Gerät antwortet nicht. Möglicherweise wird der falsche Anlagenschlüssel verwendet"), Application.ProductName, Notify.Contracts.NotifyLevel.Error);
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
                this._uiTPortList.Notify(ex.Message, Application.ProductName, Notify.Contracts.NotifyLevel.Error);
            }
        }

        /// <summary>
        /// Empties the shared list in place, so the view, which holds the same instance, shows no
        /// rows after the update. The XML directory is not changed.
        /// </summary>
        private void clearListEvent(object sender, EventArgs e)
        {
            this._listGDI.Clear();
            this._uiTPortList.UpdateTPortList();
        }

        /// <summary>
        /// Buttons are not touched during a search; afterwards unreachable rows only allow the
        /// preview.
        /// </summary>
        private void focusedRowChangeEvent(object sender, TPortInfoUIO generalDeviceInfos)
        {
            if (!this._searchFlag)
            {
                // NOTREACHABLE is set by the search when readTPortParameters returns null. Every
                // other status enables both settings buttons and disables the preview.
                if (generalDeviceInfos.Status == TPortStatus.NOTREACHABLE)
                {
                    this._uiTPortList.EnableTPortAndDeviceSettingsButtons(false);
                    this._uiTPortList.EnableTPortAndDeviceSettingsButtons(false);
                    this._uiTPortList.EnablePreviewSettingsButton(true);
                }
                else
                {
                    this._uiTPortList.EnableDeviceSettingsButtons(true);
                    this._uiTPortList.EnableTPortSettingsButtons(true);
                    this._uiTPortList.EnablePreviewSettingsButton(false);
               }
            }
        }

        /// <summary>
        /// Asks the view to search and then hands it _listGDI, the list that every search updates
        /// in place.
        /// </summary>
        private void loadEvent(object sender, EventArgs e)
        {
            try
            {
                this._uiTPortList.SearchTPorts();
                // Binding happens once here; later searches only call UpdateTPortList on the same
                // instance.
                this._uiTPortList.SetTPortList(this._listGDI);
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
                this._uiTPortList.Notify(ex.Message, Application.ProductName, Notify.Contracts.NotifyLevel.Error);
            }
        }
        #endregion

        #region TPortNetworkConfig
        /// <summary>
        /// Opens the network configuration dialog for the selected row; that dialog's events are
        /// handled by the methods registered in initializeTPortNetConfigEvents.
        /// </summary>
        private void tportNetworkConfigClick(object sender, EventArgs e)
        {
            try
            {
                TPortInfoUIO gDeviceInfos = this._uiTPortList.GetSelectedTPortNetworkConfiguration();

                if (gDeviceInfos != null)
                {
                    this._uiTPortNetConfig.ShowView(gDeviceInfos);
                }
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
                this._uiTPortList.Notify(ex.Message, Application.ProductName, Notify.Contracts.NotifyLevel.Error);
            }
        }

        /// <summary>
        /// These handlers send new addresses, reset them, and open TPort or device settings at the
        /// alternate address entered in the dialog.
        /// </summary>
        private void initializeTPortNetConfigEvents()
        {
            this._uiTPortNetConfig.ChangeNetworkConfig += new EventHandler(this.changeNetworkConfig);
            this._uiTPortNetConfig.ChangeDeviceSettings += new EventHandler(this.changeDeviceSettings);
            this._uiTPortNetConfig.ChangeTPortSettings += new EventHandler(this.changeTPortSettings);
            this._uiTPortNetConfig.ResetNetworkConfig += new EventHandler(this.resetNetworkConfig);
            this._uiTPortNetConfig.AlternateNetConfigChanged += new EventHandler(this.alternateNetConfigChanged);
            this._uiTPortNetConfig.ClosingEvent += new EventHandler(this.closingEvent);
            this._uiTPortNetConfig.GatewaySelectionChange += new EventHandler<bool>(this.gatewaySelectionChange);
        }

        /// <summary>
        /// Both branches pass the state through unchanged.
        /// </summary>
        private void gatewaySelectionChange(object sender, bool selectionState)
        {
            if (selectionState)
            {
                this._uiTPortNetConfig.EnableGatewaySelection(selectionState);
            }
            else
            {
                this._uiTPortNetConfig.EnableGatewaySelection(selectionState);
            }
        }

        /// <summary>
        /// Called directly with null sender and arguments, which searchTPortClick does not read;
        /// its license check still applies, so nothing is searched without a license.
        /// </summary>
        private void closingEvent(object sender, EventArgs e)
        {
            // Closing the network configuration dialog runs a full search again so the list shows
            // the new addresses.
            this.searchTPortClick(null, null);
        }

        /// <summary>
        /// Any edit to the alternate addresses leaves only the send and close buttons. The settings
        /// buttons come back through changeNetworkConfig once the TPort confirms the new addresses.
        /// </summary>
        private void alternateNetConfigChanged(object sender, EventArgs e)
        {
            this._uiTPortNetConfig.DisableAllButtons();
            this._uiTPortNetConfig.EnableMakeTPortReachableButton();
            this._uiTPortNetConfig.EnableCloseButton();
        }

        /// <summary>
        /// Writes back the network configuration the TPort had before it was changed, addressed by
        /// MAC with 3 passed as the last argument.
        /// </summary>
        private async void resetNetworkConfig(object sender, EventArgs e)
        {
            try
            {
                // The original values come from the dialog, not from _listGDI.
                NetworkConfigurationUIO netConfig = this._uiTPortNetConfig.GetOriginalNetworkConifg();

                // Shows the waiting message; the finally block stops it whatever the outcome.
                this._uiTPortNetConfig.StartResetNetConfigProcess(Resources.GetString("S00383", "Bitte warten Sie auf eine Antwort vom TPort"));
                this._uiTPortNetConfig.DisableAllButtons();

                // False means the TPort did not confirm the change.
                bool configurationChanged = await this._tpBroadcastService.SetIPConfiguration(netConfig.IPAddress, netConfig.SubnetMask, netConfig.GatewayAddress, netConfig.MacAddress, 3);

                if (configurationChanged)
                {
                    // On success the dialog offers to apply new addresses again or to close; the
                    // reset button stays disabled.
                    this._uiTPortNetConfig.Notify(Resources.GetString("S00384", "Einstellungen wurden erfolgreich übernommen"), Application.ProductName, Notify.Contracts.NotifyLevel.Info);
                    this._uiTPortNetConfig.EnableMakeTPortReachableButton();
                    this._uiTPortNetConfig.EnableCloseButton();
                }
                else
                {
                    // Without an answer, the reset is offered again instead of the make-reachable
                    // button.
                    this._uiTPortNetConfig.Notify(Resources.GetString("S00385", "Antwort vom TPort wurde nicht empfangen! Bitte versuchen Sie es nochmal."), Application.ProductName, Notify.Contracts.NotifyLevel.Warning);
                    this._uiTPortNetConfig.EnableResetNetConfigButton();
                    this._uiTPortNetConfig.EnableCloseButton();
                }
            }
            catch (Exception ex)
            {
                // After an exception only make-reachable and close are offered, and the reset
                // button stays disabled.
                this._logger.Error(ex);
                this._uiTPortNetConfig.Notify(ex.Message, Application.ProductName, Notify.Contracts.NotifyLevel.Error);
                this._uiTPortNetConfig.EnableMakeTPortReachableButton();
                this._uiTPortNetConfig.EnableCloseButton();
                this._uiTPortNetConfig.StopResetNetConfigProcess();
            }
            finally
            {
                this._uiTPortNetConfig.StopResetNetConfigProcess();
            }
        }

        /// <summary>
        /// The changed addresses are copied into the selected entry before the parameter UI opens
        /// at the new IP address.
        /// </summary>
        private void changeTPortSettings(object sender, EventArgs e)
        {
            try
            {
                // The entry object returned by the dialog receives the new addresses below, before
                // the parameter UI opens.
                TPortInfoUIO tpInfo = this._uiTPortNetConfig.GetGerneralDeviceInfo();
                NetworkConfigurationUIO netConfig = this._uiTPortNetConfig.GetAlternateNetworkConfig();

                // Also fills in an empty gateway with the IP address as a side effect.
                if (validateAlternateNetConfig(netConfig))
                {
                    tpInfo.IPAddress = netConfig.IPAddress;
                    tpInfo.SubnetMask = netConfig.SubnetMask;
                    tpInfo.GatewayAddress = netConfig.GatewayAddress;

                    // Uses the alternate IP on port 6000 without IPv6, but takes the software
                    // version from the entry and not from the alternate configuration.
                    this._ctrlTPortParmFact.LoadTPortParametersUI(netConfig.IPAddress, 6000, false, double.Parse(tpInfo.TPortSoftwareVersion, CultureInfo.InvariantCulture));
                }
            }
            catch (TPortRecords.BL.Contracts.Exceptions.TPortRecordsLoginException)
            {
                this._uiTPortNetConfig.Notify(Resources.GetString("S00379", "TPort Login failed"), Application.ProductName, Notify.Contracts.NotifyLevel.Warning);
            }
            catch (TPortRecords.BL.Contracts.Exceptions.TPortRecordsReadException)
            {
                this._uiTPortNetConfig.Notify(Resources.GetString("S00380", "Read TPort parameters failed"), Application.ProductName, Notify.Contracts.NotifyLevel.Warning);
            }
            catch (TPortReachableExceptionBL)
            {
                this._uiTPortNetConfig.Notify(Resources.GetString("S00381", "TPort is not reachable!"), Application.ProductName, Notify.Contracts.NotifyLevel.Warning);
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
                this._uiTPortNetConfig.Notify(ex.Message, Application.ProductName, Notify.Contracts.NotifyLevel.Error);
            }
        }

        /// <summary>
        /// Opens the device dialog at the alternate address entered in the network dialog, after
        /// the same validation and address copy as changeTPortSettings.
        /// </summary>
        private void changeDeviceSettings(object sender, EventArgs e)
        {
            try
            {
                // Makes formDeviceDataClosingEvent skip the list search when the device dialog was
                // opened from the network configuration dialog.
                this._deviceDataSaveExecutedFromList = false;
                TPortInfoUIO tpInfo = this._uiTPortNetConfig.GetGerneralDeviceInfo();
                NetworkConfigurationUIO netConfig = this._uiTPortNetConfig.GetAlternateNetworkConfig();

                // Fills an empty gateway with the IP address before it is copied into the entry.
                if (this.validateAlternateNetConfig(netConfig))
                {
                    tpInfo.IPAddress = netConfig.IPAddress;
                    tpInfo.SubnetMask = netConfig.SubnetMask;
                    tpInfo.GatewayAddress = netConfig.GatewayAddress;

                    // Reads at the alternate IP and replaces the baseline in _deviceParamsBLO.
                    // Unlike deviceDataClick, there is no gateway branch here, so the device view
                    // opens for every device type.
                    DeviceParametersBLO dParams = this.loadDeviceData(tpInfo);

                    if (dParams.HandleFirmwareVersion.Equals("00.00"))
                    {
                        this._uiTPortNetConfig.Notify(Resources.GetString("S00363", "Die Softwareversion des Griffes kann nicht gelesen werden, da eine Kommunikation zum Griff nicht möglich ist."), Application.ProductName, Notify.Contracts.NotifyLevel.Warning);
                    }

                    this.showDeviceData(tpInfo, dParams, false);
                }
            }
            catch (TPortReachableExceptionBL)
            {
                this._uiTPortNetConfig.Notify(Resources.GetString("S00381", "TPort is not reachable!"), Application.ProductName, Notify.Contracts.NotifyLevel.Warning);
            }
            catch (TPortSWVExceptionBL)
            {
                this._uiTPortNetConfig.Notify(Resources.GetString("S00382", "TPort software version is too low. The software version should be least 1.8"), Application.ProductName, Notify.Contracts.NotifyLevel.Warning);
            }
            catch (WakeRequestException)
            {
                // This message goes to the list view, while the other errors here go to the
                // network dialog.
                string message = Resources.GetString("S00591", "Das Gerät antwortet nicht. Möglicherweise wird der falsche Anlagenschlüssel verwendet");
                this._uiTPortList.Notify(message, Application.ProductName, Notify.Contracts.NotifyLevel.Error);
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
                this._uiTPortNetConfig.Notify(ex.Message, Application.ProductName, Notify.Contracts.NotifyLevel.Error);
            }
        }

        /// <summary>
        /// Sends the new IP settings, then reads UID and type at the new address to decide which
        /// buttons to offer.
        /// </summary>
        private async void changeNetworkConfig(object sender, EventArgs e)
        {
            // Output values for GetUIDAndDescription; only deviceType is used afterwards, to
            // choose the buttons.
            int uid = 0;
            string description = string.Empty;
            string softwareVersion = string.Empty;
            int deviceType = 0;
            int serialNumber = 0;

            try
            {
                this._uiTPortNetConfig.StartMakeTPortReachableProcess(Resources.GetString("S00383", "Please wait for response"));
                this._uiTPortNetConfig.DisableAllButtons();
                // Everything is disabled until the outcome below re-enables a matching set.
                this._uiTPortNetConfig.DisableMakeTPortReachableButton();

                NetworkConfigurationUIO netConfig = this._uiTPortNetConfig.GetAlternateNetworkConfig();

                // Invalid input leaves the TPort untouched and only re-enables the send and close
                // buttons; validation has already shown the message.
                if (this.validateAlternateNetConfig(netConfig))
                {
                    // The same call as in resetNetworkConfig, with 3 passed to the service as is;
                    // false means no confirmation was received.
                    bool configurationChanged = await this._tpBroadcastService.SetIPConfiguration(netConfig.IPAddress, netConfig.SubnetMask, netConfig.GatewayAddress, netConfig.MacAddress, 3);

                    if (configurationChanged)
                    {
                        this._uiTPortNetConfig.Notify(Resources.GetString("S00384", "Changed network settings successfully"), Application.ProductName, Notify.Contracts.NotifyLevel.Info);

                        // Reads at the new IP with the version from the alternate configuration. A
                        // non-numeric version throws here and lands in the catch after the
                        // addresses were already changed.
                        if (this._blTPortDeviceData.GetUIDAndDescription(netConfig.IPAddress, double.Parse(netConfig.SWVersion, CultureInfo.InvariantCulture), ref uid, ref description, ref deviceType, ref softwareVersion, ref serialNumber) == ReadErrors.DeviceNotResponding)
                        {
                            this._uiTPortNetConfig.Notify(Resources.GetString("S00144", "Gerät meldet sich nicht"), Application.ProductName, Notify.Contracts.NotifyLevel.Warning);
                        }

                        // Types 0, 80 and 81 get only the network and TPort buttons; every other
                        // type also gets the device buttons.
                        if (deviceType != (int)MirivexDeviceType.UNKONWN_DEVICE && deviceType != (int)MirivexDeviceType.GATEWAY_IP_485 && deviceType != (int)MirivexDeviceType.GATEWAY_MLR4000)
                        {
                            // Device types outside the excluded ones also get the device settings
                            // button.
                            this._uiTPortNetConfig.EnableAllButtons();
                        }
                        else
                        {
                            this._uiTPortNetConfig.EnableMakeTPortReachableButton();
                            this._uiTPortNetConfig.EnableCloseButton();
                            this._uiTPortNetConfig.EnableResetNetConfigButton();
                            this._uiTPortNetConfig.EnableChangeTPortSettingsButton();
                        }
                    }
                    else
                    {
                        // The TPort may still hold its old addresses, so sending again or closing
                        // is offered.
                        this._uiTPortNetConfig.Notify(Resources.GetString("S00385", "TPort answer not received! Please try again"), Application.ProductName, Notify.Contracts.NotifyLevel.Warning);
                        this._uiTPortNetConfig.EnableMakeTPortReachableButton();
                        this._uiTPortNetConfig.EnableCloseButton();
                    }
                }
                else
                {
                    this._uiTPortNetConfig.EnableMakeTPortReachableButton();
                    this._uiTPortNetConfig.EnableCloseButton();
                }

                // Reached only without an exception; the catch block stops the process itself.
                this._uiTPortNetConfig.StopMakeTPortReachableProcess();
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
                this._uiTPortNetConfig.Notify(ex.Message, Application.ProductName, Notify.Contracts.NotifyLevel.Error);
                this._uiTPortNetConfig.EnableMakeTPortReachableButton();
                this._uiTPortNetConfig.EnableCloseButton();
                this._uiTPortNetConfig.StopMakeTPortReachableProcess();
            }
        }
        #endregion

        #region DEVICE DATA EVENTS
        /// <summary>
        /// Save, close and mode change go through the controller; card deletes talk to the device
        /// directly; the closing event decides whether the list is searched again.
        /// </summary>
        private void initializeDeviceDataEvents()
        {
            this._uiDeviceData.SaveClick += new EventHandler<DeviceParametersUIO>(this.saveDeviceDataClick);
            this._uiDeviceData.CloseClick += new EventHandler<DeviceParametersCloseEventArgUIO>(this.closeDeviceDataClick);
            this._uiDeviceData.DeviceModeChangeEvent += new EventHandler<int>(this.deviceModeChangeEvent);

            this._uiDeviceData.DeleteGeneralCardClick += new EventHandler<DeviceParametersUIO>(this.deleteGeneralCardClick);
            this._uiDeviceData.DeleteGroupCardsClick += new EventHandler<DeviceParametersUIO>(this.deleteGroupCardsClick);
            this._uiDeviceData.DeleteUserCardsClick += new EventHandler<DeviceParametersUIO>(this.deleteUserCardClick);
            this._uiDeviceData.DeleteSpFrCardClick += new EventHandler<DeviceParametersUIO>(this.deleteUnlockingAndLockingCard);
            this._uiDeviceData.FormClosingEvent += new EventHandler<bool> (this.formDeviceDataClosingEvent);

            // The energization field is snapped to whole steps each time it changes.
            this._uiDeviceData.EnergizationTimeChangedEvent += this._uiDeviceData_EnergizationTimeChangedEvent;
        }

        /// <summary>
        /// The UI can only show values that map to a whole number of device steps.
        /// </summary>
        private void _uiDeviceData_EnergizationTimeChangedEvent(object sender, int energizationTime)
        {
            // Snaps the entered time to the nearest multiple of ENERGIZATION_TIME_STEP_WIDTH so it
            // survives the division in the reverse mapping; e.g. 1240 becomes 1000 and 1260
            // becomes 1500. Math.Round on decimal rounds halves to even, so 750 becomes 1000 and
            // 1250 becomes 1000.
            energizationTime = (int)(Math.Round((decimal)energizationTime / ENERGIZATION_TIME_STEP_WIDTH, 0) * ENERGIZATION_TIME_STEP_WIDTH);
            // A snapped value snaps to itself, so running this handler again on its own output
            // gives the same number.
            this._uiDeviceData.SetEnergizationTime(energizationTime);
        }

        /// <summary>
        /// Searches again only after a save started from the list and only for a device that is not
        /// behind a gateway.
        /// </summary>
        private void formDeviceDataClosingEvent(object sender, bool isBUSDevice)
        {
           if(this._deviceDataSaveExecutedFromList == true && isBUSDevice == false)
           {
                this._uiTPortList.SearchTPorts();
           }
        }

        /// <summary>
        /// Resets the general, group and user card labels, deletes the user card, and reports the
        /// result only on the user card label.
        /// </summary>
        private void deleteUserCardClick(object sender, DeviceParametersUIO e)
        {
            try
            {
                this._uiDeviceData.ResetGeneralCardLabel();
                this._uiDeviceData.ResetGroupCardLabel();
                this._uiDeviceData.ResetUserCardLabel();

                // The device is addressed by UID and serial number through the TPort at this IP,
                // and IsBusDevice is passed so the service knows whether it sits behind a gateway.
                this._blTPortDeviceData.DeleteUserCard(e.Uid, e.SerialNumber, e.TPortIPAddress, e.IsBusDevice);
                this._uiDeviceData.SetUserCardToSuccess();
            }
            catch (TPortReachableExceptionBL)
            {
                this._uiDeviceData.Notify(Resources.GetString("S00381", "TPort is not reachable!"), Application.ProductName, Notify.Contracts.NotifyLevel.Warning);
                this._uiDeviceData.SetUserCardToFailed();
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
                this._uiDeviceData.Notify(ex.Message, Application.ProductName, Notify.Contracts.NotifyLevel.Error);
                this._uiDeviceData.SetUserCardToFailed();
            }

        }

        /// <summary>
        /// Deleting group cards marks user cards as well.
        /// </summary>
        private void deleteGroupCardsClick(object sender, DeviceParametersUIO e)
        {
            try
            {
                this._uiDeviceData.ResetGeneralCardLabel();
                this._uiDeviceData.ResetGroupCardLabel();
                this._uiDeviceData.ResetUserCardLabel();

                // Uses the same addressing as the other delete calls; a typed reachability failure
                // becomes a warning and any other exception an error.
                this._blTPortDeviceData.DeleteGroupCards(e.Uid, e.SerialNumber, e.TPortIPAddress, e.IsBusDevice);

                this._uiDeviceData.SetGroupCardToSuccess();
                this._uiDeviceData.SetUserCardToSuccess();
            }
            catch (TPortReachableExceptionBL)
            {
                this._uiDeviceData.Notify(Resources.GetString("S00381", "TPort is not reachable!"), Application.ProductName, Notify.Contracts.NotifyLevel.Warning);
                this._uiDeviceData.SetGroupCardToFailed();
                this._uiDeviceData.SetUserCardToFailed();
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
                this._uiDeviceData.Notify(ex.Message, Application.ProductName, Notify.Contracts.NotifyLevel.Error);
                this._uiDeviceData.SetGroupCardToFailed();
                this._uiDeviceData.SetUserCardToFailed();
            }
        }

        /// <summary>
        /// Deleting the general card also marks group, user and unlocking/locking cards, so all
        /// four labels report the same result.
        /// </summary>
        private void deleteGeneralCardClick(object sender, DeviceParametersUIO e)
        {
            try
            {
                // A single reset call here, because all four labels are set afterwards on both
                // success and failure.
                this._uiDeviceData.ResetCardLabel();

                this._blTPortDeviceData.DeleteGeneralCard(e.Uid, e.SerialNumber, e.TPortIPAddress, e.IsBusDevice);

                this._uiDeviceData.SetGeneralCardToSuccess();
                this._uiDeviceData.SetGroupCardToSuccess();
                this._uiDeviceData.SetUserCardToSuccess();
                this._uiDeviceData.SetUnlockingAndLockingCardToSuccess();
            }
            catch (TPortReachableExceptionBL)
            {
                this._uiDeviceData.Notify(Resources.GetString("S00381", "TPort is not reachable!"), Application.ProductName, Notify.Contracts.NotifyLevel.Warning);
                this._uiDeviceData.SetGeneralCardToFailed();
                this._uiDeviceData.SetGroupCardToFailed();
                this._uiDeviceData.SetUserCardToFailed();
                this._uiDeviceData.SetUnlockingAndLockingCardToFailed();
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
                this._uiDeviceData.Notify(ex.Message, Application.ProductName, Notify.Contracts.NotifyLevel.Error);
                this._uiDeviceData.SetGeneralCardToFailed();
                this._uiDeviceData.SetGroupCardToFailed();
                this._uiDeviceData.SetUserCardToFailed();
                this._uiDeviceData.SetUnlockingAndLockingCardToFailed();
            }
        }

        /// <summary>
        /// Resets the general, group and unlocking/locking labels, deletes the unlocking and
        /// locking card, and reports only on its own label.
        /// </summary>
        private void deleteUnlockingAndLockingCard(object sender, DeviceParametersUIO e)
        {
            try
            {
                this._uiDeviceData.ResetGeneralCardLabel();
                this._uiDeviceData.ResetGroupCardLabel();
                this._uiDeviceData.ResetUnlockingAndLockingCardLabel();

                this._blTPortDeviceData.DeleteReleaseAndBlockingCard(e.Uid, e.SerialNumber, e.TPortIPAddress, e.IsBusDevice);

                this._uiDeviceData.SetUnlockingAndLockingCardToSuccess();
            }
            catch (TPortReachableExceptionBL)
            {
                this._uiDeviceData.Notify(Resources.GetString("S00381", "TPort is not reachable!"), Application.ProductName, Notify.Contracts.NotifyLevel.Warning);
                this._uiDeviceData.SetUnlockingAndLockingCardToFailed();
            }
            catch (Exception ex)
            {
                // A general exception is logged and marked on the label, but no message is shown
                // here, unlike the other delete handlers.
                this._logger.Error(ex);
                this._uiDeviceData.SetUnlockingAndLockingCardToFailed();
            }
        }

        /// <summary>
        /// Mode 1 offers master card behaviour only from firmware 4.09; this reads
        /// _deviceParamsBLO, so a device must have been loaded first.
        /// </summary>
        private void deviceModeChangeEvent(object sender, int deviceMode)
        {
            // A mode other than online or bus leaves the dialog unchanged.
            switch (deviceMode)
            {
                case (int)DeviceMode.Online: // Online
                    this._uiDeviceData.ChangeToOnlineMode();
                    this._uiDeviceData.EnableMasterCardBehavior(false);
                    break;
                case (int)DeviceMode.OfflineBusMode: // Bus
                    this._uiDeviceData.ChangeToOfflineMode();
                    {
                        // Parsed with the invariant culture, so "4.09" passes and "4.08" fails.
                        // "4.10" parses to 4.1 and passes, and a null version gives 0 and fails. A
                        // null _deviceParamsBLO throws here, since this handler has no catch.
                        if (Convert.ToDouble(this._deviceParamsBLO.FirmwareVersion, CultureInfo.InvariantCulture) >= 4.09)
                        {
                            this._uiDeviceData.EnableMasterCardBehavior(true);
                        }
                        else
                        {
                            this._uiDeviceData.EnableMasterCardBehavior(false);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// With comparison enabled, unsaved changes are offered for saving before the dialog
        /// closes.
        /// </summary>
        private void closeDeviceDataClick(object sender, DeviceParametersCloseEventArgUIO dParams)
        {
            try
            {
                if (dParams.WithComparison)
                {
                    // int.Parse inside the mapping throws on empty or non-numeric UID, serial
                    // number, heartbeat or open duration; the dialog then stays open and the
                    // message is shown.
                    DeviceParametersBLO deviceParamsBLO = this.mappeDeviceParams(dParams);
                    // The device functions decide which optional fields take part in the
                    // comparison.
                    DeviceFunctionsBLO deviceFunctionsBLO = this._blTPortDeviceData.GetDeviceFunctions(deviceParamsBLO);

                    if (this.compareDeviceParameters(deviceParamsBLO, deviceFunctionsBLO))
                    {
                        // Nothing was changed, so the dialog closes without asking.
                        this._uiDeviceData.CloseDeviceData(DialogResult.OK);
                    }
                    else
                    {
                        if (this._uiDeviceData.NotifyYesNoInteraction(Resources.GetString("S00386", "You have not yet saved your changes! Would you like to save now ?"), Application.ProductName, Notify.Contracts.NotifyLevel.Warning))
                        {
                            // saveDeviceDataClick is async void, so the close handler returns
                            // before the save finishes.
                            this.saveDeviceDataClick(null, dParams); 
                        }
                        else
                        {
                            // The user declined to save; the edits are discarded and the dialog
                            // closes.
                            this._uiDeviceData.CloseDeviceData(DialogResult.OK);
                        }
                    }
                }
                else
                {
                    this._uiDeviceData.CloseDeviceData(DialogResult.OK);
                }
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
                this._uiDeviceData.Notify(ex.Message, Application.ProductName, Notify.Contracts.NotifyLevel.Error);
            }
        }

        /// <summary>
        /// Writes only when validation passes, something differs from the last read, and the user
        /// accepts a UID used by another serial number; once validation passes the dialog closes at
        /// the end unless an exception is thrown.
        /// </summary>
        private async void saveDeviceDataClick(object sender, DeviceParametersUIO dParams)
        {
            try
            {
                if (this.validateDeviceParameters(dParams))
                {
                    // int.Parse throws on an empty UID, which validation allows when the device is
                    // not online; the general catch then reports it.
                    this._uiDeviceData.SetUid(int.Parse(dParams.Uid));
                    // Both parsed values are written back to the dialog before the comparison, so
                    // it shows them as numbers.
                    this._uiDeviceData.SetSerialNumber(int.Parse(dParams.SerialNumber));

                    DeviceParametersBLO deviceParamsBLO = this.mappeDeviceParams(dParams);
                    // Decides, as in closeDeviceDataClick, which optional fields count as changes.
                    DeviceFunctionsBLO deviceFunctionsBLO = this._blTPortDeviceData.GetDeviceFunctions(deviceParamsBLO);

                    // With &&, checkIfUidAlreadyExist runs only when something changed, so the
                    // duplicate UID question is asked only before a real write.
                    if (!this.compareDeviceParameters(deviceParamsBLO, deviceFunctionsBLO) && this.checkIfUidAlreadyExist(dParams))
                    {
                        // Disabled while the write runs; the finally block enables it again on
                        // every path.
                        this._uiDeviceData.EnableSaveCloseButton(false);
                        this._uiDeviceData.StartProcess(Resources.GetString("S00383", "Please wait for TPort response ..."));

                        // Maps the UI values again instead of reusing deviceParamsBLO, so both
                        // mappings must give the same result.
                        await this._blTPortDeviceData.PutDeviceParameters(dParams.TPortIPAddress, this.mappeDeviceParams(dParams), this._uiDeviceData.isBUSDevice());

                        // Devices not behind a gateway get a fixed countdown wait before the
                        // dialog closes.
                        if (!this._uiDeviceData.isBUSDevice())
                        {
                            // Blocks only the worker task; this handler resumes when the countdown
                            // has finished.
                            await this.WaitForDeviceData();
                        }
                        // Reached only when the write and the wait did not throw; a
                        // TPortReachableExceptionBL skips it and shows its own error.
                        this._uiDeviceData.Notify(Resources.GetString("S00431", "Saved Successfully"), Application.ProductName, Notify.Contracts.NotifyLevel.Info);
                        this._uiDeviceData.CloseDeviceData(DialogResult.OK);
                    }

                    this._uiDeviceData.CloseDeviceData(DialogResult.OK);
                }
            }
            catch (TPortReachableExceptionBL)
            {
                this._uiDeviceData.Notify(Resources.GetString("S00381", "TPort is not reachable"), Application.ProductName, Notify.Contracts.NotifyLevel.Error);
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
                this._uiDeviceData.Notify(ex.Message, Application.ProductName, Notify.Contracts.NotifyLevel.Error);
            }
            finally
            {
                // Runs on every path, including failed validation, so the button is enabled and
                // the progress stopped even if they were never changed.
                this._uiDeviceData.EnableSaveCloseButton(true);
                this._uiDeviceData.StopProcess();
            }
        }
        #endregion
      
        #region GATEWAY DATA EVENTS
        /// <summary>
        /// Refresh scans behind the gateway, edit opens the selected grid row, and close closes the
        /// dialog.
        /// </summary>
        private void initializeGatewayDataEvents()
        {
            this._uiGatewayData.RefreshClick += new EventHandler<DeviceParametersUIO>(this.refreshGatewayDataClick);
            this._uiGatewayData.EditClick += new EventHandler<DeviceParametersUIO>(this.editDeviceBehindGatewayDataClick);
            this._uiGatewayData.CloseClick += new EventHandler<DeviceParametersUIO>(this.closeFormClick);
        }

        /// <summary>
        /// Clears the grid and counter, then scans behind the gateway, reporting progress through
        /// the two callbacks, and adds every device found to the XML directory.
        /// </summary>
        private async void refreshGatewayDataClick(object sender, DeviceParametersUIO dParams)
        {
            // Grid rows and directory entries are built side by side from the same scan results.
            List<DeviceParametersUIO> listOfDevices = new List<DeviceParametersUIO>();
            List<XmlLibrary.BL.Contracts.POCOs.SystemDeviceList> systemDevices = new List<XmlLibrary.BL.Contracts.POCOs.SystemDeviceList>();

            try
            {
                // Clears earlier results so a failed scan does not leave stale rows.
                this._uiGatewayData.FillGridViewWithFoundDevicesBehindGateway(new List<DeviceParametersUIO>());
                this.UpdateNumberToGUI("0");
                this._uiGatewayData.EnableDisableRefreshAndEditButtons(false);
                this._uiGatewayData.StartProcess();

                // The scan address comes from the gateway dialog, not from dParams.
                // UpdateNumberToGUI and UpdateCyclesToGUI are passed as progress callbacks.
                List<DeviceParametersBLO> ListOfFoundDevices = await this._blTPortDeviceData.GetListOfDevicesBehindGateway(this._uiGatewayData.GetIPAddress(), this.UpdateNumberToGUI, this.UpdateCyclesToGUI);

                foreach(DeviceParametersBLO foundDevice in ListOfFoundDevices)
                {
                    // Numbers become strings for the grid. The handle firmware goes only into the
                    // directory entry, and the entry's date uses DateTime.Now.ToString() in the
                    // current culture's format.
                    listOfDevices.Add(new DeviceParametersUIO
                    {
                        SerialNumber = foundDevice.SerialNumber.ToString(),
                        Uid = foundDevice.Uid.ToString(),
                        FirmwareVersion = foundDevice.FirmwareVersion,
                        Description = foundDevice.DeviceDescription
                    });

                    // Add also the device behind gateway in the TPort device directory
                    systemDevices.Add(new XmlLibrary.BL.Contracts.POCOs.SystemDeviceList
                    {
                        SerialNo = foundDevice.SerialNumber.ToString(),
                        Version = foundDevice.FirmwareVersion,
                        DeviceName = foundDevice.DeviceDescription,
                        ID = foundDevice.Uid.ToString(),
                        HandleSWV = foundDevice.HandleFirmwareVersion,
                        Date = DateTime.Now.ToString()
                    });
                }

                // Saved with true as the last argument, as for every other device behind a
                // gateway.
                this._blXmlHandler.SaveDevices(this._xmlPath, systemDevices, true);
                // The grid is filled only after the directory save succeeds, so a save error
                // leaves it empty.
                this._uiGatewayData.FillGridViewWithFoundDevicesBehindGateway(listOfDevices);
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
                this._uiGatewayData.Notify(ex.Message, Application.ProductName, Notify.Contracts.NotifyLevel.Error);
            }
            finally
            {
                // Runs after success and failure, so the refresh and edit buttons do not stay
                // disabled.
                this._uiGatewayData.StopProcess();
                this._uiGatewayData.EnableDisableRefreshAndEditButtons(true);
            }
        }

        /// <summary>
        /// Returns an empty string only to fit the callback signature; UI errors are logged so the
        /// scan keeps running.
        /// </summary>
        private string UpdateNumberToGUI(string InfoText)
        {
            try
            {
                this._uiGatewayData.UpdateNumberOfFoundDevicesBehindGateway(InfoText);
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
            }
            return string.Empty;
        }

        /// <summary>
        /// Same pattern as UpdateNumberToGUI, but for the cycle number in the marquee text; errors
        /// are logged so the scan continues.
        /// </summary>
        private string UpdateCyclesToGUI(string NumberOfCycles)
        {
            try
            {
                this._uiGatewayData.UpdateMarqueeTextWithNumber(NumberOfCycles);
            }
            catch (Exception ex )
            {
                this._logger.Error(ex);
            }
            return string.Empty;
        }

        /// <summary>
        /// row is the selected grid row as DeviceParametersUIO; its serial number and UID select
        /// the device behind the gateway.
        /// </summary>
        private async void editDeviceBehindGatewayDataClick(object row, DeviceParametersUIO dParamsUIO)
        {
            try
            {
                // Blocks until the read finishes. If the sender is not a DeviceParametersUIO, the
                // as cast gives null and the resulting NullReferenceException is caught below.
                DeviceParametersBLO deviceParamsBlo = this.LoadDeviceDataBehindGateway(dParamsUIO.TPortIPAddress, (row as DeviceParametersUIO).SerialNumber, (row as DeviceParametersUIO).Uid);

                // A null result, or UID and type both 0, counts as a failed read.
                if (deviceParamsBlo == null || (deviceParamsBlo.Uid == 0 && deviceParamsBlo.DeviceType == 0))
                {
                    this._uiGatewayData.Notify(Resources.GetString("S00623", "Lesen der Daten fehlgeschlagen. Bitte erneut versuchen."), Application.ProductName, Notify.Contracts.NotifyLevel.Warning);
                }
                else
                {
                    // A null handle firmware skips the check instead of throwing in Equals.
                    if (deviceParamsBlo.HandleFirmwareVersion != null)
                    {
                        // Type 170 is excluded from the unreachable-handle warning.
                        if (deviceParamsBlo.HandleFirmwareVersion.Equals("00.00") && deviceParamsBlo.DeviceType != (int)MirivexDeviceType.MLR4000_RS485_HYBRID)
                        {
                            this._uiTPortList.Notify(Resources.GetString("S00363", "Die Softwareversion des Griffes kann nicht gelesen werden, da eine Kommunikation zum Griff nicht möglich ist."), Application.ProductName, Notify.Contracts.NotifyLevel.Warning);

                        }
                    }
                    TPortInfoUIO tpInfo = new TPortInfoUIO();
                    tpInfo.IPAddress = this._uiGatewayData.GetIPAddress(); // tpInfo is not known later in ShowView, so transport IPAddress (GW-IPAddress) for later RSRC commands
                    // The mapped UI object receives an empty MAC address.
                    tpInfo.MacAddress = string.Empty;
                    // true marks the device as behind a gateway: the heartbeat field is locked,
                    // and a save is followed by a re-read in showDeviceData.
                    this.showDeviceData(tpInfo, deviceParamsBlo, true);
                }
            }
            catch(Exception ex)
            {
                this._logger.Error(ex);
                this._uiGatewayData.Notify(ex.Message, Application.ProductName, Notify.Contracts.NotifyLevel.Error);
            }
        }

        /// <summary>
        /// Closes the gateway dialog; a failure is only logged.
        /// </summary>
        private async void closeFormClick(object sender, object args)
        {
            try
            {
                this._uiGatewayData.CloseForm();
            }
            catch(Exception ex)
            {
                this._logger.Error(ex);
            }
        }
        #endregion

        #region Async-Methods
        /// <summary>
        /// Runs on a worker task. Returns null when the TPort is unreachable, the records cannot be
        /// read or anything throws; callers treat null as NOTREACHABLE.
        /// </summary>
        private Task<TPortInfoUIO> readTPortParameters(string ipAddress, int port, bool useIPv6, double swVersion)
        {
            return Task<TPortInfoUIO>.Factory.StartNew(() =>
            {
                // Only RemoteIPAddress and RemotePort are filled, and refreshTPortParams copies
                // just those two fields.
                TPortInfoUIO tPortParams = new TPortInfoUIO();

                try
                {
                    byte[] buffer = null;

                    // Checked before any session or record read, so an unreachable TPort returns
                    // null without opening a connection.
                    if (this._tpUtils.IsTPortReachable(ipAddress))
                    {
                        // Software 3 and above is read through UDS identifiers; older versions are
                        // read from the record block.
                        if (swVersion >= 3)
                        {
                            try
                            {
                                // Opens a session on the given port with the IPv6 flag; the search
                                // passes 6000 and false.
                                this._udsClientTcp.StartCommunication(ipAddress, port, useIPv6);
                                buffer = this._udsClientTcp.ReadDataByIdentifier(0x011E);
                                // The identifiers and format arguments are passed as given; this
                                // first reply is formatted as an IP address and the second as a
                                // WORD.
                                tPortParams.RemoteIPAddress = this._formatterService.FormatTo(FormatterService.Contracts.Interfaces.FormatType.IPAddress, buffer, 40);

                                buffer = this._udsClientTcp.ReadDataByIdentifier(0x0121);
                                tPortParams.RemotePort = this._formatterService.FormatTo(FormatterService.Contracts.Interfaces.FormatType.WORD, buffer, 2, string.Empty, 1);

                            }
                            finally
                            {
                                // The session is stopped even if a read fails, and the outer catch
                                // then turns the failure into null.
                                this._udsClientTcp.StopCommunication();
                            }
                        }
                        else
                        {
                            // Record read for software below 3; a null result leads to null, which
                            // the caller marks NOTREACHABLE.
                            TPortRecordsBLO tpRecords = this._tpRecords.ReadRecords(ipAddress, port);

                            if (tpRecords != null)
                            {
                                // Joins the record's address parts with dots, unlike the formatter
                                // used for software 3.
                                tPortParams.RemoteIPAddress = string.Join(".", tpRecords.RemoteIPAddressA);
                                tPortParams.RemotePort = this._formatterService.FormatTo(FormatterService.Contracts.Interfaces.FormatType.WORD, tpRecords.RemotePortA, 2, string.Empty, 1);
                            }
                            else
                            {
                                tPortParams = null;
                            }
                        }
                    }
                    else
                    {
                        tPortParams = null;
                    }
                }
                catch (Exception ex)
                {
                    this._logger.Error(ex);
                    tPortParams = null;
                }

                return tPortParams;
            });
        }
        #endregion

        #region Private-Methods
        /// <summary>
        /// MAC addresses are stored with dashes, e.g. 00:11:22 becomes 00-11-22.
        /// </summary>
        private SystemDeviceList mappeDevice(TPortInfoUIO gdi)
        {
            // Fields the controller does not track are written as empty strings. SerialNumber is
            // stored as text, and Date is the LastOnlineTime text set by refreshGDIList.
            return new SystemDeviceList
            {
                Date = gdi.LastOnlineTime,
                DeviceName = gdi.Name,
                Gateway = gdi.GatewayAddress,
                HandleSWV = string.Empty,
                ID = gdi.UID,
                IP = gdi.IPAddress,
                MacAddress = gdi.MacAddress.Replace(":", "-"),
                Manufacturer = string.Empty,
                Port = string.Empty,
                RemoteServerIP = gdi.RemoteIPAddress,
                RemoteServerPort = gdi.RemotePort,
                SerialNo = gdi.SerialNumber.ToString(),
                ServerIP = string.Empty,
                SubnetMask = gdi.SubnetMask,
                SystemName = string.Empty,
                Type = string.Empty,
                Version = gdi.SoftwareVersion,
                XPortFWV = string.Empty
            };
        }

        /// <summary>
        /// Builds the dialog's UI object from device parameters. The other overload reverses it,
        /// and every value must survive the round trip, or compareDeviceParameters reports a change
        /// the user never made.
        /// </summary>
        private DeviceParametersUIO mappeDeviceParams(DeviceParametersBLO dParamsBLO, string ipAddress, string macAddress)
        {
            DeviceParametersUIO dParMapped = new DeviceParametersUIO();

            // Remembered so the reverse mapping can restore the device type that the UI object
            // does not carry.
            this._curDeviceType = dParamsBLO.DeviceType;

            dParMapped.MacAddress = macAddress;
            dParMapped.TPortIPAddress = ipAddress;
            // Numbers become strings here and are parsed back with int.Parse when the dialog saves
            // or closes.
            dParMapped.Uid = dParamsBLO.Uid.ToString();
           
            dParMapped.SerialNumber = dParamsBLO.SerialNumber.ToString();
            dParMapped.Description = dParamsBLO.DeviceDescription;
            dParMapped.FirmwareVersion = dParamsBLO.FirmwareVersion;
            dParMapped.HandleFirmwareVersion = dParamsBLO.HandleFirmwareVersion;
            dParMapped.HandleSerialNumber = dParamsBLO.HandleSerialNumber;
            dParMapped.IsMleStandbyLedOn = dParamsBLO.IsMleStandbyLedOn;
            dParMapped.IsMluMleMagnetTypeEnergizedOpen = dParamsBLO.IsMluMleMagnetTypeEnergizedOpen;
            dParMapped.MluContactLocked = dParamsBLO.MluContactLocked;
            // Turned into a UI object with a localized description; the reverse mapping reads back
            // only its Type.
            dParMapped.RelayFunction = getRelayFunctionDescription(dParamsBLO.RelayFunction);
            // Release mode 1 checks the box, and any other value, including 3, leaves it
            // unchecked.
            dParMapped.IsReleasMode = dParamsBLO.ReleaseMode == 1 ? true : false;
            dParMapped.HeartbeatTime = dParamsBLO.HeartbeatTime.ToString();
            dParMapped.OpenDuration = dParamsBLO.OpenDuration.ToString();
            dParMapped.IsMasterCardBehaviorStandard = dParamsBLO.IsMasterCardBehaviorStandard;
            // Unpacks the byte written by the reverse mapping: bits 2-0 ColorA, bits 5-3 ColorB,
            // bits 7-6 blink frequency; e.g. 169 gives ColorA 1, ColorB 5, frequency 2.
            dParMapped.BacklightBehavior.ColorA = (byte)(dParamsBLO.BacklightBehavior & 7);
            // Masks are applied after shifting, so bits above the field cannot leak into it.
            dParMapped.BacklightBehavior.ColorB = (byte)((dParamsBLO.BacklightBehavior >> 3) & 7);
            dParMapped.BacklightBehavior.BlinkFrequency = (byte)((dParamsBLO.BacklightBehavior >> 6) & 3);
            // The device stores steps of ENERGIZATION_TIME_STEP_WIDTH; e.g. 3 steps show as 1500
            // ms.
            dParMapped.EnergizationTime = dParamsBLO.EnergizationTime * ENERGIZATION_TIME_STEP_WIDTH;

            // IsOnline is a bool, so every device ends up in online or bus mode here.
            if (dParamsBLO.IsOnline)
            {
                dParMapped.DeviceMode = (int)DeviceMode.Online;
            }
            else if (!dParamsBLO.IsOnline)
            {
                dParMapped.DeviceMode = (int)DeviceMode.OfflineBusMode;
            }

            // Values outside 0-3 leave both MLU flags as the new object sets them.
            switch (dParamsBLO.MluMagnetEquipped)
            {
                case 0: // off
                    dParMapped.MluAtConnectorStrip = false;
                    dParMapped.MluAtRJ12 = false;
                    break;
                case 1:
                    dParMapped.MluAtConnectorStrip = false;
                    dParMapped.MluAtRJ12 = true;
                    break;
                case 2:
                    dParMapped.MluAtConnectorStrip = true;
                    dParMapped.MluAtRJ12 = false;
                    break;
                case 3: // on
                    dParMapped.MluAtConnectorStrip = true;
                    dParMapped.MluAtRJ12 = true;
                    break;
            }

            return dParMapped;
        }

        /// <summary>
        /// Parses UID, serial number, heartbeat and open duration with int.Parse, so empty or
        /// non-numeric text throws FormatException to the caller's catch.
        /// </summary>
        private DeviceParametersBLO mappeDeviceParams(DeviceParametersUIO dParamsUIO)
        {
            DeviceParametersBLO dParamsMapped = new DeviceParametersBLO();

            // DeviceType is not part of the UI object and is taken from the last device shown,
            // which the other mappeDeviceParams overload records; mapping before any device is
            // shown yields type 0.
            dParamsMapped.DeviceType = this._curDeviceType;
            // Parses the UID text as shown; empty text throws here, which saveDeviceDataClick and
            // closeDeviceDataClick both report.
            dParamsMapped.Uid = int.Parse(dParamsUIO.Uid);
            dParamsMapped.SerialNumber = int.Parse(dParamsUIO.SerialNumber);
            dParamsMapped.FirmwareVersion = dParamsUIO.FirmwareVersion;
            dParamsMapped.HandleFirmwareVersion = dParamsUIO.HandleFirmwareVersion;
            dParamsMapped.IsMleStandbyLedOn = dParamsUIO.IsMleStandbyLedOn;
            dParamsMapped.IsMluMleMagnetTypeEnergizedOpen = dParamsUIO.IsMluMleMagnetTypeEnergizedOpen;
            dParamsMapped.MluContactLocked = dParamsUIO.MluContactLocked;
            dParamsMapped.HeartbeatTime = int.Parse(dParamsUIO.HeartbeatTime);
            dParamsMapped.RelayFunction = dParamsUIO.RelayFunction.Type;
            dParamsMapped.DeviceDescription = dParamsUIO.Description;
            dParamsMapped.OpenDuration = int.Parse(dParamsUIO.OpenDuration);
            dParamsMapped.IsMasterCardBehaviorStandard = dParamsUIO.IsMasterCardBehaviorStandard;
            // The UI holds milliseconds and the device holds steps of
            // ENERGIZATION_TIME_STEP_WIDTH, so 1500 ms is stored as 3; the byte cast wraps
            // anything above 127500 ms (255 steps).
            dParamsMapped.EnergizationTime = (byte)(dParamsUIO.EnergizationTime / ENERGIZATION_TIME_STEP_WIDTH);
            // BacklightBehavior is built up as frequency, ColorB, ColorA, shifting 3 bits between
            // them, so the byte reads bits 7-6 frequency, bits 5-3 ColorB, bits 2-0 ColorA; e.g.
            // frequency 2, ColorB 5, ColorA 1 gives 0b10_101_001 = 169. This must mirror the
            // unpacking in the other mappeDeviceParams overload.
            dParamsMapped.BacklightBehavior = (byte)(dParamsMapped.BacklightBehavior | dParamsUIO.BacklightBehavior.BlinkFrequency);
            dParamsMapped.BacklightBehavior = (byte)(dParamsMapped.BacklightBehavior << 3);
            dParamsMapped.BacklightBehavior = (byte)(dParamsMapped.BacklightBehavior | dParamsUIO.BacklightBehavior.ColorB);
            dParamsMapped.BacklightBehavior = (byte)(dParamsMapped.BacklightBehavior << 3);
            dParamsMapped.BacklightBehavior = (byte)(dParamsMapped.BacklightBehavior | dParamsUIO.BacklightBehavior.ColorA);

            // A mode other than online or bus leaves IsOnline as the new object sets it.
            switch (dParamsUIO.DeviceMode)
            {
                case (int)DeviceMode.Online: // online
                    dParamsMapped.IsOnline = true;
                    break;
                case (int)DeviceMode.OfflineBusMode: // bus
                    dParamsMapped.IsOnline = false;
                    break;
            }

            // Release mode 1 is only kept for online devices; every other combination is written
            // as 3, so a bus device always goes back to normal mode.
            if (dParamsMapped.IsOnline && dParamsUIO.IsReleasMode)
            {
                dParamsMapped.ReleaseMode = 1; // Release Mode
            }
            else
            {
                dParamsMapped.ReleaseMode = 3; // Normal Mode
            }

            // Two checkboxes encode a value from 0 to 3: RJ12 alone is 1, connector strip alone is
            // 2, both is 3. This must match the switch in the other mappeDeviceParams overload.
            if (!dParamsUIO.MluAtConnectorStrip && !dParamsUIO.MluAtRJ12)
            {
                dParamsMapped.MluMagnetEquipped = 0; // off
            }
            else if (!dParamsUIO.MluAtConnectorStrip && dParamsUIO.MluAtRJ12)
            {
                dParamsMapped.MluMagnetEquipped = 1;
            }
            else if (dParamsUIO.MluAtConnectorStrip && !dParamsUIO.MluAtRJ12)
            {
                dParamsMapped.MluMagnetEquipped = 2;
            }
            else if (dParamsUIO.MluAtConnectorStrip && dParamsUIO.MluAtRJ12)
            {
                dParamsMapped.MluMagnetEquipped = 3; // on
            }

            //TTK Parameters
            if (!string.IsNullOrEmpty(dParamsUIO.TTK_SK_1))
            {
                // Accepts colon-separated hex such as "0A:1B"; the colons are removed before the
                // hex string is converted to bytes.
                string[] ttk_sk_1 = dParamsUIO.TTK_SK_1.Split(':');
                // GetHexValues receives the joined hex text, e.g. "0A1B" for "0A:1B"; an empty TTK
                // field maps to null, and compareDeviceParameters treats null as no TTK change.
                dParamsMapped.TTK_SK_1 = this._blCommons.GetHexValues(String.Join("", ttk_sk_1));
            }
            else
            {
                dParamsMapped.TTK_SK_1 = null;
            }

            // Empty text maps to null instead of two zero bytes.
            if(!string.IsNullOrEmpty(dParamsUIO.TTK_CC))
            {
                // Stored as two bytes, high byte first; e.g. 300 becomes 0x01, 0x2C. Values above
                // 65535 lose their upper bits.
                int ttk_cc = int.Parse(dParamsUIO.TTK_CC);
                // int.Parse throws on non-numeric text before any byte is written.
                byte[] arr = new byte[2];
                arr[0] = (byte)(ttk_cc >> 8);
                arr[1] = (byte)ttk_cc;
                dParamsMapped.TTK_CC = arr.ToList<byte>();
            }
            else
            {
                dParamsMapped.TTK_CC = null;
            }
               

            return dParamsMapped;
        }

        /// <summary>
        /// Maps relay function numbers 0-6 to their localized text and type. Any other number
        /// returns a RelayFunctionUIO with nothing set. It is static and uses no controller state.
        /// </summary>
        internal static RelayFunctionUIO getRelayFunctionDescription(int relayFunction)
        {
            RelayFunctionUIO read = new RelayFunctionUIO();

            switch (relayFunction)
            {
                case 0:
                    read.Description = Resources.GetString("S00269", "Relais aus");
                    read.Type = 0;
                    break;
                case 1:
                    read.Description = Resources.GetString("S00270", "Relais an bei Hebel offen und Tastendruck");
                    read.Type = 1;
                    break;
                case 2:
                    read.Description = Resources.GetString("S00271", "Relais an bei Hebel offen");
                    read.Type = 2;
                    break;
                case 3:
                    read.Description = Resources.GetString("S00272", "Relais an bei gültigem Medium");
                    read.Type = 3;
                    break;
                case 4:
                    read.Description = Resources.GetString("S00273", "Relais an bei Alarm");
                    read.Type = 4;
                    break;
                case 5:
                    read.Description = Resources.GetString("S00274", "Relais an bei Freigabezeit");
                    read.Type = 5;
                    break;
                case 6:
                    read.Description = Resources.GetString("S00275", "Relais an bei Tür offen");
                    read.Type = 6;
                    break;
            }

            return read;
        }

        /// <summary>
        /// Returns true only when nothing the user can edit differs from the parameters last read
        /// into _deviceParamsBLO, so a save is skipped when true. UID only counts for online
        /// devices, and relay, MLU and MLE fields only count when the device offers that function.
        /// </summary>
        private bool compareDeviceParameters(DeviceParametersBLO dParamBLO, DeviceFunctionsBLO dFunc)
        {
            // Needs _deviceParamsBLO to be set by loadDeviceData or LoadDeviceDataBehindGateway
            // first.
            if (dParamBLO.IsOnline != this._deviceParamsBLO.IsOnline)
            {
                // Checks run in a fixed order and return false at the first difference; the order
                // does not change the result.
                return false;
            }

            if (dParamBLO.HeartbeatTime != this._deviceParamsBLO.HeartbeatTime)
            {
                return false;
            }

            if (dParamBLO.SerialNumber != this._deviceParamsBLO.SerialNumber)
            {
                return false;
            }

            if (dParamBLO.ReleaseMode != this._deviceParamsBLO.ReleaseMode)
            {
                return false;
            }

            if(dParamBLO.OpenDuration != this._deviceParamsBLO.OpenDuration)
            {
                return false;
            }

            if (dParamBLO.IsMasterCardBehaviorStandard != this._deviceParamsBLO.IsMasterCardBehaviorStandard)
            {
                return false;
            }

            // Compares the packed byte, so a change in ColorA, ColorB or blink frequency counts as
            // a change.
            if(dParamBLO.BacklightBehavior != this._deviceParamsBLO.BacklightBehavior)
            {
                return false;
            }

            // Compares step counts, so millisecond values in the same step count as equal; e.g.
            // 1500 and 1700 both give 3 after integer division.
            if(dParamBLO.EnergizationTime != this._deviceParamsBLO.EnergizationTime)
            {
                return false;
            }

            if (dParamBLO.IsOnline)
            {
                if (dParamBLO.Uid != this._deviceParamsBLO.Uid)
                {
                    return false;
                }
            }

            // Relay, MLU and MLE fields count only when the device offers that function, because
            // the dialog disables them otherwise.
            if (dFunc.RelayFunctionality)
            {
                if (dParamBLO.RelayFunction != this._deviceParamsBLO.RelayFunction)
                {
                    return false;
                }
            }

            if (dFunc.MluFunctionality)
            {
                if (dParamBLO.MluMagnetEquipped != this._deviceParamsBLO.MluMagnetEquipped)
                {
                    return false;
                }

                if (dParamBLO.IsMluMleMagnetTypeEnergizedOpen != this._deviceParamsBLO.IsMluMleMagnetTypeEnergizedOpen)
                {
                    return false;
                }

                if (dParamBLO.MluContactLocked != this._deviceParamsBLO.MluContactLocked)
                {
                    return false;
                }
            }

            if (dFunc.MleFunctionality)
            {
                if (dParamBLO.IsMleStandbyLedOn != this._deviceParamsBLO.IsMleStandbyLedOn)
                {
                    return false;
                }
            }

            // Any TTK value entered counts as a change, because these values are never read back
            // from the device and cannot be compared.
            if (dParamBLO.TTK_SK_1 != null)
            {
                return false;
            }

            if(dParamBLO.TTK_CC != null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// TPorts are matched by MAC address: known ones are updated and new ones are added with
        /// status New. Entries absent from this search stay in the list unchanged.
        /// </summary>
        private void refreshGDIList(List<TPortBroadcastBLO> listOfBcData)
        {
            foreach (TPortBroadcastBLO bcData in listOfBcData)
            {
                // New entries are added only when no match exists, so this method adds no second
                // entry for a MAC, even when one broadcast lists it twice.
                TPortInfoUIO gdi = this._listGDI.FirstOrDefault(x => x.MacAddress == bcData.MacAddress);

                if (gdi != null)
                {
                    // Only command "B0" marks a known TPort as Active.
                    if(bcData.Command == "B0")
                    {
                        gdi.Status = UI.Contracts.Interfaces.TPortStatus.Active;
                    }
                    else
                    {
                        gdi.Status = UI.Contracts.Interfaces.TPortStatus.NotActive;
                    }
                    gdi.IPAddress = bcData.IPv4Address;
                    // Local time in the current culture's format; mappeDevice later stores this
                    // text as the directory date.
                    gdi.LastOnlineTime = DateTime.Now.ToString();
                    gdi.TPortSoftwareVersion = bcData.SWVersion;
                    gdi.SubnetMask = bcData.Subnetmask;
                    gdi.GatewayAddress = bcData.GatewayAddress;
                    gdi.LinkLocalAddress = bcData.LinkLocalAddress;
                }
                else
                {
                    gdi = new TPortInfoUIO();
                    gdi.IPAddress = bcData.IPv4Address;
                    gdi.MacAddress = bcData.MacAddress;
                    gdi.LastOnlineTime = DateTime.Now.ToString();
                    // New TPorts keep this status until a later search sees them again and sets
                    // Active or NotActive from the broadcast command.
                    gdi.Status = UI.Contracts.Interfaces.TPortStatus.NEW;
                    gdi.TPortSoftwareVersion = bcData.SWVersion;
                    gdi.SubnetMask = bcData.Subnetmask;
                    gdi.GatewayAddress = bcData.GatewayAddress;
                    gdi.LinkLocalAddress = bcData.LinkLocalAddress;

                    this._listGDI.Add(gdi);
                }
            }    
        }

        /// <summary>
        /// Updates the entry with the given MAC; an unknown MAC is ignored, as in the other refresh
        /// helpers.
        /// </summary>
        private void refreshUIDAndDescription(int uid, string description, string macAddress, string softwareVersion, int deviceIdentifier, int serialNumber)
        {
            TPortInfoUIO gdi = this._listGDI.FirstOrDefault(x => x.MacAddress == macAddress);

            if(gdi != null)
            {
                gdi.DeviceIdentification = deviceIdentifier;
                // The UID is stored as text, so a failed read shows "0".
                gdi.UID = uid.ToString();
                gdi.Name = description;
                gdi.SoftwareVersion = softwareVersion;
                gdi.SerialNumber = serialNumber;
            }
        }

        /// <summary>
        /// Copies only subnet mask and gateway from the IP configuration reply, leaving the IP
        /// address as the broadcast gave it.
        /// </summary>
        private void refreshNetworkConfig(TPortBroadcastBLO tpBroadcast, string macAddress)
        {
            TPortInfoUIO gdi = this._listGDI.FirstOrDefault(x => x.MacAddress == macAddress);

            if (gdi != null)
            {
                gdi.SubnetMask = tpBroadcast.Subnetmask;
                gdi.GatewayAddress = tpBroadcast.GatewayAddress;
            }
        }

        /// <summary>
        /// Stores the remote server address and port read by readTPortParameters.
        /// </summary>
        private void refreshTPortParams(TPortInfoUIO tpParams, string macAddress)
        {
            TPortInfoUIO gdi = this._listGDI.FirstOrDefault(x => x.MacAddress == macAddress);

            if (gdi != null)
            {
                gdi.RemoteIPAddress = tpParams.RemoteIPAddress;
                gdi.RemotePort = tpParams.RemotePort;
            }
        }

        /// <summary>
        /// Used by the search to mark TPorts whose parameter read returned null.
        /// </summary>
        private void refreshTPortStatus(string macAddress, UI.Contracts.Interfaces.TPortStatus tpStatus)
        {
            TPortInfoUIO gdi = this._listGDI.FirstOrDefault(x => x.MacAddress == macAddress);

            if (gdi != null)
            {
                gdi.Status = tpStatus;
            }
        }

        /// <summary>
        /// Caches the read parameters in _deviceParamsBLO, the baseline for compareDeviceParameters
        /// and the device mode handler.
        /// </summary>
        private DeviceParametersBLO loadDeviceData(TPortInfoUIO gdi)
        {
            // Gateways are read through their own call; GATEWAY_MLR4000 is also the type
            // deviceDataClick uses to open the gateway view.
            if(gdi.DeviceIdentification == (int)MirivexDeviceType.GATEWAY_MLR4000)
            {
                this._deviceParamsBLO = this._blTPortDeviceData.GetGatewayParameters(gdi.IPAddress);
            }
            else
            {
                this._deviceParamsBLO = this._blTPortDeviceData.GetDeviceParameters(gdi.IPAddress);
            }
            return this._deviceParamsBLO;
        }

        /// <summary>
        /// Synchronous read used for editing a grid row and for the re-read after a save. It also
        /// replaces the baseline in _deviceParamsBLO, so later comparisons use these values.
        /// </summary>
        private DeviceParametersBLO LoadDeviceDataBehindGateway(string ipAddress, string serialNumber, string uid)
        {
            // Blocks on .Result; an exception from the task arrives wrapped in an
            // AggregateException.
            this._deviceParamsBLO = this._blTPortDeviceData.GetDeviceDataBehindGatewayParameters(ipAddress, serialNumber, uid).Result;
            return this._deviceParamsBLO;
        }

        /// <summary>
        /// Enables the sections the device supports, then opens the dialog. For a device behind a
        /// gateway that was saved, it reads the device again, updates the grid and writes the
        /// directory entry.
        /// </summary>
        private async void showDeviceData(TPortInfoUIO gdi, DeviceParametersBLO dParams, bool isBUSDevice)
        {
            // The same function set drives the comparison when the device is saved, so the
            // sections enabled here are the ones that count as changes.
            DeviceFunctionsBLO devFun = this._blTPortDeviceData.GetDeviceFunctions(dParams);

            // Gateway
            if (devFun.GatewayFunctionality)
            {
                this._uiDeviceData.EnableGatewayFunctionality();
            }
            else
            {
                this._uiDeviceData.DisableGatewayFunctionality();
            }

            // MLE
            if (devFun.MleFunctionality)
            {
                this._uiDeviceData.EnableMleFunctionality();
            }
            else
            {
                this._uiDeviceData.DisableMleFunctionality();
            }

            // MLU
            if (devFun.MluFunctionality)
            {
                this._uiDeviceData.EnableMluFunctionality();
            }
            else
            {
                this._uiDeviceData.DisableMluFunctionality();
            }

            // Relay
            if (devFun.RelayFunctionality)
            {
                // Only the functions the service lists for this device fill the relay selection.
                this._uiDeviceData.EnableRelayFunctionality();

                List<RelayFunctionUIO> listRelayFunction = new List<RelayFunctionUIO>();

                foreach (int relayFunctionType in this._blTPortDeviceData.GetListOfAvailableRelayFunctions(dParams))
                {
                    listRelayFunction.Add(getRelayFunctionDescription(relayFunctionType));
                }

                this._uiDeviceData.FillRelayFunction(listRelayFunction);
            }

            // Invariant parse, so "4.10" gives 4.1, which passes the 4.10 check below; a null
            // firmware version gives 0.
            double curFWV = Convert.ToDouble(dParams.FirmwareVersion, CultureInfo.InvariantCulture);

            // The radio type comes from the device type table for dParams.DeviceType.
            RadioType curRadioType = this._mirivexDeviceTypes.GetDeviceAttributes((MirivexDeviceType)dParams.DeviceType).RadioType;

            // The TTK fields are only offered from firmware 4.10 on RF_GATE or RF_masterGATE
            // radios.
            if(curFWV >= 4.10)
            {
                if (curRadioType == RadioType.RF_GATE || curRadioType == RadioType.RF_masterGATE)
                {
                    this._uiDeviceData.EnableTTK_SK_1(true);
                    this._uiDeviceData.EnableTTK_CC(true);
                }
                else
                {
                    this._uiDeviceData.EnableTTK_SK_1(false);
                    this._uiDeviceData.EnableTTK_CC(false);
                }
            }
            else
            {
                this._uiDeviceData.EnableTTK_SK_1(false);
                this._uiDeviceData.EnableTTK_CC(false);
            }

            // Online / Offline or Bus mode
            if (dParams.IsOnline)
            {
                // Online devices have no master card behaviour, matching deviceModeChangeEvent.
                this._uiDeviceData.EnableOnlineFunctionality();
                this._uiDeviceData.EnableMasterCardBehavior(false);
            }
            else if(!dParams.IsOnline)
            {
                this._uiDeviceData.EnableOfflineFunctionality();

                // Same threshold as deviceModeChangeEvent, so opening the dialog and switching
                // modes later agree.
                if (curFWV >= 4.09)
                {
                    this._uiDeviceData.EnableMasterCardBehavior(true);
                }
                else
                {
                    this._uiDeviceData.EnableMasterCardBehavior(false);
                }
            }

            // true disables the online/offline selection for devices the service reports as
            // MLR4000.
            if (this._blTPortDeviceData.isMLR4000Device(dParams.DeviceType))
            {
                this._uiDeviceData.DisableOnlineOfflineSelection(true);
            }
            else
            {
                this._uiDeviceData.DisableOnlineOfflineSelection(false);
            }

            this._uiDeviceData.ResetCardLabel();
            // Heartbeat is editable only for devices not behind a gateway;
            // validateDeviceParameters skips the heartbeat check for the others.
            this._uiDeviceData.EnableHeartbeatTextEdit(!isBUSDevice);
            

            // The single & evaluates ShowDeviceData, and so opens the dialog, even when
            // isBUSDevice is false.
            if (this._uiDeviceData.ShowDeviceData(this.mappeDeviceParams(dParams, gdi.IPAddress, gdi.MacAddress), isBUSDevice) &   isBUSDevice)
            {
                try
                {
                    this._uiGatewayData.UpdateMarqueeText(Resources.GetString("S00622", "Aktualisiere Gerätedaten ..."));

                    this._uiGatewayData.StartProcess();
                    this._uiGatewayData.EnableDisableRefreshAndEditButtons(false);

                    //wait 2,5 sec since the GND should be online in the meantime and device may respond faster to avoid GD might no be knwon yet by GND
                    await this.WaitForDeviceDataShort();


                    // Looks the device up by the serial number and UID now shown in the dialog, so
                    // a changed UID is found under its new value.
                    DeviceParametersBLO deviceParamsBlo = this.LoadDeviceDataBehindGateway(gdi.IPAddress, this._uiDeviceData.GetSerialNumber().ToString(), this._uiDeviceData.GetUid().ToString());

                    // Replaces the row in the gateway grid with the values just read.
                    this._uiGatewayData.RefreshDeviceInList(this.mappeDeviceParams(deviceParamsBlo, gdi.IPAddress, gdi.MacAddress));

                    // update device diectory with new data
                    SystemDeviceList deviceList = new SystemDeviceList
                    {
                        SerialNo = deviceParamsBlo.SerialNumber.ToString(),
                        Version = deviceParamsBlo.FirmwareVersion,
                        DeviceName = deviceParamsBlo.DeviceDescription,
                        ID = deviceParamsBlo.Uid.ToString(),
                        HandleSWV = deviceParamsBlo.HandleFirmwareVersion,
                        Date = DateTime.Now.ToString()
                    };

                    // Saved with true, as in refreshGatewayDataClick.
                    this._blXmlHandler.SaveDevices(this._xmlPath, new List<SystemDeviceList> { deviceList }, true);

                }
                catch (Exception ex)
                {
                    // Failures after the dialog has closed are only logged, not shown.
                    this._logger.Error(ex);
                }
                finally
                {
                    this._uiGatewayData.StopProcess();
                    this._uiGatewayData.EnableDisableRefreshAndEditButtons(true);
                }
            }
        }

        /// <summary>
        /// Fills the gateway dialog's address and firmware fields and opens it with the mapped
        /// gateway parameters.
        /// </summary>
        private void showGatewayData(TPortInfoUIO gdi, DeviceParametersBLO dParams)
        {
            // Address and firmware are only shown for gateway firmware 4.49 and above.
            if (Convert.ToDouble(dParams.FirmwareVersion, CultureInfo.InvariantCulture) >= 4.49)
            {
                this._uiGatewayData.SetGWIpAddress(gdi.IPAddress);
                this._uiGatewayData.SetGWFW(dParams.FirmwareVersion);
            }
            else
            {
                this._uiGatewayData.SetGWIpAddress(string.Empty);
                this._uiGatewayData.SetGWFW(string.Empty);
            }

            // The mapping also records the gateway's device type in _curDeviceType.
            this._uiGatewayData.ShowGatewayData(this.mappeDeviceParams(dParams, gdi.IPAddress, gdi.MacAddress));
        }

        /// <summary>
        /// The heartbeat must be 1-255 except behind a gateway, the UID 1-65535 in online mode, and
        /// the open duration 1-255 seconds.
        /// </summary>
        private bool validateDeviceParameters(DeviceParametersUIO dParams)
        {
            if (!this._uiDeviceData.isBUSDevice())
            {
                if (!string.IsNullOrEmpty(dParams.HeartbeatTime))
                {
                    // int.Parse throws on non-numeric text, so the caller's general catch shows
                    // that message instead of the range warning.
                    int heartbeatTime = int.Parse(dParams.HeartbeatTime);

                    if (heartbeatTime < 1 || heartbeatTime > 255)
                    {
                        this._uiDeviceData.Notify(Resources.GetString("S00179", "Der Wert für das Heartbeatintervall muss zwischen 1 und 255 liegen."), Application.ProductName, Notify.Contracts.NotifyLevel.Error);
                        return false;
                    }
                }
                else
                {
                    this._uiDeviceData.Notify(Resources.GetString("S00372", "Bitte geben Sie ein gültiges Heartbeatintervall ein!"), Application.ProductName, Notify.Contracts.NotifyLevel.Error);
                    return false;
                }
            }

            // The UID is checked only in online mode; in bus mode any text passes, including empty
            // text.
            if (!string.IsNullOrEmpty(dParams.Uid) && dParams.DeviceMode == (int)DeviceMode.Online)
            {
                int uid = int.Parse(dParams.Uid);
                // Accepts 1 to 65535, so 0 and 65536 are both rejected.
                if (uid <= 0 || uid >= 65536)
                {
                    this._uiDeviceData.Notify(Resources.GetString("S00373", "Bitte geben Sie eine UID im Bereich von 1 bis 65535 ein!"), Application.ProductName, Notify.Contracts.NotifyLevel.Error);
                    return false;
                }
            }
            else if (string.IsNullOrEmpty(dParams.Uid) && dParams.DeviceMode == (int)DeviceMode.Online)
            {
                this._uiDeviceData.Notify(Resources.GetString("S00373", "Bitte geben Sie eine UID im Bereich von 1 bis 65535 ein!"), Application.ProductName, Notify.Contracts.NotifyLevel.Error);
                return false;
            }

            // Checked in every mode and for devices behind a gateway; empty text is rejected by
            // the else branch.
            if (!string.IsNullOrEmpty(dParams.OpenDuration))
            {
                int openDuration = int.Parse(dParams.OpenDuration);
                if (openDuration <= 0 || openDuration > 255)
                {
                    this._uiDeviceData.Notify(Resources.GetString("S00445", "Bitte geben Sie eine Open-Duration im Bereich von 1s bis 255s ein!"), Application.ProductName, Notify.Contracts.NotifyLevel.Error);
                    return false;
                }
            }
            else if (string.IsNullOrEmpty(dParams.OpenDuration))
            {
                this._uiDeviceData.Notify(Resources.GetString("S00445", "Bitte geben Sie eine Open-Duration im Bereich von 1s bis 255s ein!"), Application.ProductName, Notify.Contracts.NotifyLevel.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false only when the user declines to reuse a UID already held by another serial
        /// number in the directory.
        /// </summary>
        private bool checkIfUidAlreadyExist(DeviceParametersUIO dParams)
        {
            bool returnValue = true;

            // Offline devices and empty UIDs skip the directory lookup and return true.
            if (!string.IsNullOrEmpty(dParams.Uid) && dParams.DeviceMode == (int)DeviceMode.Online)
            {
                // Compares against the saved directory; a UID held by the same serial number does
                // not trigger the question.
                if (this._blXmlHandler.DoesUidExistWithAnotherSerialNumber(this._xmlPath, dParams.Uid, dParams.SerialNumber))
                {
                    if (!this._uiDeviceData.NotifyWithInteraction(Resources.GetString("S00089", "Diese ID ist bereits an ein anderes Gerät in der Anlage vergeben!\nTrotzdem speichern?"), Application.ProductName, Notify.Contracts.NotifyLevel.Warning))
                    {
                        returnValue = false;
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Checks the IP address, subnet mask and gateway in that order and stops at the first
        /// failure, after showing its message.
        /// </summary>
        private bool validateAlternateNetConfig(NetworkConfigurationUIO netConfig)
        {
            // An empty IP address fails with the same message as an invalid one.
            if (!string.IsNullOrEmpty(netConfig.IPAddress))
            {
                if (!this._blCommons.IsValidIPAddress(netConfig.IPAddress))
                {
                    this._uiTPortNetConfig.Notify(Resources.GetString("S00366", "Bitte geben Sie eine gültige IP-Adresse ein!"), Application.ProductName, Notify.Contracts.NotifyLevel.Error);
                    return false;
                }
            }
            else
            {
                this._uiTPortNetConfig.Notify(Resources.GetString("S00366", "Bitte geben Sie eine gültige IP-Adresse ein!"), Application.ProductName, Notify.Contracts.NotifyLevel.Error);
                return false;
            }

            if (!string.IsNullOrEmpty(netConfig.SubnetMask))
            {
                if (this._blCommons.IsValidSubnetMask(netConfig.SubnetMask) == false)
                {
                    this._uiTPortNetConfig.Notify(Resources.GetString("S00324", "Subnetmaske ist ungültig"), Application.ProductName, Notify.Contracts.NotifyLevel.Error);
                    return false;
                }
            }
            else
            {
                this._uiTPortNetConfig.Notify(Resources.GetString("S00367", "Bitte geben Sie eine gültige Subnetzmaske ein!"), Application.ProductName, Notify.Contracts.NotifyLevel.Error);
                return false;
            }

            if (!string.IsNullOrEmpty(netConfig.GatewayAddress))
            {
                if (!this._blCommons.IsValidIPAddress(netConfig.GatewayAddress))
                {
                    // This error uses a separate title string instead of the product name.
                    this._uiTPortNetConfig.Notify(Resources.GetString("S00361", "Please insert a default gateway! If you dont want a specific default gateway, then disable the check box."), Resources.GetString("S00108", "Fehler"), Notify.Contracts.NotifyLevel.Error);
                    return false; 
                }
            }
            else
            {
                // An empty gateway is replaced by the device's own IP address, and this changes
                // the caller's object.
                netConfig.GatewayAddress = netConfig.IPAddress;
            }

            return true;
        }

        /// <summary>
        /// Waits WAIT_RESPONSE_RETRY_COUNT × WAIT_RESPONSE_DELAY ms = 15 s, counting down from 15
        /// to 1 on a worker thread.
        /// </summary>
        private Task WaitForDeviceData()
        {
            return Task.Factory.StartNew(() =>
           {
               // i runs from 0 to 14, so the text shown after each step goes from 15 down to 1.
               for (int i = 0; i < WAIT_RESPONSE_RETRY_COUNT; i++)
               {
                   // Each step blocks the worker task, not the caller, which awaits the returned
                   // task.
                   Task.Delay(WAIT_RESPONSE_DELAY).Wait();
                   this._uiDeviceData.RefreshDeviceDataProcess(string.Format(Resources.GetString("S00374", "Bitte warten Sie {0} Sekunden"), WAIT_RESPONSE_RETRY_COUNT - i));
               }
           });
        }

        /// <summary>
        /// Awaited by showDeviceData before it reads a device behind a gateway again; the returned
        /// task completes after the pause.
        /// </summary>
        private Task WaitForDeviceDataShort()
        {
            return Task.Factory.StartNew(() =>
           {
               // Fixed 2.5 s pause before reading a device behind a gateway again.
               Task.Delay(2500 ).Wait();
           });
        }
        #endregion

    }
}
