/*
 * Typed item model whose fields match DtItem, with version as double and Id as int.
 */
using System;

namespace DiagnoseTemplate.Contracts.POCOs
{
    public class RWItemBLO
    {
        public double SoftwareVersion { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public int Access { get; set; }
        public int Size { get; set; }
        public int ByteOrder { get; set; }
        public int Format { get; set; }
        public string Expression { get; set; }
        public bool SecurityAccess { get; set; }
        public bool Encryption { get; set; }
        /// <summary>
        /// IsActive and Value have no counterpart in DtItem; Value holds the item's data as raw
        /// bytes.
        /// </summary>
        public bool IsActive { get; set; }
        public byte[] Value { get; set; }
        public String InvExpression { get; set; }
    }
}
