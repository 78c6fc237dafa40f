/*
 * A Windows Forms dialog that reads a USB HID reader device's settings into its controls and
 * writes changes back through USBDeviceService. The constructor sends data received on the HID
 * port into the service's queue and fills the list controls. Load reads the device UID and
 * signature first, because the signature is passed to the device calls that follow, and then reads
 * every other setting while the loading flag is set. Most control handlers write one setting at
 * once through Run and Check, which turn a failed or refused exchange into a logged error dialog.
 * The OK button writes the remaining settings, writes the new device ID last, and closes only if
 * every step succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Crypting;
using DevExpress.XtraEditors;
using RemoteOpen.BL;
using RemoteOpen.BL.Contracts.Interfaces;
using SystemKey.Service;
using TeldeDor.BL.Contracts.Interfaces;
using TPort.UI;
using TPort.UI.Contracts.POCOs;
using TPort.UI.Controller;
using UsbLibrary;
using Utils.BL;
using Velnovo.CommunicationComponents;
using Velnovo.TAS.Crypting;
using Velnovo.TAS.Logger.Contracts;

namespace VelnoVo.DeviceConfigTool
{
	public partial class COMConfigForm : Form
	{
		/// <summary>
		/// Fixed at 3 bytes; static, so one copy is shared by every form instance.
		/// </summary>
		private static byte[] deviceId = new byte[3];

		/// <summary>
		/// Static and filled by ReadDeviceUID in Load. It is replaced by the output of
		/// WriteDeviceUID and passed as the signature argument of the other device calls.
		/// </summary>
		private static byte[] deviceSignature = new byte[2];

		/// <summary>
		/// Byte 0 holds the Wiegand flag bits and byte 1 the transponder frequency. Load reads it,
		/// and WiegandOperationStatus() rebuilds it in place and returns this same static array.
		/// </summary>
		private static byte[] wiegandOperationStatus = new byte[2];

		/// <summary>
		/// The energization time is kept in its own register (Nachbestromung) in steps of this many
		/// ms, as for the devices behind a TPort (TPortUIController).
		/// </summary>
		private const int ENERGIZATION_TIME_STEP_WIDTH = 500;

		/// <summary>
		/// These become the messages of the exceptions thrown by Load and Check, and ShowError
		/// displays them.
		/// </summary>
		private const string NoDeviceText = "No USB device found.";
		private const string NotAcceptedText = "The device did not accept the setting.";
		private const string KeyRepeatDiffersText = "The new remote open key and its repeat differ.";

		/// <summary>
		/// Handed to the UsbHidPort constructor, so the port is tied to the form's component
		/// container.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Used by ShowError to log every displayed exception, and passed on to the device and key
		/// services.
		/// </summary>
		private readonly ILogger _logger;
		private readonly UsbHidPort usbHidPort;
		private readonly USBDeviceService usbDeviceService;
		/// <summary>
		/// Turns the old and new remote open key text into the authentication values that
		/// RemoteOpen takes.
		/// </summary>
		private readonly IRemoteOpenBL remoteOpenBL = new RemoteOpenBL();

		/// <summary>
		/// True while the device's values are put into the controls, so their handlers write nothing.
		/// </summary>
		private bool loading;

		public COMConfigForm(ILogger logger)
		{
			InitializeComponent();
			_logger = logger;
			usbHidPort = new UsbHidPort(components);
			usbDeviceService = new USBDeviceService(logger, usbHidPort,
				new SystemKeyService(new EncryptionService(new AesService(), new TDesService()), new TTCrypter(), new HexEncodingService(), logger));
			// Every report the port receives goes into the service's queue; nothing else in the
			// form handles received data.
			usbHidPort.OnDataRecieved += (sender, args) => usbDeviceService.Enqueue(args.data);

			// The register values are the item indexes.
			cbRelaisFKT.Items.AddRange(Enumerable.Range(0, 7).Select(relayFunction => (object)TPortUIController.getRelayFunctionDescription(relayFunction).Description).ToArray());
			cbLogicSwitch.Items.AddRange(new object[] { "Off", "On" });
			cbOsdpOperationMode.Items.AddRange(new object[] { "Off", "OSDP", "OSDP Secure Channel" });
			// Load assigns raw register values as indexes, so a baudrate value of 4 shows
			// "115200". A value past the end of a list, such as 5, makes SelectedIndex throw
			// ArgumentOutOfRangeException, which Load catches and shows.
			cbOsdpBaudrate.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "115200" });
			// The lookups match EditValue against each item's Value member, so Load can assign the
			// raw bit fields directly.
			SetItems(lueLedColorA, XFDeviceData.getLedColors());
			SetItems(lueLedColorB, XFDeviceData.getLedColors());
			SetItems(lueLedBlinking, XFDeviceData.getLedBlinking());
		}

		/// <summary>
		/// After this binding the editor shows an item's Name, and its EditValue holds that item's
		/// Value.
		/// </summary>
		private static void SetItems(LookUpEdit lookUpEdit, List<LookUpItemUIO> items)
		{
			lookUpEdit.Properties.DisplayMember = "Name";
			lookUpEdit.Properties.ValueMember = "Value";
			lookUpEdit.Properties.DataSource = items;
		}

		/// <summary>
		/// Reads UID and signature, then each setting, into the controls.
		/// Operation mode: OSDP when the OSDP operation mode is not 0, Wiegand when bit 0 of the
		/// Wiegand status is set, else online or standalone. Wiegand status byte 0: bit 1 input,
		/// bit 2 data length, bit 3 repeat UID, bit 4 push button mode, bit 5 read customer
		/// transponder; byte 1: transponder frequency. Backlight: bits 0-2 colour A, 3-5 colour B,
		/// 6-7 blink frequency.
		/// </summary>
		private void COMConfigForm_Load(object sender, EventArgs e)
		{
			// Set before any control is touched, so the CheckedChanged and EditValueChanged
			// handlers fired by the assignments below return from Run without writing anything
			// back to the device.
			loading = true;
			try
			{
				// Must succeed before anything else, because it supplies deviceSignature and
				// deviceId. On failure the throw skips all remaining reads, and the finally block
				// still clears loading.
				if (usbDeviceService.ReadDeviceUID(out TransmitData response, out deviceSignature, out int deviceIdentifier, out deviceId) != DataReceivedStatus.Completed)
					throw new Exception(NoDeviceText);
				usbDeviceService.GetHandleSoftwareVersion(deviceSignature, out string softwareVersion);
				ucDeviceParameter1.ShowValues(deviceId, deviceIdentifier, deviceSignature, softwareVersion);

				usbDeviceService.GetDeviceInOnlineMode(deviceSignature, out bool online);
				usbDeviceService.GetWiegandOperationStatus(deviceSignature, out wiegandOperationStatus);
				usbDeviceService.GetOsdpOperationMode(deviceSignature, out byte osdpOperationMode);
				(osdpOperationMode != 0 ? rbOsdpMode : (wiegandOperationStatus[0] & 0x01) != 0 ? rbWiegandMode : online ? rbOnlineMode : rbStandaloneMode).Checked = true;

				usbDeviceService.GetStatusOpeningTimes(deviceSignature, out bool alwaysOpen);
				(alwaysOpen ? rbMLUStatusOpen : rbMLUStatusEnergized).Checked = true;
				usbDeviceService.GetOpenDuration(deviceSignature, out byte openDuration);
				teOpenDuration.Text = openDuration.ToString();
				usbDeviceService.GetMemory(deviceSignature, (int)MemoryParameterType.Nachbestromung, out byte energizationTime);
				// The register counts 500 ms steps, so a stored value of 4 shows 2000 ms.
				spEnergizationTime.EditValue = energizationTime * ENERGIZATION_TIME_STEP_WIDTH;

				usbDeviceService.GetBacklightBehavior(deviceSignature, out byte backlight);
				// Example: a backlight of 0x9A (1001 1010) gives colour A 2, colour B 3 and
				// blinking 2.
				lueLedColorA.EditValue = (byte)(backlight & 0x07);
				lueLedColorB.EditValue = (byte)(backlight >> 3 & 0x07);
				lueLedBlinking.EditValue = (byte)(backlight >> 6 & 0x03);
				usbDeviceService.GetMemory(deviceSignature, (int)MemoryParameterType.LedStandbyFunction, out byte ledStandby);
				// Only the value 1 checks the box; any other register value leaves it unchecked.
				chbStandbyLED_MLE.Checked = ledStandby == 1;
				usbDeviceService.GetStatusMasterCardBehavior(deviceSignature, out bool masterCardBehaviorStandardOld);
				// Inverted, so the box is checked when the device reports false.
				ceMasterCardBehavior.Checked = !masterCardBehaviorStandardOld;
				usbDeviceService.GetRelaisFunction(deviceSignature, out int relaisFunction);
				cbRelaisFKT.SelectedIndex = relaisFunction;

				// Example: byte 0 of 0x2D gives input index 0, data length index 1, repeat UID on,
				// push button index 0 and read customer transponder on.
				cbWiegandInput.SelectedIndex = wiegandOperationStatus[0] >> 1 & 0x01;
				cbWiegandDataLength.SelectedIndex = wiegandOperationStatus[0] >> 2 & 0x01;
				cbRepeatUID.Checked = (wiegandOperationStatus[0] & 0x08) != 0;
				cbPushButtonMode.SelectedIndex = wiegandOperationStatus[0] >> 4 & 0x01;
				cbReadCustomerTxp.Checked = (wiegandOperationStatus[0] & 0x20) != 0;
				// Only the two low bits of byte 1 are used, giving an index from 0 to 3.
				cbTxpFrequency.SelectedIndex = wiegandOperationStatus[1] & 0x03;
				usbDeviceService.GetLogicSwitchStatus(deviceSignature, out byte logicSwitchStatus);
				cbLogicSwitch.SelectedIndex = logicSwitchStatus;
				cbOsdpOperationMode.SelectedIndex = osdpOperationMode;
				usbDeviceService.GetOsdpAddress(deviceSignature, out byte osdpAddress);
				// Shown as two hex digits, such as "1F" for 31. The OK button parses it back in
				// base 16.
				teOsdpAddress.Text = osdpAddress.ToString("X2");
				usbDeviceService.GetOsdpBaudrate(deviceSignature, out byte osdpBaudrate);
				cbOsdpBaudrate.SelectedIndex = osdpBaudrate;
			}
			catch (Exception ex)
			{
				// The first failing read ends the load. Controls filled before it keep the
				// device's values, and the rest keep their defaults.
				ShowError(ex);
			}
			finally
			{
				loading = false;
			}
		}

		private void COMConfigForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Releases the HID port when the form closes.
			usbHidPort.Dispose();
		}

		private void rbStandaloneMode_CheckedChanged(object sender, EventArgs e)
		{
			// Each radio button raises CheckedChanged both when checked and when unchecked, so
			// this writes only on the button that becomes checked.
			if (rbStandaloneMode.Checked)
				Run(() => Check(usbDeviceService.SetDeviceInOnlineMode(deviceSignature, 0x00, out bool success), success));
		}

		private void rbOnlineMode_CheckedChanged(object sender, EventArgs e)
		{
			if (rbOnlineMode.Checked)
				Run(() => Check(usbDeviceService.SetDeviceInOnlineMode(deviceSignature, 0x01, out bool success), success));
		}

		private void rbWiegandMode_CheckedChanged(object sender, EventArgs e)
		{
			// Runs on both check and uncheck. Bit 0 of the status comes from
			// rbWiegandMode.Checked, so leaving Wiegand mode writes the status with bit 0 cleared.
			Run(() => Check(usbDeviceService.SetWiegandOperationStatus(deviceSignature, WiegandOperationStatus(), out bool success), success));
		}

		private void rbOsdpMode_CheckedChanged(object sender, EventArgs e)
		{
			Run(() =>
			{
				// When OSDP becomes checked, a mode of 1 or 2 is kept and 0 (or -1) becomes 1.
				// When it is unchecked, the mode is set to 0, which makes Load pick a non-OSDP
				// mode next time.
				cbOsdpOperationMode.SelectedIndex = rbOsdpMode.Checked ? Math.Max(1, cbOsdpOperationMode.SelectedIndex) : 0;
				Check(usbDeviceService.SetOsdpOperationMode(deviceSignature, (byte)cbOsdpOperationMode.SelectedIndex, out bool success), success);
			});
		}

		/// <summary>
		/// MLU status open, closed and energized are the opening times modes 0x01, 0x02 and 0x03;
		/// the device tells only whether it is 0x01.
		/// </summary>
		private void rbMLUStatusOpen_CheckedChanged(object sender, EventArgs e)
		{
			// Like the other radio handlers, this writes only when the button becomes checked.
			if (rbMLUStatusOpen.Checked)
				Run(() => Check(usbDeviceService.SetStatusOpeningTimes(deviceSignature, 0x01, out bool success), success));
		}

		private void rbMLUStatusClosed_CheckedChanged(object sender, EventArgs e)
		{
			if (rbMLUStatusClosed.Checked)
				Run(() => Check(usbDeviceService.SetStatusOpeningTimes(deviceSignature, 0x02, out bool success), success));
		}

		private void rbMLUStatusEnergized_CheckedChanged(object sender, EventArgs e)
		{
			if (rbMLUStatusEnergized.Checked)
				Run(() => Check(usbDeviceService.SetStatusOpeningTimes(deviceSignature, 0x03, out bool success), success));
		}

		private void spEnergizationTime_EditValueChanged(object sender, EventArgs e)
		{
			// Integer division by 500 drops the remainder, so 1200 ms stores 2 (1000 ms). The byte
			// cast keeps the low 8 bits, so 128000 ms gives 256 and stores 0. A null EditValue
			// converts to 0.
			Run(() => Check(usbDeviceService.SetMemory(deviceSignature, (int)MemoryParameterType.Nachbestromung,
				(byte)(Convert.ToInt32(spEnergizationTime.EditValue) / ENERGIZATION_TIME_STEP_WIDTH), out bool success), success));
		}

		private void ceMLULockedOpen_CheckedChanged(object sender, EventArgs e)
		{
			// Each of the four MLU boxes sends the whole option byte built from all five boxes, so
			// a change to one box rewrites all five bits.
			Run(() => Check(usbDeviceService.Activate(deviceSignature, MluOption(), out bool success), success));
		}

		private void ceMLULockedClose_CheckedChanged(object sender, EventArgs e)
		{
			Run(() => Check(usbDeviceService.Activate(deviceSignature, MluOption(), out bool success), success));
		}

		/// <summary> MLU on the RJ12 interface </summary>
		private void cbMLU_RJ12_CheckedChanged(object sender, EventArgs e)
		{
			Run(() => Check(usbDeviceService.Activate(deviceSignature, MluOption(), out bool success), success));
		}

		/// <summary> MLU on the pin header </summary>
		private void cbMLU_Steckleiste_CheckedChanged(object sender, EventArgs e)
		{
			Run(() => Check(usbDeviceService.Activate(deviceSignature, MluOption(), out bool success), success));
		}

		private void btnDeleteMasterA_Click(object sender, EventArgs e)
		{
			// Image 0 marks success and image 1 marks failure, including when Run returns false.
			lbDeleteGeneralCard.ImageIndex = Run(() => Check(usbDeviceService.DeleteMasterCardA(deviceSignature, out bool success), success)) ? 0 : 1;
		}

		private void btnDeleteMasterB_Click(object sender, EventArgs e)
		{
			lbDeleteGroupCards.ImageIndex = Run(() => Check(usbDeviceService.DeleteMasterCardB(deviceSignature, out bool success), success)) ? 0 : 1;
		}

		private void btnDeleteUserKey_Click(object sender, EventArgs e)
		{
			lbDeleteUserCards.ImageIndex = Run(() => Check(usbDeviceService.DeleteAllUserKeys(deviceSignature, out bool success), success)) ? 0 : 1;
		}

		private void btnDeleteUnlockingAndLockingCard_Click(object sender, EventArgs e)
		{
			lbDeleteUnlockingAndLockingCard.ImageIndex = Run(() =>
			{
				// The unlocking card is deleted first. If that step fails, Check throws and the
				// locking card is not deleted.
				Check(usbDeviceService.DeleteUnlockingCard(deviceSignature, out bool success), success);
				Check(usbDeviceService.DeleteLockingCard(deviceSignature, out success), success);
			}) ? 0 : 1;
		}

		/// <summary>
		/// Refreshes the selection from the device before the list opens; closing it writes the choice.
		/// </summary>
		private void cbOsdpOperationMode_DropDown(object sender, EventArgs e)
		{
			Run(() =>
			{
				// Reads the mode back from the device, so the list opens on the device's current
				// value and not on an unsaved selection.
				usbDeviceService.GetOsdpOperationMode(deviceSignature, out byte osdpOperationMode);
				cbOsdpOperationMode.SelectedIndex = osdpOperationMode;
			});
		}

		private void cbOsdpOperationMode_DropDownClosed(object sender, EventArgs e)
		{
			// Writes the selected index whenever the list closes, even if the selection did not
			// change.
			Run(() => Check(usbDeviceService.SetOsdpOperationMode(deviceSignature, (byte)cbOsdpOperationMode.SelectedIndex, out bool success), success));
		}

		private void bDatenReset_Click(object sender, EventArgs e)
		{
			// The controls are not read again after the reset, so they keep showing the values
			// loaded before it.
			Run(() => Check(usbDeviceService.DatenReset(deviceSignature, out bool success), success));
		}

		/// <summary>
		/// Changes the remote open key when a new one is entered (refused, with nothing written, when
		/// its repeat differs), writes the settings that have no handler of their own, then the new
		/// device ID, and closes.
		/// </summary>
		private void bNewDeviceIdOK_Click(object sender, EventArgs e)
		{
			// Run returns true only when every step below completed, so a failing step leaves the
			// form open. Steps before the failure stay written on the device.
			if (Run(() =>
			{
				bool success;
				byte[] newDeviceId = ucDeviceParameter1.DeviceId;
				// An empty new key skips the key change. A mismatch with the repeat throws before
				// any write.
				if (teROSecurityKeyNew.Text != "")
				{
					if (teROSecurityKeyNew.Text != teROSecurityKeyNewRepeat.Text)
						throw new Exception(KeyRepeatDiffersText);
					// A null signature counts as a refusal and raises the not-accepted error.
					Check(usbDeviceService.GetRemoteOpenSignature(deviceSignature, out byte[] remoteOpenSignature), remoteOpenSignature != null);
					Check(usbDeviceService.RemoteOpen(0x01, remoteOpenSignature, remoteOpenBL.GetRemoteOpenAuthentication(teROSecurityKeyOld.Text),
						remoteOpenBL.GetRemoteOpenAuthentication(teROSecurityKeyNew.Text), deviceSignature, out success), success);
				}
				// Non-numeric text makes Convert.ToInt32 throw FormatException, so nothing after
				// this step is written.
				Check(usbDeviceService.SetOpenDuration(deviceSignature, Convert.ToInt32(teOpenDuration.Text), out success), success);
				Check(usbDeviceService.Activate(deviceSignature, MluOption(), out success), success);
				// This is the inverse of the split in Load. For example, colour A 2, colour B 3
				// and blinking 2 give 2 | 24 | 128 = 0x9A.
				byte backlight = (byte)(Convert.ToByte(lueLedColorA.EditValue) | Convert.ToByte(lueLedColorB.EditValue) << 3 | Convert.ToByte(lueLedBlinking.EditValue) << 6);
				Check(usbDeviceService.SetBacklightBehavior(deviceSignature, backlight, out success), success);
				Check(usbDeviceService.SetMemory(deviceSignature, (int)MemoryParameterType.LedStandbyFunction, (byte)(chbStandbyLED_MLE.Checked ? 1 : 0), out success), success);
				Check(usbDeviceService.SetMemory(deviceSignature, (int)MemoryParameterType.RelayFunction, (byte)cbRelaisFKT.SelectedIndex, out success), success);
				Check(usbDeviceService.SetStatusMasterCardBehavior(deviceSignature, (byte)(ceMasterCardBehavior.Checked ? 0x01 : 0x00), out success), success);
				if (teTTK_SK_1.Text != "")
				{
					// The hex text becomes bytes. The first 10 bytes go in part 1 and the rest in
					// part 2; a 16-byte key is sent as 10 and 6 bytes.
					byte[] key = new HexEncodingService().GetHexValues(teTTK_SK_1.Text).ToArray();
					Check(usbDeviceService.SetMifareDESFireEV1SecreteKey_Part1(deviceSignature, key.Take(10).ToArray(), out success), success);
					Check(usbDeviceService.SetMifareDESFireEV1SecreteKey_Part2(deviceSignature, key.Skip(10).ToArray(), out success), success);
				}
				if (teTTK_CC.Text != "")
				{
					// Parsed as decimal and sent high byte first, so 1000 is sent as 0x03, 0xE8.
					// Values above 65535 throw OverflowException.
					ushort companyCode = Convert.ToUInt16(teTTK_CC.Text);
					Check(usbDeviceService.SetCompanyCode(deviceSignature, new byte[] { (byte)(companyCode >> 8), (byte)companyCode }, out success), success);
				}
				Check(usbDeviceService.SetWiegandOperationStatus(deviceSignature, WiegandOperationStatus(), out success), success);
				Check(usbDeviceService.SetLogicSwitchStatus(deviceSignature, (byte)cbLogicSwitch.SelectedIndex, out success), success);
				// Parsed in base 16, so "1F" writes 31.
				Check(usbDeviceService.SetOsdpAddress(deviceSignature, Convert.ToByte(teOsdpAddress.Text, 16), out success), success);
				Check(usbDeviceService.SetOsdpBaudrate(deviceSignature, (byte)cbOsdpBaudrate.SelectedIndex, out success), success);
				// Written last. Its output replaces the static deviceSignature.
				Check(usbDeviceService.WriteDeviceUID(newDeviceId[0], newDeviceId[1], newDeviceId[2], out success, out deviceSignature), success);
			}))
				Close();
		}

		private void bNewDeviceIdCancel_Click(object sender, EventArgs e)
		{
			// Closes without writing anything. Settings already written by the immediate handlers
			// stay on the device.
			Close();
		}

		/// <summary>
		/// Option of the activation telegram: bit 0 locked MLU opens, bit 1 locked MLU closes,
		/// bit 2 RJ12, bit 3 pin header, bit 4 release active.
		/// </summary>
		private byte MluOption()
		{
			// Example: locked open, RJ12 and release active give 0x01 | 0x04 | 0x10 = 0x15.
			return (byte)((ceMLULockedOpen.Checked ? 0x01 : 0) | (ceMLULockedClose.Checked ? 0x02 : 0) | (cbMLU_RJ12.Checked ? 0x04 : 0)
				| (cbMLU_Steckleiste.Checked ? 0x08 : 0) | (cbFreigabeAktiv.Checked ? 0x10 : 0));
		}

		private byte[] WiegandOperationStatus()
		{
			// Mirrors the decoding in Load. For example, Wiegand mode on, input 0, data length 1,
			// repeat UID, push button 0 and read customer transponder give 0x2D.
			wiegandOperationStatus[0] = (byte)((rbWiegandMode.Checked ? 0x01 : 0) | cbWiegandInput.SelectedIndex << 1 | cbWiegandDataLength.SelectedIndex << 2
				| (cbRepeatUID.Checked ? 0x08 : 0) | cbPushButtonMode.SelectedIndex << 4 | (cbReadCustomerTxp.Checked ? 0x20 : 0));
			wiegandOperationStatus[1] = (byte)cbTxpFrequency.SelectedIndex;
			return wiegandOperationStatus;
		}

		/// <summary>
		/// Runs a handler's device access unless the form is loading; a failure is shown. True when
		/// it ran through.
		/// </summary>
		private bool Run(Action access)
		{
			// While Load fills the controls, handlers get false and the device is not accessed.
			if (loading)
				return false;
			try
			{
				access();
				return true;
			}
			catch (Exception ex)
			{
				// Any exception, including those thrown by Check, is logged and shown instead of
				// reaching the event loop.
				ShowError(ex);
				return false;
			}
		}

		private static void Check(DataReceivedStatus status, bool success)
		{
			// The transport status is tested first, so an exchange that did not complete reports
			// NoDeviceText whatever success holds.
			if (status != DataReceivedStatus.Completed)
				throw new Exception(NoDeviceText);
			if (!success)
				throw new Exception(NotAcceptedText);
		}

		private void ShowError(Exception ex)
		{
			// Logged before the dialog is shown. The form's Text is used as the dialog caption.
			_logger.Error(ex);
			XtraMessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Fields map in declared order with no gaps, so the marshalled message is 16 bytes
		/// (1+1+2+4+2+1+4+1); reordering or resizing a field shifts every later offset.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct Wake2
		{
			/// <summary>
			/// Each array must hold exactly SizeConst bytes when marshalled to unmanaged memory.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
			public byte[] TelegrammTyp;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
			public byte[] WeckQuelle;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
			public byte[] Signatur;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
			public byte[] Seriennummer;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
			public byte[] SoftwareVersion;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
			public byte[] Devicetyp;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
			public byte[] DateTime;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
			public byte[] Nullbyte;
		}

		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TabControl tabControlRoot;
		private System.Windows.Forms.TabPage tabPageDeviceSettings;
		private DeviceControlLibrary1.ucDeviceParameter ucDeviceParameter1;
		private System.Windows.Forms.RadioButton rbMLUStatusEnergized;
		private System.Windows.Forms.Label lbEnergizationTime;
		private DevExpress.XtraEditors.SpinEdit spEnergizationTime;
		private System.Windows.Forms.CheckBox ceMLULockedOpen;
		private System.Windows.Forms.CheckBox ceMLULockedClose;
		private System.Windows.Forms.Label lbBehaviorLockedMLU;
		private DevExpress.XtraEditors.TextEdit teOpenDuration;
		private System.Windows.Forms.Label lcOpenDuration;
		private System.Windows.Forms.CheckBox cbFreigabeAktiv;
		private System.Windows.Forms.CheckBox cbMLU_Steckleiste;
		private System.Windows.Forms.CheckBox cbMLU_RJ12;
		private System.Windows.Forms.Label llMLUInterfaces;
		private System.Windows.Forms.RadioButton rbMLUStatusClosed;
		private System.Windows.Forms.RadioButton rbMLUStatusOpen;
		private System.Windows.Forms.Label lbMLUStatus;
		private System.Windows.Forms.GroupBox groupBoxDeviceOperationMode;
		private System.Windows.Forms.RadioButton rbOsdpMode;
		private System.Windows.Forms.RadioButton rbWiegandMode;
		private System.Windows.Forms.RadioButton rbOnlineMode;
		private System.Windows.Forms.RadioButton rbStandaloneMode;
		private System.Windows.Forms.TabPage tabPageKeysAndCards;
		private System.Windows.Forms.Label lbDeleteUnlockingAndLockingCard;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Button btnDeleteUnlockingAndLockingCard;
		private System.Windows.Forms.Button btnDeleteUserKey;
		private System.Windows.Forms.Button btnDeleteMasterB;
		private System.Windows.Forms.Button btnDeleteMasterA;
		private System.Windows.Forms.Label lbDeleteUserCards;
		private System.Windows.Forms.Label lbDeleteGroupCards;
		private System.Windows.Forms.Label lbDeleteGeneralCard;
		private System.Windows.Forms.TabPage tabPageAdvancedSettings;
		private System.Windows.Forms.GroupBox gbLedBehavior;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraEditors.LookUpEdit lueLedBlinking;
		private DevExpress.XtraEditors.LookUpEdit lueLedColorA;
		private DevExpress.XtraEditors.LookUpEdit lueLedColorB;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem lciLueLedColorB;
		private DevExpress.XtraLayout.LayoutControlItem lciLueLedColorA;
		private DevExpress.XtraLayout.LayoutControlItem lciLueLedBlinking;
		private System.Windows.Forms.GroupBox gbRemoteOpenSecurityKey;
		private DevExpress.XtraLayout.LayoutControl lcRemoteOpenAuth;
		private DevExpress.XtraEditors.TextEdit teROSecurityKeyNewRepeat;
		private DevExpress.XtraEditors.TextEdit teROSecurityKeyNew;
		private DevExpress.XtraEditors.TextEdit teROSecurityKeyOld;
		private DevExpress.XtraLayout.LayoutControlGroup lcgRemoteOpenAuth;
		private DevExpress.XtraLayout.LayoutControlItem lciTeROSecurityKeyOld;
		private DevExpress.XtraLayout.LayoutControlItem lciTeROSecurityKeyNew;
		private DevExpress.XtraLayout.LayoutControlItem lciTeROSecurityKeyNewRepeat;
		private System.Windows.Forms.GroupBox gbTTK_SK_1;
		private DevExpress.XtraEditors.TextEdit teTTK_CC;
		private DevExpress.XtraEditors.LabelControl lbTTK_CC;
		private DevExpress.XtraEditors.LabelControl lbTTK_SK_1;
		private DevExpress.XtraEditors.TextEdit teTTK_SK_1;
		private System.Windows.Forms.GroupBox gbMasterCardBehavior;
		private System.Windows.Forms.CheckBox ceMasterCardBehavior;
		private System.Windows.Forms.GroupBox gbStandbyLED_MLE;
		private System.Windows.Forms.CheckBox chbStandbyLED_MLE;
		private System.Windows.Forms.GroupBox gbRelaisFKT;
		private System.Windows.Forms.ComboBox cbRelaisFKT;
		private System.Windows.Forms.TabPage tabWiegandOsdp;
		private System.Windows.Forms.GroupBox gbOsdp;
		private DevExpress.XtraEditors.TextEdit teOsdpAddress;
		private System.Windows.Forms.Label lcOsdpOperationMode;
		private System.Windows.Forms.Label lcOsdpBaudrate;
		private System.Windows.Forms.ComboBox cbOsdpBaudrate;
		private System.Windows.Forms.Label lcOsdpAddress;
		private System.Windows.Forms.ComboBox cbOsdpOperationMode;
		private System.Windows.Forms.GroupBox groupBoxWiegandSettings;
		private DevExpress.XtraEditors.TextEdit textEdit1;
		private System.Windows.Forms.Label lbLogicSwitch;
		private System.Windows.Forms.ComboBox cbLogicSwitch;
		private System.Windows.Forms.Label lbTxpFrequency;
		private System.Windows.Forms.ComboBox cbTxpFrequency;
		private System.Windows.Forms.CheckBox cbReadCustomerTxp;
		private System.Windows.Forms.Label lbButtonMode;
		private System.Windows.Forms.ComboBox cbPushButtonMode;
		private System.Windows.Forms.CheckBox cbRepeatUID;
		private System.Windows.Forms.Label lbWiegandTelegramLength;
		private System.Windows.Forms.ComboBox cbWiegandDataLength;
		private System.Windows.Forms.Label lbInputTrigger;
		private System.Windows.Forms.ComboBox cbWiegandInput;
		private System.Windows.Forms.Button bDatenReset;
		private System.Windows.Forms.Button bNewDeviceIdOK;
		private System.Windows.Forms.Button bNewDeviceIdCancel;
		private System.Windows.Forms.Timer tHeartbeatDevice;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
	}
}
