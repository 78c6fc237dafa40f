using System;
using System.Collections.Generic;
using Notify.Contracts;
using TPort.UI.Contracts.POCOs;
using System.Windows.Forms;

namespace TPort.UI.Contracts.Interfaces
{
    /// <summary>
    /// Interface to the DeviceDataView (Devices settings dialog). 
    /// </summary>
    public interface IDeviceDataUI : INotify
    {
        /// <summary>
        /// Raised when user click on the save button. 
        /// </summary>
        event EventHandler<DeviceParametersUIO>         SaveClick;
        /// <summary>
        /// Raised when user click on the close button. 
        /// </summary>
        event EventHandler<DeviceParametersCloseEventArgUIO> CloseClick;
        /// <summary>
        /// Raised when user click on delete button of the general master card. 
        /// </summary>
        event EventHandler<DeviceParametersUIO>         DeleteGeneralCardClick;
        /// <summary>
        /// Raised when user click on delete button of the group and alarm master card. 
        /// </summary>
        event EventHandler<DeviceParametersUIO>         DeleteGroupCardsClick;
        /// <summary>
        /// Raised when user click on delete button of the user master card. 
        /// </summary>
        event EventHandler<DeviceParametersUIO>         DeleteUserCardsClick;
        /// <summary>
        /// Raised when user click on delete button of the unlocking and locking master card. 
        /// </summary>
        event EventHandler<DeviceParametersUIO>         DeleteSpFrCardClick;
        /// <summary>
        /// Raised when user change energization time in the list. 
        /// </summary>
        event EventHandler<int>                         EnergizationTimeChangedEvent;
        /// <summary>
        /// Raised when user change device mode in the list. 
        /// </summary>
        event EventHandler<int>                         DeviceModeChangeEvent;
        /// <summary>
        /// Raised when the form has requested to be closed.
        /// </summary>
        event EventHandler<bool> FormClosingEvent;

        /// <summary>
        /// Used to show the device data from within the T-Port configuration. 
        /// </summary>
        /// <param name="dParams"></param>
        /// <param name="isBUSDevice"></param>
        /// <returns></returns>
        bool ShowDeviceData(DeviceParametersUIO dParams, bool isBUSDevice);

        /// <summary>
        /// Used to close the device data from within the T-Port configuration. 
        /// </summary>
        /// <param name="dr"></param>
        void CloseDeviceData(DialogResult dr);

        /// <summary>
        /// Used to show a list of potential configurations for the relay from within the T-Port configuration. 
        /// </summary>
        /// <param name="listOfRelayFct"></param>
        void FillRelayFunction(List<RelayFunctionUIO> listOfRelayFct);

        /// <summary>
        /// Will show the progress bar during a process.
        /// </summary>
        /// <param name="ProcessInfo"></param>
        void StartProcess(string ProcessInfo);

        /// <summary>
        /// Will hide the progress bar after a process.
        /// </summary>
        void StopProcess();

        /// <summary>
        /// Used to active the showed save and close button form the inside.
        /// </summary>
        /// <param name="enable"></param>
        void EnableSaveCloseButton(bool enable);

        /// <summary>
        /// Used to show save data button form the outside.
        /// </summary>
        void EnableOnlineFunctionality();

        /// <summary>
        /// Used to hide save data button form the outside.
        /// </summary>
        void EnableOfflineFunctionality();

        /// <summary>
        /// Used to show the bus module specific data.
        /// </summary>
        void EnableGatewayFunctionality();

        /// <summary>
        /// Used to hide the bus module specific data.
        /// </summary>
        void DisableGatewayFunctionality();

        /// <summary>
        /// Used to show the mlu specific data.
        /// </summary>
        void EnableMluFunctionality();

        /// <summary>
        /// Used to hide the mlu specific data.
        /// </summary>
        void DisableMluFunctionality();

        /// <summary>
        /// Used to show the mle specific data.
        /// </summary>
        void EnableMleFunctionality();

        /// <summary>
        /// Used to hide the mle specific data.
        /// </summary>
        void DisableMleFunctionality();

        /// <summary>
        /// Used to show the relay specific data.
        /// </summary>
        void EnableRelayFunctionality();

        /// <summary>
        /// Used to hide the relay specific data.
        /// </summary>
        void DisableRelayFunctionality();

        /// <summary>
        /// Modification and save of data will be online, will set the form in such a state.
        /// </summary>
        void ChangeToOnlineMode();

        /// <summary>
        /// Modification and save of data will be offline, will set the form in such a state.
        /// </summary>
        void ChangeToOfflineMode();

        /// <summary>
        /// Will rename the default card label into default text.
        /// </summary>
        void ResetCardLabel();

        /// <summary>
        /// Will rename the user card label into default text.
        /// </summary>
        void ResetUserCardLabel();

        /// <summary>
        /// Will rename the group card label into default text.
        /// </summary>
        void ResetGroupCardLabel();

        /// <summary>
        /// Will rename the general card label into default text.
        /// </summary>
        void ResetGeneralCardLabel();

        /// <summary>
        /// Will rename the unlocking and locking card label into default text.
        /// </summary>
        void ResetUnlockingAndLockingCardLabel();

        /// <summary>
        /// SInce the general card label had a process, the card has now sucessfully done its job and this succes needs to be visible. 
        /// </summary>
        void SetGeneralCardToSuccess();

        /// <summary>
        /// SInce the group card label had a process, the card has now sucessfully done its job and this succes needs to be visible. 
        /// </summary>
        void SetGroupCardToSuccess();

        /// <summary>
        /// SInce the user card label had a process, the card has now sucessfully done its job and this succes needs to be visible. 
        /// </summary>
        void SetUserCardToSuccess();

        /// <summary>
        /// SInce the general card label had a process, the card has now failed on its job and this failure needs to be visible. 
        /// </summary>
        void SetGeneralCardToFailed();

        /// <summary>
        /// SInce the group card label had a process, the card has now failed on its job and this failure needs to be visible. 
        /// </summary>
        void SetGroupCardToFailed();

        /// <summary>
        /// SInce the user card label had a process, the card has now failed on its job and this failure needs to be visible. 
        /// </summary>
        void SetUserCardToFailed();

        /// <summary>
        /// See if the energization time has to be updated.
        /// </summary>
        /// <param name="EnergizationTime"></param>
        void SetEnergizationTime(int EnergizationTime);

        /// <summary>
        /// Will update the currently running process info with new info.
        /// </summary>
        /// <param name="processInfo"></param>
        void RefreshDeviceDataProcess(string processInfo);

        /// <summary>
        /// SInce the unlocking and locking card label had a process, the card has now sucessfully done its job and this succes needs to be visible. 
        /// </summary>
        void SetUnlockingAndLockingCardToSuccess();

        /// <summary>
        /// SInce the unlocking and locking card label had a process, the card has now failed on its job and this failure needs to be visible. 
        /// </summary>
        void SetUnlockingAndLockingCardToFailed();

        /// <summary>
        /// Enables the TTK keyfile option, but this was unsuccessfull due to a decoder behavior problem with a relaysocket. The PMC3_3 did not knew. 
        /// </summary>
        /// <param name="Enable"></param>
        void EnableTTK_SK_1(bool Enable);

        /// <summary>
        /// Enables the TTK common certificate file option, but this was unsuccessfull due to a decoder behavior problem with a relaysocket. The PMC3_3 did not knew. 
        /// </summary>
        /// <param name="Enable"></param>
        void EnableTTK_CC(bool Enable);

        /// <summary>
        /// Enables the possibility to choose between standard and puls-reprogramming behavior of the master card.
        /// </summary>
        /// <param name="Enable"></param>
        void EnableMasterCardBehavior(bool Enable);

        /// <summary>
        /// Turns editing of the heartbeat time text field on or off.
        /// </summary>
        void EnableHeartbeatTextEdit(bool enable);

        /// <summary>
        /// Returns whether the dialog is showing a bus device, as set through the isBUSDevice
        /// argument of ShowDeviceData.
        /// </summary>
        bool isBUSDevice();

        /// <summary>
        /// Uid is passed as an int here, while DeviceParametersUIO keeps Uid as a string. The
        /// caller converts between the two.
        /// </summary>
        void SetUid(int Uid);

        /// <summary>
        /// SerialNumber is passed as an int here, while DeviceParametersUIO keeps SerialNumber as a
        /// string.
        /// </summary>
        void SetSerialNumber(int SerialNumber);

        /// <summary>
        /// Returns the Uid as an int, in the same form that SetUid accepts.
        /// </summary>
        int GetUid();

        /// <summary>
        /// Returns the serial number as an int, in the same form that SetSerialNumber accepts.
        /// </summary>
        int GetSerialNumber();

        /// <summary>
        /// Same int form as DeviceParametersUIO.HandleSerialNumber, so no conversion is needed.
        /// </summary>
        void SetHandleSerialNumber(int HandleSerialNumber);

        int GetHandleSerialNumber();

        /// <summary>
        /// The parameter is named Disable, so true turns the online and offline selection off. This
        /// is the opposite sense of the Enable methods.
        /// </summary>
        void DisableOnlineOfflineSelection(bool Disable);
    }
}
