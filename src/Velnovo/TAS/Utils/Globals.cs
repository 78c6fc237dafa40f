/*
 * Holds process-wide session values in static fields behind plain get/set properties: system id,
 * connection string, database user, login flag, server name and client IP address. Any code in the
 * application therefore reads and writes the same copy. Nothing here sets an initial value, so the
 * strings and the IP address stay null and the flag stays false until a caller assigns them. There
 * is no locking, so the last writer wins.
 */
using System.Net;
using System.Windows.Forms;

namespace Velnovo.TAS.Utils
{
    public class Globals
    {

        #region Private Felder
        private static string m_systemId;
        private static string m_connectionstring;
        private static string m_currentDatabaseUser;
        private static bool m_userloginOK;
        private static string m_currentServer;
        private static IPAddress m_ipAddress;
        private static string _ipAdressAsString;
        #endregion

        #region Öffentliche Properties
        /// <summary>
        /// Kept separately from IpAddress: setting either property leaves the other unchanged, so
        /// callers that need both must assign both.
        /// </summary>
        public static string IpAdressAsString
        {
            get
            {
                return _ipAdressAsString;
            }

            set
            {
                _ipAdressAsString = value;
            }
        }

        public static IPAddress IpAddress
        {
            get
            {
                return m_ipAddress;
            }
            set
            {
                m_ipAddress = value;
            }
        }
      
        public static string CurrentServer
        {
            get
            {
                return m_currentServer;
            }
            set
            {
                m_currentServer = value;
            }
        }

        public static bool UserloginOK
        {
            get
            {
                return m_userloginOK;
            }
            set
            {
                m_userloginOK = value;
            }
        }

        public static string CurrentDatabaseUser
        {
            get
            {
                return m_currentDatabaseUser;
            }
            set
            {
                m_currentDatabaseUser = value;
            }
        }

        public static string Connectionstring
        {
            get
            {
                return m_connectionstring;
            }
            set
            {
                m_connectionstring = value;
            }
        }

        public static string SystemId
        {
            get
            {
                return m_systemId;
            }

            set
            {
                m_systemId = value;
            }
        }

        #endregion

        #region Öffentliche Methoden

        /// <summary>
        /// Shows a fixed notice with an OK button and an information icon, captioned with the
        /// application's product name, and blocks until the user dismisses it.
        /// </summary>
        public static void ShowMessage()
        {
            MessageBox.Show("Funktion ist noch nicht implementiert!",
                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion
    }
}
