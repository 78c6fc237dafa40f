using System;
using System.Collections.Generic;
using Notify.Contracts;
using TPort.UI.Contracts.POCOs;

namespace TPort.UI.Contracts.Interfaces
{
    /// <summary>
    /// Interface to the GatewayDataView (Gateway data dialog). 
    /// </summary>
    public interface IGatewayDataUI : INotify
    {
        /// <summary>
        /// Raised when user click on the refresh button. 
        /// </summary>
        event EventHandler<DeviceParametersUIO>                  RefreshClick;
        /// <summary>
        /// Raised when user click on the edit button in a certain line.
        /// </summary>
        event EventHandler<DeviceParametersUIO>                  EditClick;
        /// <summary>
        /// Raised when user click on the close button. 
        /// </summary>
        event EventHandler<DeviceParametersUIO>                  CloseClick;

        /// <summary>
        /// Shows the progress display while the gateway is being queried, and StopProcess hides it
        /// again. Unlike IDeviceDataUI.StartProcess, this one takes no text.
        /// </summary>
        void StartProcess();
        void StopProcess();
        /// <summary>
        /// The address and firmware version of the gateway are passed as display strings.
        /// </summary>
        void SetGWIpAddress(string ip);
        void SetGWFW(string fw);
        void ShowGatewayData(DeviceParametersUIO dParams);
        /// <summary>
        /// Fills the grid with the devices found behind the gateway, one entry in the list for each
        /// device.
        /// </summary>
        void FillGridViewWithFoundDevicesBehindGateway(List<DeviceParametersUIO> foundDeviceList);
        string GetIPAddress();
        void EnableDisableRefreshAndEditButtons(bool enable);
        /// <summary>
        /// The count is passed as text, not as a number.
        /// </summary>
        void UpdateNumberOfFoundDevicesBehindGateway(string Number);
        void UpdateMarqueeTextWithNumber(string Text);
        void UpdateMarqueeText(string Text);
        /// <summary>
        /// Updates a single device entry that is already in the grid, without refilling the whole
        /// list.
        /// </summary>
        void RefreshDeviceInList(DeviceParametersUIO dParams);
        void CloseForm();
    }
}
