using System;
using Notify.Contracts;
using TPort.UI.Contracts.POCOs;

namespace TPort.UI.Contracts.Interfaces
{
    /// <summary>
    /// Interface to the network configuration dialog of one T-Port. ShowView receives the T-Port
    /// that is shown. GetOriginalNetworkConifg and GetAlternateNetworkConfig return the two network
    /// settings from the dialog.
    /// </summary>
    public interface ITPortNetworkConfigUI : INotify
    {
        /// <summary>
        /// Raised when user clicks on Reset Network config button. 
        /// </summary>
        event EventHandler                  ResetNetworkConfig;
        /// <summary>
        /// Raised when user clicks on Change Network Config button. 
        /// </summary>
        event EventHandler                  ChangeNetworkConfig;
        /// <summary>
        /// Raised when user clicks on Change Device Settings button. 
        /// </summary>
        event EventHandler                  ChangeDeviceSettings;
        /// <summary>
        /// Raised when user clicks on Change T-Port Settings button. 
        /// </summary>
        event EventHandler                  ChangeTPortSettings;
        /// <summary>
        /// Raised when user clicks on Close button. 
        /// </summary>
        event EventHandler                  ClosingEvent;
        /// <summary>
        /// Raised when user check or unchecks the use alternate check box. 
        /// </summary>
        event EventHandler                  AlternateNetConfigChanged;
        /// <summary>
        /// Raised when user check or unchecks the show gateway devices, by that they want to see a
        /// button to show from the gateway all available in the bus ring devices. 
        /// </summary>
        event EventHandler<bool>            GatewaySelectionChange;

        /// <summary>
        /// Opens the dialog for the given T-Port. CloseView closes it again.
        /// </summary>
        void ShowView(TPortInfoUIO gdi);
        void CloseView();
        void EnableAllButtons();
        void DisableAllButtons();
        void EnableCloseButton();
        /// <summary>
        /// Starts and stops the progress display of the make-reachable process.
        /// StartResetNetConfigProcess and StopResetNetConfigProcess do the same for the reset
        /// process.
        /// </summary>
        void StartMakeTPortReachableProcess(string ProcessInfo);
        void StopMakeTPortReachableProcess();
        void EnableMakeTPortReachableButton();
        void DisableMakeTPortReachableButton();
        void StartResetNetConfigProcess(string ProcessInfo);
        void StopResetNetConfigProcess();
        void EnableResetNetConfigButton();
        void DisableResetNetConfigButton();
        void EnableChangeTPortSettingsButton();
        void DisableChangeTPortSettingsButton();
        void EnableChangeDeviceSettingsButton();
        void DisableChangeDeviceSettingsButton();
        /// <summary>
        /// Sets the state of the gateway selection, the control that raises GatewaySelectionChange.
        /// </summary>
        void EnableGatewaySelection(bool selectionState);
        /// <summary>
        /// The spelling of the name is part of the interface, so every implementation must use this
        /// exact name.
        /// </summary>
        NetworkConfigurationUIO GetOriginalNetworkConifg();
        NetworkConfigurationUIO GetAlternateNetworkConfig();
        TPortInfoUIO GetGerneralDeviceInfo();
    }
}
