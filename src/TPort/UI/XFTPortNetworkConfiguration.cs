/*
 * Presents a modal dialog that walks the user through reconfiguring a T-Port's network settings in
 * numbered steps plus an optional reset, and passes every user action to an outside controller
 * through events that carry no data. ShowView keeps the device-info object it is given and takes a
 * snapshot of its address fields. It then fills in the localized captions and the read-only
 * current values, and blocks in ShowDialog. While the dialog is open, the controller handles
 * button and field events. It pulls the entered addresses through GetAlternateNetworkConfig,
 * drives the marquee bars and button states, and asks the user questions through the three
 * message-box methods. Every close of the form ends in ClosingEvent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velnovo.TAS.Logger.Contracts;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.LookAndFeel;
using Velnovo.TAS.Language;
using TPort.UI.Contracts.POCOs;
using Notify.Contracts;

namespace TPort.UI
{


    /// <summary>
    /// This is the class that contains the TPort NetConfig UI data and events.
    /// The data and the events are firmly coupled, so the individual
    /// events are not documented individually here. 
    /// </summary>
    public class XFTPortNetworkConfiguration : XtraForm, Contracts.Interfaces.ITPortNetworkConfigUI, Notify.Contracts.INotify
    {
        #region Events

        /// <summary>
        /// Each event is invoked directly with no subscriber check, so the controller must
        /// subscribe to all of them before ShowView opens the dialog. Otherwise the matching
        /// button, field or close would throw.
        /// </summary>
        public event EventHandler ChangeNetworkConfig;
        public event EventHandler ChangeDeviceSettings;
        public event EventHandler ChangeTPortSettings;
        public event EventHandler ResetNetworkConfig;
        public event EventHandler AlternateNetConfigChanged;
        public event EventHandler ClosingEvent;
        /// <summary>
        /// The args value is the checkbox's new Checked state, and the sender is always null.
        /// </summary>
        public event EventHandler<Boolean> GatewaySelectionChange;
        #endregion

        /// <summary>
        /// Snapshot filled in ShowView. getTemporaryNetConfig copies MacAddress and SWVersion from
        /// here into every alternate configuration it builds.
        /// </summary>
        private Contracts.POCOs.NetworkConfigurationUIO _origNetConfig;
        /// <summary>
        /// Kept only so GetGerneralDeviceInfo can hand it back.
        /// </summary>
        private Contracts.POCOs.TPortInfoUIO _gdi;

        #region Controls

        /// <summary>
        /// Designer component container, which Dispose releases when it is set.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// lcRoot fills the whole form and arranges every control through lcgRoot. Each lci field
        /// is the layout cell that positions and captions one control, so captions are set on these
        /// items rather than on the editors.
        /// </summary>
        private LayoutControl lcRoot;
        private LayoutControlGroup lcgRoot;
        /// <summary>
        /// The Temp editors take the new addresses and are masked to dotted IPv4 form. The Orig
        /// editors are read-only and show the values loaded by ShowView.
        /// </summary>
        private TextEdit teTempIPAddress;
        private TextEdit teOrigGatewayAddress;
        private TextEdit teOrigSubnetMask;
        private TextEdit teOrigIPAddress;
        private TextEdit teTempSubnetMask;
        private SimpleButton btnResetNetworkConfig;
        private SimpleButton btnTPortSettings;
        private SimpleButton btnDeviceSettings;
        private SimpleButton btnClose;
        private LayoutControlItem lciBtnClose;
        private SimpleButton btnChangeNetConfig;
        /// <summary>
        /// Both marquee bars are set to Stopped in the designer, so they animate only between the
        /// matching Start and Stop calls.
        /// </summary>
        private MarqueeProgressBarControl mpbcMakeTPortReachable;
        private LabelControl lcChangeDeviceSettings;
        private LabelControl lcOriginalNetConfig;
        private LabelControl lcMakeTPortReachable;
        private LayoutControlItem lciBtnResetNetworkConfig;
        private LayoutControlItem lciBtnTPortSettings;
        private LayoutControlItem lciTempSubnetMask;
        private LayoutControlItem lciTempIPAddress;
        private LayoutControlItem lciLcMakeTPortReachable;
        private LayoutControlItem lciOrigIPAddress;
        private LayoutControlItem lciOrigGatewayAddress;
        private LayoutControlItem lciOrigSubnetMask;
        private LayoutControlItem lciLcOriginalNetConfig;
        private LayoutControlItem lciMpbcMakeTPortReachable;
        private LayoutControlItem lciBtnChangeNetConfig;
        private LayoutControlItem lciLcChangeDeviceSettings;
        private LayoutControlItem lciBtnDeviceSettings;
        private EmptySpaceItem emptySpaceItem4;
        private LabelControl lcResetNetConfig;
        private LabelControl lcChangeTPortSettings;
        private LayoutControlItem lciLcChangeTPortSettings;
        private LayoutControlItem lciLcResetNetConfig;
        private EmptySpaceItem emptySpaceItem5;
        private MarqueeProgressBarControl mpbcResetNetConfig;
        private LayoutControlItem lciMpbcResetNetConfig;
        private EmptySpaceItem emptySpaceItem1;
        private EmptySpaceItem emptySpaceItem2;
        /// <summary>
        /// The box starts unchecked and the gateway cell starts disabled. The gateway field
        /// therefore stays off until the user ticks the box and the controller responds by calling
        /// EnableGatewaySelection.
        /// </summary>
        private CheckEdit ceUseGateway;
        private LayoutControlItem lciCeUseGateway;
        private TextEdit teTempGatewayAddress;
        private LayoutControlItem lciTempGatewayAddress;
        #endregion

        /// <summary>
        /// Only builds the controls. No data is loaded and nothing is shown until ShowView runs.
        /// </summary>
        public XFTPortNetworkConfiguration()
        {
            //added for Visual Studio Designer
            InitializeComponent();
        }

        /// <summary>
        /// Clearing the text changes the edit value and so raises AlternateNetConfigChanged.
        /// Listeners therefore see an empty gateway whenever the field is switched on or off, and a
        /// disabled field never holds a stale address.
        /// </summary>
        public void EnableGatewaySelection(bool selectionState)
        {
            teTempGatewayAddress.Text = String.Empty;
            // The switch is made on the layout item, the same cell the designer disables at
            // start-up.
            lciTempGatewayAddress.Enabled = selectionState;
        }

        #region Button Event handling

        /// <summary>
        /// The checkbox only reports its new state. Enabling or disabling the gateway field is left
        /// to the subscriber, which is expected to call EnableGatewaySelection.
        /// </summary>
        private void ceUseGateway_CheckedChanged(object sender, EventArgs e)
        {
            // The handler is wired only to ceUseGateway, so the cast succeeds for real clicks. The
            // check only keeps a sender that is not a CheckEdit from raising the event.
            var checkEdit = sender as CheckEdit;
            if (checkEdit != null)
            {
                GatewaySelectionChange(null, checkEdit.Checked);
            }
        }
        /// <summary>
        /// Step events carry null sender and args. The receiver pulls the data it needs through the
        /// getter methods.
        /// </summary>
        private void btnChangeNetConfig_Click(object sender, EventArgs e)
        {
            ChangeNetworkConfig(null, null);
        }

        /// <summary>
        /// Step 2 button. Like the other step buttons, it leaves any change of button state to the
        /// controller.
        /// </summary>
        private void btnDeviceSettings_Click(object sender, EventArgs e)
        {
            ChangeDeviceSettings(null, null);
        }

        private void btnTPortSettings_Click(object sender, EventArgs e)
        {
            ChangeTPortSettings(null, null);
        }

        private void btnResetNetworkConfig_Click(object sender, EventArgs e)
        {
            ResetNetworkConfig(null, null);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Close passes through FormClosing, which raises ClosingEvent, and then lets
            // ShowDialog in ShowView return.
            Close();
        }
        #endregion
        #region Progressbars handling

        /// <summary>
        /// Clearing Stopped starts the marquee animation, and ShowTitle makes ProcessInfo visible
        /// on the bar.
        /// </summary>
        public void StartMakeTPortReachableProcess(string ProcessInfo)
        {
            mpbcMakeTPortReachable.Properties.Stopped = false;
            mpbcMakeTPortReachable.Properties.ShowTitle = true;
            mpbcMakeTPortReachable.Text = ProcessInfo;
        }

        /// <summary>
        /// The text is cleared so that an old status message does not remain on a stopped bar.
        /// </summary>
        public void StopMakeTPortReachableProcess()
        {
            mpbcMakeTPortReachable.Properties.Stopped = true;
            mpbcMakeTPortReachable.Text = String.Empty;
        }

        /// <summary>
        /// Affects only the Step 1 Set button. The other step buttons keep whatever state they had.
        /// </summary>
        public void EnableMakeTPortReachableButton()
        {
            btnChangeNetConfig.Enabled = true;
        }

        public void DisableMakeTPortReachableButton()
        {
            btnChangeNetConfig.Enabled = false;
        }

        /// <summary>
        /// Runs the same sequence as StartMakeTPortReachableProcess, applied to the bar beside the
        /// optional reset step.
        /// </summary>
        public void StartResetNetConfigProcess(string ProcessInfo)
        {
            mpbcResetNetConfig.Properties.Stopped = false;
            mpbcResetNetConfig.Properties.ShowTitle = true;
            mpbcResetNetConfig.Text = ProcessInfo;

        }

        /// <summary>
        /// Stops the reset bar and clears its text, as StopMakeTPortReachableProcess does for Step
        /// 1.
        /// </summary>
        public void StopResetNetConfigProcess()
        {
            mpbcResetNetConfig.Properties.Stopped = true;
            mpbcResetNetConfig.Text = String.Empty;
        }

        /// <summary>
        /// Each Enable/Disable pair toggles exactly one button. This lets the controller unlock the
        /// steps one at a time instead of only through EnableAllButtons.
        /// </summary>
        public void EnableResetNetConfigButton()
        {
            btnResetNetworkConfig.Enabled = true;
        }

        public void DisableResetNetConfigButton()
        {
            btnResetNetworkConfig.Enabled = false;
        }

        public void EnableChangeTPortSettingsButton()
        {
            btnTPortSettings.Enabled = true;
        }

        public void DisableChangeTPortSettingsButton()
        {
            btnTPortSettings.Enabled = false;
        }

        public void EnableChangeDeviceSettingsButton()
        {
            btnDeviceSettings.Enabled = true;
        }

        public void DisableChangeDeviceSettingsButton()
        {
            btnDeviceSettings.Enabled = false;
        }

        /// <summary>
        /// The Close button is included, so the user cannot leave the dialog while a step runs.
        /// EnableCloseButton can bring back only Close, without re-enabling the step buttons.
        /// </summary>
        public void DisableAllButtons()
        {
            btnChangeNetConfig.Enabled = false;
            btnResetNetworkConfig.Enabled = false;
            btnDeviceSettings.Enabled = false;
            btnTPortSettings.Enabled = false;
            btnClose.Enabled = false;
        }

        /// <summary>
        /// Turns all five buttons back on at once, including Close, and overrides any per-step
        /// state set earlier.
        /// </summary>
        public void EnableAllButtons()
        {
            btnChangeNetConfig.Enabled = true;
            btnResetNetworkConfig.Enabled = true;
            btnDeviceSettings.Enabled = true;
            btnTPortSettings.Enabled = true;
            btnClose.Enabled = true;
        }

        public void EnableCloseButton()
        {
            btnClose.Enabled = true;
        }
        #endregion

        /// <summary>
        /// Copies the address fields from gdi into a fresh snapshot so later edits to gdi do not
        /// change what GetOriginalNetworkConifg returns. gdi must not be null. The snapshot must
        /// exist before the dialog opens, because getTemporaryNetConfig reads MacAddress and
        /// SWVersion from it.
        /// </summary>
        public void ShowView(Contracts.POCOs.TPortInfoUIO gdi)
        {
            _gdi = gdi;                     // Saving it for later Use
            // A new object is made on each call, so a second ShowView replaces the snapshot
            // instead of changing one that an earlier caller may still hold.
            _origNetConfig = new Contracts.POCOs.NetworkConfigurationUIO();
            _origNetConfig.IPAddress = gdi.IPAddress;
            _origNetConfig.SubnetMask = gdi.SubnetMask;
            _origNetConfig.GatewayAddress = gdi.GatewayAddress;
            _origNetConfig.MacAddress = gdi.MacAddress;
            _origNetConfig.SWVersion = gdi.TPortSoftwareVersion;
            // Both calls run before ShowDialog, so the form opens with its localized captions and
            // the current values already in place.
            setUIChanges();
            loadView(gdi);
            // ShowDialog blocks until the form closes. The caller only gets control back after
            // ClosingEvent has fired, so all step handling happens inside the event handlers while
            // the dialog is open.
            ShowDialog();
        }

        public void CloseView()
        {
            // Once the form has closed, control returns to the point after ShowDialog in ShowView.
            Close();
        }

        /// <summary>
        /// Returns the snapshot taken in ShowView. It is null before the first ShowView call.
        /// </summary>
        public Contracts.POCOs.NetworkConfigurationUIO GetOriginalNetworkConifg()
        {
            return _origNetConfig;
        }

        public Contracts.POCOs.NetworkConfigurationUIO GetAlternateNetworkConfig()
        {
            // The result reflects the editor text at the moment of the call. Callers should read
            // it again after each AlternateNetConfigChanged rather than keep an earlier object.
            return getTemporaryNetConfig();
        }

        /// <summary>
        /// Returns the same object that was passed to ShowView, not a copy.
        /// </summary>
        public Contracts.POCOs.TPortInfoUIO GetGerneralDeviceInfo()
        {
            return _gdi;
        }
        #region Notify UI Handling

        /// <summary>
        /// Only the OK button is offered, and the result is ignored. Levels other than Error,
        /// Warning and Information get no icon.
        /// </summary>
        public void Notify(string msg, string msgCaption, Notify.Contracts.NotifyLevel notifyLev)
        {
            // A new message box is built for each call. CenterParent together with Owner = this
            // places it over this dialog.
            var dlg = new XtraMessageBoxForm();
            dlg.StartPosition = FormStartPosition.CenterParent;
            var args = new XtraMessageBoxArgs
            {
                Text = msg,
                Caption = msgCaption,
                Buttons = new DialogResult[] { DialogResult.OK },
                Owner = this
            };
            // Icons are stock system icons converted by the DevExpress helper. The two interactive
            // variants below repeat the same mapping.
            switch (notifyLev)
            {
                case NotifyLevel.Error:
                    args.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(System.Drawing.SystemIcons.Error);
                    break;
                case NotifyLevel.Warning:
                    args.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(System.Drawing.SystemIcons.Warning);
                    break;
                case NotifyLevel.Info:
                    args.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(System.Drawing.SystemIcons.Information);
                    break;
                default:
                    break;
            }
            // Blocks until the user presses OK or closes the box, and the returned DialogResult is
            // discarded.
            dlg.ShowMessageBoxDialog(args);
        }

        /// <summary>
        /// Returns true only for OK. Any other result, such as closing the box without choosing, is
        /// treated as Cancel and gives false.
        /// </summary>
        public bool NotifyWithInteraction(string msg, string msgCaption, Notify.Contracts.NotifyLevel notifyLev)
        {
            bool result = false;
            DialogResult dr;
            XtraMessageBoxForm dlg = new XtraMessageBoxForm();
            dlg.StartPosition = FormStartPosition.CenterParent;
            var args = new XtraMessageBoxArgs
            {
                Text = msg,
                Caption = msgCaption,
                Buttons = new DialogResult[] { DialogResult.OK, DialogResult.Cancel },
                Owner = this
            };
            switch (notifyLev)
            {
                case NotifyLevel.Error:
                    args.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(System.Drawing.SystemIcons.Error);
                    break;
                case NotifyLevel.Warning:
                    args.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(System.Drawing.SystemIcons.Warning);
                    break;
                case NotifyLevel.Info:
                    args.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(System.Drawing.SystemIcons.Information);
                    break;
                default:
                    break;
            }
            // Blocks until the user presses a button or closes the box. This dialog stays disabled
            // behind it until then.
            dr = dlg.ShowMessageBoxDialog(args);
            if (dr == DialogResult.OK)
            {
                result = true;
            }
            else if (dr == DialogResult.Cancel)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Returns true only for Yes. Any other result gives false, so a dismissed prompt counts as
        /// No.
        /// </summary>
        public bool NotifyYesNoInteraction(string msg, string msgCaption, Notify.Contracts.NotifyLevel notifyLev)
        {
            bool result = false;
            DialogResult dr;
            XtraMessageBoxForm dlg = new XtraMessageBoxForm();
            dlg.StartPosition = FormStartPosition.CenterParent;
            XtraMessageBoxArgs args = new XtraMessageBoxArgs
            {
                Text = msg,
                Caption = msgCaption,
                Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.No },
                Owner = this
            };
            switch (notifyLev)
            {
                case NotifyLevel.Error:
                    args.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(System.Drawing.SystemIcons.Error);
                    break;
                case NotifyLevel.Warning:
                    args.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(System.Drawing.SystemIcons.Warning);
                    break;
                case NotifyLevel.Info:
                    args.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(System.Drawing.SystemIcons.Information);
                    break;
                default:
                    break;
            }
            // The message box is modal over this form, so the controller's event handler waits
            // here for the user's answer.
            dr = dlg.ShowMessageBoxDialog(args);
            if (dr == DialogResult.Yes)
            {
                result = true;
            }
            else if (dr == DialogResult.No)
            {
                result = false;
            }
            return result;
        }
        #endregion
        #region Auxiliary Functions

        /// <summary>
        /// Replaces the designer captions with localized text, falling back to the given English
        /// strings. This includes replacing the designer's "Step 4" label text. Both settings
        /// buttons share key S00402 and so always show the same caption.
        /// </summary>
        private void setUIChanges()
        {
            // The original and temporary rows share keys S00388 to S00390, so both columns always
            // show the same captions.
            lciOrigIPAddress.Text = Resources.GetString("S00388", "IP address:");
            lciOrigSubnetMask.Text = Resources.GetString("S00389", "Subnetmask:");
            // The fallback text also replaces the designer caption "Gateway Address:", which is
            // capitalised differently.
            lciOrigGatewayAddress.Text = Resources.GetString("S00390", "Gateway address:");

            lciTempIPAddress.Text = Resources.GetString("S00388", "IP address:");
            lciTempSubnetMask.Text = Resources.GetString("S00389", "Subnetmask:");
            lciTempGatewayAddress.Text = Resources.GetString("S00390", "Gateway address:");

            btnChangeNetConfig.Text = Resources.GetString("S00401", "Set");
            btnDeviceSettings.Text = Resources.GetString("S00402", "Show settings");
            btnTPortSettings.Text = Resources.GetString("S00402", "Show settings");
            btnResetNetworkConfig.Text = Resources.GetString("S00403", "Reset");
            btnClose.Text = Resources.GetString("S00404", "Close");

            lcOriginalNetConfig.Text = Resources.GetString("S00405", "Original Device settings");
            // These localized step captions overwrite the designer texts, which are worded
            // differently. The user never sees the designer wording.
            lcMakeTPortReachable.Text = Resources.GetString("S00406", "Step 1: Configure T-Port settings");
            lcChangeDeviceSettings.Text = Resources.GetString("S00407", "Step 2: Change device settings");
            lcChangeTPortSettings.Text = Resources.GetString("S00408", "Step 3: Change T-Port settings");
            lcResetNetConfig.Text = Resources.GetString("S00409", "Reset network configuration (Optional)");

            // Sets the window title. The designer's title, the class name, is never visible.
            Text = Resources.GetString("S00410", "Pre-Configuration");
        }


        /// <summary>
        /// Only the three address fields are shown. MAC address and software version stay in the
        /// snapshot and are not displayed.
        /// </summary>
        private void loadView(Contracts.POCOs.TPortInfoUIO gdi)
        {
            // The values come from gdi rather than the snapshot. Both hold the same addresses
            // here, because ShowView copied them just before.
            teOrigIPAddress.Text = gdi.IPAddress;
            teOrigSubnetMask.Text = gdi.SubnetMask;
            teOrigGatewayAddress.Text = gdi.GatewayAddress;
        }

        /// <summary>
        /// Builds a new object on every call from whatever the edit boxes hold right now. Fields
        /// the user has not filled come back as empty strings. MAC address and software version are
        /// taken from the original snapshot because the form offers no way to edit them. Calling
        /// this before ShowView fails, since _origNetConfig is still null then.
        /// </summary>
        private Contracts.POCOs.NetworkConfigurationUIO getTemporaryNetConfig()
        {
            return new Contracts.POCOs.NetworkConfigurationUIO
            {
                IPAddress = teTempIPAddress.Text,
                SubnetMask = teTempSubnetMask.Text,
                GatewayAddress = teTempGatewayAddress.Text,
                MacAddress = _origNetConfig.MacAddress,
                SWVersion = _origNetConfig.SWVersion
            };
        }
        #endregion

        /// <summary>
        /// All three temporary fields raise the same event with no data. Subscribers read the
        /// values through GetAlternateNetworkConfig.
        /// </summary>
        private void teTempIPAddress_EditValueChanged(object sender, EventArgs e)
        {
            AlternateNetConfigChanged(null, null);
        }

        private void teTempSubnetMask_EditValueChanged(object sender, EventArgs e)
        {
            AlternateNetConfigChanged(null, null);
        }

        private void teTempGatewayAddress_EditValueChanged(object sender, EventArgs e)
        {
            AlternateNetConfigChanged(null, null);
        }

        /// <summary>
        /// Runs for the Close button, for CloseView and for the window's own close box alike, so
        /// ClosingEvent is the single place to react to the dialog ending.
        /// </summary>
        private void XFTPortNetworkConfiguration_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Handlers receive no FormClosingEventArgs, so they cannot cancel the close. e.Cancel
            // is left untouched and the form always closes after ClosingEvent.
            ClosingEvent(null, null);
        }

        #region Designer

        /// <summary>
        /// Disposes the designer container along with the form when called through Dispose().
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose and not from a
            // finalizer, following the standard dispose pattern.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resourceManager = new ComponentResourceManager(typeof(XFTPortNetworkConfiguration));
            lcRoot = new LayoutControl();
            ceUseGateway = new CheckEdit();
            mpbcResetNetConfig = new MarqueeProgressBarControl();
            lcResetNetConfig = new LabelControl();
            lcChangeTPortSettings = new LabelControl();
            lcChangeDeviceSettings = new LabelControl();
            lcOriginalNetConfig = new LabelControl();
            lcMakeTPortReachable = new LabelControl();
            mpbcMakeTPortReachable = new MarqueeProgressBarControl();
            btnChangeNetConfig = new SimpleButton();
            btnResetNetworkConfig = new SimpleButton();
            btnTPortSettings = new SimpleButton();
            btnDeviceSettings = new SimpleButton();
            btnClose = new SimpleButton();
            teTempGatewayAddress = new TextEdit();
            teTempIPAddress = new TextEdit();
            teOrigGatewayAddress = new TextEdit();
            teOrigSubnetMask = new TextEdit();
            teOrigIPAddress = new TextEdit();
            teTempSubnetMask = new TextEdit();
            lcgRoot = new LayoutControlGroup();
            lciBtnClose = new LayoutControlItem();
            lciBtnResetNetworkConfig = new LayoutControlItem();
            lciBtnTPortSettings = new LayoutControlItem();
            lciTempSubnetMask = new LayoutControlItem();
            lciTempGatewayAddress = new LayoutControlItem();
            lciLcMakeTPortReachable = new LayoutControlItem();
            lciOrigIPAddress = new LayoutControlItem();
            lciOrigGatewayAddress = new LayoutControlItem();
            lciOrigSubnetMask = new LayoutControlItem();
            lciLcOriginalNetConfig = new LayoutControlItem();
            lciMpbcMakeTPortReachable = new LayoutControlItem();
            lciBtnChangeNetConfig = new LayoutControlItem();
            lciLcChangeDeviceSettings = new LayoutControlItem();
            lciBtnDeviceSettings = new LayoutControlItem();
            lciLcChangeTPortSettings = new LayoutControlItem();
            lciLcResetNetConfig = new LayoutControlItem();
            emptySpaceItem4 = new EmptySpaceItem();
            emptySpaceItem5 = new EmptySpaceItem();
            lciMpbcResetNetConfig = new LayoutControlItem();
            lciTempIPAddress = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            emptySpaceItem2 = new EmptySpaceItem();
            lciCeUseGateway = new LayoutControlItem();
            ((ISupportInitialize)lcRoot).BeginInit();
            lcRoot.SuspendLayout();
            ((ISupportInitialize)ceUseGateway.Properties).BeginInit();
            ((ISupportInitialize)mpbcResetNetConfig.Properties).BeginInit();
            ((ISupportInitialize)mpbcMakeTPortReachable.Properties).BeginInit();
            ((ISupportInitialize)teTempGatewayAddress.Properties).BeginInit();
            ((ISupportInitialize)teTempIPAddress.Properties).BeginInit();
            ((ISupportInitialize)teOrigGatewayAddress.Properties).BeginInit();
            ((ISupportInitialize)teOrigSubnetMask.Properties).BeginInit();
            ((ISupportInitialize)teOrigIPAddress.Properties).BeginInit();
            ((ISupportInitialize)teTempSubnetMask.Properties).BeginInit();
            ((ISupportInitialize)lcgRoot).BeginInit();
            ((ISupportInitialize)lciBtnClose).BeginInit();
            ((ISupportInitialize)lciBtnResetNetworkConfig).BeginInit();
            ((ISupportInitialize)lciBtnTPortSettings).BeginInit();
            ((ISupportInitialize)lciTempSubnetMask).BeginInit();
            ((ISupportInitialize)lciTempGatewayAddress).BeginInit();
            ((ISupportInitialize)lciLcMakeTPortReachable).BeginInit();
            ((ISupportInitialize)lciOrigIPAddress).BeginInit();
            ((ISupportInitialize)lciOrigGatewayAddress).BeginInit();
            ((ISupportInitialize)lciOrigSubnetMask).BeginInit();
            ((ISupportInitialize)lciLcOriginalNetConfig).BeginInit();
            ((ISupportInitialize)lciMpbcMakeTPortReachable).BeginInit();
            ((ISupportInitialize)lciBtnChangeNetConfig).BeginInit();
            ((ISupportInitialize)lciLcChangeDeviceSettings).BeginInit();
            ((ISupportInitialize)lciBtnDeviceSettings).BeginInit();
            ((ISupportInitialize)lciLcChangeTPortSettings).BeginInit();
            ((ISupportInitialize)lciLcResetNetConfig).BeginInit();
            ((ISupportInitialize)emptySpaceItem4).BeginInit();
            ((ISupportInitialize)emptySpaceItem5).BeginInit();
            ((ISupportInitialize)lciMpbcResetNetConfig).BeginInit();
            ((ISupportInitialize)lciTempIPAddress).BeginInit();
            ((ISupportInitialize)emptySpaceItem1).BeginInit();
            ((ISupportInitialize)emptySpaceItem2).BeginInit();
            ((ISupportInitialize)lciCeUseGateway).BeginInit();
            SuspendLayout();
            // 
            // lcRoot
            // 
            lcRoot.Controls.Add(ceUseGateway);
            lcRoot.Controls.Add(mpbcResetNetConfig);
            lcRoot.Controls.Add(lcResetNetConfig);
            lcRoot.Controls.Add(lcChangeTPortSettings);
            lcRoot.Controls.Add(lcChangeDeviceSettings);
            lcRoot.Controls.Add(lcOriginalNetConfig);
            lcRoot.Controls.Add(lcMakeTPortReachable);
            lcRoot.Controls.Add(mpbcMakeTPortReachable);
            lcRoot.Controls.Add(btnChangeNetConfig);
            lcRoot.Controls.Add(btnResetNetworkConfig);
            lcRoot.Controls.Add(btnTPortSettings);
            lcRoot.Controls.Add(btnDeviceSettings);
            lcRoot.Controls.Add(btnClose);
            lcRoot.Controls.Add(teTempGatewayAddress);
            lcRoot.Controls.Add(teTempIPAddress);
            lcRoot.Controls.Add(teOrigGatewayAddress);
            lcRoot.Controls.Add(teOrigSubnetMask);
            lcRoot.Controls.Add(teOrigIPAddress);
            lcRoot.Controls.Add(teTempSubnetMask);
            lcRoot.Dock = DockStyle.Fill;
            lcRoot.Location = new Point(0, 0);
            lcRoot.Margin = new Padding(3, 4, 3, 4);
            lcRoot.Name = "lcRoot";
            lcRoot.Root = lcgRoot;
            lcRoot.Size = new Size(474, 553);
            lcRoot.TabIndex = 0;
            lcRoot.Text = "layoutControl1";
            // 
            // ceUseGateway
            // 
            ceUseGateway.Location = new Point(441, 218);
            ceUseGateway.Margin = new Padding(3, 4, 3, 4);
            ceUseGateway.Name = "ceUseGateway";
            ceUseGateway.Properties.Caption = "";
            ceUseGateway.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            ceUseGateway.Size = new Size(17, 19);
            ceUseGateway.StyleController = lcRoot;
            ceUseGateway.TabIndex = 23;
            ceUseGateway.CheckedChanged += new EventHandler(ceUseGateway_CheckedChanged);
            // 
            // mpbcResetNetConfig
            // 
            mpbcResetNetConfig.EditValue = 0;
            mpbcResetNetConfig.Location = new Point(16, 450);
            mpbcResetNetConfig.Margin = new Padding(3, 4, 3, 4);
            mpbcResetNetConfig.Name = "mpbcResetNetConfig";
            mpbcResetNetConfig.Properties.Stopped = true;
            mpbcResetNetConfig.Size = new Size(305, 27);
            mpbcResetNetConfig.StyleController = lcRoot;
            mpbcResetNetConfig.TabIndex = 22;
            // 
            // lcResetNetConfig
            // 
            lcResetNetConfig.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lcResetNetConfig.Appearance.Options.UseFont = true;
            lcResetNetConfig.Location = new Point(16, 425);
            lcResetNetConfig.Margin = new Padding(3, 4, 3, 4);
            lcResetNetConfig.Name = "lcResetNetConfig";
            lcResetNetConfig.Size = new Size(325, 17);
            lcResetNetConfig.StyleController = lcRoot;
            lcResetNetConfig.TabIndex = 20;
            lcResetNetConfig.Text = "Step 4: Reset network configuration (Optional)";
            // 
            // lcChangeTPortSettings
            // 
            lcChangeTPortSettings.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lcChangeTPortSettings.Appearance.Options.UseFont = true;
            lcChangeTPortSettings.Location = new Point(16, 357);
            lcChangeTPortSettings.Margin = new Padding(3, 4, 3, 4);
            lcChangeTPortSettings.Name = "lcChangeTPortSettings";
            lcChangeTPortSettings.Size = new Size(209, 17);
            lcChangeTPortSettings.StyleController = lcRoot;
            lcChangeTPortSettings.TabIndex = 19;
            lcChangeTPortSettings.Text = "Step 3: Change TPort settings";
            // 
            // lcChangeDeviceSettings
            // 
            lcChangeDeviceSettings.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lcChangeDeviceSettings.Appearance.Options.UseFont = true;
            lcChangeDeviceSettings.Location = new Point(16, 289);
            lcChangeDeviceSettings.Margin = new Padding(3, 4, 3, 4);
            lcChangeDeviceSettings.Name = "lcChangeDeviceSettings";
            lcChangeDeviceSettings.Size = new Size(213, 17);
            lcChangeDeviceSettings.StyleController = lcRoot;
            lcChangeDeviceSettings.TabIndex = 18;
            lcChangeDeviceSettings.Text = "Step 2: Change device settings";
            // 
            // lcOriginalNetConfig
            // 
            lcOriginalNetConfig.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lcOriginalNetConfig.Appearance.Options.UseFont = true;
            lcOriginalNetConfig.Location = new Point(16, 18);
            lcOriginalNetConfig.Margin = new Padding(3, 4, 3, 4);
            lcOriginalNetConfig.Name = "lcOriginalNetConfig";
            lcOriginalNetConfig.Size = new Size(212, 17);
            lcOriginalNetConfig.StyleController = lcRoot;
            lcOriginalNetConfig.TabIndex = 17;
            lcOriginalNetConfig.Text = "Current network configuration";
            // 
            // lcMakeTPortReachable
            // 
            lcMakeTPortReachable.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lcMakeTPortReachable.Appearance.Options.UseFont = true;
            lcMakeTPortReachable.Location = new Point(16, 137);
            lcMakeTPortReachable.Margin = new Padding(3, 4, 3, 4);
            lcMakeTPortReachable.Name = "lcMakeTPortReachable";
            lcMakeTPortReachable.Size = new Size(203, 17);
            lcMakeTPortReachable.StyleController = lcRoot;
            lcMakeTPortReachable.TabIndex = 16;
            lcMakeTPortReachable.Text = "Step 1: Make TPort reachable";
            // 
            // mpbcMakeTPortReachable
            // 
            mpbcMakeTPortReachable.EditValue = 0;
            mpbcMakeTPortReachable.Location = new Point(16, 246);
            mpbcMakeTPortReachable.Margin = new Padding(3, 4, 3, 4);
            mpbcMakeTPortReachable.Name = "mpbcMakeTPortReachable";
            mpbcMakeTPortReachable.Properties.Stopped = true;
            mpbcMakeTPortReachable.Size = new Size(305, 27);
            mpbcMakeTPortReachable.StyleController = lcRoot;
            mpbcMakeTPortReachable.TabIndex = 15;
            // 
            // btnChangeNetConfig
            // 
            btnChangeNetConfig.Location = new Point(327, 246);
            btnChangeNetConfig.Margin = new Padding(3, 4, 3, 4);
            btnChangeNetConfig.Name = "btnChangeNetConfig";
            btnChangeNetConfig.Size = new Size(131, 27);
            btnChangeNetConfig.StyleController = lcRoot;
            btnChangeNetConfig.TabIndex = 14;
            btnChangeNetConfig.Text = "Set";
            btnChangeNetConfig.Click += new EventHandler(btnChangeNetConfig_Click);
            // 
            // btnResetNetworkConfig
            // 
            btnResetNetworkConfig.Location = new Point(327, 450);
            btnResetNetworkConfig.Margin = new Padding(3, 4, 3, 4);
            btnResetNetworkConfig.Name = "btnResetNetworkConfig";
            btnResetNetworkConfig.Size = new Size(131, 27);
            btnResetNetworkConfig.StyleController = lcRoot;
            btnResetNetworkConfig.TabIndex = 13;
            btnResetNetworkConfig.Text = "Reset";
            btnResetNetworkConfig.Click += new EventHandler(btnResetNetworkConfig_Click);
            // 
            // btnTPortSettings
            // 
            btnTPortSettings.Location = new Point(327, 382);
            btnTPortSettings.Margin = new Padding(3, 4, 3, 4);
            btnTPortSettings.Name = "btnTPortSettings";
            btnTPortSettings.Size = new Size(131, 27);
            btnTPortSettings.StyleController = lcRoot;
            btnTPortSettings.TabIndex = 12;
            btnTPortSettings.Text = "Show settings";
            btnTPortSettings.Click += new EventHandler(btnTPortSettings_Click);
            // 
            // btnDeviceSettings
            // 
            btnDeviceSettings.Location = new Point(327, 314);
            btnDeviceSettings.Margin = new Padding(3, 4, 3, 4);
            btnDeviceSettings.Name = "btnDeviceSettings";
            btnDeviceSettings.Size = new Size(131, 27);
            btnDeviceSettings.StyleController = lcRoot;
            btnDeviceSettings.TabIndex = 11;
            btnDeviceSettings.Text = "Show settings";
            btnDeviceSettings.Click += new EventHandler(btnDeviceSettings_Click);
            // 
            // btnClose
            // 
            btnClose.Location = new Point(327, 510);
            btnClose.Margin = new Padding(3, 4, 3, 4);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(131, 27);
            btnClose.StyleController = lcRoot;
            btnClose.TabIndex = 10;
            btnClose.Text = "Close";
            btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // teTempGatewayAddress
            // 
            teTempGatewayAddress.Location = new Point(123, 218);
            teTempGatewayAddress.Margin = new Padding(3, 4, 3, 4);
            teTempGatewayAddress.Name = "teTempGatewayAddress";
            teTempGatewayAddress.Properties.Mask.EditMask = "([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])(\\.([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])){3}";
            teTempGatewayAddress.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            teTempGatewayAddress.Size = new Size(312, 22);
            teTempGatewayAddress.StyleController = lcRoot;
            teTempGatewayAddress.TabIndex = 9;
            teTempGatewayAddress.EditValueChanged += new EventHandler(teTempGatewayAddress_EditValueChanged);
            // 
            // teTempIPAddress
            // 
            teTempIPAddress.Location = new Point(123, 162);
            teTempIPAddress.Margin = new Padding(3, 4, 3, 4);
            teTempIPAddress.Name = "teTempIPAddress";
            teTempIPAddress.Properties.Mask.EditMask = "([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])(\\.([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])){3}";
            teTempIPAddress.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            teTempIPAddress.Size = new Size(335, 22);
            teTempIPAddress.StyleController = lcRoot;
            teTempIPAddress.TabIndex = 8;
            teTempIPAddress.EditValueChanged += new EventHandler(teTempIPAddress_EditValueChanged);
            // 
            // teOrigGatewayAddress
            // 
            teOrigGatewayAddress.Location = new Point(123, 99);
            teOrigGatewayAddress.Margin = new Padding(3, 4, 3, 4);
            teOrigGatewayAddress.Name = "teOrigGatewayAddress";
            teOrigGatewayAddress.Properties.ReadOnly = true;
            teOrigGatewayAddress.Size = new Size(335, 22);
            teOrigGatewayAddress.StyleController = lcRoot;
            teOrigGatewayAddress.TabIndex = 7;
            // 
            // teOrigSubnetMask
            // 
            teOrigSubnetMask.Location = new Point(123, 71);
            teOrigSubnetMask.Margin = new Padding(3, 4, 3, 4);
            teOrigSubnetMask.Name = "teOrigSubnetMask";
            teOrigSubnetMask.Properties.ReadOnly = true;
            teOrigSubnetMask.Size = new Size(335, 22);
            teOrigSubnetMask.StyleController = lcRoot;
            teOrigSubnetMask.TabIndex = 6;
            // 
            // teOrigIPAddress
            // 
            teOrigIPAddress.Location = new Point(123, 43);
            teOrigIPAddress.Margin = new Padding(3, 4, 3, 4);
            teOrigIPAddress.Name = "teOrigIPAddress";
            teOrigIPAddress.Properties.ReadOnly = true;
            teOrigIPAddress.Size = new Size(335, 22);
            teOrigIPAddress.StyleController = lcRoot;
            teOrigIPAddress.TabIndex = 5;
            // 
            // teTempSubnetMask
            // 
            teTempSubnetMask.Location = new Point(123, 190);
            teTempSubnetMask.Margin = new Padding(3, 4, 3, 4);
            teTempSubnetMask.Name = "teTempSubnetMask";
            teTempSubnetMask.Properties.Mask.EditMask = "([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])(\\.([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])){3}";
            teTempSubnetMask.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            teTempSubnetMask.Size = new Size(335, 22);
            teTempSubnetMask.StyleController = lcRoot;
            teTempSubnetMask.TabIndex = 4;
            teTempSubnetMask.EditValueChanged += new EventHandler(teTempSubnetMask_EditValueChanged);
            // 
            // lcgRoot
            // 
            lcgRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            lcgRoot.GroupBordersVisible = false;
            lcgRoot.Items.AddRange(new BaseLayoutItem[] {
                lciBtnClose,
                lciBtnResetNetworkConfig,
                lciBtnTPortSettings,
                lciTempSubnetMask,
                lciTempGatewayAddress,
                lciLcMakeTPortReachable,
                lciOrigIPAddress,
                lciOrigGatewayAddress,
                lciOrigSubnetMask,
                lciLcOriginalNetConfig,
                lciMpbcMakeTPortReachable,
                lciBtnChangeNetConfig,
                lciLcChangeDeviceSettings,
                lciBtnDeviceSettings,
                lciLcChangeTPortSettings,
                lciLcResetNetConfig,
                emptySpaceItem4,
                emptySpaceItem5,
                lciMpbcResetNetConfig,
                lciTempIPAddress,
                emptySpaceItem1,
                emptySpaceItem2,
                lciCeUseGateway});
            lcgRoot.Name = "lcgRoot";
            lcgRoot.Size = new Size(474, 553);
            lcgRoot.TextVisible = false;
            // 
            // lciBtnClose
            // 
            lciBtnClose.Control = btnClose;
            lciBtnClose.Location = new Point(311, 494);
            lciBtnClose.Name = "lciBtnClose";
            lciBtnClose.Size = new Size(137, 33);
            lciBtnClose.TextSize = new Size(0, 0);
            lciBtnClose.TextVisible = false;
            // 
            // lciBtnResetNetworkConfig
            // 
            lciBtnResetNetworkConfig.Control = btnResetNetworkConfig;
            lciBtnResetNetworkConfig.Location = new Point(311, 434);
            lciBtnResetNetworkConfig.Name = "lciBtnResetNetworkConfig";
            lciBtnResetNetworkConfig.Size = new Size(137, 33);
            lciBtnResetNetworkConfig.TextSize = new Size(0, 0);
            lciBtnResetNetworkConfig.TextVisible = false;
            // 
            // lciBtnTPortSettings
            // 
            lciBtnTPortSettings.Control = btnTPortSettings;
            lciBtnTPortSettings.Location = new Point(311, 366);
            lciBtnTPortSettings.Name = "lciBtnTPortSettings";
            lciBtnTPortSettings.Size = new Size(137, 33);
            lciBtnTPortSettings.TextSize = new Size(0, 0);
            lciBtnTPortSettings.TextVisible = false;
            // 
            // lciTempSubnetMask
            // 
            lciTempSubnetMask.Control = teTempSubnetMask;
            lciTempSubnetMask.Location = new Point(0, 174);
            lciTempSubnetMask.Name = "lciTempSubnetMask";
            lciTempSubnetMask.Size = new Size(448, 28);
            lciTempSubnetMask.Text = "Subnet mask:";
            lciTempSubnetMask.TextSize = new Size(104, 16);
            // 
            // lciTempGatewayAddress
            // 
            lciTempGatewayAddress.Control = teTempGatewayAddress;
            lciTempGatewayAddress.Enabled = false;
            lciTempGatewayAddress.Location = new Point(0, 202);
            lciTempGatewayAddress.Name = "lciTempGatewayAddress";
            lciTempGatewayAddress.Size = new Size(425, 28);
            lciTempGatewayAddress.Text = "Gateway address:";
            lciTempGatewayAddress.TextSize = new Size(104, 16);
            // 
            // lciLcMakeTPortReachable
            // 
            lciLcMakeTPortReachable.Control = lcMakeTPortReachable;
            lciLcMakeTPortReachable.Location = new Point(0, 111);
            lciLcMakeTPortReachable.Name = "lciLcMakeTPortReachable";
            lciLcMakeTPortReachable.Size = new Size(448, 35);
            lciLcMakeTPortReachable.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 2, 10, 2);
            lciLcMakeTPortReachable.TextSize = new Size(0, 0);
            lciLcMakeTPortReachable.TextVisible = false;
            // 
            // lciOrigIPAddress
            // 
            lciOrigIPAddress.Control = teOrigIPAddress;
            lciOrigIPAddress.Location = new Point(0, 27);
            lciOrigIPAddress.Name = "lciOrigIPAddress";
            lciOrigIPAddress.Size = new Size(448, 28);
            lciOrigIPAddress.Text = "IP address:";
            lciOrigIPAddress.TextSize = new Size(104, 16);
            // 
            // lciOrigGatewayAddress
            // 
            lciOrigGatewayAddress.Control = teOrigGatewayAddress;
            lciOrigGatewayAddress.Location = new Point(0, 83);
            lciOrigGatewayAddress.Name = "lciOrigGatewayAddress";
            lciOrigGatewayAddress.Size = new Size(448, 28);
            lciOrigGatewayAddress.Text = "Gateway Address:";
            lciOrigGatewayAddress.TextSize = new Size(104, 16);
            // 
            // lciOrigSubnetMask
            // 
            lciOrigSubnetMask.Control = teOrigSubnetMask;
            lciOrigSubnetMask.Location = new Point(0, 55);
            lciOrigSubnetMask.Name = "lciOrigSubnetMask";
            lciOrigSubnetMask.Size = new Size(448, 28);
            lciOrigSubnetMask.Text = "Subnet mask:";
            lciOrigSubnetMask.TextSize = new Size(104, 16);
            // 
            // lciLcOriginalNetConfig
            // 
            lciLcOriginalNetConfig.Control = lcOriginalNetConfig;
            lciLcOriginalNetConfig.Location = new Point(0, 0);
            lciLcOriginalNetConfig.Name = "lciLcOriginalNetConfig";
            lciLcOriginalNetConfig.Size = new Size(448, 27);
            lciLcOriginalNetConfig.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 2, 2, 2);
            lciLcOriginalNetConfig.TextSize = new Size(0, 0);
            lciLcOriginalNetConfig.TextVisible = false;
            // 
            // lciMpbcMakeTPortReachable
            // 
            lciMpbcMakeTPortReachable.Control = mpbcMakeTPortReachable;
            lciMpbcMakeTPortReachable.Location = new Point(0, 230);
            lciMpbcMakeTPortReachable.MinSize = new Size(54, 18);
            lciMpbcMakeTPortReachable.Name = "lciMpbcMakeTPortReachable";
            lciMpbcMakeTPortReachable.Size = new Size(311, 33);
            lciMpbcMakeTPortReachable.SizeConstraintsType = SizeConstraintsType.Custom;
            lciMpbcMakeTPortReachable.TextSize = new Size(0, 0);
            lciMpbcMakeTPortReachable.TextVisible = false;
            // 
            // lciBtnChangeNetConfig
            // 
            lciBtnChangeNetConfig.Control = btnChangeNetConfig;
            lciBtnChangeNetConfig.Location = new Point(311, 230);
            lciBtnChangeNetConfig.Name = "lciBtnChangeNetConfig";
            lciBtnChangeNetConfig.Size = new Size(137, 33);
            lciBtnChangeNetConfig.TextSize = new Size(0, 0);
            lciBtnChangeNetConfig.TextVisible = false;
            // 
            // lciLcChangeDeviceSettings
            // 
            lciLcChangeDeviceSettings.Control = lcChangeDeviceSettings;
            lciLcChangeDeviceSettings.Location = new Point(0, 263);
            lciLcChangeDeviceSettings.Name = "lciLcChangeDeviceSettings";
            lciLcChangeDeviceSettings.Size = new Size(448, 35);
            lciLcChangeDeviceSettings.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 2, 10, 2);
            lciLcChangeDeviceSettings.TextSize = new Size(0, 0);
            lciLcChangeDeviceSettings.TextVisible = false;
            // 
            // lciBtnDeviceSettings
            // 
            lciBtnDeviceSettings.Control = btnDeviceSettings;
            lciBtnDeviceSettings.Location = new Point(311, 298);
            lciBtnDeviceSettings.Name = "lciBtnDeviceSettings";
            lciBtnDeviceSettings.Size = new Size(137, 33);
            lciBtnDeviceSettings.TextSize = new Size(0, 0);
            lciBtnDeviceSettings.TextVisible = false;
            // 
            // lciLcChangeTPortSettings
            // 
            lciLcChangeTPortSettings.Control = lcChangeTPortSettings;
            lciLcChangeTPortSettings.Location = new Point(0, 331);
            lciLcChangeTPortSettings.Name = "lciLcChangeTPortSettings";
            lciLcChangeTPortSettings.Size = new Size(448, 35);
            lciLcChangeTPortSettings.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 2, 10, 2);
            lciLcChangeTPortSettings.TextSize = new Size(0, 0);
            lciLcChangeTPortSettings.TextVisible = false;
            // 
            // lciLcResetNetConfig
            // 
            lciLcResetNetConfig.Control = lcResetNetConfig;
            lciLcResetNetConfig.Location = new Point(0, 399);
            lciLcResetNetConfig.Name = "lciLcResetNetConfig";
            lciLcResetNetConfig.Size = new Size(448, 35);
            lciLcResetNetConfig.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 2, 10, 2);
            lciLcResetNetConfig.TextSize = new Size(0, 0);
            lciLcResetNetConfig.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            emptySpaceItem4.AllowHotTrack = false;
            emptySpaceItem4.Location = new Point(0, 467);
            emptySpaceItem4.Name = "emptySpaceItem4";
            emptySpaceItem4.Size = new Size(448, 27);
            emptySpaceItem4.TextSize = new Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            emptySpaceItem5.AllowHotTrack = false;
            emptySpaceItem5.Location = new Point(0, 494);
            emptySpaceItem5.Name = "emptySpaceItem5";
            emptySpaceItem5.Size = new Size(311, 33);
            emptySpaceItem5.TextSize = new Size(0, 0);
            // 
            // lciMpbcResetNetConfig
            // 
            lciMpbcResetNetConfig.Control = mpbcResetNetConfig;
            lciMpbcResetNetConfig.Location = new Point(0, 434);
            lciMpbcResetNetConfig.MinSize = new Size(54, 18);
            lciMpbcResetNetConfig.Name = "lciMpbcResetNetConfig";
            lciMpbcResetNetConfig.Size = new Size(311, 33);
            lciMpbcResetNetConfig.SizeConstraintsType = SizeConstraintsType.Custom;
            lciMpbcResetNetConfig.TextSize = new Size(0, 0);
            lciMpbcResetNetConfig.TextVisible = false;
            // 
            // lciTempIPAddress
            // 
            lciTempIPAddress.Control = teTempIPAddress;
            lciTempIPAddress.Location = new Point(0, 146);
            lciTempIPAddress.Name = "lciTempIPAddress";
            lciTempIPAddress.Size = new Size(448, 28);
            lciTempIPAddress.Text = "IP address:";
            lciTempIPAddress.TextSize = new Size(104, 16);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new Point(0, 298);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(311, 33);
            emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new Point(0, 366);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new Size(311, 33);
            emptySpaceItem2.TextSize = new Size(0, 0);
            // 
            // lciCeUseGateway
            // 
            lciCeUseGateway.Control = ceUseGateway;
            lciCeUseGateway.Location = new Point(425, 202);
            lciCeUseGateway.MaxSize = new Size(23, 23);
            lciCeUseGateway.MinSize = new Size(23, 23);
            lciCeUseGateway.Name = "lciCeUseGateway";
            lciCeUseGateway.Size = new Size(23, 28);
            lciCeUseGateway.SizeConstraintsType = SizeConstraintsType.Custom;
            lciCeUseGateway.TextSize = new Size(0, 0);
            lciCeUseGateway.TextVisible = false;
            // 
            // XFTPortNetworkConfiguration
            // 
            AutoScaleDimensions = new SizeF(7F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(474, 553);
            Controls.Add(lcRoot);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = ((Icon)(resourceManager.GetObject("$this.Icon")));
            Margin = new Padding(3, 4, 3, 4);
            Name = "XFTPortNetworkConfiguration";
            StartPosition = FormStartPosition.CenterParent;
            Text = "XFTPortNetworkConfiguration";
            FormClosing += new FormClosingEventHandler(XFTPortNetworkConfiguration_FormClosing);
            ((ISupportInitialize)lcRoot).EndInit();
            lcRoot.ResumeLayout(false);
            ((ISupportInitialize)ceUseGateway.Properties).EndInit();
            ((ISupportInitialize)mpbcResetNetConfig.Properties).EndInit();
            ((ISupportInitialize)mpbcMakeTPortReachable.Properties).EndInit();
            ((ISupportInitialize)teTempGatewayAddress.Properties).EndInit();
            ((ISupportInitialize)teTempIPAddress.Properties).EndInit();
            ((ISupportInitialize)teOrigGatewayAddress.Properties).EndInit();
            ((ISupportInitialize)teOrigSubnetMask.Properties).EndInit();
            ((ISupportInitialize)teOrigIPAddress.Properties).EndInit();
            ((ISupportInitialize)teTempSubnetMask.Properties).EndInit();
            ((ISupportInitialize)lcgRoot).EndInit();
            ((ISupportInitialize)lciBtnClose).EndInit();
            ((ISupportInitialize)lciBtnResetNetworkConfig).EndInit();
            ((ISupportInitialize)lciBtnTPortSettings).EndInit();
            ((ISupportInitialize)lciTempSubnetMask).EndInit();
            ((ISupportInitialize)lciTempGatewayAddress).EndInit();
            ((ISupportInitialize)lciLcMakeTPortReachable).EndInit();
            ((ISupportInitialize)lciOrigIPAddress).EndInit();
            ((ISupportInitialize)lciOrigGatewayAddress).EndInit();
            ((ISupportInitialize)lciOrigSubnetMask).EndInit();
            ((ISupportInitialize)lciLcOriginalNetConfig).EndInit();
            ((ISupportInitialize)lciMpbcMakeTPortReachable).EndInit();
            ((ISupportInitialize)lciBtnChangeNetConfig).EndInit();
            ((ISupportInitialize)lciLcChangeDeviceSettings).EndInit();
            ((ISupportInitialize)lciBtnDeviceSettings).EndInit();
            ((ISupportInitialize)lciLcChangeTPortSettings).EndInit();
            ((ISupportInitialize)lciLcResetNetConfig).EndInit();
            ((ISupportInitialize)emptySpaceItem4).EndInit();
            ((ISupportInitialize)emptySpaceItem5).EndInit();
            ((ISupportInitialize)lciMpbcResetNetConfig).EndInit();
            ((ISupportInitialize)lciTempIPAddress).EndInit();
            ((ISupportInitialize)emptySpaceItem1).EndInit();
            ((ISupportInitialize)emptySpaceItem2).EndInit();
            ((ISupportInitialize)lciCeUseGateway).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
