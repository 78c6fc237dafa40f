/*
 * Holds application-wide state in static fields behind static properties, so there is one copy per
 * process that all parts of the program share. It covers an IP address, debug and config mode
 * flags, a user selection, the device list, a cursor, a license key string, an output writer and
 * two account names. Apart from the device list, every field starts as null or zero until some
 * caller assigns it. CheckMasterAccount compares the two account names.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DeviceControlLibrary1;
using System.IO;

namespace Velnovo.ProjectData
{
    public class ProjectData
    {
       
        private static string ipAdresse;
        private static byte debugMode;
        private static string nbUserSelection;
        /// <summary>
        /// Starts as an empty untyped ArrayList, so AllDevices is non-null unless a caller assigns
        /// null.
        /// </summary>
        private static ArrayList allDevices = new ArrayList();
        private static Cursor aktCursor;
        private static string licAesKey;
        private static BinaryWriter outw;
        private static string myAccount;
        private static string regAccount;
        private static byte configMode;

      


        public static string IpAdresse
        {
            get { return ipAdresse; }
            set { ipAdresse = value; }
        }
        public static byte DebugMode
        {
            get { return debugMode; }
            set { debugMode = value; }
        }
        public static string NbUserSelection
        {
            get { return nbUserSelection; }
            set { nbUserSelection = value; }
        }
        public static ArrayList AllDevices
        {
            get { return allDevices; }
            set { allDevices = value; }
        }

        public static Cursor AktCursor
        {
            get { return aktCursor; }
            set { aktCursor = value; }
        }

        public static string LicAesKey
        {
            get { return licAesKey; }
            set { licAesKey = value; }
        }

        /// <summary>
        /// Holds whatever writer a caller assigns; this class never opens, flushes or closes it.
        /// </summary>
        public static BinaryWriter Outw
        {
            get { return outw; }
            set { outw = value; }
        }


        public static string MyAccount
        {
            get { return myAccount; }
            set { myAccount = value; }
        }
        public static string RegAccount
        {
            get { return regAccount; }
            set { regAccount = value; }
        }
        /// <summary>
        /// Returns true only when both names are set and string.CompareTo, which uses the current
        /// culture, reports them equal. For example, "admin" and "admin" give true, and a null on
        /// either side gives false.
        /// </summary>
        public static bool CheckMasterAccount()
        {
            if (RegAccount != null && MyAccount != null)
            {
                if (RegAccount.CompareTo(MyAccount) == 0)
                {
                    return true;
                }
            }
            return false;
        }
        public static byte ConfigMode
        {
            get { return configMode; }
            set { configMode = value; }
        }
    }
}
