/*
 * Declares an entry contract that checks a software version, loads from connection settings and
 * hands out its DevExpress user control.
 */
using DevExpress.XtraEditors;


namespace TPortParametersFactory.UI.Contracts.Interfaces
{
    public interface ITPortParametersFactoryEntry
    {
        bool IsImplementationValid(double SoftwareVersion);
        void LoadUI(string IpAddress, int Port, bool useIPv6);
        XtraUserControl GetUserControl();
    }
}
