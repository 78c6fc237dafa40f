/*
 * Shows the devices in ProjectData.AllDevices in a read-only grid and starts reading or rewriting
 * the network settings of the chosen device. Each update builds a new DataTable from a copy of the
 * device list, binds it, and selects again the rows whose device number is kept in
 * globalSelectedProgramStatusRows. A grid click or double-click sets the shared
 * Devices.ChoosedDevice, which the button handlers and the static WriteEthernetConfiguration then
 * act on. Long steps are passed to VelnovoThreads.ThreadWorking as a pair: the first function
 * stores a code in VelnovoThreads.WorkingResult and the second acts on that code. Assigning an
 * address runs the dialog, then optional ARP and telnet steps, then ReadXportConfigNow,
 * WriteXportConfig and EndAssignXport, with the dialog's values read from static fAssignIpAdr
 * members throughout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Net;
using System.Diagnostics;
using System.Text;
using System.Net.NetworkInformation;

using Velnovo.CommunicationComponents;
using Velnovo.Devices;
using Velnovo.Threads;
using Velnovo.Xport_default;
using Velnovo.TAS.Utils;
using Velnovo.TAS.DeviceConfiguration;
using Velnovo.XPortConfiguration;
using Velnovo.ProjectData;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using System.Data;
using DevExpress.XtraGrid;
using Velnovo.Toolbox;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;
using DevExpress.Utils;

namespace DeviceControlLibrary1
{
    public partial class UserControlDevice : System.Windows.Forms.UserControl
    {
        #region Member

        /// <summary>
        /// Table bound in the constructor; UserControlDevice_Update binds a new table each time, so
        /// after the first update tbl is no longer the table the grid shows.
        /// </summary>
        private System.Data.DataTable tbl;        

        /// <summary>
        /// Re-entry guard for gridView1_SelectionChanged, whose own UnselectRow and ClearSelection
        /// calls change the selection; while it is true, nested calls return at once.
        /// </summary>
        private bool isRunning = false;

        /// <summary>
        /// Grid row handle saved by the Refresh branch of gridView1_SelectionChanged and focused
        /// again after each rebind in UserControlDevice_Update; it starts at 0.
        /// </summary>
        int focusedRow;
        /// <summary>
        /// Static instance used by the static ShowWriteEthernetConfiguration; it must be set before
        /// that method sees a result of 0, or UcDevices1 is null there.
        /// </summary>
        static UserControlDevice ucDevices1 = null;
        public static UserControlDevice UcDevices1 { get => ucDevices1; set => ucDevices1 = value; }
        /// <summary>
        /// Each name serves both as a DataTable column name and as the field name of the grid
        /// column created from it, so GridColumnsVisible and Load_DataGridHeader find columns by
        /// these strings.
        /// </summary>
        string dgcDeviceNr = "dgcDeviceNr";
        string dgcDevicename = "dgcDevicename";
        string dgcDeviceSWV = "dgcDeviceSWV";
        String dgcDevicezylid = "dgcDevicezylid";
        string dgcManufacturer = "dgcManufacturer";
        string dgcSerialnumber = "dgcSerialnumber";
        string dgcMacAdresse = "dgcMacAdresse";
        string dgcXportSoftwareVersion = "dgcXportSoftwareVersion";
        string dgcXportDeviceName = "dgcXportDeviceName";
        string dgcXportIPAdr = "dgcXportIPAdr";
        String dgcXportReachable = "dgcXportReachable";
        /// <summary>
        /// Holds the dgcDeviceNr values of selected rows, not row handles, so the selection
        /// outlives the table rebuild in UserControlDevice_Update.
        /// </summary>
        System.Collections.ArrayList globalSelectedProgramStatusRows = new System.Collections.ArrayList();

        #endregion //Member

        #region Init

        /// <summary>
        /// The table must be bound before GridColumnsVisible and Load_DataGridHeader run, because
        /// both look up grid columns that exist only once the table's columns are known to the
        /// grid.
        /// </summary>
        public UserControlDevice()
        {            
            InitializeComponent();
            tbl = Load_DeviceList();
            gridControl1.DataSource = tbl;
            GridColumnsVisible();
            Load_DataGridHeader();
            SetLanguage();            
        }

        public void SetLanguage()
        {
        }

        #endregion //Init

        #region Devicelist

        /// <summary>
        /// Lädt die Gerateverwaltungsliste in eine Datentabelle
        /// </summary>
        /// <returns></returns>
        private System.Data.DataTable Load_DeviceList()
        {
            // Builds an empty table with eleven string columns named by the dgc fields; on an
            // exception the message is shown and the table returns with only the columns added so
            // far.
            System.Data.DataTable tmptbl = new System.Data.DataTable("localDevicelist");

            try
            {
                tmptbl.Columns.Add(dgcDeviceNr, typeof(string));
                tmptbl.Columns.Add(dgcDevicename, typeof(string));
                tmptbl.Columns.Add(dgcDeviceSWV, typeof(string));
                tmptbl.Columns.Add(dgcDevicezylid, typeof(string));
                tmptbl.Columns.Add(dgcManufacturer, typeof(string));
                tmptbl.Columns.Add(dgcSerialnumber, typeof(string));
                tmptbl.Columns.Add(dgcMacAdresse, typeof(string));
                tmptbl.Columns.Add(dgcXportSoftwareVersion, typeof(string));
                tmptbl.Columns.Add(dgcXportDeviceName, typeof(string));
                tmptbl.Columns.Add(dgcXportIPAdr, typeof(string));
                tmptbl.Columns.Add(dgcXportReachable, typeof(string));
            }
            catch
            {
                MessageBox.Show("can´t draw drawgrid");
            }
            return tmptbl;
        }

        /// <summary>
        /// Only visibility is set here; hidden columns still hold data, and dgcDeviceNr in
        /// particular stays the key for selection and device lookup.
        /// </summary>
        private void GridColumnsVisible()
        {
            gridView1.Columns[dgcDeviceNr].Visible = false;
            gridView1.Columns[dgcDevicename].Visible = true;
            gridView1.Columns[dgcDeviceSWV].Visible = true;
            gridView1.Columns[dgcDevicezylid].Visible = false;
            gridView1.Columns[dgcManufacturer].Visible = false;
            gridView1.Columns[dgcSerialnumber].Visible = false;
            gridView1.Columns[dgcMacAdresse].Visible = true;
            gridView1.Columns[dgcXportSoftwareVersion].Visible = true;
            gridView1.Columns[dgcXportDeviceName].Visible = true;
            gridView1.Columns[dgcXportIPAdr].Visible = true;
            gridView1.Columns[dgcXportReachable].Visible = true;
        }

        /// <summary>
        /// The caption of the reachable column also serves as its key in gridView1_CustomDrawCell,
        /// which compares captions with NameDefinition.ColumnsNames.XportReachable.
        /// </summary>
        private void Load_DataGridHeader()
        {
            this.gridView1.Columns[this.dgcDeviceNr].Caption = NameDefinition.ColumnsNames.DeviceNr;
            this.gridView1.Columns[this.dgcDevicename].Caption = NameDefinition.ColumnsNames.Devicename;
            this.gridView1.Columns[this.dgcDeviceSWV].Caption = NameDefinition.ColumnsNames.DeviceSWV;
            this.gridView1.Columns[this.dgcDevicezylid].Caption = NameDefinition.ColumnsNames.Devicezylid;
            this.gridView1.Columns[this.dgcManufacturer].Caption = NameDefinition.ColumnsNames.Manufacturer;
            this.gridView1.Columns[this.dgcSerialnumber].Caption = NameDefinition.ColumnsNames.Serialnumber;
            this.gridView1.Columns[this.dgcMacAdresse].Caption = NameDefinition.ColumnsNames.MacAdresse;
            this.gridView1.Columns[this.dgcXportSoftwareVersion].Caption = NameDefinition.ColumnsNames.XportSoftwareVersion;
            this.gridView1.Columns[this.dgcXportDeviceName].Caption = NameDefinition.ColumnsNames.XportDeviceName;
            this.gridView1.Columns[this.dgcXportIPAdr].Caption = NameDefinition.ColumnsNames.XportIPAdr;
            this.gridView1.Columns[this.dgcXportReachable].Caption = NameDefinition.ColumnsNames.XportReachable;
        }

        /// <summary>
        /// Invoke runs UserControlDevice_Update on the thread that owns gridControl1 and waits for
        /// it to finish.
        /// </summary>
        public void UserControlDevice_Load(object sender, System.EventArgs e)
        {            
            gridControl1.Invoke(new ProgramStatusUpdateDelegate(UserControlDevice_Update));
        }

        /// <summary>
        /// Same marshalling as the Load handler, for callers such as ShowWriteEthernetConfiguration
        /// that pass it to ThreadWorking as a follow-up.
        /// </summary>
        public void UserControlDevice_Refresh()
        {
            gridControl1.Invoke(new ProgramStatusUpdateDelegate(UserControlDevice_Update));
        }

        private delegate void ProgramStatusUpdateDelegate();

        /// <summary>
        /// Rebuilds the whole table from a snapshot of ProjectData.AllDevices, binds it, selects
        /// the rows whose device number is in globalSelectedProgramStatusRows and focuses
        /// focusedRow; any exception is only logged.
        /// </summary>
        public void UserControlDevice_Update()
        {
            System.Data.DataRow newRow = null;

            try
            {
                //Geräte-Liste auslesen und in Grid schreiben
                System.Data.DataTable localtbl = Load_DeviceList();
                localtbl.Rows.Clear();

                // The array is sized from the count read at this moment and filled from the list,
                // so the loop below walks a fixed copy and not the live list.
                Devices[] globalDevicesMirror = new Devices[ProjectData.AllDevices.Count];

                //aktuelle Geräteliste (ProjectData.AllDevices) in ein lokales Array stellen, um das Grid noch einmal zu updaten und dennoch die kurze Wartezeit zu ermöglichen.
                ProjectData.AllDevices.CopyTo(globalDevicesMirror);

                //aktuelle Geräteliste stehen in ProjectData.AllDevices
                foreach (Devices device in globalDevicesMirror)
                {
                    newRow = localtbl.NewRow();

                    // The device number is filled only when XportDeviceName1 is set; a row with an
                    // empty number is unselected by gridView1_SelectionChanged and matches no
                    // device in the click handlers.
                    if (device.XportDeviceName1 != null)
                    {
                        newRow[dgcDeviceNr] = device.Devicenumber.ToString();
                    }
                    else
                    {
                        newRow[dgcDeviceNr] = "";
                    }

                    // Every null text field becomes "" so each cell holds a string and no DBNull
                    // reaches the grid.
                    if (device.Devicename != null)
                    {
                        newRow[dgcDevicename] = device.Devicename;
                    }
                    else
                    {
                        newRow[dgcDevicename] = "";
                    }
                    if (device.DeviceSWV != null)
                    {
                        newRow[dgcDeviceSWV] = device.DeviceSWV;
                    }
                    else
                    {
                        newRow[dgcDeviceSWV] = "";
                    }

                    if (device.Devicezylid != null)
                    {
                        newRow[dgcDevicezylid] = device.Devicezylid;
                    }
                    else
                    {
                        newRow[dgcDevicezylid] = "";
                    }
                    if (device.Manufacturer != null)
                    {
                        newRow[dgcManufacturer] = device.Manufacturer;
                    }
                    else
                    {
                        newRow[dgcManufacturer] = "";
                    }
                    if (device.SerielNumber != null)
                    {
                        newRow[dgcSerialnumber] = device.SerielNumber;
                    }
                    else
                    {
                        newRow[dgcSerialnumber] = "";
                    }
                    if (device.MacAdresse != null)
                    {
                        newRow[dgcMacAdresse] = device.MacAdresse;
                    }
                    else
                    {
                        newRow[dgcMacAdresse] = "";
                    }
                    if (device.XportSoftwareVersion != null)
                    {
                        newRow[dgcXportSoftwareVersion] = device.XportSoftwareVersion;
                    }
                    else
                    {
                        newRow[dgcXportSoftwareVersion] = "";
                    }
                    if (device.XportDeviceName1 != null)
                    {
                        newRow[dgcXportDeviceName] = device.XportDeviceName1;
                    }
                    else
                    {
                        newRow[dgcXportDeviceName] = "";
                    }
                    // This column shows the address held in Xportdevice.XportIPAdr, which
                    // tsbAssignIPAdr_Click overwrites with the newly assigned address.
                    if (device.Xportdevice.XportIPAdr != null)
                    {
                        newRow[dgcXportIPAdr] = device.Xportdevice.XportIPAdr.ToString();
                    }
                    else
                    {
                        newRow[dgcXportIPAdr] = "";
                    }
                    // For an unreachable device this yields the text "False", which
                    // gridView1_CustomDrawCell paints red.
                    newRow[dgcXportReachable] = device.Reachable.ToString();

                    localtbl.Rows.Add(newRow);
                    //to prevent database actions
                    localtbl.DefaultView.AllowDelete = false;
                    localtbl.DefaultView.AllowNew = false;
                }
                // The new table replaces the previous DataSource; selection and focus of the old
                // rows are lost and restored by the loop below.
                gridControl1.DataSource = localtbl;
                gridView1.GridControl = gridControl1;
                DataRowView selectedRow = null;

                int sourceRowHandle = 0;
                // For example, if globalSelectedProgramStatusRows holds "3", the rebuilt row whose
                // dgcDeviceNr is "3" is selected again, wherever it now sits in the grid.
                for (int i = 0; i < gridView1.RowCount; i++)
                {
                    // Get the visible index of a row by its handle.
                    sourceRowHandle = gridView1.GetRowHandle(i);
                    // Get the source row's Data Row View by the visible index.
                    selectedRow = (System.Data.DataRowView)this.gridView1.GetRow(sourceRowHandle);
                    // Try to find this row in the list of previously focused rows.
                    if (globalSelectedProgramStatusRows.Contains(selectedRow[dgcDeviceNr]))
                    {
                        // The row was focused before refreshing and must be focused again.                    
                        gridView1.SelectRow(sourceRowHandle);
                    }
                }
                gridView1.FocusedRowHandle = focusedRow;
            }
            catch (Exception ex)
            {
                Velnovo.TAS.Utils.ServiceTraceListener.doLog(ex, TraceLevel.Error);
            }
        }//UserControlDevice_Update()

        #endregion //Devicelist


        #region Buttonclick

        /// <summary>
        /// Device auslesen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bReadDevice_Click(object sender, System.EventArgs e)
        {
            // Checked again here because gridView1_DoubleClick calls this handler directly,
            // without going through the button's enabled state.
            if (Devices.ChoosedDevice.Reachable == true)
            {
                Cursor tmpCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                Cursor.Show();
                // Only bit 0 of Deviceinterface starts the XPort read: 3 & 1 gives 1 and reads, 2
                // & 1 gives 0 and does nothing.
                if ((Devices.ChoosedDevice.Deviceinterface & 1) == 1)
                {                   
                    //Config XPORT mit Threding auslesen...
                    VelnovoThreads.ThreadWorking(
                        new VelnovoThreads.GenericFunction(ReadXportConfigNow),
                        new VelnovoThreads.GenericFunction(ShowXportConfig));
                }
                Cursor.Current = tmpCursor;
                Cursor.Show();
            }
        }

        public void ReadXportConfigNow()
        {
            // Stores 0 for success and -1 for failure; WriteXportConfig requires 0 before it
            // writes anything.
            VelnovoThreads.WorkingResult = Devices.ReadXPortConfig(Devices.ChoosedDevice, ProjectData.IpAdresse) ? 0 : -1;
        }

        /// <summary>
        /// Runs after ReadXportConfigNow without checking WorkingResult; DebugMode 1 opens a
        /// modeless form, any other value a modal TCPIP_Input dialog.
        /// </summary>
        public void ShowXportConfig()
        {

            if (ProjectData.DebugMode == 1)
            {
                fXportCfgData cfgDataForm = new fXportCfgData();
                cfgDataForm.Show();                
            }
            else
            {
                TCPIP_Input inputForm = new TCPIP_Input();
                inputForm.ShowDialog();
            }
        }        

        public static void WriteEthernetConfiguration()
        {
            // With no chosen device nothing is done and WorkingResult keeps whatever value an
            // earlier step left in it.
            Devices tmpDevice = Devices.ChoosedDevice;
            if (tmpDevice != null)
            {
                if (ProjectData.DebugMode == 0)
                {
                    int changeValues = 64956;
                    XportDefaultValue xportDefault = new XportDefaultValue();
                    // A failure here is logged and reported, but the method still goes on to route
                    // and write the configuration.
                    if (!xportDefault.defaultXportCfgData(tmpDevice.Xportdevice, changeValues, "7000", false))
                    {
                        ServiceTraceListener.doLog("Could not read XPORT ini-file!", TraceLevel.Error);
                        MessageBox.Show(Velnovo.TAS.Language.Resources.GetString("S00145", "Fehler beim Schreiben der XPort-Daten!"),
                            Velnovo.TAS.Language.Resources.GetString("S00137", "Fehler"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                // The current address is used for both route and unroute, so it must be read before
                // any step changes it.
                string deviceIpAdr = tmpDevice.Xportdevice.XportIPAdr.ToString();
                // Result codes: 0 means written, -2 means route or unroute failed, -4 means the
                // config write failed.
                if (!XPortData.RouteIPAdr(deviceIpAdr, Globals.IpAdressAsString))
                {
                    VelnovoThreads.WorkingResult = -2;
                }
                else if (XPortData.SetXPortConfig(tmpDevice.Xportdevice))
                {
                    VelnovoThreads.WorkingResult = 0;
                }
                else
                {
                    VelnovoThreads.WorkingResult = -4;
                }

                // Unroute is always attempted, even after a failed route. If it fails, it overrides
                // any earlier result with -2, including success.
                if (!XPortData.UnRouteIPAdr(deviceIpAdr))
                {
                    VelnovoThreads.WorkingResult = -2;
                }
            } 
        }

        /// <summary>
        /// Acts only on result 0: it closes whichever form is active, rescans the devices through
        /// UcDevices1 and then refreshes the grid; any other code leaves everything as it is.
        /// </summary>
        public static void ShowWriteEthernetConfiguration()
        {
            if (VelnovoThreads.WorkingResult == 0)
            {
                Form.ActiveForm.Close();
                VelnovoThreads.ThreadWorking(
                    new VelnovoThreads.GenericFunction(UcDevices1.GetAndPrintAllDevices),
                    new VelnovoThreads.GenericFunction(UcDevices1.UserControlDevice_Refresh));                                    
            }
        }

        /// <summary>
        /// Clears the old list in place before replacing it, so code still holding the old
        /// ArrayList reference sees it empty; HeartbeatData reads the reference once for that
        /// reason.
        /// </summary>
        public void GetAndPrintAllDevices()
        {
            string marqueeText = string.Empty;

            tbl.Clear();
            ProjectData.AllDevices.Clear();
            ProjectData.AllDevices = Devices.GetAllConnectedXports(ref marqueeText);
            // Set to 0 regardless of what the device scan reports in marqueeText.
            VelnovoThreads.WorkingResult = 0;
        }

        /// <summary>
        /// Finds every device whose record-0 IPv4 address equals the sender's address and copies
        /// the serial number and software version from the telegram into it, then updates the grid.
        /// </summary>
        public void HeartbeatData(Velnovo.CommunicationComponents.DataReceivedEventArgs e, byte[] telegramm)
        {
            if (ProjectData.AllDevices != null)
            {
                // Read once: a search may replace ProjectData.AllDevices meanwhile.
                ArrayList allDevices = ProjectData.AllDevices;
                Devices[] globalDevicesMirror = new Devices[allDevices.Count];

                //aktuelle Geräteliste (ProjectData.AllDevices) in ein lokales Array stellen, um das Grid noch einmal zu updaten und dennoch die kurze Wartezeit zu ermöglichen.
                allDevices.CopyTo(globalDevicesMirror);

                //aktuelle Geräteliste stehen in ProjectData.AllDevices
                foreach (Devices device in globalDevicesMirror)
                {
                    // The sender address does not depend on the device, so the same four bytes are
                    // produced on every pass of the loop.
                    byte[] ipadr = Tools.IpToByteArray(e.Data.Endpoint.Address.ToString());

                    if ((ipadr[0] == device.Xportdevice.XportRecord0.XPortIPAddress[0])
                       && (ipadr[1] == device.Xportdevice.XportRecord0.XPortIPAddress[1])
                       && (ipadr[2] == device.Xportdevice.XportRecord0.XPortIPAddress[2])
                       && (ipadr[3] == device.Xportdevice.XportRecord0.XPortIPAddress[3]))
                    {
                        // Bytes 2 to 5 of the telegram hold the serial number and bytes 6 to 7 the
                        // software version, so the telegram must be at least 8 bytes long or
                        // BlockCopy throws.
                        byte[] serial = new byte[4];
                        Buffer.BlockCopy(telegramm, 2, serial, 0, 4);
                        device.SerielNumber = Tools.UL(serial).ToString();
                        byte[] swv = new byte[2];
                        Buffer.BlockCopy(telegramm, 6, swv, 0, 2);
                        device.DeviceSWV = Tools.ByteArrayToHexString(swv, '.', true);
                        try
                        {
                            // Invoke throws if the grid has no window handle yet, for example
                            // before the control is shown; that case is caught and logged, and the
                            // device fields keep the values just written.
                            gridControl1.Invoke(new ProgramStatusUpdateDelegate(UserControlDevice_Update));
                        }
                        catch(Exception ee)
                        {
                            ServiceTraceListener.doLog(ee, TraceLevel.Error);
                        }
                    }
                }
            }
        }

        #endregion //Buttonclick

        #region GridEvents
        /// <summary>
        /// Finds the device by comparing its number as text with the row's dgcDeviceNr; reachable
        /// devices enable both buttons, and unreachable ones enable only address assignment. If no
        /// device matches, the buttons and ChoosedDevice keep their previous state, and with
        /// duplicate numbers the last match wins.
        /// </summary>
        private void gridView1_Click(object sender, System.EventArgs e)
        {        //Row wählen
            System.Data.DataRow row = gridView1.GetDataRow(gridView1.FocusedRowHandle);

            if (row == null)
            {
                bReadDevice.Enabled = false;
                tsbAssignIPAdr.Enabled = false;
                return;
            }
            else
            {
                //Verlink auf Devices Liste
                foreach (Devices device in ProjectData.AllDevices)
                {
                    //vergleicht die durch den Mausklick ausgewählte Devicenr im Grid mit allen device.Devicenumbern...
                    if (String.Compare(device.Devicenumber.ToString(), row[dgcDeviceNr].ToString()) == 0)
                    {
                        Devices.ChoosedDevice = device;
                        if (device.Reachable == true)
                        {
                            bReadDevice.Enabled = true;
                            tsbAssignIPAdr.Enabled = true;
                        }
                        else
                        {
                            bReadDevice.Enabled = false;
                            tsbAssignIPAdr.Enabled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the chosen device and calls bReadDevice_Click directly for each matching device, so
        /// a read starts without a single click first enabling the button.
        /// </summary>
        private void gridView1_DoubleClick(object sender, System.EventArgs e)
        {
            System.Data.DataRow row = gridView1.GetDataRow(gridView1.FocusedRowHandle);

            if (row == null)
            {
                return;
            }
            else
            {
                //Verlink auf Devices Liste
                foreach (Devices device in ProjectData.AllDevices )
                {
                    //vergleicht die durch den Mausklick ausgewählte Devicenr im Grid mit allen device.Devicenumbern...
                    if (String.Compare(device.Devicenumber.ToString(), row[dgcDeviceNr].ToString()) == 0)
                    {
                        Devices.ChoosedDevice = device;
                        bReadDevice_Click(sender, e);
                    }
                }
            }
        }
        #endregion //GridEvents

        /// <summary>
        /// The dialog leaves its values in static fAssignIpAdr members, which WriteXportConfig and
        /// EndAssignXport read later, after ThreadWorking has run.
        /// </summary>
        private void tsbAssignIPAdr_Click(object sender, EventArgs e)
        {
            Boolean result = false;
            fAssignIpAdr fAssignIp = new fAssignIpAdr();
            if (fAssignIp.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (Devices.ChoosedDevice.Reachable == false)
                {
                    // result reflects only ARP_ADD; the delete, telnet and reachable steps below
                    // run even when it fails, and EndAssignXport later sets Reachable again from a
                    // ping.
                    result = XPortData.ARP_ADD(fAssignIpAdr.AssignIpAdr, Devices.ChoosedDevice.MacAdresse);
                    // The old ARP entry, if the device has an address yet, is removed using XportIPAdr
                    // before the next lines overwrite it with the new address.
                    XPortData.ARP_Delete(Devices.ChoosedDevice.Xportdevice.XportIPAdr?.ToString()); //alte 
                    XPortData.connect_telnet(fAssignIpAdr.AssignIpAdr);
                    Devices.ChoosedDevice.Reachable = true;
                    // IPAddress.Parse throws a FormatException if the dialog text is not a valid
                    // address.
                    Devices.ChoosedDevice.Xportdevice.XportIPAdr = System.Net.IPAddress.Parse(fAssignIpAdr.AssignIpAdr);
                }//device nicht erreichbar
                else
                {
                    // A reachable device is contacted at its current address, so no ARP entry is
                    // needed.
                    result = true;  //wenn gerät aus Liste erreichbar => wird dadurch angesprochen
                }

                if (result == true)
                {
                    VelnovoThreads.ThreadWorking(
                                                new VelnovoThreads.GenericFunction(ReadXportConfigNow),
                                                new VelnovoThreads.GenericFunction(WriteXportConfig));
                }
                else
                {
                    // Only written to the console; EndAssignXport still pings the new address and
                    // refreshes the grid.
                    Console.WriteLine("Add new ARP failed");
                    EndAssignXport();
                }

            }
        }

        /// <summary>
        /// &amp;&amp; stops at the first setter that fails; WorkingResult from ReadXportConfigNow
        /// is checked last, so the three setters run even when the read failed.
        /// </summary>
        public void WriteXportConfig()
        {
            // On success EndAssignXport is passed on as a callback; on failure it is called at
            // once below.
            if   ( ucDeviceAdr.SetXPortRecord0IpAdr(fAssignIpAdr.AssignIpAdr)
                && ucDeviceAdr.SetXPortRecord0GwIpAdr(fAssignIpAdr.AssignGateway)
                && ucDeviceAdr.SetXPortRecord0SubnetMask(fAssignIpAdr.AssignSubNetMask)
                && VelnovoThreads.WorkingResult == 0)
                TCPIP_Input.WriteEthernetCfg(fAssignIpAdr.AssignIpAdr, ProjectData.IpAdresse, new VelnovoThreads.GenericFunction(EndAssignXport));
            else
            {
                Console.WriteLine("Write Record 0 failed");
                EndAssignXport();
            }
        }

        /// <summary>
        /// Sets Reachable from a ping to the new address; on failure it also removes the ARP entry
        /// for that address before the grid is rebuilt on its thread.
        /// </summary>
        public void EndAssignXport()
        {
            Console.WriteLine("EndAssign Xport");
            if (XPortData.PingIPAdr(System.Net.IPAddress.Parse(fAssignIpAdr.AssignIpAdr)))
                Devices.ChoosedDevice.Reachable = true;
            else
            {
                Devices.ChoosedDevice.Reachable = false;
                XPortData.ARP_Delete(fAssignIpAdr.AssignIpAdr);
            }

            gridControl1.Invoke(new ProgramStatusUpdateDelegate(UserControlDevice_Update));
        }

        /// <summary>
        /// Finds the column by caption, not field name, and compares the cell text with "False", so
        /// an unreachable device's cell gets a red background.
        /// </summary>
        private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.CellValue != null && e.Column.Caption.CompareTo(NameDefinition.ColumnsNames.XportReachable) == 0 
                  && e.CellValue.Equals("False"))
            {
                e.Appearance.BackColor = System.Drawing.Color.Red;
            }            
        }

        /// <summary>
        /// Keeps globalSelectedProgramStatusRows in step with the grid's selection, using device
        /// numbers so UserControlDevice_Update can restore it.
        /// </summary>
        private void gridView1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (isRunning)
            {
                return;
            }

            isRunning = true;
            GridView view = sender as GridView; //default

            DataRowView selectedRow = null;

            // Add selected rows to the list of selected rows
            if (e.Action == CollectionChangeAction.Add)
            {
                // Rows with an empty device number are unselected at once, so the list only ever
                // holds real numbers.
                selectedRow = (DataRowView)view.GetRow(e.ControllerRow); //row in grid
                                                                         //prevents situation when User selects cell in test-mode row
                if (selectedRow[dgcDeviceNr] == null || selectedRow[dgcDeviceNr].ToString().Equals(""))
                {
                    view.UnselectRow(e.ControllerRow);
                }
                else
                {
                    // An Add for a number already stored puts a second copy into the list.
                    globalSelectedProgramStatusRows.Add(selectedRow[dgcDeviceNr]);
                }
                // If the list of selected rows is empty, 
                // clear selection of all rows
                if (globalSelectedProgramStatusRows.Count == 0)
                {
                    view.ClearSelection();
                }

            }

            // Refresh the list of selected rows
            // Actions:    
            // * clearing the list                            
            // * adding all selected rows to the list
            // * setting FocusedRowHandle
            else if (e.Action == CollectionChangeAction.Refresh)
            {
                // Rebuilds the list from the rows selected now; with no selected rows the list is
                // not cleared and the old numbers are kept.
                int[] selectedRows = view.GetSelectedRows();

                if (selectedRows.Length != 0)
                {
                    globalSelectedProgramStatusRows.Clear();
                }

                for (int i = 0; i < selectedRows.Length; i++)
                {
                    selectedRow = (DataRowView)view.GetRow(selectedRows[i]);
                    //prevents selection of empty rows
                    if (!(selectedRow[dgcDeviceNr] == null || selectedRow[dgcDeviceNr].ToString().Equals("")))
                    {
                        globalSelectedProgramStatusRows.Add(selectedRow[dgcDeviceNr]);
                    }
                    else
                    {
                        view.UnselectRow(selectedRows[i]);
                    }
                }

                if (selectedRows.Length != 0)
                {
                    // The focus is saved only when something is selected, so a cleared selection
                    // keeps the earlier focusedRow.
                    focusedRow = view.FocusedRowHandle;
                }
            }

            // Remove unselected rows from the list of selected rows
            else if (e.Action == CollectionChangeAction.Remove)
            {
                // Remove drops one occurrence of the device number from the list.
                selectedRow = (DataRowView)view.GetRow(e.ControllerRow);
                if (globalSelectedProgramStatusRows.Contains(selectedRow[dgcDeviceNr]))
                {
                    globalSelectedProgramStatusRows.Remove(selectedRow[dgcDeviceNr]);
                }
            }
            // Cleared only after every branch has run, so the selection changes made above never
            // re-enter this handler.
            isRunning = false;
        }
    }
}
