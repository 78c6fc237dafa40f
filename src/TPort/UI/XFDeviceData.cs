/*
 * Presents one device's parameters in a modal DevExpress dialog that an outside presenter drives
 * through IDeviceDataUI and INotify. ShowDeviceData keeps the device's address data, sets
 * localized captions, copies a DeviceParametersUIO into the editors and then blocks in ShowDialog
 * until the form closes. Button clicks, mode changes and energization-time edits do no work here.
 * They raise events, and most of those events carry a fresh DeviceParametersUIO that getDeviceData
 * rebuilds from the current editor values. The presenter answers by calling the Enable/Disable,
 * card-label, progress and Notify methods. The progress methods switch to the UI thread themselves
 * when called from another thread.
 */
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TPort.UI.Contracts.Interfaces;
using TPort.UI.Contracts.POCOs;
using Notify.Contracts;
using Velnovo.TAS.Language;
using System.Drawing;

namespace TPort.UI
{
    public partial class XFDeviceData : XtraForm, IDeviceDataUI, INotify
    {

        #region Fields
        /// <summary>
        /// Set by ShowDeviceData and copied into every DeviceParametersUIO built by getDeviceData.
        /// The IP address, MAC address and bus flag have no editor, so these fields are their only
        /// path back to the presenter.
        /// </summary>
        private string _tportIPAddress;
        private string _tportMacAddress;
        /// <summary>
        /// Also returned by isBUSDevice and passed as the argument of FormClosingEvent.
        /// </summary>
        private bool _isBUSDevice;

        /// <summary>
        /// These three values are only stored and returned through the Set/Get pairs below.
        /// getDeviceData takes the UID and serial number from the text boxes, not from these
        /// fields, so the two can differ.
        /// </summary>
        private int Uid;
        private int SerialNumber;
        private int HandleSerialNumber;



        #endregion

        #region Constructors

        /// <summary>
        /// The backlight lookups are bound right after InitializeComponent creates the editors.
        /// That way they already have data and a value member before fillDeviceData assigns their
        /// byte values.
        /// </summary>
        public XFDeviceData()
        {
            InitializeComponent();
            initBacklightBehavior();
        }

        #endregion


        
        #region Public Methods

        public void SetUid(int Uid)
        {
            this.Uid = Uid;
        }

        public int GetUid()
        {
            return Uid;
        }

        public void SetSerialNumber(int SerialNumber)
        {
            this.SerialNumber = SerialNumber;
        }

        public int GetSerialNumber()
        {
            return SerialNumber;
        }

        public void SetHandleSerialNumber(int HandleSerialNumber)
        {
            this.HandleSerialNumber = HandleSerialNumber;
        }

        public int GetHandleSerialNumber()
        {
            return HandleSerialNumber;
        }



        /// <summary>
        /// The presenter must subscribe to the events before calling this. Filling the editors can
        /// already raise DeviceModeChangeEvent and EnergizationTimeChangedEvent.
        /// </summary>
        public bool ShowDeviceData(DeviceParametersUIO dParams, bool isBUSDevice)
        {
            bool ret = false;
            _tportIPAddress = dParams.TPortIPAddress;
            _tportMacAddress = dParams.MacAddress;
            _isBUSDevice = isBUSDevice;
            setUIChanges();
            fillDeviceData(dParams);

            // ShowDialog blocks until the form closes. The result is true only for
            // DialogResult.OK, for example after CloseDeviceData(DialogResult.OK). The Close
            // button and the window's close box give Cancel, so they return false.
            if (this.ShowDialog() == DialogResult.OK)
            {
                ret = true;
            }

            return ret;
        }



        /// <summary>
        /// The DialogResult is set before Close so that ShowDeviceData's ShowDialog call receives
        /// this value.
        /// </summary>
        public void CloseDeviceData(DialogResult dr)
        {
            this.DialogResult = dr;
            this.Close();
        }

        public void EnableHeartbeatTextEdit(bool enable)
        {
            teHeartbeat.Enabled = enable;
        }

        public void EnableSaveCloseButton(bool enable)
        {
            btnSave.Enabled = enable;
            btnClose.Enabled = enable;
        }

        public void EnableOnlineFunctionality()
        {
            // DeviceMode values are used as radio indexes, so Online must equal the index of the
            // "Online mode" item, which is 0. Setting SelectedIndex to a different index raises
            // SelectedIndexChanged, so this can also fire DeviceModeChangeEvent.
            rgModes.SelectedIndex = (int)DeviceMode.Online;
            lcgDeleteCards.Enabled = false;
            teDeviceUID.Properties.ReadOnly = false;
            ceRelease.Enabled = true;
            lcgRelayFunctions.Enabled = false;
        }

        public void EnableOfflineFunctionality()
        {
            // Unlike ChangeToOfflineMode, this selects the radio item but leaves the UID text and
            // ceRelease.Checked unchanged. OfflineBusMode must match index 1, "Stand alone mode".
            rgModes.SelectedIndex = (int)DeviceMode.OfflineBusMode;
            lcgDeleteCards.Enabled = true;
            teDeviceUID.Properties.ReadOnly = true;
            this.ceRelease.Enabled = false;
            lcgRelayFunctions.Enabled = true;
        }

        /// <summary>
        /// Only blocks user input. Code can still set SelectedIndex, as EnableOnlineFunctionality
        /// and fillDeviceData do.
        /// </summary>
        public void DisableOnlineOfflineSelection(bool Disable)
        {
            this.rgModes.ReadOnly = Disable;
        }

        public void EnableGatewayFunctionality()
        {
            this.teDeviceUID.ReadOnly = true;
        }

        public void DisableGatewayFunctionality()
        {
            this.teDeviceUID.ReadOnly = false;
        }

        public void EnableMluFunctionality()
        {
            this.lcgMLUSettings.Enabled = true;
        }

        public void DisableMluFunctionality()
        {
            this.lcgMLUSettings.Enabled = false;
        }

        public void EnableMleFunctionality()
        {
            this.lcgMLEFunctions.Enabled = true;
        }

        public void DisableMleFunctionality()
        {
            this.lcgMLEFunctions.Enabled = false;
        }

        public void EnableRelayFunctionality()
        {
            this.lcgRelayFunctions.Enabled = true;
        }

        public void DisableRelayFunctionality()
        {
            this.lcgRelayFunctions.Enabled = false;
        }

        /// <summary>
        /// Disables the whole layout item, meaning both the caption and the editor. The same
        /// applies to the two methods below.
        /// </summary>
        public void EnableTTK_SK_1(bool Enable)
        {
            this.lciTeTTK_SK_1.Enabled = Enable;
        }

        public void EnableTTK_CC(bool Enable)
        {
            this.lciTeTTK_CC.Enabled = Enable;
        }

        public void EnableMasterCardBehavior(bool Enable)
        {
            this.lciCeMasterCardBehavior.Enabled = Enable;
        }

        /// <summary>
        /// Clears image and text on all four card status labels. The single Reset methods below
        /// each clear one label.
        /// </summary>
        public void ResetCardLabel()
        {
            lcGeneralCard.Appearance.Image = null;
            lcGroupCards.Appearance.Image = null;
            lcUserCards.Appearance.Image = null;
            lcSpFrCard.Appearance.Image = null;
            lcGeneralCard.Text = "";
            lcGroupCards.Text = "";
            lcUserCards.Text = "";
            lcSpFrCard.Text = "";
        }

        public void ResetUserCardLabel()
        {
            lcUserCards.Appearance.Image = null;
            lcUserCards.Text = "";
        }

        public void ResetGroupCardLabel()
        {
            lcGroupCards.Appearance.Image = null;
            lcGroupCards.Text = "";
        }

        public void ResetGeneralCardLabel()
        {
            lcGeneralCard.Appearance.Image = null;
            lcGeneralCard.Text = "";
        }

        public void ResetUnlockingAndLockingCardLabel()
        {
            lcSpFrCard.Appearance.Image = null;
            lcSpFrCard.Text = "";
        }

        /// <summary>
        /// These Set methods change only the status icon, using the project resources check
        /// (success) and delete (failure). Any label text stays as it was.
        /// </summary>
        public void SetGeneralCardToSuccess()
        {
            lcGeneralCard.Appearance.Image = Properties.Resources.check;
        }

        public void SetGroupCardToSuccess()
        {
            lcGroupCards.Appearance.Image = Properties.Resources.check;
        }

        public void SetUserCardToSuccess()
        {
            lcUserCards.Appearance.Image = Properties.Resources.check;
        }

        public void SetGeneralCardToFailed()
        {
            lcGeneralCard.Appearance.Image = Properties.Resources.delete;
        }

        public void SetGroupCardToFailed()
        {
            lcGroupCards.Appearance.Image = Properties.Resources.delete;
        }

        public void SetUserCardToFailed()
        {
            lcUserCards.Appearance.Image = Properties.Resources.delete;
        }

        public void SetUnlockingAndLockingCardToSuccess()
        {
            lcSpFrCard.Appearance.Image = Properties.Resources.check;
        }

        public void SetUnlockingAndLockingCardToFailed()
        {
            lcSpFrCard.Appearance.Image = Properties.Resources.delete;
        }

        public void SetEnergizationTime(int EnergizationTime)
        {
            // The cast keeps EditValue a decimal, matching the designer's initial value. The
            // assignment can raise EditValueChanged and therefore EnergizationTimeChangedEvent.
            spEnergizationTime.EditValue = (decimal)EnergizationTime;

        }


        /// <summary>
        /// Unlike EnableOnlineFunctionality, this does not touch rgModes and so fires no
        /// DeviceModeChangeEvent. It also forces ceRelease on.
        /// </summary>
        public void ChangeToOnlineMode()
        {
            lcgDeleteCards.Enabled = false;
            teDeviceUID.Properties.ReadOnly = false;
            ceRelease.Enabled = true;
            this.ceRelease.Checked = true;
            lcgRelayFunctions.Enabled = false;
        }

        public void ChangeToOfflineMode()
        {
            lcgDeleteCards.Enabled = true;
            // Stand-alone mode sets the UID to "0" and then locks it. getDeviceData will therefore
            // send "0" unless the UID is unlocked again.
            teDeviceUID.Text = "0";
            teDeviceUID.Properties.ReadOnly = true;
            ceRelease.Enabled = false;
            this.ceRelease.Checked = false;
            lcgRelayFunctions.Enabled = true;
        }


        /// <summary>
        /// The column checks keep repeated calls from adding duplicate columns. The data source is
        /// replaced on every call.
        /// </summary>
        public void FillRelayFunction(List<RelayFunctionUIO> listOfRelayFct)
        {
            lueRelayFunctions.Properties.DataSource = listOfRelayFct;
            if (lueRelayFunctions.Properties.Columns["Description"] == null)
            {
                lueRelayFunctions.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", ""));
            }
            if (lueRelayFunctions.Properties.Columns["Type"] == null)
            {
                lueRelayFunctions.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Type", ""));
            }
            // Type stays as the hidden value member. The user sees only Description, and EditValue
            // holds the Type of the chosen item.
            lueRelayFunctions.Properties.Columns["Type"].Visible = false;
            lueRelayFunctions.Properties.DisplayMember = "Description";
            lueRelayFunctions.Properties.ValueMember = "Type";


        }

        /// <summary>
        /// Invoke runs the lambda synchronously on the thread that owns the bar. The caller returns
        /// only after the bar is running and shows ProcessInfo as its title. Refresh forces a
        /// repaint at once, even if the UI thread stays busy afterward.
        /// </summary>
        public void StartProcess(string ProcessInfo) 
        {
            if (marqueeProgressBarControl1.InvokeRequired)
            {
                marqueeProgressBarControl1.Invoke(new MethodInvoker(() =>
                {
                    marqueeProgressBarControl1.Properties.Stopped = false;
                    marqueeProgressBarControl1.Properties.ShowTitle = true;
                    marqueeProgressBarControl1.Text = ProcessInfo;
                    marqueeProgressBarControl1.Refresh();
                }));
            } else
            {
                marqueeProgressBarControl1.Properties.Stopped = false;
                marqueeProgressBarControl1.Properties.ShowTitle = true;
                marqueeProgressBarControl1.Text = ProcessInfo;
                marqueeProgressBarControl1.Refresh();
            }
        }

        /// <summary>
        /// Stops the marquee and clears its title. It leaves ShowTitle set, so the next
        /// StartProcess only needs new text.
        /// </summary>
        public void StopProcess() 
        {
            if (marqueeProgressBarControl1.InvokeRequired)
            {
                marqueeProgressBarControl1.Invoke(new MethodInvoker(() =>
                {
                    // The recursive call runs on the UI thread, where InvokeRequired is false, and
                    // does the real work there. The return keeps the worker thread from touching
                    // the control afterward.
                    this.StopProcess();
                }));
                return;
            }
            marqueeProgressBarControl1.Properties.Stopped = true;
            marqueeProgressBarControl1.Text = String.Empty;
        }

        /// <summary>
        /// Same effect as StartProcess, except that no Refresh is forced. The thread check is made
        /// on the form rather than on the bar.
        /// </summary>
        public void RefreshDeviceDataProcess(string ProcessInfo) 
        {
            MethodInvoker method = new MethodInvoker(()=>
            {
            marqueeProgressBarControl1.Properties.Stopped = false;
            marqueeProgressBarControl1.Properties.ShowTitle = true;
            marqueeProgressBarControl1.Text = ProcessInfo;
                return;
            });

            if (this.InvokeRequired)
            {
                this.Invoke(method);
            } else
            {
                method();
            }
        }
        #endregion


        #region INotify
        /// <summary>
        /// Modal message box owned by this form, with a single OK button, so the result is ignored.
        /// Error, Warning and Info map to system icons. Any other level leaves the icon unset.
        /// </summary>
        public void Notify(string msg, string msgCaption, NotifyLevel notifyLev)
        {
            XtraMessageBoxForm msgBox = new XtraMessageBoxForm();
            msgBox.StartPosition = FormStartPosition.CenterParent;
            XtraMessageBoxArgs xtraMsgArg = new XtraMessageBoxArgs();
            xtraMsgArg.Text = msg;
            xtraMsgArg.Caption = msgCaption;
            xtraMsgArg.Buttons = new DialogResult[] { DialogResult.OK };
            xtraMsgArg.Owner = this;
            switch (notifyLev)
            {
                case NotifyLevel.Error:
                    xtraMsgArg.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(SystemIcons.Error);
                    break;
                case NotifyLevel.Warning:
                    xtraMsgArg.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(SystemIcons.Warning);
                    break;
                case NotifyLevel.Info:
                    xtraMsgArg.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(SystemIcons.Information);
                    break;
            }
            msgBox.ShowMessageBoxDialog(xtraMsgArg);
        }

        /// <summary>
        /// Returns true only when the user picks OK. Cancel, or any other result such as closing
        /// the box, leaves ret false.
        /// </summary>
        public bool NotifyWithInteraction(string msg, string msgCaption, NotifyLevel notifyLev)
        {
            bool ret = false;
            XtraMessageBoxForm msgBox = new XtraMessageBoxForm();
            msgBox.StartPosition = FormStartPosition.CenterParent;
            XtraMessageBoxArgs xtraMsgArg = new XtraMessageBoxArgs();
            xtraMsgArg.Text = msg;
            xtraMsgArg.Caption = msgCaption;
            xtraMsgArg.Buttons = new DialogResult[] { DialogResult.OK, DialogResult.Cancel };
            xtraMsgArg.Owner = this;
            switch (notifyLev)
            {
                case NotifyLevel.Error:
                    xtraMsgArg.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(SystemIcons.Error);
                    break;
                case NotifyLevel.Warning:
                    xtraMsgArg.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(SystemIcons.Warning);
                    break;
                case NotifyLevel.Info:
                    xtraMsgArg.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(SystemIcons.Information);
                    break;
            }

            DialogResult dr = msgBox.ShowMessageBoxDialog(xtraMsgArg);
            if (dr == DialogResult.OK)
            {
                ret = true;
            }
            else if (dr == DialogResult.Cancel)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Same as NotifyWithInteraction but with Yes/No buttons. Only Yes returns true.
        /// </summary>
        public bool NotifyYesNoInteraction(string msg, string msgCaption, NotifyLevel notifyLev)
        {
            bool ret = false;
            XtraMessageBoxForm msgBox = new XtraMessageBoxForm();
            msgBox.StartPosition = FormStartPosition.CenterParent;
            XtraMessageBoxArgs xtraMsgArg = new XtraMessageBoxArgs();
            xtraMsgArg.Text = msg;
            xtraMsgArg.Caption = msgCaption;
            xtraMsgArg.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.No };
            xtraMsgArg.Owner = this;
            switch (notifyLev)
            {
                case NotifyLevel.Error:
                    xtraMsgArg.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(SystemIcons.Error);
                    break;
                case NotifyLevel.Warning:
                    xtraMsgArg.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(SystemIcons.Warning);
                    break;
                case NotifyLevel.Info:
                    xtraMsgArg.Icon = DevExpress.Utils.Drawing.Helpers.StockIconHelper.GetWindows8AssociatedIcon(SystemIcons.Information);
                    break;
            }

            DialogResult dr = msgBox.ShowMessageBoxDialog(xtraMsgArg);
            if (dr == DialogResult.Yes)
            {
                ret = true;
            }
            else if (dr == DialogResult.No)
            {
                ret = false;
            }
            return ret;
        }

        public bool isBUSDevice()
        {
            return _isBUSDevice;
        }

        #endregion

        #region Events
        /// <summary>
        /// The handlers below invoke these events directly with a null sender, so the presenter
        /// subscribes before showing the form. CloseClick wraps the parameters with WithComparison
        /// set; the other click events pass them unwrapped.
        /// </summary>
        public event EventHandler<DeviceParametersCloseEventArgUIO> CloseClick;
        public event EventHandler<DeviceParametersUIO> SaveClick;
        public event EventHandler<DeviceParametersUIO> DeleteGeneralCardClick;
        public event EventHandler<DeviceParametersUIO> DeleteGroupCardsClick;
        public event EventHandler<DeviceParametersUIO> DeleteUserCardsClick;
        public event EventHandler<DeviceParametersUIO> DeleteSpFrCardClick;
        /// <summary>
        /// Receives the spin value as an int, from 0 to 15500 in steps of 500 given the designer's
        /// MaxValue, mask and Increment.
        /// </summary>
        public event EventHandler<int> EnergizationTimeChangedEvent;
        public event EventHandler<bool> FormClosingEvent;
        public event EventHandler<int> DeviceModeChangeEvent;
        #endregion




        #region Private Methods

        /// <summary>
        /// Raised on every closing path, whether Save, Close, CloseDeviceData or the window's close
        /// box. It sends the bus flag, not the parameters.
        /// </summary>
        private void XFDeviceData_FormClosing(object sender, FormClosingEventArgs e)
        {
            FormClosingEvent.Invoke(null, this._isBUSDevice);
        }



        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveClick.Invoke(null, getDeviceData());
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DeviceParametersCloseEventArgUIO dParams = new DeviceParametersCloseEventArgUIO(getDeviceData());
            // WithComparison = true marks this close as coming from the Close button. The handler
            // receives current editor values it can compare with the stored ones.
            dParams.WithComparison = true;
            CloseClick.Invoke(null, dParams);
            // Setting a DialogResult on a modal form closes it, so ShowDeviceData returns false
            // after this.
            this.DialogResult = DialogResult.Cancel;

        }



        private void rgModes_SelectedIndexChanged(object sender, EventArgs e)
        {
            RadioGroup rg = sender as RadioGroup;
            if (rg != null)
            {
                // The items hold byte values 0 and 1, so EditValue is unboxed as byte and then
                // widened. For example, picking "Stand alone mode" sends 1.
                DeviceModeChangeEvent.Invoke(null, (int)(byte)rg.EditValue);
            }

        }

        /// <summary>
        /// The four delete handlers only raise their event with a snapshot from getDeviceData. The
        /// presenter is expected to report the outcome through the card-label Set/Reset methods.
        /// </summary>
        private void btnDeleteGeneralCard_Click(object sender, EventArgs e)
        {
            DeleteGeneralCardClick.Invoke(null, getDeviceData());

        }

        private void btnDeleteGroupCards_Click(object sender, EventArgs e)
        {
            DeleteGroupCardsClick.Invoke(null, getDeviceData());

        }

        private void btnDeleteUserCards_Click(object sender, EventArgs e)
        {
            DeleteUserCardsClick.Invoke(null, getDeviceData());
        }

        private void btnDeleteSpFrCards_Click(object sender, EventArgs e)
        {
            DeleteSpFrCardClick.Invoke(null, getDeviceData());
        }

        private void spEnergizationTime_EditValueChanged(object sender, EventArgs e)
        {
            SpinEdit spin = sender as SpinEdit;
            if (spin != null)
            {
                // EditValue may be a decimal or an int (fillDeviceData assigns the raw parameter),
                // so it is parsed through ToString. IsFloatValue = false and the 0–15500 mask keep
                // the text a whole number.
                EnergizationTimeChangedEvent.Invoke(null, int.Parse(spin.EditValue.ToString()));
            }
        }


        /// <summary>
        /// Each caption comes from Resources.GetString with a key and a default text. Radio items
        /// are addressed by index, so the item order set in the designer must stay as it is.
        /// </summary>
        private void setUIChanges()
        {

            this.Text = Resources.GetString("S00296", "Device settings");
            lciTeDeviceName.Text = Resources.GetString("S00297", "Device name:");
            lciTeDeviceUID.Text = Resources.GetString("S00298", "Device UID:");
            lciTeHeartbeat.Text = Resources.GetString("S00299", "Heartbeat (seconds):");
            lciTeFirmwareVersion.Text = Resources.GetString("S00300", "Firmware Version Reader:");
            ceRelease.Text = Resources.GetString("S00301", "Unlock active:");
            lciTeSerialNumber.Text = Resources.GetString("S00302", "Serial number:");
            lciRgModes.Text = Resources.GetString("S00303", "Modes:");
            rgModes.Properties.Items[0].Description = Resources.GetString("S00304", "Online mode");
            rgModes.Properties.Items[1].Description = Resources.GetString("S00305", "Stand alone mode");
            lcgDeleteCards.Text = Resources.GetString("S00306", "Delete cards");
            btnDeleteGeneralCard.Text = Resources.GetString("S00307", "Delete master card");
            btnDeleteGroupCards.Text = Resources.GetString("S00308", "Delete all group cards");
            btnDeleteUserCards.Text = Resources.GetString("S00309", "Delete all user keys");
            btnDeleteSpFrCard.Text = Resources.GetString("S00443", "Delete unlocking and locking card");
            lcgRelayFunctions.Text = Resources.GetString("S00310", "Relay functions");
            lciLueRelayFunctions.Text = Resources.GetString("S00311", "Relay functions:");
            lcgMLUSettings.Text = Resources.GetString("S00312", "MLU settings");
            lciRgMLUState.Text = Resources.GetString("S00313", "State of MLU if powerless:");
            rgMLUState.Properties.Items[0].Description = Resources.GetString("S00349", "close");
            rgMLUState.Properties.Items[1].Description = Resources.GetString("S00348", "open");
            rgMLUState.Properties.Items[2].Description = Resources.GetString("S00585", "bestromt");
            lciRgMLUContact.Text = Resources.GetString("S00556", "Zustand des MLU-Kontakts, wenn verriegelt:");
            rgMLUContact.Properties.Items[0].Description = Resources.GetString("S00557", "Geöffnet");
            rgMLUContact.Properties.Items[1].Description = Resources.GetString("S00558", "Geschlossen");
            lcConnections.Text = Resources.GetString("S00314", "Used contacts:");
            ceMluRJ12.Text = Resources.GetString("S00315", "MLU at RJ12");
            ceMluAtConnectorStrip.Text = Resources.GetString("S00316", "MLU at connector strip");
            lcgMLEFunctions.Text = Resources.GetString("S00317", "LED standby mode for MLE outdoor reader");
            ceLedOn.Text = Resources.GetString("S00318", "LED on:");
            lciTeHandleSoftwareVersion.Text = Resources.GetString("S00360", "Firmware Version Griff:");
            
            btnClose.Text = Resources.GetString("S00398", "Close");
            btnSave.Text = Resources.GetString("S00399", "Save");
            lciTeOpenDuration.Text = Resources.GetString("S00446", "Open-Duration (seconds):");
            ceMasterCardBehavior.Text = Resources.GetString("S00452", "Master Card Std. Behavior:");
            lciTeTTK_SK_1.Text = Resources.GetString("S00457", "Secret key:");
            lciTeTTK_CC.Text = Resources.GetString("S00459", "MIFARE DESFire EV1 Company Code:");
            lcgBacklightBehavior.Text = Resources.GetString("S00513", "Hintergrundbeleuchtung Labelfeld");
            lciLueBacklightColorA.Text = Resources.GetString("S00527", "LED Farbe Phase A:");
            lciLueBacklightColorB.Text = Resources.GetString("S00528", "LED Farbe Phase B:");
            lciLueBacklightFrequency.Text = Resources.GetString("S00529", "LED Blinkfrequenz:");
            lciSpEnergizationTime.Text = Resources.GetString("S00559", "Nachbestromung (ms)");
            lciHandleSerialNumber.Text = Resources.GetString("S0624", "Serial number handle");

        }
        /// <summary>
        /// Each editor is bound only if it has no "Name" column yet, so a second call adds no
        /// duplicate columns. The value member "Value" is a byte, which getDeviceData unboxes with
        /// a (byte) cast.
        /// </summary>
        private void initBacklightBehavior()
        {
            if (!this.lueBacklightColorA.Properties.Columns.Any(x => x.FieldName == "Name"))
            {
                lueBacklightColorA.Properties.DataSource = getLedColors();
                lueBacklightColorA.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name"));
                // NullText is empty in the designer, so the single column gets an empty caption.
                // The header is hidden anyway.
                lueBacklightColorA.Properties.Columns[0].Caption = lueBacklightColorA.Properties.NullText;
                lueBacklightColorA.Properties.DisplayMember = "Name";
                lueBacklightColorA.Properties.ValueMember = "Value"; 
            }
            if (!this.lueBacklightColorB.Properties.Columns.Any(x => x.FieldName == "Name"))
            {
                lueBacklightColorB.Properties.DataSource = getLedColors();
                lueBacklightColorB.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name"));
                lueBacklightColorB.Properties.Columns[0].Caption = lueBacklightColorB.Properties.NullText;
                lueBacklightColorB.Properties.DisplayMember = "Name";
                lueBacklightColorB.Properties.ValueMember = "Value"; 
            }
            if (!this.lueBacklightFrequency.Properties.Columns.Any(x => x.FieldName == "Name"))
            {
                lueBacklightFrequency.Properties.DataSource = getLedBlinking();
                lueBacklightFrequency.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name"));
                lueBacklightFrequency.Properties.Columns[0].Caption = lueBacklightFrequency.Properties.NullText;
                lueBacklightFrequency.Properties.DisplayMember = "Name";
                lueBacklightFrequency.Properties.ValueMember = "Value"; 
            }
        }
        /// <summary>
        /// Four blink rates coded 0x00 to 0x03. Each entry roughly halves the rate of the one
        /// before, from 3.33 Hz down to 0.42 Hz. Values are boxed bytes so that they unbox with
        /// (byte).
        /// </summary>
        internal static List<LookUpItemUIO> getLedBlinking()
        {
            return new List<LookUpItemUIO>()
            {
                new LookUpItemUIO() { Name = Resources.GetString("S00514", "3,33 Hz"), Value = (byte)0x00},  //3.33Hz
                new LookUpItemUIO() { Name = Resources.GetString("S00515", "1,67 Hz"), Value = (byte)0x01},  //1.67Hz
                new LookUpItemUIO() { Name = Resources.GetString("S00516", "0,83 Hz"), Value = (byte)0x02},   //0.83Hz
                new LookUpItemUIO() { Name = Resources.GetString("S00517", "0,42 Hz"), Value = (byte)0x03},  //0.42Hz

            };
        }

        /// <summary>
        /// Eight color codes from 0x00 (off) to 0x07 (white), shared by phase A and phase B. Each
        /// call returns a new list, so the two editors do not share one instance.
        /// </summary>
        internal static List<LookUpItemUIO> getLedColors()
        {
            return new List<LookUpItemUIO>()
            {
                new LookUpItemUIO() { Name = Resources.GetString("S00518", "Aus"), Value = (byte)0x00},  // Off
                new LookUpItemUIO() { Name = Resources.GetString("S00519", "Rot"), Value = (byte)0x01},  // Red
                new LookUpItemUIO() { Name = Resources.GetString("S00520", "Grün"), Value = (byte)0x02},  // Green
                new LookUpItemUIO() { Name = Resources.GetString("S00521", "Gelb"), Value = (byte)0x03},  // Yellow
                new LookUpItemUIO() { Name = Resources.GetString("S00522", "Blau"), Value = (byte)0x04},  // Blue
                new LookUpItemUIO() { Name = Resources.GetString("S00523", "Magenta"), Value = (byte)0x05},  // Magenta
                new LookUpItemUIO() { Name = Resources.GetString("S00524", "Cyan"), Value = (byte)0x06},  // Cyan
                new LookUpItemUIO() { Name = Resources.GetString("S00525", "Weiß"), Value = (byte)0x07},  // White
            };
        }
        /// <summary>
        /// Copies the parameters into the editors. The read-only boxes only display values.
        /// getDeviceData reads most of them back, except the handle serial number.
        /// </summary>
        private void fillDeviceData(DeviceParametersUIO dParams)
        {
            teDeviceName.Text = dParams.Description;
            teDeviceUID.Text = dParams.Uid;
            teSerialNumber.Text = dParams.SerialNumber;
            teHeartbeat.Text = dParams.HeartbeatTime;
            teFirmwareVersion.Text = dParams.FirmwareVersion;
            teHandleSoftwareVersion.Text = dParams.HandleFirmwareVersion;
            // The handle serial number is shown through ToString but is not read back by
            // getDeviceData.
            teHandleSerialNumber.Text = dParams.HandleSerialNumber.ToString();

            ceRelease.EditValue = dParams.IsReleasMode;
            // Assumes DeviceMode is 0 or 1, the only radio indexes. A change raises
            // DeviceModeChangeEvent while the form is still being filled.
            rgModes.SelectedIndex = dParams.DeviceMode;
            lueRelayFunctions.EditValue = dParams.RelayFunction.Type;
            rgMLUState.EditValue = dParams.IsMluMleMagnetTypeEnergizedOpen;
            rgMLUContact.EditValue = dParams.MluContactLocked;
            ceMluRJ12.EditValue = dParams.MluAtRJ12;
            ceMluAtConnectorStrip.EditValue = dParams.MluAtConnectorStrip;
            ceLedOn.EditValue = dParams.IsMleStandbyLedOn;

            teOpenDuration.EditValue = dParams.OpenDuration;
            ceMasterCardBehavior.EditValue = dParams.IsMasterCardBehaviorStandard;
            // The raw parameter value is assigned here, and it can raise
            // EnergizationTimeChangedEvent before the dialog appears.
            spEnergizationTime.EditValue = dParams.EnergizationTime;
            lueBacklightColorA.EditValue = dParams.BacklightBehavior.ColorA;
            lueBacklightColorB.EditValue = dParams.BacklightBehavior.ColorB;
            lueBacklightFrequency.EditValue = dParams.BacklightBehavior.BlinkFrequency;

            // The key and company code are never shown from stored data. Unless the user types
            // them, getDeviceData sends empty strings.
            teTTK_SK_1.Text = string.Empty;
            teTTK_CC.Text = string.Empty;

        }

        /// <summary>
        /// Builds a new DeviceParametersUIO on every call from the editors plus the fields stored
        /// by ShowDeviceData. Each event therefore carries the values as they are at the moment of
        /// the click.
        /// </summary>
        private DeviceParametersUIO getDeviceData()
        {
            DeviceParametersUIO dp = new DeviceParametersUIO();
            dp.MacAddress = this._tportMacAddress;
            dp.TPortIPAddress = this._tportIPAddress;
            dp.Description = teDeviceName.Text;
            dp.Uid = teDeviceUID.Text;
            dp.SerialNumber = teSerialNumber.Text;
            dp.HeartbeatTime = teHeartbeat.Text;
            dp.FirmwareVersion = teFirmwareVersion.Text;
            dp.HandleFirmwareVersion = teHandleSoftwareVersion.Text;
            dp.IsReleasMode = ceRelease.Checked;
            // Same byte-then-int unboxing as in rgModes_SelectedIndexChanged, because the radio
            // items hold bytes.
            dp.DeviceMode = (int)(byte)rgModes.EditValue;
            dp.MluAtConnectorStrip = ceMluAtConnectorStrip.Checked;
            dp.MluAtRJ12 = ceMluRJ12.Checked;
            // The three MLU state items hold bytes 0, 1 and 2, and the contact items hold true and
            // false. The casts match those item types.
            dp.IsMluMleMagnetTypeEnergizedOpen = (byte)rgMLUState.EditValue;
            dp.MluContactLocked = (bool)rgMLUContact.EditValue;
            dp.IsMleStandbyLedOn = ceLedOn.Checked;

            dp.OpenDuration = teOpenDuration.Text;
            dp.IsMasterCardBehaviorStandard = ceMasterCardBehavior.Checked;
            // These casts rely on EditValue holding one of the boxed byte values from getLedColors
            // or getLedBlinking.
            dp.BacklightBehavior.ColorA = (byte)lueBacklightColorA.EditValue;
            dp.BacklightBehavior.ColorB = (byte)lueBacklightColorB.EditValue;
            dp.BacklightBehavior.BlinkFrequency = (byte)lueBacklightFrequency.EditValue;
            // Parsed through ToString for the same reason as in
            // spEnergizationTime_EditValueChanged.
            dp.EnergizationTime = int.Parse(spEnergizationTime.EditValue.ToString());
            // The designer mask allows sixteen colon-separated pairs of uppercase hex digits here,
            // and a number from 0 to 65535 for the company code.
            dp.TTK_SK_1 = teTTK_SK_1.Text;
            dp.TTK_CC = teTTK_CC.Text;

            // The relay lookup's value member is Type, so EditValue unboxes to an int.
            int funcType = (int)lueRelayFunctions.EditValue;
            // The data source is a list only after FillRelayFunction has run. Otherwise the 'as'
            // cast yields null and RelayFunction keeps the Type that was shown.
            List<RelayFunctionUIO> relayFct = lueRelayFunctions.Properties.DataSource as List<RelayFunctionUIO>;
            // With a list, this picks the matching RelayFunctionUIO. If no entry has that Type,
            // FirstOrDefault leaves RelayFunction null.
            dp.RelayFunction = relayFct != null ? relayFct.FirstOrDefault(x => x.Type == funcType) : new RelayFunctionUIO { Type = funcType };
            // The flag stored by ShowDeviceData is echoed back so that handlers can tell bus
            // devices apart without extra state.
            dp.IsBusDevice = this._isBUSDevice;

            return dp;
        }
        #endregion
    }
}
