namespace FormatterService.Contracts.Interfaces
{
    /// <summary>
    /// Turns raw parameter bytes into display text and back. Format is a FormatType value;
    /// Expression/InvExpression are formulas in x (see IMathParser), ByteOrder 0 or 1.
    /// </summary>
    public interface IFormatterServiceTT
    {
        string FormatTo(FormatType Format, byte[] Value, int Size, string Expression = "", int ByteOrder = 0);
        string FormatTo(int Format, byte[] Value, int Size, string Expression, int ByteOrder);
        byte[] UnformatTo(int Format, string Value, string InvExpression, int Size, int ByteOrder);
        /// <summary>
        /// Regex edit mask for a value of this format and size.
        /// </summary>
        string GetFormatMask(int Format, int Size);
    }
}
