/*
 * Localizes the application: SetCulture applies the stored culture name to the current thread,
 * SetResource loads a file-based resource set named "Resource" from the Resources folder under the
 * startup path, and GetString reads keys from it. SetResource must run before GetString, or every
 * lookup returns the caller's default.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace Velnovo.TAS.Language
{
    public static class Resources
    {
        private static ResourceManager m_resourcemanager;
        private static string m_strCulture = "de-DE";
        private static string strResourcesPath = Application.StartupPath + "\\Resources";

        public static string StrCulture
        {
            get => m_strCulture;
            set => m_strCulture = value;
        }

        public static void SetCulture()
        {
            try
            {
                // An unknown culture name throws here, so the message box appears and the thread
                // keeps its previous cultures.
                var ci = new CultureInfo(m_strCulture);
                Thread.CurrentThread.CurrentCulture = ci;
                Thread.CurrentThread.CurrentUICulture = ci;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public static string GetString(string keyname, string defaultvalue)
        {
            var str = "";
            try
            {
                str = m_resourcemanager.GetString(keyname);
                // A missing key returns null, so Equals throws and the catch supplies the default.
                if (str.Equals(""))
                {
                    str = defaultvalue;
                }
            }
            catch (Exception)
            {
                str = defaultvalue;
            }

            return str;
        }

        public static void SetResource()
        {
            try
            {
                m_resourcemanager = ResourceManager.CreateFileBasedResourceManager("Resource", strResourcesPath, null);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
