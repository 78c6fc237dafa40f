/*
 * Declares the contract for reading, deleting and saving SystemDeviceList records located by a
 * string path, plus a check that a UID isn't already used under a different serial number.
 */
using System.Collections.Generic;
using XmlLibrary.BL.Contracts.POCOs;

namespace XmlLibrary.BL.Contracts.Interfaces
{
    public interface IXmlHandlerBL
    {
        List<SystemDeviceList> GetListOfTPorts(string Path);

        void DeleteDevice(string Path, SystemDeviceList Device);

        void SaveDevices(string Path, List<SystemDeviceList> ListOfDevices, bool BUSDevices);

        bool DoesUidExistWithAnotherSerialNumber(string Path,string Uid, string SerialNumber);

        List<SystemDeviceList> GetSystemDeviceList(string systemPath);
        
    }
}
