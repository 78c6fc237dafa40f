/*
 * Input for a memory write, used by SetMemoryParameter and IOMemoryParameter. It carries the
 * target MemoryParameterType, an internal-memory flag and an option byte, the Uid, Manufacturer,
 * BlockNumber and Signature group that addresses a device, and ten data bytes.
 */
using TeldeDor.BL.Contracts.Interfaces;

namespace TeldeDor.BL.Contracts.POCOs
{
    public class MemoryWriteDataBLO
    {
        public MemoryParameterType MemoryParameterType { get; set; }
        public bool IsInternalMemory { get; set; }
        public byte OptionByte { get; set; }
        public int Uid { get; set; }
        public int Manufacturer { get; set; }
        public int BlockNumber { get; set; }
        public int Signature { get; set; }
        /// <summary>
        /// A fixed set of ten data bytes, matching the ten raw bytes of MemoryRequestDataBLO.
        /// </summary>
        public byte DataByte0 { get; set; }
        public byte DataByte1 { get; set; }
        public byte DataByte2 { get; set; }
        public byte DataByte3 { get; set; }
        public byte DataByte4 { get; set; }
        public byte DataByte5 { get; set; }
        public byte DataByte6 { get; set; }
        public byte DataByte7 { get; set; }
        public byte DataByte8 { get; set; }
        public byte DataByte9 { get; set; }
    }
}
