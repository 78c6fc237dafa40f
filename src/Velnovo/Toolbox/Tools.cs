using System;
using System.Text;

namespace Velnovo.Toolbox
{
    /// <summary>
    /// Conversions between the byte fields of the device records and their text forms.
    /// </summary>
    public static class Tools
    {
        // A masked "000/000/000/000" box shows the date separator of the culture: '.' or '/'.
        private static readonly char[] IpSeparators = { '.', '/' };

        /// <summary>
        /// Four decimal parts from 0 to 255, such as "192.168.1.5" or the masked "192/168/001/005".
        /// </summary>
        public static bool IsIPAdresse(string ipAdresse)
        {
            string[] parts = ipAdresse.Split(IpSeparators);
            byte part;
            return parts.Length == 4 && Array.TrueForAll(parts, p => byte.TryParse(p, out part));
        }

        public static byte[] IpToByteArray(string ipAdresse)
        {
            string[] parts = ipAdresse.Split(IpSeparators);
            byte[] ret = new byte[4];
            for (int i = 0; i < ret.Length; i++)
                ret[i] = byte.Parse(parts[i]);
            return ret;
        }

        /// <summary>
        /// Three digits per part, as the "000/000/000/000" masks need; 0.0.0.0 gives empty text.
        /// </summary>
        public static string ByteArrayToIPString(byte[] ipAdresse)
        {
            if (Array.TrueForAll(ipAdresse, b => b == 0))
                return "";
            return string.Format("{0:D3}.{1:D3}.{2:D3}.{3:D3}", ipAdresse[0], ipAdresse[1], ipAdresse[2], ipAdresse[3]);
        }

        /// <summary>
        /// Without leading zeros, for IPAddress.Parse ("192.168.1.5").
        /// </summary>
        public static string ByteArrayToIPStringShort(byte[] ipAdresse)
        {
            return string.Format("{0}.{1}.{2}.{3}", ipAdresse[0], ipAdresse[1], ipAdresse[2], ipAdresse[3]);
        }

        /// <summary>
        /// Two hex digits per byte: {0x01, 0x2A} gives "012A".
        /// </summary>
        public static string ByteArrayToHexString(byte[] data)
        {
            return BitConverter.ToString(data).Replace("-", "");
        }

        /// <summary>
        /// Two hex digits per byte joined by separator, lower case unless upperCase:
        /// a MAC gives "00-20-4a-12-34-56", a version {0x01, 0x23} with '.' gives "01.23".
        /// </summary>
        public static string ByteArrayToHexString(byte[] data, char separator, bool upperCase = false)
        {
            string hex = BitConverter.ToString(data).Replace('-', separator);
            return upperCase ? hex : hex.ToLowerInvariant();
        }

        /// <summary>
        /// Decimal value of each byte, separated by blanks: {8} gives "8".
        /// </summary>
        public static string ByteArrayToDezString(byte[] data)
        {
            return string.Join(" ", data);
        }

        /// <summary>
        /// One hex digit per byte, the reverse of AsciiByteArrayToByteArray: {1, 2, 3, 4} gives "1234".
        /// </summary>
        public static string ByteArrayToString(byte[] data)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in data)
                sb.Append(b.ToString("X"));
            return sb.ToString();
        }

        /// <summary>
        /// Writes the text as ASCII into target, cut to its length, and fills the rest with fill.
        /// </summary>
        public static void StringToAsciiByte(string text, byte[] target, byte fill)
        {
            byte[] ascii = Encoding.ASCII.GetBytes(text);
            for (int i = 0; i < target.Length; i++)
                target[i] = i < ascii.Length ? ascii[i] : fill;
        }

        /// <summary>
        /// ASCII text up to the first zero byte.
        /// </summary>
        public static string AsciiByteToString(byte[] data)
        {
            int length = Array.IndexOf(data, (byte)0);
            return Encoding.ASCII.GetString(data, 0, length < 0 ? data.Length : length);
        }

        /// <summary>
        /// Decimal parts split at separator into target: "192.168.1.5" gives {192, 168, 1, 5}.
        /// </summary>
        public static void StringToByteArray(string text, byte[] target, char separator)
        {
            string[] parts = text.Split(separator);
            for (int i = 0; i < target.Length && i < parts.Length; i++)
                target[i] = byte.Parse(parts[i]);
        }

        /// <summary>
        /// Each ASCII hex digit becomes its value in place: "12AB" gives {1, 2, 10, 11}.
        /// </summary>
        public static void AsciiByteArrayToByteArray(ref byte[] data)
        {
            for (int i = 0; i < data.Length; i++)
            {
                if (Uri.IsHexDigit((char)data[i]))
                    data[i] = (byte)Uri.FromHex((char)data[i]);
            }
        }

        /// <summary>
        /// Four bytes, most significant first (serial numbers of the device replies).
        /// </summary>
        public static uint UL(byte[] data)
        {
            return ((uint)data[0] << 24) | ((uint)data[1] << 16) | ((uint)data[2] << 8) | data[3];
        }

        /// <summary>
        /// Bytes 0 and 1, most significant first (the device id: UID MSB, UID LSB).
        /// </summary>
        public static int UI01(byte[] data)
        {
            return (data[0] << 8) | data[1];
        }

        /// <summary>
        /// 16-bit value as two bytes, least significant first, as the XPort records hold ports:
        /// 10000 gives {0x10, 0x27}.
        /// </summary>
        public static byte[] UI01(int value)
        {
            return new byte[] { (byte)value, (byte)(value >> 8) };
        }
    }
}
