using System;
using System.Collections.Generic;
using Notify.Contracts;
using TPort.UI.Contracts.POCOs;

namespace TPort.UI.Contracts.Interfaces
{
    /// <summary>
    /// Interface of TPortListView (Main form). Both views share a lot of functionality.
    /// </summary>
    public interface ITPortListUI : INotify
    {
        /// <summary>
        /// Raised when the form is loading. 
        /// </summary>
        event EventHandler LoadEvent;
        /// <summary>
        /// Raised when user wants to search for T-Ports in the network (select network address and mask) and the button has been clicked. 
        /// </summary>
        event EventHandler SearchTPortClick;
        /// <summary>
        /// Raised when user wants to change the device data (IP Addresse, gateway address) for an unknown T-Port and the button has been clicked. 
        /// </summary>
        event EventHandler TPortDataClick;
        /// <summary>
        /// Raised when user wants to change the network parameters (IP Addresse, gateway address) of a known T-Port and the button has been clicked. 
        /// </summary>
        event EventHandler TPortNetworkConfigClick;
        /// <summary>
        /// Raised when user wants to change the settings of a known T-Port and the button has been clicked. 
        /// </summary>
        event EventHandler DeviceDataClick;
        /// <summary>
        /// Raised when user wants to clear the current list of T-Ports in the view and the button has been clicked. 
        /// </summary>
        event EventHandler ClearListEvent;
        /// <summary>
        /// Raised when user selects a different T-Port in the list (a different row in the list). 
        /// </summary>
        event EventHandler<TPortInfoUIO> FocusedRowChangeEvent;

        /// <summary>
        /// View is shown with a list of T-Ports, the properties of the T-Port devices are described in every column. 
        /// </summary>
        /// <param name="listOfGdiUIO"></param>
        void SetTPortList(List<TPortInfoUIO> listOfGdiUIO);
        /// <summary>
        /// View is shown with a list of T-Ports, but one property of one T-Port (should) has changed, the T-Port list has now to be updated.
        /// This is called when the model (business logic) has changed the list, for whatever reason, but the model or business logic itself
        /// can not update the view since we seperated both clearly and specify a loosely coupled communication between the view and the business logic. 
        /// </summary>
        void UpdateTPortList();
        /// <summary>
        /// Unvisible buttons, to do themporarely anything with a T-Port. 
        /// </summary>
        /// <param name="enable"></param>
        void EnableTPortSettingsButtons(bool enable);
        /// <summary>
        /// Unvisible buttons, to do themporarely anything with a T-Port or its device included. 
        /// </summary>
        /// <param name="enable"></param>
        void EnableDeviceSettingsButtons(bool enable);
        /// <summary>
        /// Unvisible buttons, to do themporarely anything with a T-Port and its device included. 
        /// </summary>
        /// <param name="enable"></param>
        void EnableTPortAndDeviceSettingsButtons(bool enable);
        /// <summary>
        /// Unvisible buttons, to do themporarely anything with a T-Port and its device included. 
        /// </summary>
        /// <param name="enable"></param>
        void EnablePreviewSettingsButton(bool enable);
        /// <summary>
        /// Unvisible all buttons, means its doing something else temporarely, no further commands please. 
        /// </summary>
        /// <param name="enable"></param>
        void EnableAllButtons(bool enable);
        /// <summary>
        /// Will show the network configuration dialog. 
        /// </summary>
        void SearchTPorts();
        /// <summary>
        /// Will raise the FocusedRowChangeEvent in case the focused row has not changed but something else, information set
        /// or something needs to be refreshed because of another reason. 
        /// In all other cases this event is internally raised due to a focused row change. 
        /// </summary>
        void TriggerFocusedRowChangeEvent();
        /// <summary>
        /// Will return a complete UIO of a T-Port. 
        /// </summary>
        /// <returns></returns>
        TPortInfoUIO GetSelectedTPortNetworkConfiguration();
    }
}
