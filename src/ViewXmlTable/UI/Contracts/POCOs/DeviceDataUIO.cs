/*
 * Carries one device record to the table UI; every property is a settable string, including
 * addresses, ports and the date, so no parsing or checks happen here.
 */
using System;

namespace ViewXmlTable.UI.Contracts.POCOs
{
    public class DeviceDataUIO
    {
        public String SerialNo { get; set; }
        public String UID { get; set; }
		public String Version { get; set; }
		public String Type { get; set; }
		public String IPAddress { get; set; }
		public String RemoteIPAddress { get; set; }
		public String Date { get; set; }
		public String SystemName { get; set; }
		public String DeviceName { get; set; }
		public String GatewayAddress { get; set; }
		public String SubnetMask { get; set; }
		public String MacAddress { get; set; }
		/// <summary>
		/// Port kept as text, so no numeric range is enforced.
		/// </summary>
		public String RemotePort { get; set; }
		public String XPortFWV { get; set; }
		public String Manufacturer { get; set; }
		public String HandleSWV { get; set; }
    }
}
