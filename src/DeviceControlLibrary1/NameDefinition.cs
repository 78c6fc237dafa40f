/*
 * Supplies the header text for the device table's columns: each string field starts with an
 * English title and is read or replaced through its matching property, and one static instance is
 * the set that callers share. Because the defaults are field initializers, every new instance
 * starts with the same titles. Assigning a fresh object to ColumnsNames therefore resets every
 * title at once, while setting single properties on the shared instance changes only those
 * columns.
 */
namespace DeviceControlLibrary1
{
    /// <summary>
    /// Holds one title per device-table column; the static ColumnsNames instance is the shared set,
    /// and every field starts with its column title until assigned.
    /// </summary>
    public class NameDefinition
    {
        /// <summary>
        /// Each default stays in place until its setter overwrites it; the setters accept any
        /// value, including null, with no check.
        /// </summary>
        private string deviceNr = "No.";
        private string devicename = "Device Name";
        private string deviceSWV = "Device SWV";
        private string devicezylid = "Device ID";
        private string manufacturer = "Manufacturer";
        private string serialnumber = "Serial Number";
        private string macAdresse = "MAC Adresse";
        private string xportSoftwareVersion = "XPort SWV";
        private string xportDeviceName = "XPort Device Name";
        private string xportIPAdr = "IP Adresse";
        private string xportReachable = "Reachable";

        /// <summary>
        /// Created the first time the type is used, so ColumnsNames is never null unless a caller
        /// assigns null to it.
        /// </summary>
        static NameDefinition columnsNames = new NameDefinition();

        /// <summary>
        /// The setter swaps the whole shared set; code that kept a reference to the previous
        /// instance goes on seeing the previous titles.
        /// </summary>
        static public NameDefinition ColumnsNames
        {
            get { return NameDefinition.columnsNames; }
            set { NameDefinition.columnsNames = value; }
        }
        public string DeviceNr
        {
            get { return deviceNr; }
            set { deviceNr = value; }
        }
        public string Devicename
        {
            get { return devicename; }
            set { devicename = value; }
        }
        public string DeviceSWV
        {
            get { return deviceSWV; }
            set { deviceSWV = value; }
        }
        public string Devicezylid
        {
            get { return devicezylid; }
            set { devicezylid = value; }
        }
        public string Manufacturer
        {
            get { return manufacturer; }
            set { manufacturer = value; }
        }
        public string Serialnumber
        {
            get { return serialnumber; }
            set { serialnumber = value; }
        }
        public string MacAdresse
        {
            get { return macAdresse; }
            set { macAdresse = value; }
        }
        public string XportSoftwareVersion
        {
            get { return xportSoftwareVersion; }
            set { xportSoftwareVersion = value; }
        }
        public string XportDeviceName
        {
            get { return xportDeviceName; }
            set { xportDeviceName = value; }
        }
        public string XportIPAdr
        {
            get { return xportIPAdr; }
            set { xportIPAdr = value; }
        }
        public string XportReachable
        {
            get { return xportReachable; }
            set { xportReachable = value; }
        }
    }
}
