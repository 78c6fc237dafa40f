// Stand-in for the diagnose services of a TPort with firmware 3 and above (DiagnoseTemplateController
// over UdsClientTCP, TCP 6000, raw UDS bytes), holding the identifiers of the sample template
// (src/Sample.tttemp) and keeping what is written:
// - F195 software version, the gateway's firmware ("0305" as "3.05"; ASCII, read only; from 3.03
//   the program unlocks), 0122 send timeout (2 bytes, high byte first, 100 = 10 s), 0150 service
//   interval (4 bytes, low byte first, only after SecurityAccess); 011E and 0121 as in
//   ConfigServer.cs.
// - SecurityAccess 27 01 answers 67 01 and a new 16-byte seed; 27 02 with the seed encrypted by
//   AES-128 (ECB) under the sample template's key unlocks (67 02), any other key gets 7F 27 35.
// - WriteDataByIdentifier 2E id data answers 6E id; TesterPresent 3E 00 answers 7E 00;
//   ECUReset 11 type answers 51 type and locks again.
// - Refused (7F sid code): an unknown or read-only identifier 31, a locked identifier 33, another
//   security level 12.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace TPortGateway
{
    public partial class Gateway
    {
        private static readonly byte[] SecurityAccessKey = { 0x2B, 0x7E, 0x15, 0x16, 0x28, 0xAE, 0xD2, 0xA6, 0xAB, 0xF7, 0x15, 0x88, 0x09, 0xCF, 0x4F, 0x3C };
        private static readonly int[] ReadOnlyIdentifiers = { 0xF195 };
        private static readonly int[] LockedIdentifiers = { 0x0150 };

        /// <summary>
        /// ECUResets that reached this gateway.
        /// </summary>
        public int EcuResets;
        private byte[] _seed;
        private bool _unlocked;

        partial void AddUdsServices()
        {
            Identifiers[0xF195] = Encoding.ASCII.GetBytes(int.Parse(Firmware.Substring(0, 2)) + "." + Firmware.Substring(2));
            Identifiers[0x0122] = new byte[] { 0x00, 0x64 };
            Identifiers[0x0150] = BitConverter.GetBytes(8760);
            Func<byte[], byte[]> read = UdsServices[0x22];
            UdsServices[0x22] = request => locked(request) ? refuse(request, 0x33) : read(request);
            UdsServices[0x2E] = writeDataByIdentifier;
            UdsServices[0x27] = securityAccess;
            UdsServices[0x3E] = request => new byte[] { 0x7E, 0x00 };
            UdsServices[0x11] = request =>
            {
                EcuResets++;
                _unlocked = false;
                return new byte[] { 0x51, request[1] };
            };
        }

        private byte[] writeDataByIdentifier(byte[] request)
        {
            int id = (request[1] << 8) | request[2];
            if (!Identifiers.ContainsKey(id) || ReadOnlyIdentifiers.Contains(id))
            {
                return refuse(request, 0x31);
            }
            if (locked(request))
            {
                return refuse(request, 0x33);
            }
            Identifiers[id] = request.Skip(3).ToArray();
            return new byte[] { 0x6E, request[1], request[2] };
        }

        private byte[] securityAccess(byte[] request)
        {
            if (request[1] == 0x01)
            {
                _unlocked = false;
                _seed = new byte[16];
                new Random().NextBytes(_seed);
                return new byte[] { 0x67, 0x01 }.Concat(_seed).ToArray();
            }
            if (request[1] == 0x02 && _seed != null)
            {
                _unlocked = request.Skip(2).SequenceEqual(encrypt(_seed));
                _seed = null;
                return _unlocked ? new byte[] { 0x67, 0x02 } : refuse(request, 0x35);
            }
            return refuse(request, 0x12);
        }

        private bool locked(byte[] request)
        {
            return !_unlocked && LockedIdentifiers.Contains((request[1] << 8) | request[2]);
        }

        private static byte[] refuse(byte[] request, byte code)
        {
            return new byte[] { 0x7F, request[0], code };
        }

        private static byte[] encrypt(byte[] seed)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.None;
                aes.Key = SecurityAccessKey;
                return aes.CreateEncryptor().TransformFinalBlock(seed, 0, 16);
            }
        }
    }
}
