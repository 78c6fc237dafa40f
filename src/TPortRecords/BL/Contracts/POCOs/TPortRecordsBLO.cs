/*
 * Holds every setting, including addresses, ports, flags and the password, as a raw byte array
 * with no length or format enforced; ITPortRecordsBL reads and writes the whole object at once.
 */
namespace TPortRecords.BL.Contracts.POCOs
{
    public class TPortRecordsBLO
    {
        /// <summary>
        /// Each property starts as null, and nothing here sets or checks its contents.
        /// </summary>
        public byte[] IPAddress { get; set; }
        public byte[] SubnetMask { get; set; }
        public byte[] GatewayAddress { get; set; }
        public byte[] RemoteIPAddressA { get; set; }
        public byte[] RemoteIPAddressB { get; set; }
        public byte[] RemoteIPAddressC { get; set; }
        public byte[] RemotePortA { get; set; }
        public byte[] RemotePortB { get; set; }
        public byte[] RemotePortC { get; set; }
        public byte[] StartCharacter { get; set; }
        public byte[] EndCharacter { get; set; }
        public byte[] SendTimeout { get; set; }
        public byte[] RetryTimeout { get; set; }
        public byte[] ReturnToMainRemoteStation { get; set; }
        public byte[] ConnectOnData { get; set; }
        public byte[] DisconnectOnNoDataTimeout { get; set; }
        public byte[] UseTelnetPassword { get; set; }
        /// <summary>
        /// The password stays as raw bytes, so no text encoding is applied here.
        /// </summary>
        public byte[] TelnetPassword { get; set; }
        public byte[] UseDHCP { get; set; }
        public byte[] ConfigurationServerPort { get; set; }
        public byte[] UseIncrementSourcePort { get; set; }
        public byte[] DisableTelnetServer { get; set; }
        public byte[] SetBootloaderByte { get; set; }
        public byte[] TPortServerPort { get; set; }
    }
}
