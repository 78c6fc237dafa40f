/*
 * Same shape as SecurityAccessBLO, but Level defaults to 0 and Key to null.
 */
using System;

namespace DiagnoseTemplate.Contracts.POCOs
{
    public class SecurityAccessItemBLO
    {
        public String Name { get; set; }
        public byte Level { get; set; } = 0;
        public byte[] Key { get; set; } = null;
    }
}
