namespace UDS.BL.Contracts.Interfaces
{
    /// <summary>
    /// Request service ids; a positive reply carries the id + 0x40.
    /// </summary>
    public enum UDS_SID
    {
        UDS_SID_ECU_RESET = 0x11,
        UDS_SID_READ_DATA_BY_IDENTIFIER = 0x22,
        UDS_SID_SECURITY_ACCESS = 0x27,
        UDS_SID_WRITE_DATA_BY_IDENTIFIER = 0x2E,
        UDS_SID_TESTER_PRESENT = 0x3E
    }
}
