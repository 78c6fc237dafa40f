/*
 * Small static helpers for setting and reading single bits, cutting an id down to 16 bits, and
 * turning database date values into ISO 8601 text.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Globalization;
using System.Reflection;
using Velnovo.IniFiles;
using System.Security.Cryptography;


namespace Velnovo.TAS.Utils
{
    public class Toolbox
    {
        /// <summary>
        /// Keeps only the low 16 bits: 0x12345 (74565) becomes 0x2345 (9029), and -1 becomes 65535.
        /// </summary>
        public static int getComputedUIDAsInt(int uid)
        {
            return uid & 0xFFFF;
        }

        public static void DebugOut(string msg)
        {
            StackTrace st = new StackTrace(false);
            String methodName = st.GetFrame(1).GetMethod().Name;
            String fileName = st.GetFrame(1).GetFileName();
        }
        /// <summary>
        /// Bit positions count from 0. C# masks an int shift count to five bits, so position 32
        /// acts like position 0. Example: value 5 (101b) with position 1 and true becomes 7 (111b).
        /// </summary>
        public static void SetBit(ref int value, byte ucBitPosition, bool bValue)
        {
            if (bValue) value |= (1 << ucBitPosition);
                else value &= (~(1 << ucBitPosition));
        }

        public static bool GetBit(int value, byte position)
        {
            return ((value & (1 << position)) != 0);
        }

        /// <summary>
        /// Returns the date as "s" text (yyyy-MM-ddTHH:mm:ss), or DBNull for null, DBNull or
        /// unparseable input. The value goes through its ToString text and is parsed again with the
        /// current culture. On failure the error is logged and shown in a message box before DBNull
        /// is returned.
        /// </summary>
        public static object GetISO8601DateTimeValue(object datetime)
        {
            string strRet = "";
            
            try
            {
                if (datetime != null && datetime != DBNull.Value)
                {
                    strRet = Convert.ToDateTime(datetime.ToString()).ToString("s",
                      System.Globalization.DateTimeFormatInfo.InvariantInfo);
                }
                else {
                    return DBNull.Value;
                }
            }
            catch (Exception Ex)
            {
                ServiceTraceListener.doLog(Ex, System.Diagnostics.TraceLevel.Error);
                MessageBox.Show(Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return DBNull.Value;
            }

            return strRet;
        }
    }
}
