/*
 * Format codes: STANDARD and IPAddress are text, WORD two bytes, DWORD four.
 */
namespace FormatterService.Contracts.Interfaces
{
    public enum FormatType
    {
        STANDARD = 0,
        IPAddress = 1,
        WORD = 2,
        DWORD = 3
    }
}
