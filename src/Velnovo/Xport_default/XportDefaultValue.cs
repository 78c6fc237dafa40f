/*
 * Loads XPort default settings from the "XPORT" section of the shared INI file into public fields.
 * For each setting whose bit is set in a change mask, it also copies the value into the matching
 * slot of an XPortData record. Each key is read, parsed and stored in its Default field, and only
 * then, if its mask bit is set, written into XportRecord0 (or XportRecord3 for the start
 * character). A missing key makes the result false but lets the remaining keys run, while a parse
 * error ends the whole read through the catch. Fields keep their values between calls, so they
 * hold whatever the most recent read left there.
 */
using System;
using Velnovo.Toolbox;
using Velnovo.XPortConfiguration;
using Velnovo.IniFiles;

namespace Velnovo.Xport_default
{
    /// <summary>
    /// Holds the defaults as public state that callers can read after defaultXportCfgData returns,
    /// including values whose mask bit was clear and so were never written into the record.
    /// </summary>
    public class XportDefaultValue
    {
        /// <summary>
        /// Parsed as decimal from at most two characters and written to NumberOfHostsBits[0].
        /// </summary>
        public byte DefaultNumberofNetmaskBits;
        /// <summary>
        /// Holds an index code, not a baud rate; the switch in defaultXportCfgData maps each rate
        /// to its code.
        /// </summary>
        public byte DefaultLineSpeed;
        /// <summary>
        /// Most single-byte defaults are parsed as two hex digits; DefaultNumberofNetmaskBits and
        /// the two DisConnTime fields are parsed as decimal.
        /// </summary>
        public Byte DefaultInterfaceMode;
        public Byte DefaultFlow;
        public Byte DefaultConnectCfg;
        public Byte DefaultStartChar;
        public Byte DefaultDisConnMode;
        public Byte DefaultFlushMode;
        /// <summary>
        /// Decimal from at most two characters, so 0 to 99.
        /// </summary>
        public Byte DefaultDisConnTimeMin;
        public Byte DefaultDisConnTimeSec;
        public Byte DefaultSendChar1;
        public Byte DefaultSendChar2;

        /// <summary>
        /// Filled in place by the dotted-address parse, four bytes, one per octet.
        /// </summary>
        public Byte[] DefaultGatewayIPAdresse = new Byte[4];
        /// <summary>
        /// Filled from the password text, then passed by ref to a conversion that may replace the
        /// array.
        /// </summary>
        public Byte[] DefaultTelnetConfigPassword = new Byte[4];
        /// <summary>
        /// Replaced by the array that Tools.UI01 returns for the parsed port, not filled in place.
        /// </summary>
        public Byte[] DefaultPortNo = new Byte[2];
        public Byte[] DefaultRemotePort = new Byte[2];

        /// <summary>
        /// Lädt die Konfig Daten des XPort in die Defaultvariablen der Klasse Xport_default
        /// </summary>
        public bool defaultXportCfgData(XPortData xport, int ChangeValues, string ServerIpPort, bool useFallback)
        {
            // Starts true and is only ever cleared, so any missing key or exception makes the
            // whole call report false, although values handled before that point stay applied.
            bool txt2byteData = true;
            String bytestring = "";
            IniFile LocalIniFile = null;
            try
            {
                // Every key comes from this one INI instance; if it is null, the first ReadValue
                // throws and the catch returns false.
                LocalIniFile = IniFileContainer.getGivenIniFile();
                // Fifteen characters is exactly the length of the longest dotted quad,
                // 255.255.255.255.
                String ipadress = LocalIniFile.ReadValue("XPORT", "DefaultGatewayIPAdresse", 15);
                // Throughout this method a returned value equal to the key's own name is treated
                // as absent; here a value failing the IP check also counts as absent, so a
                // malformed address yields false without throwing.
                if (Tools.IsIPAdresse(ipadress) && !(ipadress.Equals("DefaultGatewayIPAdresse")))
                {
                    Tools.StringToByteArray(ipadress, DefaultGatewayIPAdresse, '.');
                    // Each setting has its own bit in ChangeValues, from 0x0001 here up to 0x8000
                    // for the second send character; with the bit clear, the Default field is
                    // still updated but the record is left untouched.
                    if ((ChangeValues & 0x0001) == 0x0001)
                    {
                        // CopyTo copies the bytes, so later changes to the Default array do not
                        // reach the record.
                        DefaultGatewayIPAdresse.CopyTo(xport.XportRecord0.GatewayIPAddress, 0);
                    }
                }
                else
                {
                    txt2byteData = false;
                }

                bytestring = LocalIniFile.ReadValue("XPORT", "DefaultNumberofNetmaskBits", 2);
                if (!(bytestring.Equals("DefaultNumberofNetmaskBits")))
                {
                    // Decimal parse, so "24" gives 24; non-numeric text throws, and every later
                    // key is skipped.
                    DefaultNumberofNetmaskBits = Convert.ToByte(bytestring);
                    if ((ChangeValues & 0x0002) == 0x0002)
                    {
                        xport.XportRecord0.NumberOfHostsBits[0] = DefaultNumberofNetmaskBits;
                    }
                }
                else
                {
                    txt2byteData = false;
                }

                bytestring = LocalIniFile.ReadValue("XPORT", "DefaultTelnetConfigPassword", 4);
                if (!(bytestring.Equals("DefaultTelnetConfigPassword")))
                {
                    Tools.StringToAsciiByte(bytestring, DefaultTelnetConfigPassword, 0);
                    // Passed by ref, so the field may point at a new array afterwards; the copy
                    // below uses whatever array it then holds.
                    Tools.AsciiByteArrayToByteArray(ref DefaultTelnetConfigPassword);
                    if ((ChangeValues & 0x0004) == 0x0004)
                    {
                        DefaultTelnetConfigPassword.CopyTo(xport.XportRecord0.TelnetConfigurationPassword, 0);
                    }
                }
                else
                {
                    txt2byteData = false;
                }

                bytestring = LocalIniFile.ReadValue("XPORT", "DefaultLineSpeed", 6);
                if (!(bytestring.Equals("DefaultLineSpeed")))
                {
                    // Non-numeric text throws here, while a number that matches no case falls
                    // through to the default.
                    switch (Convert.ToUInt32(bytestring))
                    {
                        case 38400:
                            DefaultLineSpeed = 0;
                            break;
                        case 19200:
                            DefaultLineSpeed = 1;
                            break;
                        case 9600:
                            DefaultLineSpeed = 2;
                            break;
                        case 4800:
                            DefaultLineSpeed = 3;
                            break;
                        case 2400:
                            DefaultLineSpeed = 4;
                            break;
                        case 1200:
                            DefaultLineSpeed = 5;
                            break;
                        case 600:
                            DefaultLineSpeed = 6;
                            break;
                        case 300:
                            DefaultLineSpeed = 7;
                            break;
                        case 115200:
                            DefaultLineSpeed = 8;
                            break;
                        case 57600:
                            DefaultLineSpeed = 9;
                            break;
                        case 230400:
                            DefaultLineSpeed = 10;
                            break;
                        case 460800:
                            DefaultLineSpeed = 11;
                            break;
                        case 921600:
                            DefaultLineSpeed = 12;
                            break;
                        // Unknown rates such as 14400 get code 8, the same code as 115200.
                        default:
                            DefaultLineSpeed = 8;
                            break;
                    }
                    if ((ChangeValues & 0x0008) == 0x0008)
                    {
                        xport.XportRecord0.SetupChannel1.LineSpeed[0] = DefaultLineSpeed;
                    }
                }
                else
                {
                    txt2byteData = false;
                }

                bytestring = LocalIniFile.ReadValue("XPORT", "DefaultInterfaceMode", 2);
                if (!(bytestring.Equals("DefaultInterfaceMode")))
                {
                    // Base 16, so "C0" gives 192 and "4C" gives 76; more than two hex digits
                    // cannot arrive because the read is capped at two characters.
                    DefaultInterfaceMode = Convert.ToByte(bytestring, 16);
                    if ((ChangeValues & 0x0010) == 0x0010)
                    {
                        xport.XportRecord0.SetupChannel1.LineInterfaceMode[0] = DefaultInterfaceMode;
                    }
                }
                else
                {
                    txt2byteData = false;
                }

                bytestring = LocalIniFile.ReadValue("XPORT", "DefaultFlow", 2);
                if (!(bytestring.Equals("DefaultFlow")))
                {
                    DefaultFlow = Convert.ToByte(bytestring, 16);
                    if ((ChangeValues & 0x0020) == 0x0020)
                    {
                        xport.XportRecord0.SetupChannel1.FlowControl[0] = DefaultFlow;
                    }
                }
                else
                {
                    txt2byteData = false;
                }

                bytestring = LocalIniFile.ReadValue("XPORT", "DefaultPortNo", 5);
                if (!(bytestring.Equals("DefaultPortNo")))
                {
                    // ToUInt16 throws for values above 65535, such as "70000", and that aborts all
                    // remaining keys through the catch.
                    DefaultPortNo = Tools.UI01(Convert.ToUInt16(bytestring));
                    if ((ChangeValues & 0x0040) == 0x0040)
                    {
                        DefaultPortNo.CopyTo(xport.XportRecord0.SetupChannel1.XPortTCPPort, 0);
                    }
                }
                else
                {
                    txt2byteData = false;
                }

                // With the fallback, ConnectConfiguration is forced to 0xF3 regardless of the
                // 0x0080 bit, DefaultConnectCfg is neither read nor changed, and a missing
                // DefaultConnectCfg key does not clear the result.
                if (useFallback)
                {
                    xport.XportRecord0.SetupChannel1.ConnectConfiguration[0] = 0xF3;
                }
                else
                {
                    bytestring = LocalIniFile.ReadValue("XPORT", "DefaultConnectCfg", 2);
                    if (!(bytestring.Equals("DefaultConnectCfg")))
                    {
                        DefaultConnectCfg = Convert.ToByte(bytestring, 16);
                        if ((ChangeValues & 0x0080) == 0x0080)
                        {
                            xport.XportRecord0.SetupChannel1.ConnectConfiguration[0] = DefaultConnectCfg;
                        }
                    }
                    else
                    {
                        txt2byteData = false;
                    }
                }

                bytestring = LocalIniFile.ReadValue("XPORT", "DefaultStartChar", 2);
                if (!(bytestring.Equals("DefaultStartChar")))
                {
                    DefaultStartChar = Convert.ToByte(bytestring, 16);
                    if ((ChangeValues & 0x0100) == 0x0100)
                    {
                        // The start character goes into XportRecord3, unlike the other settings,
                        // which land in XportRecord0.
                        xport.XportRecord3.StartCharSerialChannel1[0] = DefaultStartChar;
                    }
                }
                else
                {
                    txt2byteData = false;
                }

                // Up to five characters, as for DefaultPortNo.
                bytestring = LocalIniFile.ReadValue("XPORT", "DefaultRemotePort", 5);
                if (!(bytestring.Equals("DefaultRemotePort")))
                {
                    DefaultRemotePort = Tools.UI01(Convert.ToUInt16(bytestring));
                    if ((ChangeValues & 0x0200) == 0x0200)
                    {
                        // A non-empty ServerIpPort overrides the INI port only when bit 0x0200 is
                        // set, and the override also replaces DefaultRemotePort. The INI key must
                        // still be present and numeric for this branch to run. A null ServerIpPort
                        // throws here, and the call returns false.
                        if (ServerIpPort.CompareTo("")!=0)
                        { DefaultRemotePort = Tools.UI01(Convert.ToUInt16(ServerIpPort)); }
                            
                        DefaultRemotePort.CopyTo(xport.XportRecord0.SetupChannel1.RemoteTCPPort, 0);
                    }
                }
                else
                {
                    txt2byteData = false;
                }

                bytestring = LocalIniFile.ReadValue("XPORT", "DefaultDisConnMode", 2);
                if (!(bytestring.Equals("DefaultDisConnMode")))
                {
                    DefaultDisConnMode = Convert.ToByte(bytestring, 16);
                    if ((ChangeValues & 0x0400) == 0x0400)
                    {
                        xport.XportRecord0.SetupChannel1.DisconnectConfiguration[0] = DefaultDisConnMode;
                    }
                }
                else
                {
                    txt2byteData = false;
                }

                bytestring = LocalIniFile.ReadValue("XPORT", "DefaultFlushMode", 2);
                if (!(bytestring.Equals("DefaultFlushMode")))
                {
                    DefaultFlushMode = Convert.ToByte(bytestring, 16);
                    if ((ChangeValues & 0x0800) == 0x0800)
                    {
                        xport.XportRecord0.SetupChannel1.FlushMode[0] = DefaultFlushMode;
                    }
                }
                else
                {
                    txt2byteData = false;
                }

                bytestring = LocalIniFile.ReadValue("XPORT", "DefaultDisConnTimeMin", 2);
                if (!(bytestring.Equals("DefaultDisConnTimeMin")))
                {
                    // Decimal, unlike the hex bytes around it, so "15" means fifteen.
                    DefaultDisConnTimeMin = Convert.ToByte(bytestring);
                    if ((ChangeValues & 0x1000) == 0x1000)
                    {
                        xport.XportRecord0.SetupChannel1.DisconnectInactivityTimeoutMin[0] = DefaultDisConnTimeMin;
                    }
                }
                else
                {
                    txt2byteData = false;
                }

                bytestring = LocalIniFile.ReadValue("XPORT", "DefaultDisConnTimeSec", 2);
                if (!(bytestring.Equals("DefaultDisConnTimeSec")))
                {
                    DefaultDisConnTimeSec = Convert.ToByte(bytestring);
                    if ((ChangeValues & 0x2000) == 0x2000)
                    {
                        xport.XportRecord0.SetupChannel1.DisconnectInactivityTimeoutSec[0] = DefaultDisConnTimeSec;
                    }
                }
                else
                {
                    txt2byteData = false;
                }

                bytestring = LocalIniFile.ReadValue("XPORT", "DefaultSendChar1", 2);
                if (!(bytestring.Equals("DefaultSendChar1")))
                {
                    DefaultSendChar1 = Convert.ToByte(bytestring, 16);
                    if ((ChangeValues & 0x4000) == 0x4000)
                    {
                        // The two send characters fill TriggerCharacters[0] and [1] under bits
                        // 0x4000 and 0x8000.
                        xport.XportRecord0.SetupChannel1.TriggerCharacters[0] = DefaultSendChar1;
                    }
                }
                else
                {
                    txt2byteData = false;
                }

                bytestring = LocalIniFile.ReadValue("XPORT", "DefaultSendChar2", 2);
                if (!(bytestring.Equals("DefaultSendChar2")))
                {
                    DefaultSendChar2 = Convert.ToByte(bytestring, 16);
                    if ((ChangeValues & 0x8000) == 0x8000)
                    {
                        xport.XportRecord0.SetupChannel1.TriggerCharacters[1] = DefaultSendChar2;
                    }
                }
                else
                {
                    txt2byteData = false;
                }
            }
            catch
            {
                // Every exception lands here, whether from parsing, conversion or a null argument;
                // keys after the failing one are not read, and record fields already written stay
                // changed.
                txt2byteData = false;
            }
            return txt2byteData;
        }
    }
}
