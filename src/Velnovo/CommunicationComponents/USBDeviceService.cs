/*
 * Wraps a USB HID port in a DeviceCommunicationUSB channel and offers one call per device
 * operation. Each call builds a telegram with ProtocolV4ImplementationUSB, sends it and decodes
 * the reply into out parameters. WriteDeviceUID, ReadDeviceUID and GetZylinderId send plain
 * telegrams with command 0xa6. The other sending calls encrypt a 16-byte telegram with the system
 * key service, place it at offset 2 of an 18-byte buffer, send it with command 0xa8 and decrypt
 * reply bytes 2 to 17. Only ReadDeviceUID and GetZylinderId call Open(); the rest check IsOpen and
 * return Unknown on a closed port, so an opening call must come first. The two-byte signature from
 * the identity replies is what the encrypted calls take as DeviceSignature.
 */
using System;
using System.Linq;
using UsbLibrary;
using Velnovo.TAS.Logger.Contracts;
using SystemKey.Service.Contracts.Interfaces;

namespace Velnovo.CommunicationComponents
{
    public class USBDeviceService
    {
        /// <summary>
        /// Set only in the constructor, always to a DeviceCommunicationUSB; Enqueue depends on that
        /// when it casts the field back to the concrete type.
        /// </summary>
        private IDeviceCommunication _usbDeviceCommunication;
        private readonly ILogger _logger;
        /// <summary>
        /// Used for every 0xa8 exchange, to encrypt the outgoing block and decrypt the reply block;
        /// the calls pass no key, so the key applied is whatever the service holds.
        /// </summary>
        private readonly ISystemKeyService _skService;

        /// <summary>
        /// The port is wrapped here but not opened; opening happens the first time ReadDeviceUID or
        /// GetZylinderId runs.
        /// </summary>
        public USBDeviceService(ILogger logger, UsbHidPort usbDevicePort, ISystemKeyService skService)
        {
            _logger = logger;
            _usbDeviceCommunication = new DeviceCommunicationUSB(_logger, usbDevicePort);
            _skService = skService;
        }

        /// <summary>
        /// Pushes a telegram directly onto the channel's QuReceivedTelegrams queue without going
        /// through Send; the cast cannot fail because the constructor is the only place the field
        /// is assigned.
        /// </summary>
        public void Enqueue(byte[] telegram)
        {
            ((DeviceCommunicationUSB)_usbDeviceCommunication).QuReceivedTelegrams.Enqueue(telegram);
        }

        /// <summary>
        /// Sends the two UID bytes and the manufacturer byte, with a last argument of 1, in a plain
        /// 0xa6 telegram; the read calls build the same telegram with all four arguments 0.
        /// </summary>
        public DataReceivedStatus WriteDeviceUID(byte UID_MSB, byte UID_LSB, byte Manufacturer, out bool writeUID_success, out byte[] DeviceSignature)
        {
            // Unknown is what callers see whenever the port is closed, because the send is then
            // skipped entirely.
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();
            // DeviceSignature is bound to this zeroed array before sending, so a closed port or
            // failed send hands the caller two zero bytes rather than null.
            byte[] deviceSignature = new byte[2];
            writeUID_success = false;

            // The telegram is built before the IsOpen check, so it is created even when nothing
            // gets sent.
            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammZylinderID(UID_MSB,UID_LSB,Manufacturer,1);

            DeviceSignature = deviceSignature;

            if (_usbDeviceCommunication.IsOpen) {
                // Unlike ReadDeviceUID this does not call Open(); on a closed port nothing is sent
                // and results stays Unknown.
                results = _usbDeviceCommunication.Send(0xa6, telegramm, 500, 3, out _data);

                // writeUID_success and the signature are only touched on a Completed reply; any
                // other status leaves them at false and zeros.
                if (results == DataReceivedStatus.Completed) {
                    byte[] response = new byte[16];
                    // Data must hold at least 18 bytes: 0 to 15 form the response block and 16 to
                    // 17 the device signature; a shorter reply makes BlockCopy throw.
                    Buffer.BlockCopy(_data.Data, 0, response, 0, 16);
                    Buffer.BlockCopy(_data.Data, 16, deviceSignature, 0, 2);

                    DeviceSignature = deviceSignature;

                    // A first byte with the top bit set marks a rejected write: 0x85 gives false,
                    // 0x05 gives true.
                    if (response[0] >= 0x80) {
                        writeUID_success = false;
                    }
                    else {
                        writeUID_success = true;
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Opens the channel and reads the identity block; the DeviceSignature it returns is what
        /// the encrypted calls need afterwards.
        /// </summary>
        public DataReceivedStatus ReadDeviceUID(out TransmitData readDeviceUid_Response, out byte[] DeviceSignature, out int Deviceidentifier, out byte[] DeviceId)
        {
            // Stays Unknown when Open() does not return 0, since then no send takes place.
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            byte[] deviceSignature = new byte[2];
            byte[] deviceId = new byte[3];
            // All four arguments are 0, which is what separates this read from the write in
            // WriteDeviceUID.
            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammZylinderID(0x00, 0x00, 0x00, 0x00);
            DeviceSignature = deviceSignature;
            Deviceidentifier = 0;
            DeviceId = deviceId;

            // The send proceeds only when Open() returns 0; any other return value skips it.
            if (_usbDeviceCommunication.Open() == 0) {
                // This read passes 1 as its fourth Send argument where WriteDeviceUID and the
                // encrypted calls pass 3.
                results = _usbDeviceCommunication.Send(0xa6, telegramm, 500, 1, out readDeviceUid_Response);

                // On any status other than Completed, the signature and id arrays stay zeroed and
                // Deviceidentifier stays 0, while readDeviceUid_Response is whatever Send
                // produced.
                if (results == DataReceivedStatus.Completed) {
                    byte[] response = new byte[16];
                    Buffer.BlockCopy(readDeviceUid_Response.Data, 0, response, 0, 16);
                    Buffer.BlockCopy(readDeviceUid_Response.Data, 16, deviceSignature, 0, 2);
                    // DeviceId takes bytes 1 to 3, which overlap the 16-byte response block copied
                    // two lines above; the response block itself is not returned.
                    Buffer.BlockCopy(readDeviceUid_Response.Data, 1, deviceId, 0, 3);

                    DeviceSignature = deviceSignature;
                    DeviceId = deviceId;
                    // Byte 10 widened to int, so the value lies between 0 and 255.
                    Deviceidentifier = Convert.ToInt32(readDeviceUid_Response.Data[10]);
                }
            } else {
                // An out parameter must be assigned on every path, so the failed-open branch hands
                // back an empty TransmitData.
                readDeviceUid_Response = new TransmitData();
            }
            return results;
        }

        /// <summary>
        /// Same query as ReadDeviceUID, but the whole reply is returned as raw bytes instead of
        /// being split into fields.
        /// </summary>
        public DataReceivedStatus GetZylinderId(out byte[] Response)
        {
            TransmitData _data;
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            Response = null;
            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammZylinderID(0x00, 0x00, 0x00, 0x00);

            if (_usbDeviceCommunication.Open() == 0) {
                // Sent with the same arguments as ReadDeviceUID, so both calls can be used
                // interchangeably to open the channel.
                results = _usbDeviceCommunication.Send(0xa6, telegramm, 500, 1, out _data);

                if (results == DataReceivedStatus.Completed) {
                    // Response refers to the reply's own Data array rather than a copy, and stays
                    // null unless the send completed.
                    Response = _data.Data;
                }
            }
            else {
                _data = new TransmitData();
            }
            return results;
        }

        /// <summary>
        /// Sends a bootloader-start telegram built from the signature and reads a two-byte version
        /// from the decrypted reply.
        /// </summary>
        public DataReceivedStatus GetHandleSoftwareVersion(byte[] DeviceSignature, out string HandleSoftwareVersion) 
        {
            // Bytes 0 and 1 are left zero; the encrypted block fills 2 to 17, the same offset at
            // which replies are decrypted.
            byte[] encryptedTelegram = new byte[18]; 
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();
            HandleSoftwareVersion = "";

            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammBootloaderStart(DeviceSignature);

            // EncryptWithSystemKey must return at least 16 bytes; only the first 16 are copied
            // into the send buffer.
            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            // The plaintext telegram is encrypted before this check, so the encryption runs even
            // when nothing is sent.
            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                if (results == DataReceivedStatus.Completed) {
                    byte[] zylinder_response = new byte[16];
                    byte[] encoded_response = new byte[16];
                    Buffer.BlockCopy(_data.Data, 2, encoded_response, 0, 16);
                    // Only bytes 2 to 17 of the reply are decrypted, so Data needs at least 18
                    // bytes or BlockCopy above throws.
                    zylinder_response = _skService.DecryptWithSystemKey(encoded_response);

                    // A status byte of 128 or more means the device refused, and the version stays
                    // empty even though results is Completed.
                    if (zylinder_response[1] >= 128) {
                        HandleSoftwareVersion = "";
                    } else {
                        byte[] version = new byte[2];
                        // Bytes 5 and 6 of the decrypted reply are the version, passed to
                        // ByteArrayToHexString with '.' and true.
                        Buffer.BlockCopy(zylinder_response, 5, version, 0, 2);
                        HandleSoftwareVersion = Toolbox.Tools.ByteArrayToHexString(version, '.', true);
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Reads the online-mode byte at 0xd1/0x12 with command 0x01; SetDeviceInOnlineMode writes
        /// the same address with 0x11.
        /// </summary>
        public DataReceivedStatus GetDeviceInOnlineMode(byte[] DeviceSignature, out bool OnlineMode)
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;            
            TransmitData _data = new TransmitData();
            OnlineMode = false;

            byte[] encryptedTelegram = new byte[18];
            // Read requests still carry ten payload bytes, all zero; only the write calls fill
            // data[0].
            byte[] data = new byte[10];

            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammMemory(0xd1, 0x12, 0x01, data, DeviceSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            // The port state is checked after encryption, so a closed port still costs one
            // EncryptWithSystemKey call.
            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                if (results == DataReceivedStatus.Completed) {
                    byte[] response = new byte[16];
                    byte[] encoded_response = new byte[16];
                    Buffer.BlockCopy(_data.Data, 2, encoded_response, 0, 16);

                    response = _skService.DecryptWithSystemKey(encoded_response);

                    // Status byte 1 is not checked here; any nonzero byte 4 reads as online, e.g.
                    // 0x02 gives true, and since a byte is never negative one branch always
                    // applies.
                    if (response[4] == 0x00) {
                        OnlineMode = false;
                    }
                    else if (response[4] > 0x00) {
                        OnlineMode = true;
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Sends a remote-open telegram and reports whether the device accepted it.
        /// </summary>
        public DataReceivedStatus RemoteOpen(byte Option, byte[] RemoteOpenSignature, byte[] RemoteOpenAuthOld, byte[] RemoteOpenAuthNew, byte[] AesSignature, out bool HandleIsOpen)
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();
            byte[] encryptedTelegram = new byte[18];
            byte[] telegramm = null;
            HandleIsOpen = false;

            // Option and the four arrays go unchanged to TelegrammRemoteOpen, which decides how
            // they fill the 16-byte block; RemoteOpenSignature would normally come from
            // GetRemoteOpenSignature.
            telegramm = ProtocolV4ImplementationUSB.TelegrammRemoteOpen(Option, RemoteOpenSignature, RemoteOpenAuthOld, RemoteOpenAuthNew, AesSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            // Every encrypted call uses the same 0xa8 command with 500 and 3 as its remaining Send
            // arguments.
            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                if (results == DataReceivedStatus.Completed) {
                    // Skip(2).Take(16) does not throw on a short reply; it simply yields fewer
                    // bytes, which then go to DecryptWithSystemKey as they are.
                    byte[] response = _skService.DecryptWithSystemKey(_data.Data.Skip(2).Take(16).ToArray());

                    // HandleIsOpen only reflects a status byte below 128; it says the command was
                    // accepted, not anything read back afterwards.
                    if (response[1] < 128) {
                        HandleIsOpen = true;
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Asks the device for the four-byte signature that RemoteOpen takes.
        /// </summary>
        public DataReceivedStatus GetRemoteOpenSignature(byte[] AesSignature, out byte[] RemoteOpenSignature)
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();
            byte[] encryptedTelegram = new byte[18];
            byte[] telegramm = null;
            RemoteOpenSignature = null;

            // Built with first argument 0x01; the reply must echo 0x01 in byte 1 to be accepted.
            telegramm = ProtocolV4ImplementationUSB.TelegrammSignature2(0x01, AesSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                if (results == DataReceivedStatus.Completed) {
                    byte[] response = _skService.DecryptWithSystemKey(_data.Data.Skip(2).Take(16).ToArray());

                    // Only an exact 0x01 status yields a signature; refusals and any other status
                    // leave RemoteOpenSignature null, so callers must check for null before
                    // passing it on.
                    if (response[1] == 0x01) {
                        // Decrypted bytes 2 to 5, four bytes in all.
                        RemoteOpenSignature = response.Skip(2).Take(4).ToArray();
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Writes one byte to 0xd1/0x29, the address GetBacklightBehavior reads.
        /// </summary>
        public DataReceivedStatus SetBacklightBehavior(byte[] DeviceSignature, byte BacklightBehavior, out bool success)
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();
            success = false;

            byte[] encryptedTelegram = new byte[18];
            byte[] data = new byte[10];
            // The new value travels in payload byte 0; the other nine bytes stay zero.
            data[0] = BacklightBehavior;

            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammMemory(0xd1, 0x29, 0x11, data, DeviceSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                // On a status other than Completed, success stays false, the same as a refusal, so
                // callers need the returned status to tell the two apart.
                if (results == DataReceivedStatus.Completed) {
                    byte[] response = new byte[16];
                    byte[] encoded_response = new byte[16];
                    Buffer.BlockCopy(_data.Data, 2, encoded_response, 0, 16);

                    response = _skService.DecryptWithSystemKey(encoded_response);

                    // Any status below 128 counts here, unlike the OSDP and logic-switch setters,
                    // which require the exact 0x11 echo.
                    if (response[1] < 128) {
                        success = true;
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Reads 0xd1/0x29 with command 0x01 and returns byte 4 of the decrypted reply.
        /// </summary>
        public DataReceivedStatus GetBacklightBehavior(byte[] DeviceSignature, out byte BacklightBehavior)
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();
            BacklightBehavior = 0x00;

            byte[] encryptedTelegram = new byte[18];
            byte[] data = new byte[10];

            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammMemory(0xd1, 0x29, 0x01, data, DeviceSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                if (results == DataReceivedStatus.Completed) {
                    byte[] response = new byte[16];
                    byte[] encoded_response = new byte[16];
                    Buffer.BlockCopy(_data.Data, 2, encoded_response, 0, 16);

                    response = _skService.DecryptWithSystemKey(encoded_response);

                    if (response[1] < 128) {
                        // Byte 4 holds the stored value in every one-byte read; a refused read
                        // leaves 0, which looks the same as a stored 0.
                        BacklightBehavior = response[4];
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Reads the byte at 0xd1/0x14; SetOpenDuration writes it.
        /// </summary>
        public DataReceivedStatus GetOpenDuration(byte[] DeviceSignature, out byte OpenDuration)
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();
            OpenDuration = 0x00;

            byte[] encryptedTelegram = new byte[18];
            byte[] data = new byte[10];

            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammMemory(0xd1, 0x14, 0x01, data, DeviceSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                if (results == DataReceivedStatus.Completed) {
                    byte[] response = new byte[16];
                    byte[] encoded_response = new byte[16];
                    Buffer.BlockCopy(_data.Data, 2, encoded_response, 0, 16);

                    response = _skService.DecryptWithSystemKey(encoded_response);

                    if (response[1] < 128) {
                        // Returned as the raw byte, 0 to 255, with no unit conversion.
                        OpenDuration = response[4];
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Writes the byte at 0xd1/0x14 with command 0x11.
        /// </summary>
        public DataReceivedStatus SetOpenDuration(byte[] DeviceSignature, int OpenDuration, out bool success)
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();
            success = false;

            byte[] encryptedTelegram = new byte[18];
            byte[] data = new byte[10];
            // The int is cast to byte, so in the default unchecked context only the low 8 bits are
            // sent: 300 becomes 44 and -1 becomes 255.
            data[0] = (byte)OpenDuration;

            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammMemory(0xd1, 0x14, 0x11, data, DeviceSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                if (results == DataReceivedStatus.Completed) {
                    byte[] response = new byte[16];
                    byte[] encoded_response = new byte[16];
                    Buffer.BlockCopy(_data.Data, 2, encoded_response, 0, 16);

                    response = _skService.DecryptWithSystemKey(encoded_response);

                    // Success only needs a status below 128; the reply is not required to echo
                    // 0x11.
                    if (response[1] < 128) {
                        success = true;
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Reads the one-byte register at a 16-bit address (bank, offset), as MemoryParameterType
        /// names them, for the registers that have no call of their own; the value is reply byte 4.
        /// </summary>
        public DataReceivedStatus GetMemory(byte[] DeviceSignature, int Address, out byte Value)
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();
            Value = 0x00;

            byte[] encryptedTelegram = new byte[18];
            // The casts split Address into a high and a low byte and drop bits above 16: 0x1234
            // gives 0x12 and 0x34, and 0x10034 also gives 0x00 and 0x34.
            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammMemory((byte)(Address >> 8), (byte)Address, 0x01, new byte[10], DeviceSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                if (results == DataReceivedStatus.Completed) {
                    // Decrypts reply bytes 2 to 17 in the same way as the dedicated getters.
                    byte[] response = _skService.DecryptWithSystemKey(_data.Data.Skip(2).Take(16).ToArray());

                    // A refused read leaves Value at 0.
                    if (response[1] < 128) {
                        Value = response[4];
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Writes the one-byte register at a 16-bit address with command 0x11; success when the
        /// status is below 128.
        /// </summary>
        public DataReceivedStatus SetMemory(byte[] DeviceSignature, int Address, byte Value, out bool success)
        {
            // Stays Unknown when the port is closed, and success stays false.
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();
            success = false;

            byte[] encryptedTelegram = new byte[18];
            byte[] data = new byte[10];
            data[0] = Value;

            // Same address split as GetMemory; Value goes in payload byte 0 and the other nine
            // bytes are zero.
            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammMemory((byte)(Address >> 8), (byte)Address, 0x11, data, DeviceSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                if (results == DataReceivedStatus.Completed) {
                    byte[] response = _skService.DecryptWithSystemKey(_data.Data.Skip(2).Take(16).ToArray());

                    // Any status below 128 counts, not only the 0x11 echo that
                    // SetDeviceInOnlineMode and the OSDP setters demand.
                    if (response[1] < 128) {
                        success = true;
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Writes modus to 0xd1/0x12, the byte GetDeviceInOnlineMode reads.
        /// </summary>
        public DataReceivedStatus SetDeviceInOnlineMode(byte[] DeviceSignature, byte modus, out bool write_success)
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();

            byte[] encryptedTelegram = new byte[18];
            byte[] data = new byte[10];
            // modus is sent as given; GetDeviceInOnlineMode later reads any nonzero value back as
            // online.
            data[0] = modus;
            write_success = false;

            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammMemory(0xd1,0x12,0x11,data, DeviceSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                if (results == DataReceivedStatus.Completed) {
                    byte[] response = new byte[16];
                    byte[] encoded_response = new byte[16];
                    Buffer.BlockCopy(_data.Data, 2, encoded_response, 0, 16);

                    response = _skService.DecryptWithSystemKey(encoded_response);

                    // Only a 0x11 echo confirms the write; 0x01 and every other status, including
                    // refusals of 128 and above, leave write_success false.
                    if (response[1] == 0x11) {
                        write_success = true;
                    }
                    else if (response[1] == 0x01) {
                        write_success = false;
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Writes one byte to 0xd1/0x2F, the address GetStatusMasterCardBehavior reads.
        /// </summary>
        public DataReceivedStatus SetStatusMasterCardBehavior(byte[] DeviceSignature, byte masterCardBehavior, out bool success)
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();
            success = false;

            byte[] encryptedTelegram = new byte[18];
            byte[] data = new byte[10];
            data[0] = masterCardBehavior;

            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammMemory(0xd1, 0x2F, 0x11, data, DeviceSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                if (results == DataReceivedStatus.Completed) {
                    byte[] response = new byte[16];
                    byte[] encoded_response = new byte[16];
                    Buffer.BlockCopy(_data.Data, 2, encoded_response, 0, 16);

                    response = _skService.DecryptWithSystemKey(encoded_response);

                    // Top bit set means refused; any lower status counts as success.
                    if (response[1] >= 128) {
                        success = false;
                    } else {
                        success = true;
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Reads 0xd1/0x2F and reports whether its byte is 0.
        /// </summary>
        public DataReceivedStatus GetStatusMasterCardBehavior(byte[] DeviceSignature, out bool IsMasterCardBehaviorStandard_Old)
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();
            IsMasterCardBehaviorStandard_Old = false;

            byte[] encryptedTelegram = new byte[18];
            byte[] data = new byte[10];

            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammMemory(0xd1, 0x2F, 0x01, data, DeviceSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                if (results == DataReceivedStatus.Completed) {
                    byte[] response = new byte[16];
                    byte[] encoded_response = new byte[16];
                    Buffer.BlockCopy(_data.Data, 2, encoded_response, 0, 16);

                    response = _skService.DecryptWithSystemKey(encoded_response);
                    // No status check: byte 4 equal to 0 gives true and any other value false, so
                    // a refused reply with a nonzero byte 4 also reads as false.
                    IsMasterCardBehaviorStandard_Old = response[4] == 0 ? true : false;
                }
            }
            return results;
        }

        /// <summary>
        /// Writes one byte to 0xd1/0x60, read back by GetLogicSwitchStatus.
        /// </summary>
        public DataReceivedStatus SetLogicSwitchStatus(byte[] DeviceSignature, byte logicSwitchStatus, out bool success)
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();

            byte[] encryptedTelegram = new byte[18];
            byte[] data = new byte[10];
            data[0] = logicSwitchStatus;
                       
            success = false;

            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammMemory(0xd1, 0x60, 0x11, data, DeviceSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                if (results == DataReceivedStatus.Completed) {
                    byte[] response = new byte[16];
                    byte[] encoded_response = new byte[16];
                    Buffer.BlockCopy(_data.Data, 2, encoded_response, 0, 16);

                    response = _skService.DecryptWithSystemKey(encoded_response);

                    // Requires the exact 0x11 echo; any other status, including a status below
                    // 128, gives false.
                    if (response[1] == 0x11) {
                        success = true;
                    }
                    else {
                        success = false;
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Reads 0xd1/0x60 and returns byte 4 when the status is below 128.
        /// </summary>
        public DataReceivedStatus GetLogicSwitchStatus(byte[] DeviceSignature, out byte LogicSwitchStatus)
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();
            byte[] encryptedTelegram = new byte[18];
            byte[] data = new byte[10];
            LogicSwitchStatus= 0;

            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammMemory(0xd1, 0x60, 0x01, data, DeviceSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            if (_usbDeviceCommunication.IsOpen)
            {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                if (results == DataReceivedStatus.Completed)
                {
                    byte[] response = new byte[16];
                    byte[] encoded_response = new byte[16];
                    Buffer.BlockCopy(_data.Data, 2, encoded_response, 0, 16);
                    
                    response = _skService.DecryptWithSystemKey(encoded_response);

                    if (response[1] < 128) {
                        // A refused read leaves 0.
                        LogicSwitchStatus = response[4];
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Reads two bytes from 0xd1/0x2d with command 0x02; SetWiegandOperationStatus writes them
        /// with 0x12.
        /// </summary>
        public DataReceivedStatus GetWiegandOperationStatus(byte[] DeviceSignature, out byte[] WiegandOperationStatus)
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();
            byte[] wiegandOperationStatus = new byte[2];
            byte[] encryptedTelegram = new byte[18];
            byte[] data = new byte[10];

            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammMemory(0xd1, 0x2d, 0x02, data, DeviceSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            // Bound to the zeroed two-byte array before sending, so a closed port or failed send
            // returns {0, 0} rather than null.
            WiegandOperationStatus = wiegandOperationStatus;

            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                if (results == DataReceivedStatus.Completed) {
                    byte[] response = new byte[16];
                    byte[] encoded_response = new byte[16];
                    Buffer.BlockCopy(_data.Data, 2, encoded_response, 0, 16);
                    // Copies decrypted bytes 4 and 5 without looking at status byte 1, so a
                    // refused reply still fills the array.
                    Buffer.BlockCopy(_skService.DecryptWithSystemKey(encoded_response), 4, wiegandOperationStatus, 0, 2);

                    WiegandOperationStatus = wiegandOperationStatus;
                }
            }
            return results;
        }

        /// <summary>
        /// Writes the byte at 0xd1/0x68; GetOsdpOperationMode reads it back with 0x01.
        /// </summary>
        public DataReceivedStatus SetOsdpOperationMode(byte[] deviceSignature, byte osdpOperationMode, out bool success)
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();
            byte[] encryptedTelegram = new byte[18];
            byte[] data = new byte[10];
            data[0] = osdpOperationMode;
            success = false;

            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammMemory(0xd1, 0x68, 0x11, data, deviceSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                if (results == DataReceivedStatus.Completed) {
                    byte[] response = new byte[16];
                    byte[] encoded_response = new byte[16];
                    Buffer.BlockCopy(_data.Data, 2, encoded_response, 0, 16);

                    response = _skService.DecryptWithSystemKey(encoded_response);

                    // Requires the exact 0x11 echo; any other status gives false.
                    if (response[1] == 0x11) {
                        success = true;
                    }
                    else {
                        success = false;
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Writes the byte at 0xd1/0x67; GetOsdpBaudrate reads it back.
        /// </summary>
        public DataReceivedStatus SetOsdpBaudrate(byte[] deviceSignature, byte osdpBaudrate, out bool success)
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();
            byte[] encryptedTelegram = new byte[18];
            byte[] data = new byte[10];
            // The value is sent as given, with no check against a list of rates.
            data[0] = osdpBaudrate;
            success = false;

            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammMemory(0xd1, 0x67, 0x11, data, deviceSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                if (results == DataReceivedStatus.Completed) {
                    byte[] response = new byte[16];
                    byte[] encoded_response = new byte[16];
                    Buffer.BlockCopy(_data.Data, 2, encoded_response, 0, 16);

                    response = _skService.DecryptWithSystemKey(encoded_response);

                    if (response[1] == 0x11) {
                        success = true;
                    } else {
                        success = false;
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Writes the byte at 0xd1/0x66; GetOsdpAddress reads it back.
        /// </summary>
        public DataReceivedStatus SetOsdpAddress(byte[] deviceSignature, byte osdpAddress, out bool success)
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();

            byte[] encryptedTelegram = new byte[18];
            byte[] data = new byte[10];
            data[0] = osdpAddress;

            success = false;

            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammMemory(0xd1, 0x66, 0x11, data, deviceSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                if (results == DataReceivedStatus.Completed) {
                    byte[] response = new byte[16];
                    byte[] encoded_response = new byte[16];
                    Buffer.BlockCopy(_data.Data, 2, encoded_response, 0, 16);

                    response = _skService.DecryptWithSystemKey(encoded_response);

                    // Requires the exact 0x11 echo, like the other OSDP setters.
                    if (response[1] == 0x11) {
                        success = true;
                    }
                    else {
                        success = false;
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Writes the two bytes read by GetWiegandOperationStatus.
        /// </summary>
        public DataReceivedStatus SetWiegandOperationStatus(byte[] DeviceSignature, byte[] WiegandOperationStatus, out bool write_success)
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();
            byte[] encryptedTelegram = new byte[18];
            byte[] data = new byte[10];
            // The array needs at least two elements; only the first two are sent, a shorter array
            // throws IndexOutOfRangeException and null throws NullReferenceException, both before
            // anything is sent.
            data[0] = WiegandOperationStatus[0];
            data[1] = WiegandOperationStatus[1];
            write_success = false;

            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammMemory(0xd1, 0x2d, 0x12, data, DeviceSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                if (results == DataReceivedStatus.Completed) {
                    byte[] response = new byte[16];
                    byte[] encoded_response = new byte[16];
                    Buffer.BlockCopy(_data.Data, 2, encoded_response, 0, 16);

                    response = _skService.DecryptWithSystemKey(encoded_response);

                    // Success needs the 0x12 echo of the two-byte write command; any other status
                    // gives false.
                    if (response[1] == 0x12) {
                        write_success = true;
                    }
                    else {
                        write_success = false;
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Reads 0xd1/0x68 and returns byte 4 when the status is below 128, otherwise 0.
        /// </summary>
        public DataReceivedStatus GetOsdpOperationMode(byte[] deviceSignature, out byte osdpOperationMode)
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();
            osdpOperationMode = 0x00;

            byte[] encryptedTelegram = new byte[18];
            byte[] data = new byte[10];

            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammMemory(0xd1, 0x68, 0x01, data, deviceSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                if (results == DataReceivedStatus.Completed) {
                    byte[] response = new byte[16];
                    byte[] encoded_response = new byte[16];
                    Buffer.BlockCopy(_data.Data, 2, encoded_response, 0, 16);

                    response = _skService.DecryptWithSystemKey(encoded_response);

                    if (response[1] < 128) {
                        osdpOperationMode = response[4];
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Reads 0xd1/0x66 and returns byte 4 when the status is below 128, otherwise 0.
        /// </summary>
        public DataReceivedStatus GetOsdpAddress(byte[] deviceSignature, out byte osdpAddress)
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();
            osdpAddress = 0x00;

            byte[] encryptedTelegram = new byte[18];
            byte[] data = new byte[10];

            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammMemory(0xd1, 0x66, 0x01, data, deviceSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                if (results == DataReceivedStatus.Completed) {
                    byte[] response = new byte[16];
                    byte[] encoded_response = new byte[16];
                    Buffer.BlockCopy(_data.Data, 2, encoded_response, 0, 16);

                    response = _skService.DecryptWithSystemKey(encoded_response);

                    if (response[1] < 128) {
                        osdpAddress = response[4];
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Reads 0xd1/0x67 and returns byte 4 when the status is below 128, otherwise 0.
        /// </summary>
        public DataReceivedStatus GetOsdpBaudrate(byte[] deviceSignature, out byte osdpBaudrate)
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();
            osdpBaudrate = 0x00;

            byte[] encryptedTelegram = new byte[18];
            byte[] data = new byte[10];

            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammMemory(0xd1, 0x67, 0x01, data, deviceSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                if (results == DataReceivedStatus.Completed) {
                    byte[] response = new byte[16];
                    byte[] encoded_response = new byte[16];
                    Buffer.BlockCopy(_data.Data, 2, encoded_response, 0, 16);

                    response = _skService.DecryptWithSystemKey(encoded_response);

                    if (response[1] < 128) {
                        osdpBaudrate = response[4];
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Reads the byte at 0xd1/0x1c and returns it as an int.
        /// </summary>
        public DataReceivedStatus GetRelaisFunction(byte[] DeviceSignature, out int RelaisFunction)
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();
            RelaisFunction = 0;

            byte[] encryptedTelegram = new byte[18];
            byte[] data = new byte[10];

            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammMemory(0xd1, 0x1c, 0x01, data, DeviceSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                if (results == DataReceivedStatus.Completed) {
                    byte[] response = new byte[16];
                    byte[] encoded_response = new byte[16];
                    Buffer.BlockCopy(_data.Data, 2, encoded_response, 0, 16);                    

                    response = _skService.DecryptWithSystemKey(encoded_response);
                    // No status check; byte 4 is widened through Convert.ToInt16 to an int between
                    // 0 and 255, so a refused reply still yields a value.
                    RelaisFunction = Convert.ToInt16(response[4]);
                }
            }
            return results;
        }

        /// <summary>
        /// Reads 0xd1/0x11 and maps its byte to AlwaysOpen.
        /// </summary>
        public DataReceivedStatus GetStatusOpeningTimes(byte[] DeviceSignature, out bool AlwaysOpen) 
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();
            AlwaysOpen = false;

            byte[] encryptedTelegram = new byte[18];
            byte[] data = new byte[10];

            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammMemory(0xd1, 0x11, 0x01, data, DeviceSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                if (results == DataReceivedStatus.Completed) {
                    byte[] response = new byte[16];
                    byte[] encoded_response = new byte[16];
                    Buffer.BlockCopy(_data.Data, 2, encoded_response, 0, 16);


                    response = _skService.DecryptWithSystemKey(encoded_response);

                    // Only 0x03 and 0x01 are decoded; any other byte 4, including one from a
                    // refused reply, leaves AlwaysOpen false, the same result as 0x03.
                    if (response[4] == 0x03) {
                        AlwaysOpen = false;
                    }
                    else if (response[4] == 0x01) {
                        AlwaysOpen = true;
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Writes modus to 0xd1/0x11, the byte GetStatusOpeningTimes reads.
        /// </summary>
        public DataReceivedStatus SetStatusOpeningTimes(byte[] DeviceSignature, byte modus, out bool write_success) 
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();

            byte[] encryptedTelegram = new byte[18];
            byte[] data = new byte[10];
            // modus is sent as given; GetStatusOpeningTimes decodes only 0x01 and 0x03 when
            // reading it back.
            data[0] = modus;
            write_success = false;

            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammMemory(0xd1, 0x11, 0x11, data, DeviceSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                if (results == DataReceivedStatus.Completed) {
                    byte[] response = new byte[16];
                    byte[] encoded_response = new byte[16];
                    Buffer.BlockCopy(_data.Data, 2, encoded_response, 0, 16);

                    response = _skService.DecryptWithSystemKey(encoded_response);

                    // Requires the exact 0x11 echo; any other status gives false.
                    if (response[1] == 0x11) {
                        write_success = true;
                    }
                    else {
                        write_success = false;
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Clears one block at 0xd0/0x00 with length 0x14 through the shared helper.
        /// </summary>
        public DataReceivedStatus DeleteMasterCardA(byte[] DeviceSignature, out bool success)
        {            
            return DeleteMasterCardMemory(DeviceSignature, 0xd0, 0x00, 0x14, out success);
        }

        /// <summary>
        /// Clears four consecutive blocks of 0x1a through the shared helper, stopping at the first
        /// failure.
        /// </summary>
        public DataReceivedStatus DeleteMasterCardB(byte[] DeviceSignature, out bool success) 
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            // Starts at low address 0x04 and moves 10 bytes per block.
            byte LSB_Adress = 0x04;
            int loop_control = 0;

            // Trace: the blocks go to 0x04, 0x0E, 0x18 and 0x22; the loop ends after the fourth
            // completed block, after the first block the device refuses, or after the first send
            // that is not Completed, which forces loop_control to 4.
            do {
                results = DeleteMasterCardMemory(DeviceSignature, 0xd0, LSB_Adress, 0x1a, out success);
                if (results == DataReceivedStatus.Completed) {
                    LSB_Adress += 10;
                    loop_control += 1;
                }
                else {
                    loop_control = 4;
                }
            }
            while (success == true && loop_control < 4);

            // Only the last block's status and success come back: a refusal on the third block
            // returns Completed with success false, while the first two blocks were already
            // accepted.
            return results;
        }

        /// <summary>
        /// Clears the block at 0xd0/0x2c with length 0x14.
        /// </summary>
        public DataReceivedStatus DeleteUnlockingCard(byte[] DeviceSignature, out bool success) 
        {
            return DeleteMasterCardMemory(DeviceSignature, 0xd0, 0x2c, 0x14, out success);
        }

        /// <summary>
        /// Clears the block at 0xd0/0x30 with length 0x14.
        /// </summary>
        public DataReceivedStatus DeleteLockingCard(byte[] DeviceSignature, out bool success) 
        {
            return DeleteMasterCardMemory(DeviceSignature, 0xd0, 0x30, 0x14, out success);
        }

        /// <summary>
        /// Shared by the four delete calls: sends a memory telegram whose ten payload bytes are all
        /// zero, with Length in the position where the one-byte calls pass 0x01 or 0x11, and
        /// reports success on any status below 128.
        /// </summary>
        private DataReceivedStatus DeleteMasterCardMemory(byte[] DeviceSignature, byte MSB_Address, byte LSB_Address, byte Length, out bool success) 
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();

            byte[] encryptedTelegram = new byte[18];
            byte[] data = new byte[10];

            success = false;

            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammMemory(MSB_Address, LSB_Address, Length, data, DeviceSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                if (results == DataReceivedStatus.Completed) {
                    byte[] response = new byte[16];
                    byte[] encoded_response = new byte[16];
                    Buffer.BlockCopy(_data.Data, 2, encoded_response, 0, 16);

                    response = _skService.DecryptWithSystemKey(encoded_response);

                    // A refused block gives success false, which is what stops the loop in
                    // DeleteMasterCardB.
                    if (response[1] >= 128) {
                        success = false;
                    } else {
                        success = true;
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Sends a key telegram with all-zero fields and reports success on any status below 128.
        /// </summary>
        public DataReceivedStatus DeleteAllUserKeys(byte[] DeviceSignature, out bool success) 
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();
            byte[] encryptedTelegram = new byte[18];
            // Eight zero payload bytes, where the memory telegrams carry ten.
            byte[] data = new byte[8];

            success = false;

            // TelegrammKey gets four zero bytes and 3 ahead of the payload and signature; it alone
            // decides how they are laid out in the 16-byte block.
            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammKey(0x00, 0x00, 0x00, 0x00, 3, data, DeviceSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                if (results == DataReceivedStatus.Completed) {
                    byte[] response = new byte[16];
                    byte[] encoded_response = new byte[16];
                    Buffer.BlockCopy(_data.Data, 2, encoded_response, 0, 16);

                    response = _skService.DecryptWithSystemKey(encoded_response);

                    if (response[1] >= 128) {
                        success = false;
                    }
                    else {
                        success = true;
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Sends the reset telegram built from the signature; success on any status below 128.
        /// </summary>
        public DataReceivedStatus DatenReset(byte[] DeviceSignature, out bool success)
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();
            byte[] encryptedTelegram = new byte[18];

            success = false;

            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammDatenReset(DeviceSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                if (results == DataReceivedStatus.Completed) {
                    byte[] response = new byte[16];
                    byte[] encoded_response = new byte[16];
                    Buffer.BlockCopy(_data.Data, 2, encoded_response, 0, 16);

                    response = _skService.DecryptWithSystemKey(encoded_response);

                    // A refusal leaves success false while results still reads Completed, so
                    // callers must check both.
                    if (response[1] >= 128) {
                        success = false;
                    }
                    else {
                        success = true;
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Passes option unchanged to TelegrammActivate and reports success on any status below
        /// 128.
        /// </summary>
        public DataReceivedStatus Activate(byte[] DeviceSignature, byte option, out bool success)
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();

            byte[] encryptedTelegram = new byte[18];
            success = false;

            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammActivate(option, DeviceSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);
                if (results == DataReceivedStatus.Completed) {
                    byte[] response = new byte[16];
                    byte[] encoded_response = new byte[16];
                    Buffer.BlockCopy(_data.Data, 2, encoded_response, 0, 16);

                    response = _skService.DecryptWithSystemKey(encoded_response);

                    if (response[1] >= 128) {
                        success = false;
                    }
                    else {
                        success = true;
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Writes the first key part with TelegrammInternMemory at 0x00/0x70 with 0x1a; Part2
        /// writes at 0x00/0x7A with 0x16, so a caller storing both parts must check each
        /// write_success.
        /// </summary>
        public DataReceivedStatus SetMifareDESFireEV1SecreteKey_Part1(byte[] DeviceSignature, byte[] key_part1, out bool write_success) 
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();
            byte[] encryptedTelegram = new byte[18];
            write_success = false;

            // key_part1 goes to the builder unchanged; its length is not checked here.
            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammInternMemory(0x00, 0x70, 0x1a, key_part1, DeviceSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                if (results == DataReceivedStatus.Completed) {
                    byte[] response = new byte[16];
                    byte[] encoded_response = new byte[16];
                    Buffer.BlockCopy(_data.Data, 2, encoded_response, 0, 16);

                    response = _skService.DecryptWithSystemKey(encoded_response);
                    // Success requires the 0x1a echo; a status below 128 that is not 0x1a also
                    // leaves write_success false.
                    if (response[1] == 0x1a) {
                        write_success = true;
                    }
                    else if (response[1] >= 128) {
                        write_success = false;
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Writes the second key part at 0x00/0x7A with 0x16, after Part1.
        /// </summary>
        public DataReceivedStatus SetMifareDESFireEV1SecreteKey_Part2(byte[] DeviceSignature, byte[] key_part2, out bool write_success)
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();
            byte[] encryptedTelegram = new byte[18];
            write_success = false;

            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammInternMemory(0x00, 0x7A, 0x16, key_part2, DeviceSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                if (results == DataReceivedStatus.Completed) {
                    byte[] response = new byte[16];
                    byte[] encoded_response = new byte[16];
                    Buffer.BlockCopy(_data.Data, 2, encoded_response, 0, 16);

                    response = _skService.DecryptWithSystemKey(encoded_response);

                    // Success requires the 0x16 echo; any other status below 128 also leaves
                    // write_success false.
                    if (response[1] == 0x16) {
                        write_success = true;
                    }
                    else if (response[1] >= 128) {
                        write_success = false;
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Writes up to ten bytes of company code to 0xd2/0x04 with command 0x12.
        /// </summary>
        public DataReceivedStatus SetCompanyCode(byte[] DeviceSignature, byte[] CompanyCode, out bool success)
        {
            DataReceivedStatus results = DataReceivedStatus.Unknown;
            TransmitData _data = new TransmitData();
            success = false;

            byte[] encryptedTelegram = new byte[18];
            byte[] data = new byte[10];

            // Codes shorter than ten bytes are padded with zeros; a longer one makes BlockCopy
            // throw ArgumentException and null throws ArgumentNullException, both before sending.
            System.Buffer.BlockCopy(CompanyCode, 0, data, 0, CompanyCode.Length);

            byte[] telegramm = ProtocolV4ImplementationUSB.TelegrammMemory(0xd2, 0x04, 0x12, data, DeviceSignature);

            Buffer.BlockCopy(_skService.EncryptWithSystemKey(telegramm), 0, encryptedTelegram, 2, 16);

            if (_usbDeviceCommunication.IsOpen) {
                results = _usbDeviceCommunication.Send(0xa8, encryptedTelegram, 500, 3, out _data);

                if (results == DataReceivedStatus.Completed) {
                    byte[] response = new byte[16];
                    byte[] encoded_response = new byte[16];
                    Buffer.BlockCopy(_data.Data, 2, encoded_response, 0, 16);

                    response = _skService.DecryptWithSystemKey(encoded_response);
                    // Unlike the Wiegand write, which also uses 0x12, this setter does not require
                    // the 0x12 echo; any status below 128 counts as success.
                    if (response[1] < 128) {
                        success = true;
                    }
                }
            }
            return results;
        }
    }
}
