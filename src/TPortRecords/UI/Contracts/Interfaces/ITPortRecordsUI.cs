/*
 * Declares the contract for a records view, which inherits INotify. The view raises three events
 * (read records, write records, and load with a connection target) and offers methods to show,
 * fetch and reload the record list and to enable or disable buttons. Also defines the enum that
 * identifies each record.
 */
using System;
using System.Collections.Generic;
using Notify.Contracts;
using TPortRecords.UI.Contracts.POCOs;

namespace TPortRecords.UI.Contracts.Interfaces
{
    public interface ITPortRecordsUI : INotify
    {
        event EventHandler ReadRecordsEvent;

        event EventHandler WriteRecordsEvent;

        /// <summary>
        /// The event argument carries the target's address, port and IPv6 flag.
        /// </summary>
        event EventHandler<TPortUIO> LoadEvent;

        void ShowTPortRecordsList(List<TPortRecordsUIO> Records);

        List<TPortRecordsUIO> GetTPortRecordsList();

        void ButtonsEnable(bool Enable);

        void ReloadRecordsList();
    }

    /// <summary>
    /// Members take implicit values 0 to 23 in declaration order, so inserting or reordering
    /// entries changes the number of every later record.
    /// </summary>
    public enum TPortRecordNumber
    {
        IPAddress,
        SubnetMask,
        GatewayAddress,
        RemoteIPAddressA,
        RemoteIPAddressB,
        RemoteIPAddressC,
        RemotePortA,
        RemotePortB,
        RemotePortC,
        StartCharacter,
        EndCharacter,
        SendTimeout,
        RetryTimeout,
        ReturnToMainRemoteStation,
        ConnectOnData,
        DisconnectOnNoDataTimeout,
        UseTelnetPassword,
        TelnetPassword,
        UseDHCP,
        ConfigurationServerPort,
        UseIncrementSourcePort,
        DisableTelnetServer,
        SetBootloaderByte,
        TPortServerPort
    };
}
