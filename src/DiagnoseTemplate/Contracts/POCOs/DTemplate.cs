/*
 * Holds a diagnosis template as a header, a list of security-access entries and a list of items.
 * Field names mirror RWTemplateBLO, RWItemBLO and SecurityAccessItemBLO, but identifiers, versions
 * and project numbers are kept as strings here.
 */
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace DiagnoseTemplate.Contracts.POCOs
{
    public class DTemplate
    {
        public DtInfo Info { get; set; }
        public List<DtSecurityAccessItem> SecurityAccesses { get; set; }
        public List<DtItem> Items { get; set; }
    }

    public class DtInfo
    {
        public string ProjectName { get; set; }
        public string SWVIdentifier { get; set; }
        public string ProjectNumber { get; set; }
        public string ProjectDescription { get; set; }
    }

    public class DtItem
    {
        public string SoftwareVersion { get; set; }
        /// <summary>
        /// SoftwareVersion and Id are strings here, while RWItemBLO types them as double and int.
        /// </summary>
        public string Id { get; set; }
        public string Name { get; set; }
        public int Access { get; set; }
        public int Size { get; set; }
        public int ByteOrder { get; set; }
        public int Format { get; set; }
        public string Expression { get; set; }
        public string InvExpression { get; set; }
        public bool SecurityAccess { get; set; }
        public bool Encryption { get; set; }
    }

    public class DtSecurityAccessItem
    {
        public string SecurityAccessName { get; set; }
        /// <summary>
        /// Level and key stay strings, while SecurityAccessItemBLO holds them as a byte and a byte
        /// array.
        /// </summary>
        public string SecurityAccessLevel { get; set; }
        public string SecurityAccessKey { get; set; }
    }
}
