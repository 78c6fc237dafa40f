/*
 * Modal dialog that sizes itself to the screen control it is given, shows it and reports its
 * closing through CloseEvent.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TPortParametersFactory.UI.Contracts.Interfaces;
using Velnovo.TAS.Language;

namespace TPortParametersFactory.UI
{
    /// <summary>
    /// The dialog that hosts a TPort settings screen.
    /// </summary>
    public class XFTPortParameters : XtraForm, ITPortParametersFactoryUI
    {
        public event EventHandler CloseEvent;

        public XFTPortParameters()
        {
            Text = Resources.GetString("S00413", "TPort settings");
            StartPosition = FormStartPosition.CenterParent;
            FormClosed += (s, e) => CloseEvent?.Invoke(this, EventArgs.Empty);
        }

        public void LoadControl(XtraUserControl Control)
        {
            // The dialog takes the control's design size before docking; after Fill, the control
            // follows the dialog when it is resized.
            ClientSize = Control.Size;
            Control.Dock = DockStyle.Fill;
            Controls.Add(Control);
        }

        public void ShowView()
        {
            ShowDialog();
        }
    }
}
