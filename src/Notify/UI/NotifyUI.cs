/*
 * Shows modal DevExpress message boxes for a message, a caption and a NotifyLevel. Each method
 * builds a new XtraMessageBoxForm kept on top and centered on its parent. It fills an
 * XtraMessageBoxArgs with the text, caption and a fixed button set and picks an Error, Warning or
 * Information icon from the level. It then shows the dialog and disposes the form once it returns.
 * The methods differ only in their buttons and in how the dialog result becomes the returned
 * value.
 */
using Notify.Contracts;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Drawing.Helpers;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;

namespace Notify.UI
{
    public class NotifyUI : Contracts.INotify
    {
        /// <summary>
        /// Shows the message with a single OK button; the dialog result is not used.
        /// </summary>
        public void Notify(string msg, string msgCaption, NotifyLevel notifyLev)
        {
            XtraMessageBoxForm frmMsg = new XtraMessageBoxForm();
            frmMsg.TopMost = true;
            frmMsg.StartPosition = FormStartPosition.CenterParent;

            // Text, caption and buttons come from the object initializer, which runs after the
            // constructor; MessageBeepSound.None requests no sound.
            XtraMessageBoxArgs xmbArgs = new XtraMessageBoxArgs(null, null, null, null, null, null, 0, DefaultBoolean.Default, MessageBeepSound.None)
            {
                Text = msg,
                Caption = msgCaption,
                Buttons = new DialogResult[] {DialogResult.OK}
            };

            // A level other than Error, Warning or Info leaves Icon as the constructor left it.
            switch (notifyLev)
            {
                case NotifyLevel.Error:
                    xmbArgs.Icon = StockIconHelper.GetWindows8AssociatedIcon(System.Drawing.SystemIcons.Error);
                    break;
                case NotifyLevel.Warning:
                    xmbArgs.Icon = StockIconHelper.GetWindows8AssociatedIcon(System.Drawing.SystemIcons.Warning);
                    break;
                case NotifyLevel.Info:
                    xmbArgs.Icon = StockIconHelper.GetWindows8AssociatedIcon(System.Drawing.SystemIcons.Information);
                    break;
            }
            // Blocks until the user closes the box; only then is the form disposed.
            frmMsg.ShowMessageBoxDialog(xmbArgs);
            frmMsg.Dispose();
        }

        /// <summary>
        /// Asks for confirmation with OK and Cancel buttons, using the same flow as Notify.
        /// </summary>
        public bool NotifyWithInteraction(string msg, string msgCaption, NotifyLevel notifyLev)
        {
            bool result = false;

            XtraMessageBoxForm frmMsg = new XtraMessageBoxForm();
            frmMsg.TopMost = true;
            frmMsg.StartPosition = FormStartPosition.CenterParent;

            XtraMessageBoxArgs xmbArgs = new XtraMessageBoxArgs(null, null, null, null, null, null, 0, DefaultBoolean.Default, MessageBeepSound.None)
            {
                Text = msg,
                Caption = msgCaption,
                Buttons = new DialogResult[] {DialogResult.OK, DialogResult.Cancel}
            };

            switch (notifyLev)
            {
                case NotifyLevel.Error:
                    xmbArgs.Icon = StockIconHelper.GetWindows8AssociatedIcon(System.Drawing.SystemIcons.Error);
                    break;
                case NotifyLevel.Warning:
                    xmbArgs.Icon = StockIconHelper.GetWindows8AssociatedIcon(System.Drawing.SystemIcons.Warning);
                    break;
                case NotifyLevel.Info:
                    xmbArgs.Icon = StockIconHelper.GetWindows8AssociatedIcon(System.Drawing.SystemIcons.Information);
                    break;
            }
            var dgResult = frmMsg.ShowMessageBoxDialog(xmbArgs);
            frmMsg.Dispose();

            // result starts false, so only OK yields true and any other dialog result returns
            // false.
            if (dgResult == DialogResult.OK)
            {
                result = true;
            }
            else if (dgResult == DialogResult.Cancel)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Same flow with Yes and No buttons.
        /// </summary>
        public bool NotifyYesNoInteraction(string msg, string msgCaption, NotifyLevel notifyLev)
        {
            bool result = false;

            XtraMessageBoxForm frmMsg = new XtraMessageBoxForm();
            frmMsg.TopMost = true;
            frmMsg.StartPosition = FormStartPosition.CenterParent;

            XtraMessageBoxArgs xmbArgs = new XtraMessageBoxArgs(null, null, null, null, null, null, 0, DefaultBoolean.Default, MessageBeepSound.None)
            {
                Text = msg,
                Caption = msgCaption,
                Buttons = new DialogResult[] {DialogResult.Yes, DialogResult.No}
            };

            switch (notifyLev)
            {
                case NotifyLevel.Error:
                    xmbArgs.Icon = StockIconHelper.GetWindows8AssociatedIcon(System.Drawing.SystemIcons.Error);
                    break;
                case NotifyLevel.Warning:
                    xmbArgs.Icon = StockIconHelper.GetWindows8AssociatedIcon(System.Drawing.SystemIcons.Warning);
                    break;
                case NotifyLevel.Info:
                    xmbArgs.Icon = StockIconHelper.GetWindows8AssociatedIcon(System.Drawing.SystemIcons.Information);
                    break;
            }
            var dgResult = frmMsg.ShowMessageBoxDialog(xmbArgs);
            frmMsg.Dispose();

            // Only Yes returns true; any other dialog result leaves result false.
            if (dgResult == DialogResult.Yes)
            {
                result = true;
            }
            else if (dgResult == DialogResult.No)
            {
                result = false;
            }
            return result;
        }
    }
}
