using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Crypting;
using DevExpress.XtraEditors;
using RemoteOpen.BL;
using RemoteOpen.BL.Contracts.Exceptions;
using RemoteOpen.BL.Contracts.Interfaces;
using SystemKey.Service;
using UsbLibrary;
using Utils.BL;
using Velnovo.CommunicationComponents;
using Velnovo.TAS.Crypting;
using Velnovo.TAS.Logger.Implementation;
using VelnoVo.DeviceConfigTool;
using Xunit;

namespace DeviceConfigTool.Tests
{
    /// <summary>
    /// USBDeviceService through the UsbHidPort stand-in to the USB lock stand-in, with a system key
    /// file of the tests' own (SystemKeyPath.config is pointed at it).
    /// </summary>
    public class UsbDeviceServiceTests : IDisposable
    {
        /// <summary>
        /// Hex AES key written into the key file; the device and the service both read it from
        /// there.
        /// </summary>
        private const string Key = "000102030405060708090A0B0C0D0E0F";
        /// <summary>
        /// Config file in the parent of UserAppDataPath; it holds the path of the key file to use.
        /// </summary>
        private readonly string configPath = Path.GetDirectoryName(Application.UserAppDataPath) + @"\SystemKeyPath.config";
        private readonly string keyFile = Path.Combine(Path.GetTempPath(), "usb-tests-key.json");
        private readonly UsbLockDevice.UsbLockDevice device;
        /// <summary>
        /// Built with null; replies reach the service through the handler added in the constructor.
        /// </summary>
        private readonly UsbHidPort port = new UsbHidPort(null);
        private readonly USBDeviceService service;

        public UsbDeviceServiceTests()
        {
            // A JSON record with Id, Name, Remark and AesKey.
            File.WriteAllText(keyFile, "{\"Id\":2,\"Name\":\"Tests\",\"Remark\":\"\",\"AesKey\":\"" + Key + "\"}");
            File.WriteAllText(configPath, keyFile);
            // The device reads its key from the same file, so both ends share one key.
            device = new UsbLockDevice.UsbLockDevice(new IPEndPoint(IPAddress.Parse("127.0.0.52"), 5152), UsbLockDevice.UsbLockDevice.ReadKeyFile(keyFile));
            device.Start();
            ConsoleLogger logger = new ConsoleLogger();
            service = new USBDeviceService(logger, port,
                new SystemKeyService(new EncryptionService(new AesService(), new TDesService()), new TTCrypter(), new HexEncodingService(), logger));
            // Received chunks go into the service's queue.
            port.OnDataRecieved += (sender, args) => service.Enqueue(args.data);
        }

        public void Dispose()
        {
            port.Dispose();
            device.Stop();
        }

        /// <summary>
        /// Checks the device id, identifier and signature the device reports, and returns the
        /// signature the later calls need.
        /// </summary>
        private byte[] ReadSignature()
        {
            Assert.Equal(DataReceivedStatus.Completed, service.ReadDeviceUID(out TransmitData response, out byte[] signature, out int identifier, out byte[] deviceId));
            Assert.Equal(new byte[] { 0x12, 0x34, 0x01 }, deviceId);
            Assert.Equal(0x84, identifier);
            Assert.Equal(new byte[] { 0x5A, 0xC3 }, signature);
            return signature;
        }

        [Fact]
        public void ReadsTheDeviceThenSetsAndReadsBackItsSettings()
        {
            byte[] signature = ReadSignature();

            // Each setter reports through its out flag, and the getter after it reads the value
            // back from the device.
            service.SetDeviceInOnlineMode(signature, 0x01, out bool success);
            Assert.True(success);
            service.GetDeviceInOnlineMode(signature, out bool online);
            Assert.True(online);

            service.SetOpenDuration(signature, 12, out success);
            Assert.True(success);
            service.GetOpenDuration(signature, out byte openDuration);
            Assert.Equal(12, openDuration);

            service.SetOsdpAddress(signature, 0x2A, out success);
            Assert.True(success);
            service.GetOsdpAddress(signature, out byte osdpAddress);
            Assert.Equal(0x2A, osdpAddress);
        }

        [Fact]
        public void DeletesMasterCardAAndSetsTheCompanyCode()
        {
            byte[] signature = ReadSignature();

            service.DeleteMasterCardA(signature, out bool success);
            Assert.True(success);
            // After the deletion, bank 0xD0 starts with four zero bytes followed by 0xA4.
            Assert.Equal(new byte[] { 0, 0, 0, 0, 0xA4 }, new ArraySegment<byte>(device.Banks[0xD0], 0, 5));

            service.SetCompanyCode(signature, new byte[] { 0x30, 0x39 }, out success);
            Assert.True(success);
            // The company code lands at offset 4 of bank 0xD2.
            Assert.Equal(new byte[] { 0x30, 0x39 }, new ArraySegment<byte>(device.Banks[0xD2], 4, 2));
        }

        [Fact]
        public void TheFormReadsTheDeviceIntoItsTabs()
        {
            // An error box would block the form's thread: a background thread that the test leaves.
            UiThread.Run(() =>
            {
                // The form reads the device when shown, so it starts from the device's initial
                // settings.
                COMConfigForm form = new COMConfigForm(new ConsoleLogger());
                form.Show();
                // A fresh device: standalone mode and OSDP address 01.
                Assert.True(((RadioButton)form.Controls.Find("rbStandaloneMode", true)[0]).Checked);
                Assert.Equal("01", form.Controls.Find("teOsdpAddress", true)[0].Text);
                form.Close();
            }, 20);
        }

        [Fact]
        public void TheFormReadsAndWritesEachSettingInItsOwnRegister()
        {
            // The device's own bank, so bytes set here are seen by the form, and what the form
            // writes is read back here.
            byte[] settings = device.Banks[0xD1];
            settings[0x1C] = 5;    // relay function
            settings[0x29] = 0xA9; // blink frequency 2, colour B 5, colour A 1
            settings[0x2C] = 1;    // standby LED on
            settings[0x17] = 3;    // energization time 1500 ms
            UiThread.Run(() =>
            {
                COMConfigForm form = new COMConfigForm(new ConsoleLogger());
                form.Show();
                Control Find(string name) => form.Controls.Find(name, true)[0];
                Assert.Equal(5, ((ComboBox)Find("cbRelaisFKT")).SelectedIndex);
                // Expected in the order listed: colours A and B, blink frequency, standby LED,
                // energization time in ms, and open duration text.
                Assert.Equal(new object[] { (byte)1, (byte)5, (byte)2, true, 1500, "5" }, new object[] { ((LookUpEdit)Find("lueLedColorA")).EditValue,
                    ((LookUpEdit)Find("lueLedColorB")).EditValue, ((LookUpEdit)Find("lueLedBlinking")).EditValue, ((CheckBox)Find("chbStandbyLED_MLE")).Checked,
                    Convert.ToInt32(((SpinEdit)Find("spEnergizationTime")).EditValue), Find("teOpenDuration").Text });
                ((ComboBox)Find("cbRelaisFKT")).SelectedIndex = 2;
                ((LookUpEdit)Find("lueLedColorA")).EditValue = (byte)3;
                ((LookUpEdit)Find("lueLedBlinking")).EditValue = (byte)1;
                ((CheckBox)Find("chbStandbyLED_MLE")).Checked = false;
                ((SpinEdit)Find("spEnergizationTime")).EditValue = 2000m;
                // The same new key in both boxes; the click on bNewDeviceIdOK precedes the writes
                // checked below.
                Find("teROSecurityKeyNew").Text = Find("teROSecurityKeyNewRepeat").Text = "4711";
                ((Button)Find("bNewDeviceIdOK")).PerformClick();
            }, 20);
            // Blinking 1, colour B 5 and colour A 3 pack into 0x6B = 01 101 011, the same layout
            // as 0xA9 = 10 101 001 for 2, 5, 1. Energization goes from 3 at 1500 ms to 4 at 2000
            // ms, offset 0x14 holds open duration 5, and the relay function is 2.
            Assert.Equal(new byte[] { 0x6B, 0, 4, 5, 2 }, new[] { settings[0x29], settings[0x2C], settings[0x17], settings[0x14], settings[0x1C] });
            // The typed key is stored as the authentication value RemoteOpenBL derives from it.
            Assert.Equal(new RemoteOpenBL().GetRemoteOpenAuthentication("4711"), device.RemoteOpenAuthentication);
        }

        [Fact]
        public void TheRemoteOpenKeyIsNotChangedWithAWrongOldKey()
        {
            byte[] signature = ReadSignature();
            IRemoteOpenBL remoteOpenBL = new RemoteOpenBL();
            // Fetched once and reused for both attempts.
            service.GetRemoteOpenSignature(signature, out byte[] remoteOpenSignature);
            // The first change succeeds with an empty old key and sets 4711.
            service.RemoteOpen(0x01, remoteOpenSignature, remoteOpenBL.GetRemoteOpenAuthentication(""), remoteOpenBL.GetRemoteOpenAuthentication("4711"), signature, out bool open);
            Assert.True(open);

            // A wrong old key leaves 4711 in place: open comes back false, RemoteOpenBL throws
            // with 0815, and it succeeds with 4711.
            service.RemoteOpen(0x01, remoteOpenSignature, remoteOpenBL.GetRemoteOpenAuthentication("wrong"), remoteOpenBL.GetRemoteOpenAuthentication("0815"), signature, out open);
            Assert.False(open);
            Assert.Throws<RemoteOpenAuthException>(() => remoteOpenBL.RemoteOpen(service, "0815"));
            remoteOpenBL.RemoteOpen(service, "4711");
        }

        [Fact]
        public void WithTheDefaultKeyTheFirstEncryptedCallFails()
        {
            // Point the config at a file that does not exist; the UID read below still succeeds.
            File.WriteAllText(configPath, Path.Combine(Path.GetTempPath(), "no-such-key.json"));
            byte[] signature = ReadSignature();

            // The key mismatch shows up as a FormatException from the getter.
            Assert.Throws<FormatException>(() => service.GetOpenDuration(signature, out byte openDuration));
        }
    }
}
