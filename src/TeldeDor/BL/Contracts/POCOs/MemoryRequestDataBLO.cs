/*
 * Holds a memory read result: the MemoryParameterType it belongs to and ten raw bytes, kept
 * uninterpreted.
 */
using TeldeDor.BL.Contracts.Interfaces;

namespace TeldeDor.BL.Contracts.POCOs
{
    public class MemoryRequestDataBLO
    {
        public MemoryParameterType MemoryParameter { get; set; }
        /// <summary>
        /// The bytes are ten separate properties rather than an array, so the length is fixed at
        /// ten.
        /// </summary>
        public byte Byte0 { get; set; }
        public byte Byte1 { get; set; }
        public byte Byte2 { get; set; }
        public byte Byte3 { get; set; }
        public byte Byte4 { get; set; }
        public byte Byte5 { get; set; }
        public byte Byte6 { get; set; }
        public byte Byte7 { get; set; }
        public byte Byte8 { get; set; }
        public byte Byte9 { get; set; }
    }
}
