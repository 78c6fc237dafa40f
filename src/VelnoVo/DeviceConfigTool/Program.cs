/*
 * Starts the device configuration tool. It sets up Windows Forms and DevExpress skinning,
 * registers a file logger and a DebugView logger on one shared log context, and picks a resource
 * culture from the user's UI language. It opens the main form only if no other copy from the same
 * executable path is running and the password dialog returns OK. The same log context is passed to
 * both the password dialog and the main form, so both write to the same two outputs.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using VelnoVo.DeviceConfigTool.Password;
using Velnovo.TAS.Logger.Implementation;
using Velnovo.TAS.Language;
using Velnovo.TAS.Logger.Contracts;
using Security.Contracts.Interfaces;
using Velnovo.TAS.Utils;
using Notify.UI;
using System.Globalization;
using DevExpress.XtraEditors;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.Data;

namespace VelnoVo.DeviceConfigTool
{
    static class Program
    {
        private const string LoggerName = "DeviceConfigTool-Logger";

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            SkinManager.EnableFormSkins();
            CurrencyDataController.DisableThreadingProblemsDetection = true;

            // Both loggers are registered on this one context, so every message written through it
            // reaches the log file and DebugView.
            LogContext2 logContext = new LogContext2();
            FileLogger fileLogger = new FileLogger(LoggerName);
            logContext.registerLogger(fileLogger);

            DebugViewLogger debugViewLogger = new DebugViewLogger(LoggerName);
            logContext.registerLogger(debugViewLogger);

            // Only the two-letter language code is checked, so a regional variant such as "de-AT"
            // maps to "de-DE", and any language other than these four falls back to "en-US".
            string cultureLang = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            string strCulture = string.Empty;
            switch (cultureLang)
            {
                case "en":
                    strCulture = "en-US";
                    break;
                case "de":
                    strCulture = "de-DE";
                    break;
                case "fr":
                    strCulture = "fr-FR";
                    break;
                case "es":
                    strCulture = "es-ES";
                    break;
                default:
                    strCulture = "en-US";
                    break;
            }
            Resources.StrCulture = strCulture;
            Resources.SetCulture();
            Resources.SetResource();

            if (!AlreadyRunning())
            {
                PasswordDlg dlg = new PasswordDlg(logContext);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    Application.Run(new Form1(logContext));
                }
                else
                {
                    Application.Exit();
                }
                // Application.Run blocks, so the dialog is disposed only after the main form has
                // closed.
                dlg.Dispose();
            }
            else
            {
                logContext.Error("Application is already running!");
                XtraMessageBox.Show(Resources.GetString("S00441", "Application is already running!"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
        }

        /// <summary>
        /// Returns true when another process with the same name runs from the same executable path
        /// as this assembly. A copy of the program started from a different folder is not counted.
        /// </summary>
        private static bool AlreadyRunning()
        {
            Process currentProcess = Process.GetCurrentProcess();
            Process[] processesByName = Process.GetProcessesByName(currentProcess.ProcessName);
            foreach (Process process in processesByName)
            {
                // The Id check skips the current process, which is always among the processes that
                // have its own name. Forward slashes in the assembly location become backslashes
                // before it is compared with the module path.
                if (process.Id != currentProcess.Id && Assembly.GetExecutingAssembly().Location.Replace("/", "\\") == process.MainModule.FileName)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
