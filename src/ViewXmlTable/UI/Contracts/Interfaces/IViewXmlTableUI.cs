/*
 * Contract for a table view that is given device rows and raises DeleteEvent with a row.
 */
using System;
using System.Collections.Generic;
using ViewXmlTable.UI.Contracts.POCOs;

namespace ViewXmlTable.UI.Contracts.Interfaces
{
    public interface IViewXmlTableUI
    {
        void LoadTable(List<DeviceDataUIO> listOfDeviceData);
        event EventHandler<DeviceDataUIO> DeleteEvent;
    }
}
