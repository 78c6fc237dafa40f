/*
 * Holds one record's data for display: its enum identifier, raw bytes, formatted and unformatted
 * text, and flags for activity, access, change and visibility.
 */
using TPortRecords.UI.Contracts.Interfaces;

namespace TPortRecords.UI.Contracts.POCOs
{
    public class TPortRecordsUIO
    {

        /// <summary>
        /// When unset, this defaults to IPAddress, because that member has the value 0.
        /// </summary>
        public TPortRecordNumber RecordNumber { get; set; }
        public string Name { get; set; }      
        public byte[] RawValue { get; set; }
        public string FormattedValue { get; set; }
        public string UnformattedValue { get; set; }
        public int Format { get; set; }
        public string Expression { get; set; }
        public string InvExpression { get; set; }
        public bool IsActive { get; set; }
        public double SoftwareVersion { get; set; }
        public string Access { get; set; }
        public int Size { get; set; }
        public int ByteOrder { get; set; }
        public bool SecurityAccess { get; set; }
        public bool IsValueChanged { get; set; }
        public bool Visibility { get; set; }

    }
}
