using System;
using System.Globalization;
using System.Text;
using FormatterService.Contracts.Interfaces;
using MathParserService;
using MathParserService.Contracts.Interfaces;

namespace FormatterService
{
    /// <summary>
    /// STANDARD and IPAddress values are ASCII text of at most Size bytes, ending at the first zero
    /// byte. WORD and DWORD are 2- and 4-byte numbers, least significant byte first for ByteOrder 0
    /// and most significant first for ByteOrder 1; they are shown through Expression and read back
    /// through InvExpression (formulas in x, see MathParser), with '.' as decimal point.
    /// </summary>
    public class FormatterServiceTT : IFormatterServiceTT
    {
        private readonly IMathParser _mathParser = new MathParser();

        public string FormatTo(FormatType Format, byte[] Value, int Size, string Expression = "", int ByteOrder = 0)
        {
            return FormatTo((int)Format, Value, Size, Expression, ByteOrder);
        }

        public string FormatTo(int Format, byte[] Value, int Size, string Expression, int ByteOrder)
        {
            int width = numberWidth(Format);
            if (width == 0)
            {
                int length = Math.Min(Size, Value.Length);
                int end = Array.IndexOf(Value, (byte)0, 0, length);
                return Encoding.ASCII.GetString(Value, 0, end < 0 ? length : end);
            }
            long number = 0;
            for (int i = 0; i < width; i++)
            {
                number |= (long)Value[ByteOrder == 1 ? width - 1 - i : i] << (8 * i);
            }
            return calculate(Expression, number).ToString(CultureInfo.InvariantCulture);
        }

        public byte[] UnformatTo(int Format, string Value, string InvExpression, int Size, int ByteOrder)
        {
            int width = numberWidth(Format);
            if (width == 0)
            {
                byte[] text = new byte[Size];
                byte[] ascii = Encoding.ASCII.GetBytes(Value);
                Array.Copy(ascii, text, Math.Min(Size, ascii.Length));
                return text;
            }
            long number = (long)Math.Round(calculate(InvExpression, double.Parse(Value, CultureInfo.InvariantCulture)));
            byte[] raw = new byte[width];
            for (int i = 0; i < width; i++)
            {
                raw[ByteOrder == 1 ? width - 1 - i : i] = (byte)(number >> (8 * i));
            }
            return raw;
        }

        /// <summary>
        /// Regex edit mask: up to Size characters of text, a dotted IPv4 address, or a number.
        /// </summary>
        public string GetFormatMask(int Format, int Size)
        {
            switch ((FormatType)Format)
            {
                case FormatType.IPAddress:
                    return @"((25[0-5]|2[0-4][0-9]|1?[0-9]?[0-9])\.){3}(25[0-5]|2[0-4][0-9]|1?[0-9]?[0-9])";
                case FormatType.WORD:
                case FormatType.DWORD:
                    return @"-?[0-9]+(\.[0-9]+)?";
                default:
                    return ".{0," + Size + "}";
            }
        }

        private static int numberWidth(int Format)
        {
            switch ((FormatType)Format)
            {
                case FormatType.WORD:
                    return 2;
                case FormatType.DWORD:
                    return 4;
                default:
                    return 0;
            }
        }

        private double calculate(string Expression, double x)
        {
            return string.IsNullOrEmpty(Expression) ? x : _mathParser.ParseMathString(Expression, x);
        }
    }
}
