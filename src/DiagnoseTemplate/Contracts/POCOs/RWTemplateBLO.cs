/*
 * Groups project header fields with item and security-access lists; SWVIdentifier and
 * ProjectNumber are ints here, while DtInfo holds them as strings.
 */
using System.Collections.Generic;

namespace DiagnoseTemplate.Contracts.POCOs
{
    public class RWTemplateBLO
    {
        public string ProjectName { get; set; }
        public int SWVIdentifier { get; set; }
        public int ProjectNumber { get; set; }
        public string ProjectDescription { get; set; }

        public List<RWItemBLO> RWItems { get; set; }
        public List<SecurityAccessItemBLO> SASettings { get; set; }
    }
}
