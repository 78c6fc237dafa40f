/*
 * Pairs a security access name with a byte level and key bytes.
 */
using System;

namespace DiagnoseTemplate.Contracts.POCOs
{
    public class SecurityAccessBLO
    {
        public String Name { get; set; }
        public byte Level { get; set; }
        public byte[] Key { get; set; }
    }
}
