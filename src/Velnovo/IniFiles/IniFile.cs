/*
 * Wraps the Windows kernel32 profile functions so that key/value pairs and whole sections of an
 * INI-style file can be read and written, and keeps one shared instance in a static holder. The
 * constructor fixes the file path once, and every later call passes that path to the native
 * functions. Values that are read back are split on '#', and section reads are decoded from the
 * null-separated byte buffer that the API fills.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace Velnovo.IniFiles
{
    public class IniFile
    {
        private string path;

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section,
          string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int WritePrivateProfileSection(string section,
         string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section,
                 string key, string def, StringBuilder retVal,
            int size, string filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileSection(string section,
                 byte[] retVal, int size, string filePath);

        public IniFile(string INIPath)
        {
            path = INIPath;

            string startPathFolder = Application.ExecutablePath;

            // A name with no backslash is taken as relative to the executable's folder. The loop
            // scans ExecutablePath from the end and keeps everything up to and including the last
            // backslash, so C:\App\run.exe with "cfg.ini" becomes C:\App\cfg.ini. A name that
            // contains a backslash is used as given.
            if (path.IndexOf("\\") == -1)
            {
                for (int x = startPathFolder.Length - 1; x > 0; x--)
                {
                    if (startPathFolder.Substring(x, 1) == "\\")
                    {
                        startPathFolder = startPathFolder.Substring(0, x + 1);
                        break;
                    }
                }
                path = startPathFolder + path;
            }
        }
        public bool IniFileExists()
        {
            if (File.Exists(path))
                return true;
            else
                return false;
        }
        public void WriteValue(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, this.path);
        }
        public void WriteSection(string Section, string Value)
        {
            WritePrivateProfileSection(Section, Value, this.path);
        }
        /// <summary>
        /// The buffer holds at most 254 characters plus the terminator. A return of 0 means the key
        /// was missing or empty, and the result is then Key split on ','. For example, a stored
        /// "Name#Label" gives ["Name","Label"], and a missing key "a,b" gives ["a","b"].
        /// </summary>
        public string[] ReadValue(string Section, string Key)
        {
            StringBuilder temp = new StringBuilder(255);
            int i = GetPrivateProfileString(Section, Key, "", temp,
                                            temp.Capacity, this.path);
            string[] s1 = Key.Split(',');
            if (i != 0)
            {
                s1 = temp.ToString().Split('#');
            }
            return s1;
        }
        /// <summary>
        /// A non-empty defaultValue is copied in when the key is missing, so i is non-zero and the
        /// default is split on '#'. Only an empty value with an empty default falls back to the
        /// split Key.
        /// </summary>
        public string[] ReadValue(string Section, string Key, string defaultValue)
        {
            StringBuilder temp = new StringBuilder(255);
            int i = GetPrivateProfileString(Section, Key, defaultValue, temp,
                                            temp.Capacity, this.path);
            string[] s1 = Key.Split(',');
            if (i != 0)
            {
                s1 = temp.ToString().Split('#');
            }
            return s1;
        }
        /// <summary>
        /// Returns true when the section yields at least one byte into the 2048-byte buffer.
        /// </summary>
        public bool ReadValue(string Section)
        {
            byte[] temp = new byte[2048];
            int i = GetPrivateProfileSection(Section, temp, temp.Length, this.path);
            if (i == 0)
            {
                return false;
            }
            else
                return true;
        }
        /// <summary>
        /// Picks the second '#' part if there is one, otherwise the first, and returns it only if
        /// its length is within Attributlength; otherwise it returns Key. For example, "Name#Lbl"
        /// gives "Lbl" with 5 but Key with 2.
        /// </summary>
        public string ReadValue(string Section, string Key, int Attributlength)
        {
            StringBuilder temp = new StringBuilder(255);
            int i = GetPrivateProfileString(Section, Key, "", temp,
                                            temp.Capacity, this.path);
            string[] s1;
            string retVal = Key;
            if (i != 0)
            {
                s1 = temp.ToString().Split('#');
                if (s1.Length > 1)
                {
                    if (s1[1].Length <= Attributlength)
                        retVal = s1[1];
                }
                else if (s1[0].Length <= Attributlength)
                    retVal = s1[0];
            }
            return retVal;
        }
        public string[] ReadSection(string Section)
        {

            // The API fills the buffer with key=value entries, each ended by a null byte. Each
            // byte is cast straight to a char, so bytes above 127 become the matching Latin-1 code
            // point.
            byte[] temp = new byte[2048];
            string retVal = "";
            int j = GetPrivateProfileSection(Section, temp, temp.Length,
                                            this.path);
            StringBuilder sb1 = new StringBuilder("", temp.Length);
            char c1 = ' ';
            System.Collections.ArrayList ar1 = new System.Collections.ArrayList();
            for (int x = 0; x < j; x++)
            {
                if ((temp[x] == 0))
                {
                    retVal = sb1.ToString();
                    ar1.Add(retVal);
                    sb1.Remove(0, sb1.Length);
                }
                else
                {
                    c1 = (char)temp[x];
                    sb1.Append(c1);
                }
            }
            string[] s1;
            s1 = new string[ar1.Count];
            ar1.CopyTo(s1);
            return s1;
        }




    }

    public class IniFileContainer
    {

        /// <summary>
        /// This is public, so it can be assigned without setIniFile. It stays null until set.
        /// </summary>
        public static IniFile givenIniFile;
        public static void setIniFile(IniFile iniFile)
        {
            try
            {
                givenIniFile = iniFile;

            }
            catch (System.Exception)
            {

            }
        }

        public static IniFile getGivenIniFile()
        {
            try
            {
                return givenIniFile;
            }
            catch (System.Exception)
            {

            }
            return null;
        }

    }
}
