/*
 * Holds parsed bootloader start reply values; the two software versions are strings, while the
 * hardware version and the other fields are ints.
 */
namespace TeldeDor.BL.Contracts.POCOs
{
    public class BootLoaderStartRequestDataBLO
    {
        public int Option { get; set; }
        public string SoftwareVersionReader { get; set; }
        public string SoftwareVersionHandle { get; set; }
        public int HardwareVersionHandle { get; set; }
        public int BootloaderType { get; set; }
        public int RadioAESSignature { get; set; }
    }
}
