using System.Collections.Generic;
using System.IO;
using System.Linq;
using ViewXmlTable.UI.Contracts.Interfaces;
using ViewXmlTable.UI.Contracts.POCOs;
using XmlLibrary.BL.Contracts.Interfaces;
using XmlLibrary.BL.Contracts.POCOs;

namespace ViewXmlTable.UI
{
    /// <summary>
    /// Fills the device list table from the device-list XML and deletes the devices the table asks for.
    /// </summary>
    public class ViewXmlTableController
    {
        private readonly IViewXmlTableUI _uiViewXmlTable;
        private readonly IXmlHandlerBL _blXmlHandler;
        private readonly string _xmlPath;

        public ViewXmlTableController(IViewXmlTableUI uiViewXmlTable, IXmlHandlerBL blXmlHandler, string xmlPath)
        {
            _uiViewXmlTable = uiViewXmlTable;
            _blXmlHandler = blXmlHandler;
            _xmlPath = xmlPath;

            _uiViewXmlTable.DeleteEvent += deleteEvent;
            LoadTable();
        }

        /// <summary>
        /// Shows the devices of the file; before the first search there is no file and the table is empty.
        /// </summary>
        public void LoadTable()
        {
            List<SystemDeviceList> devices = File.Exists(_xmlPath) ? _blXmlHandler.GetSystemDeviceList(_xmlPath) : new List<SystemDeviceList>();
            // Deleted devices leave empty slots in the file.
            _uiViewXmlTable.LoadTable(devices.Where(x => x != null).Select(mappeDevice).ToList());
        }

        private void deleteEvent(object sender, DeviceDataUIO device)
        {
            _blXmlHandler.DeleteDevice(_xmlPath, new SystemDeviceList { MacAddress = device.MacAddress, SerialNo = device.SerialNo });
            LoadTable();
        }

        private DeviceDataUIO mappeDevice(SystemDeviceList device)
        {
            return new DeviceDataUIO
            {
                SerialNo = device.SerialNo,
                UID = device.ID,
                Version = device.Version,
                Type = device.Type,
                IPAddress = device.IP,
                RemoteIPAddress = device.RemoteServerIP,
                Date = device.Date,
                SystemName = device.SystemName,
                DeviceName = device.DeviceName,
                GatewayAddress = device.Gateway,
                SubnetMask = device.SubnetMask,
                MacAddress = device.MacAddress,
                RemotePort = device.RemoteServerPort,
                XPortFWV = device.XPortFWV,
                Manufacturer = device.Manufacturer,
                HandleSWV = device.HandleSWV
            };
        }
    }
}
